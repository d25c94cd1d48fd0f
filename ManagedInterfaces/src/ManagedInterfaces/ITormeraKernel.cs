/*
 * Declares plain data carriers exchanged with the kernel and the abstract kernel contract itself.
 * SkinFrameStrings and ZoomFactorStrings are field-only rows of the kind returned by the kernel's
 * skin and zoom list getters. PlaylistDescription and LastPlaylistEntry identify themselves only
 * by a privately held UUID set through SetUUID, so list lookups and hash sets match entries by
 * that id whatever their other values are. SynchronizedStation instead matches on station id,
 * UberId and favourite list name. ITormeraKernel has only abstract members, so all of its
 * behaviour comes from a derived class.
 */
using System;
using System.Collections.Generic;
using SolneTor;

namespace ManagedInterfaces
{
    public class SkinFrameStrings
    {
        // Strings
        public string skin;
        public string displayedValue; 
    };


    public class ZoomFactorStrings
    {
        // Strings
        public string displayedText;

        public int zoomToApply;
        public bool isGrayed;
        public bool isCurrent;    
    };



    /// <summary>
    /// Equality and hashing use only the UUID, so a renamed or deleted entry still matches an
    /// earlier copy of itself held in a list.
    /// </summary>
    public class PlaylistDescription : IEquatable<PlaylistDescription>
    {
        /**
         * UUID of an entry
         * */
        private string UUID;

        public string Name
        {
            get;
            set;
        }

        /**
         * 0=notDeleted, 1=deleted, 2=synced
         */
        public int Deleted
        {
            get;
            set;
        }

        /// <summary>
        /// Marks the entry with 1. IsDeleted below tests for exactly 1, so an entry in state 2
        /// reads as not deleted.
        /// </summary>
        public void SetDeleted()
        {
            Deleted = 1;
        }

        public bool IsDeleted()
        {
            return Deleted == 1;
        }

        /**
         * Setter only allowed way for UUID
         * */
        public void SetUUID(string id)
        {
            UUID = id;
        }

        /**
         * Getter only allowed way for UUID
         * */
        public string GetUUID()
        {
            return UUID;
        }

        /**
         * Object Compare Method for a List Comparison
         **/
        public virtual bool Equals(PlaylistDescription obj)
        {
            // Only a non-null UUID can match, so entries whose UUID was never set compare unequal
            // to everything. The match is the ordinal, case-sensitive string Equals.
            return (obj != null && UUID != null && UUID.Equals(obj.GetUUID()));
        }

        public override bool Equals(object obj)
        {
            PlaylistDescription l = obj as PlaylistDescription;
            // The cast yields null for any other type, so such objects compare unequal instead of
            // throwing.
            return l != null && Equals(l);
        }

        public override int GetHashCode()
        {
            // Hashes the same UUID that Equals compares, so equal entries share a hash. A null
            // UUID hashes to 0.
            return UUID != null ? UUID.GetHashCode() : 0;
        }
    }

    /// <summary>
    /// Two stations match when StationId and UberId are equal and FavouriteList agrees ignoring
    /// case, so lists "Rock" and "rock" count as the same. Name, Url and the stream fields play no
    /// part in Equals or GetHashCode.
    /// </summary>
    public class SynchronizedStation : IEquatable<SynchronizedStation>
    {
        public string FavouriteList
        {
            get;
            set;
        }

        public int StationId
        {
            get;
            set;
        }

        public int UberId
        {
            get;
            set;
        }

        public string Name
        {
            get;
            set;
        }

        public string Url
        {
            get;
            set;
        }

        public string StreamType
        {
            get;
            set;
        }

        public string Bitrate
        {
            get;
            set;
        }

        public string Country
        {
            get;
            set;
        }

        public SynchronizedStation()
            : base()
        {
            // FavouriteList starts empty rather than null, so GetHashCode skips its term, and two
            // default stations compare equal through the case-insensitive string comparison.
            this.FavouriteList = string.Empty;
            this.StationId = 0;
            this.UberId = 0;
            this.Name = null;
            this.Url = null;
            this.StreamType = null;
            this.Bitrate = null;
            this.Country = null;
        }
        public virtual bool Equals(SynchronizedStation obj)
        {
            if (obj != null)
            {
                if (this.StationId.Equals(obj.StationId))
                    if (this.UberId.Equals(obj.UberId))
                    {
                        return string.Compare(this.FavouriteList, obj.FavouriteList, true) == 0;
                    }
            }
            return false;
        }
        /// <summary>
        /// Repeats the checks of the typed Equals rather than calling it, so a change to one must
        /// be made to the other in the same way.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj == null)
            {
                return false;
            }
            SynchronizedStation station = obj as SynchronizedStation;
            if (station == null)
            {
                return false;
            }
            if (this.StationId.Equals(station.StationId))
                if (this.UberId.Equals(station.UberId))
                {
                    return string.Compare(this.FavouriteList, station.FavouriteList, true) == 0;
                }
            return false;
        }

