/*
 * Holds UI state objects shared across views: a playing-icon visibility holder, handed out as one
 * shared instance per tab value, and a plain set of flags for the tags menu.
 */
using System.Collections.Generic;
using System.Windows.Threading;
using PluginsManager;
using System.Windows.Controls;
using System.Windows;
using MetaWeb;



namespace ManagedInterfaces
{
    public class TabPlayingIconState : BindableObject
    {
        private bool isVisible = false;

        /// <summary>
        /// One instance per tab, created on first request; entries are never removed here, so all
        /// callers asking for the same tab bind to the same object.
        /// </summary>
        private static Dictionary<ETabButtonsSelection, TabPlayingIconState> iconStateObjects = new Dictionary<ETabButtonsSelection, TabPlayingIconState>();

        public static TabPlayingIconState getIconState(ETabButtonsSelection tab)
        {
            if (!iconStateObjects.ContainsKey(tab))
            {
                iconStateObjects.Add(tab, new TabPlayingIconState());
            }

            return iconStateObjects[tab];
        }

        public bool IsVisible
        {
            get
            {
                return isVisible;
            }
            set
            {
                // Notify fires only on a real change, so setting the same value twice raises one
                // notification.
                if (isVisible != value)
                {
                    isVisible = value;
                    Notify("IsVisible");
                }
            }
        }
    }

    // ***** Menu Item states *****
    public class TagsMenuActionsState
    {
        /// <summary>
        /// These are plain auto-properties with no change notification, unlike TabPlayingIconState,
        /// so bound views will not see later changes on their own. Every flag starts false.
        /// </summary>
        public bool IsSetReviewedEnabled            { get; set; }
        public bool IsDownloadSearchResultEnabled   { get; set; }
        public bool IsAudioCutterEnabled            { get; set; }
        public bool IsInEditMode                    { get; set; }
        public bool IsSaveResetCurrentEnabled       { get; set; }
        public bool IsSaveResetAllEnabled           { get; set; }
        public bool IsTagsFromInternetEnabled       { get; set; }
        public bool IsTagsFromInternetVisible       { get; set; }
        public bool IsEditInDialogVisible           { get; set; }
        public bool IsNormalizeVolumeEnabled        { get; set; }
        public bool IsReorderFilesEnabled           { get; set; }
    }
}
