using ManagedInterfaces;
using GlobalPlayer;

namespace GlobalPlayer
{
    /// <summary>
    /// This is a very minimal foundation for abstraction of playable items.
    /// Full fledged player models should derive from the Audial Items Database 
    /// or at least from ActivityNotifier.
    /// IsPlaying and Headline are currently the only provided properties.
    /// </summary>
    public class PlayableItem : BindableObject
    {
        /// <summary>
        /// convenience feature for MediaPlayerInAction
        /// In case MediaPlayerInAction has nothing to display as PlayerDisplayName
        /// you would expect the usual meta data based label.
        /// </summary>
        public string Id4Logging
        {
            // PlayerDisplayName already falls back to the default headline, so id4Logging is used
            // only when both are empty. DummyItem then yields "DUMMY PLAYABLE ITEM".
            get
            {
                string displayName = PlayerDisplayName;
                if (string.IsNullOrEmpty(displayName))
                {
                    displayName = id4Logging;
                }
                return displayName;
            }
        }

        /// <summary>
        /// Null unless this instance is an ItemDisplayData.
        /// </summary>
        public virtual SolneTor.ItemDisplayData getDisplayItem()
        {
            return this as SolneTor.ItemDisplayData;
        }

        /// <summary>
        /// One static instance, shared by every user.
        /// </summary>
        public static PlayableItem DummyItem = new PlayableItem("DUMMY PLAYABLE ITEM");

        public virtual bool IsPlayable
        {
            get
            {
                return isPlayable;
            }
            set
            {
                // Only CanStartPlay is announced, since this flag feeds it.
                if (isPlayable != value)
                {
                    isPlayable = value;
                    Notify("CanStartPlay");
                }
            }
        }

        public virtual bool CanStartPlay
        {
            get
            {
                // Announced again by both the IsPlayable and the IsPlaying setters.
                return isPlayable && !isPlaying;
            }
        }

        public virtual bool IsVideo
        {
            get
            {
                return hasVideoContent;
            }
            // No change notification is raised here.
            set
            {
                hasVideoContent = value;
            }
        }

        public virtual bool IsPlaying
        {
            get
            {
                return isPlaying;
            }
            set
            {
                if (isPlaying != value)
                {
                    isPlaying = value;

                    Notify("IsPlaying");
                    Notify("CanStartPlay");

                    // Resetting the playback error flag is not important for PlayableItem, but derived classes may depend on it.
                    // No easy/simple [logical] way to take care that the derived class handles the issue.
                    if (!value)
                    {
                        // Stopping clears the error flag; starting playback leaves it as it was.
                        PlaybackErrorOccured = false;
                    }
                }
            }
        }

        public bool PlaybackErrorOccured
        {
            get
            {
                return playbackErrorOccured;
            }
            set
            {
                if (playbackErrorOccured != value)
                {
                    playbackErrorOccured = value;
                    Notify("PlaybackErrorOccured");
                }
            }
        }

        public virtual string Headline
        {
            get
            {
                // A null or empty headline falls back to the default headline.
                if (string.IsNullOrEmpty(headline))
                {
                    return defaultHeadline;
                }
                return headline;
            }
            set
            {
                if (headline != value)
                {
                    headline = value;
                    Notify("Headline");
                }
            }
        }

        public virtual string PlayerDisplayName
        {
            get
            {
                if (string.IsNullOrEmpty(playerDisplayName))
                {
                    return defaultHeadline;
                }
                return playerDisplayName;
            }
            set
            {
                if (playerDisplayName != value)
                {
                    playerDisplayName = value;
                    Notify("PlayerDisplayName");
                }
            }
        }

        protected string DefaultHeadline
        {
            get
            {
                return defaultHeadline;
            }
            set
            {
                if (defaultHeadline != value)
                {
                    defaultHeadline = value;
                    // Headline and PlayerDisplayName are announced only while they are showing
                    // this default.
                    if (string.IsNullOrEmpty(headline))
                    {
                        Notify("Headline");
                    }
                    if (string.IsNullOrEmpty(playerDisplayName))
                    {
                        Notify("PlayerDisplayName");
                    }
                }
            }
        }

        public PlayableItem()
        {
        }

        protected PlayableItem(string name4logger)
        {
            id4Logging = name4logger;
        }

        protected string id4Logging;

        // some have this property, others must override IsVideo
        protected bool hasVideoContent;

        // most implementations use this, others & MediaPlayerInAction usePropertyIsPlaying instead
        protected bool isPlaying;

        bool playbackErrorOccured = false;

        protected string headline;

        string defaultHeadline;

        bool isPlayable = true;

        /// <summary>
        /// Starting empty means PlayerDisplayName first shows the default headline.
        /// </summary>
        protected string playerDisplayName = string.Empty;
    }

}