        public override int GetHashCode()
        {
            // Example: StationId 3 and UberId 7 give 3 * 397 = 1191, and 1191 ^ 7 = 1184. An empty
            // or null FavouriteList adds nothing further; any other is hashed ignoring case, as
            // Equals compares it.
            //Thoughts:
            //StationId and UberId are not unique together, but its super unlikely (e.g :Station 3 and Uberid 7, then Station 4 and Uber Id 14
            int hash = (this.StationId * 397) ^ this.UberId;
            if (!string.IsNullOrEmpty(this.FavouriteList))
            {
                hash = hash * 397 ^ StringComparer.CurrentCultureIgnoreCase.GetHashCode(FavouriteList);
            }
            return hash;
        }
    }

    /// <summary>
    /// As with PlaylistDescription, identity is the UUID alone. The other properties describe the
    /// entry and are ignored by Equals and GetHashCode.
    /// </summary>
    public class LastPlaylistEntry : IEquatable<LastPlaylistEntry>
    {
        /**
        * UUID of an entry
        * */
        private string UUID;

        /**
         * Getter and Setter only
         * */

        public String MbsId
        {
            get ;
            set ;
        }


        public string DeviceId
        {
            get;
            set;
        }

        public int LocalId
        {
            get;
            set;
        }

        public long CreationTime
        {
            get;
            set;
        }

        public string FileHash
        {
            get;
            set;
        }

        /// <summary>
        /// Deletion is recorded in place as marker values: -1 for LocalId, the string "-1" for both
        /// ids, and 0 for CreationTime. The UUID is kept, so the entry still equals its live
        /// counterpart in a list.
        /// </summary>
        public void SetDeleted()
        {
            LocalId = -1;
            MbsId = "-1";
            DeviceId = "-1";
            CreationTime = 0;
        }

        public bool IsDeleted()
        {
            // CreationTime is not checked, so any entry carrying all three -1 markers counts as
            // deleted. The == on strings compares content, not references.
            return MbsId == "-1" && DeviceId == "-1" && LocalId == -1;
        }

        /**
         * Setter only allowed way for UUID
         * */
        public void SetUUID(string id)
        {
            UUID = id;
        }

        /**
         * Getter only allowed way for UUID
         * */
        public string GetUUID()
        {
            return UUID;
        }

        /**
         * Object Compare Method for a List Comparison
         **/
        public virtual bool Equals(LastPlaylistEntry obj)
        {
            return (obj != null && UUID != null && UUID.Equals(obj.GetUUID()));
        }

        public override bool Equals(object obj)
        {
            LastPlaylistEntry l = obj as LastPlaylistEntry;
            return l != null && Equals(l);
        }

        public override int GetHashCode()
        {
            return UUID != null ? UUID.GetHashCode() : 0;
        }

    }
    
    // this class will be created by the driver component
    // the only instance of this class will be set in the TormeraItemDataProvider
    // TormeraItemDataProvider will use this only instance to perform actions on TormeraItemData objects
    // implemented by driver component
    public abstract class ITormeraKernel
    {
        public abstract bool CanExitApp();
        public abstract void ExitTormera(bool askUserAboutRunningActivities);
        public abstract void restartTormera();

        public abstract bool allowSwitchToTab(ETabButtonsSelection tabSelection, bool sendStatistics);
        public abstract void reloadSkin(bool relayoutGui);
        public abstract void applyNewLanguage();
        
        public abstract void ShowUpdateDialog();
        public abstract void showAboutDialog();
        public abstract void ShowRadioStationsRestrictionsDialog();

        public abstract void  InvokeHelp(string section);

        /// <summary>
        /// Each list is built by the implementation. A ZoomFactorStrings row carries its
        /// zoomToApply value together with independent isGrayed and isCurrent flags.
        /// </summary>
        public abstract List<SkinFrameStrings> getAvailableSkinList();

        public abstract string getFeedbackUrl();

        public abstract List<ZoomFactorStrings> getZoomFactorList();
        public abstract void setUserZoom(int newVal);

        public abstract string getOwnAppVersionString();

        public abstract void ShowUnauthorizedAccessToTormeraViewsDialog();

        public abstract void onDeviceBecameUnavailable(string deviceName);
        public abstract void onDeviceBecameAvailable();

        public abstract void onStopAllButtonClicked();

        public abstract void onOptionsButtonClicked();

        public abstract ITormeraInterfaces GetTormeraInterfaces();

        public abstract void OnPingWarning();
        public abstract void OnPingError();
    }

}
