/*
 * Declares the state a radio view reads and writes. It holds enable and visible flags for ripping,
 * favorites, social radio and manual-rip controls. It also holds the button-state enums from
 * ManualRipping, a read-only station counter, the favorite stations grouped in a dictionary, and
 * the active favorite list name.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ManagedInterfaces;
using SolneTor;

namespace AutoRip
{
    public interface IRadioDataModel
    {
        EnumRippingButtonState RippingButtonState { get; set; }
        bool IsRippingButtonEnabled { get; set; }

        EnumOpenRecordingTimerButtonState OpenRecordingTimerButtonState { get; set; }

        bool IsWishHuntingActive { get; set; }
        bool IsFacebookButtonEnabled { get; set; }
        bool IsAddFavoritesButtonEnabled { get; set; }
        bool IsDeleteFavoritesButtonEnabled { get; set; }
        bool IsAddFavoritesButtonVissible { get; set; }
        bool IsSettingsFavoritesButtonVissible { get; set; }
        bool IsAddFavNewListEnabled { get; set; }
        bool IsRemoveFavListEnabled { get; set; }
        bool IsRenameFavListEnabled { get; set; }
        bool IsSetCurrentFavListEnabled { get; set; }

        bool IsSocialRadiosVisible { get; set; }
        bool IsSocialRadiosEnabled { get; set; }
        bool IsSocialRadiosChecked { get; set; }
        /// <summary>
        /// SocialRadioLinks can be replaced as a whole, while the three name and URL pairs below
        /// are read-only.
        /// </summary>
        System.Collections.Generic.List<ISocialRadioLink> SocialRadioLinks { get; set; }
        string SocialRadioName1 { get; }
        string SocialRadioName2 { get; }
        string SocialRadioName3 { get; }
        string SocialRadioUrl1 { get; }
        string SocialRadioUrl2 { get; }
        string SocialRadioUrl3 { get; }

        bool IsManualRipButtonEnabled { get; set; }
        EnumManualRipButtonState ManualRipButtonState { get; set; }
        bool IsManualRipMenuEnabled { get; set; }

        /// <summary>
        /// Read-only, unlike most members here, so a view can show it but never set it.
        /// </summary>
        int StationsCounter { get; }

        /// <summary>
        /// Values are sequences of SynchronizedStation keyed by string; ActiveFavoriteListName is a
        /// separate settable string beside them.
        /// </summary>
        Dictionary<string, System.Collections.Generic.IEnumerable<SynchronizedStation>> AllFavoriteStations { get; set; }
        String ActiveFavoriteListName { get; set; }
    }

}
