/*
 * Extends PlayableItem with the tag fields, pictures, flags and per-action button states that an
 * item display binds to. Each setter raises a property notification. The tag setters also forward
 * the change to this instance's ActionsExecutor when one is set. Artist and Title rebuild the
 * inherited DefaultHeadline, so Headline and PlayerDisplayName fall back to "artist - title" while
 * they are empty. A static CurrentMOPObject holds the most recently set item and starts from a
 * blank instance. The IsXModified flags are stored apart from the values, and the value setters
 * never change them.
 */
using System.Linq;

using System.Windows.Media;
using ManagedInterfaces;
using GlobalPlayer;

namespace SolneTor
{
    public class ItemDisplayData : PlayableItem
    {
        /// <summary>
        /// Starts as the blank instance in currentMOPObject and only ever moves to a new non-null
        /// object. Because the private field is set nowhere else, readers never get null.
        /// </summary>
        public static ItemDisplayData CurrentMOPObject
        {
            get
            {
                return currentMOPObject;
            }
            set
            {
                // keep the last valid object
                if (value != null && !object.ReferenceEquals(currentMOPObject, value))
                {
                    ItemDisplayData.currentMOPObject = value;
                }
            }
        }

        /// <summary>
        /// Read-only here. isValidSelection starts true, and only this class or a derived one can
        /// change the protected field.
        /// </summary>
        public bool IsValidSelection
        {
            get { return isValidSelection; }
        }

        /// <summary>
        /// Returns the item itself. PlayableItem.getDisplayItem casts back to ItemDisplayData, so
        /// both calls on an ItemDisplayData lead to the same object.
        /// </summary>
        public virtual PlayableItem getPlayableItem()
        {
            return this;
        }

        public virtual bool IsEditable
        {
            get { return isEditable; }
            set
            {
                SetAndNotify<bool>(ref this.isEditable, value, "IsEditable");
            }
        }

        public virtual bool IsEditInDialogEnabled
        {
            get { return isEditInDialogEnabled; }
            set
            {
                SetAndNotify<bool>(ref this.isEditInDialogEnabled, value, "IsEditInDialogEnabled");
            }
        }

        /// <summary>
        /// Called by the tag setters after their own notification. With no executor set, the change
        /// is visible only through bindings. An override that skips this base call loses the
        /// forwarding to the executor.
        /// </summary>
        protected virtual void onPropertyValueChanged(ItemDisplayPropertiesTypes propertyType)
        {
            if (this.actionsExecutor != null)
                this.actionsExecutor.onPropertyValueChanged(this, propertyType);
        }

        public virtual ImageSource BitmapLogo
        {
            get { return bitmapLogo; }
            set
            {
                SetAndNotify<ImageSource>(ref this.bitmapLogo, value, "BitmapLogo");
            }
        }
        
        public virtual bool IsYellowArrowVisible
        {
            get { return isYellowArrowVisible; }
            set
            {
                SetAndNotify<bool>(ref this.isYellowArrowVisible, value, "IsYellowArrowVisible");
            }
        }

        public virtual bool IsGreenArrowVisible
        {
            get { return isGreenArrowVisible; }
            set
            {
                SetAndNotify<bool>(ref this.isGreenArrowVisible, value, "IsGreenArrowVisible");
            }
        }
        
        public virtual bool IsReviewed        // used as "is new" in song Collection
        {
            get { return isReviewed; }
            set
            {
                SetAndNotify<bool>(ref this.isReviewed, value, "IsReviewed");
            }
        }
        
        public virtual bool AllowFacebookActions
        {
            get { return allowFacebookActions; }
            set
            {
                SetAndNotify<bool>(ref this.allowFacebookActions, value, "AllowFacebookActions");
            }
        }


        public virtual ImageSource PrimaryPicture
        {
            get { return primaryPicture; }
            set
            {
                SetAndNotify<ImageSource>(ref this.primaryPicture, value, "PrimaryPicture");
            }
        }

        public virtual string Artist
        {
            get { return artist; }
            set
            {
                if (artist != value)
                {
                	artist = value;
                	Notify("Artist");
                    onPropertyValueChanged(ItemDisplayPropertiesTypes.Artist);
                    // Runs after the field is assigned and notified, so the concatenation sees the
                    // new value. It reads through the virtual Artist and Title getters, so
                    // overrides shape the headline. For example, Artist "A" with Title still null
                    // gives "A - ", since null concatenates as empty.
                    DefaultHeadline = Artist + " - " + Title;
                }
            }
        }

        /// <summary>
        /// The Artist setter does not touch this flag. Whoever edits the tag must set it
        /// separately, and only a real change notifies.
        /// </summary>
        public bool IsArtistModified
        {
            get { return isArtistModified; }
            set
            {
                if (isArtistModified != value)
                {
                	isArtistModified = value;
                    Notify("IsArtistModified");
                }
            }
        }

        public virtual string Title
        {
            get { return title; }
            set
            {
                if (title != value)
                {
                	title = value;
                	Notify("Title");
                    onPropertyValueChanged(ItemDisplayPropertiesTypes.Title);
                    // The same rebuild as in Artist, so a change to either tag refreshes the
                    // fallback headline. Through the DefaultHeadline setter, Headline and
                    // PlayerDisplayName are re-notified only while their own values are empty.
                    DefaultHeadline = Artist + " - " + Title;
                }
            }
        }

        public bool IsTitleModified
        {
            get { return isTitleModified; }
            set
            {
                if (isTitleModified != value)
                {
                	isTitleModified = value;
                    Notify("IsTitleModified");
                }
            }
        }

        public virtual int TrackNumber
        {
            get { return trackNumber; }
            set
            {
                if (trackNumber != value)
                {
                	trackNumber = value;
                	Notify("TrackNumber");
                    onPropertyValueChanged(ItemDisplayPropertiesTypes.TrackNumber);
                }
            }
        }

        public bool IsTrackNumberModified
        {
            get { return isTrackNumberModified; }
            set
            {
                if (isTrackNumberModified != value)
                {
                	isTrackNumberModified = value;
                    Notify("IsTrackNumberModified");
                }
            }
        }

        public virtual string Album
        {
            get { return album; }
            set
            {
                if (album != value)
                {
                	album = value;
                	Notify("Album");
                    onPropertyValueChanged(ItemDisplayPropertiesTypes.Album);
                }
            }
        }

        public bool IsAlbumModified
        {
            get { return isAlbumModified; }
            set
            {
                if (isAlbumModified != value)
                {
                	isAlbumModified = value;
                    Notify("IsAlbumModified");
                }
            }
        }

        /// <summary>
        /// Year and TrackNumber are compared as ints, so 0 is an ordinary value; a change to or
        /// from 0 is notified and forwarded to the executor like any other change.
        /// </summary>
        public virtual int Year
        {
            get { return year; }
            set
            {
                if (year != value)
                {
                	year = value;
                	Notify("Year");
                    onPropertyValueChanged(ItemDisplayPropertiesTypes.Year);
                }
            }
        }

        public bool IsYearModified
        {
            get { return isYearModified; }
            set
            {
                if (isYearModified != value)
                {
                	isYearModified = value;
                    Notify("IsYearModified");
                }
            }
        }

        public virtual string Genre
        {
            get { return genre; }
            set
            {
                if (genre != value)
                {
                	genre = value;
                	Notify("Genre");
                    onPropertyValueChanged(ItemDisplayPropertiesTypes.Genre);
                }
            }
        }

        public bool IsGenreModified
        {
            get { return isGenreModified; }
            set
            {
                if (isGenreModified != value)
                {
                	isGenreModified = value;
                    Notify("IsGenreModified");
                }
            }
        }

        /// <summary>
        /// Stores bits per second and also notifies BitrateInKbps. That property is derived from
        /// this field and has no setter of its own, so it would go stale in bindings without this
        /// notification.
        /// </summary>
        public virtual int Bitrate
        {
            get { return bitrate_bps; }
            set
            {
                if (bitrate_bps != value)
                {
                	bitrate_bps = value;
                	Notify("Bitrate");
                	Notify("BitrateInKbps");
                }
            }
        }

        /// <summary>
        /// Integer division truncates: 128000 gives 128, 127999 gives 127, and any value under 1000
        /// gives 0.
        /// </summary>
        public virtual int BitrateInKbps
        {
            get { return bitrate_bps/1000; }
        }

        /// <summary>
        /// SourceURL, Bitrate and the flag properties do not call onPropertyValueChanged. Only
        /// Artist, Title, TrackNumber, Album, Year, Genre, Lyrics and FileName reach the executor.
        /// </summary>
        public virtual string SourceURL
        {
            get { return sourceURL; }
            set
            {
                if (sourceURL != value)
                {
                	sourceURL = value;
                	Notify("SourceURL");
                }
            }
        }

        public virtual string Lyrics
        {
            get { return lyrics; }
            set
            {
                if (lyrics != value)
                {
                	lyrics = value;
                	Notify("Lyrics");
                    onPropertyValueChanged(ItemDisplayPropertiesTypes.Lyrics);
                }
            }
        }

        public bool IsLyricsModified
        {
            get { return isLyricsModified; }
            set
            {
                if (isLyricsModified != value)
                {
                	isLyricsModified = value;
                    Notify("IsLyricsModified");
                }
            }
        }

        public virtual string FileName
        {
            get { return fileName; }
            set
            {
                if (fileName != value)
                {
                	fileName = value;
                	Notify("FileName");
                    onPropertyValueChanged(ItemDisplayPropertiesTypes.FileName);
                }
            }
        }

        public bool IsFileNameModified
        {
            get { return isFileNameModified; }
            set
            {
                if (isFileNameModified != value)
                {
                	isFileNameModified = value;
                    Notify("IsFileNameModified");
                }
            }
        }
        
        /// <summary>
        /// The FileName setter does not consult this flag. It only informs bindings and callers.
        /// </summary>
        public virtual bool IsFileNameEditable
        {
            get { return isFileNameEditable; }
            set
            {
                if (isFileNameEditable != value)
                {
	                isFileNameEditable = value;
	                Notify("IsFileNameEditable");
                }
            }
        }

        public virtual bool IsOpenFolderEnabled
        {
            get { return isOpenFolderEnabled; }
            set
            {
                if (isOpenFolderEnabled != value)
                {
                    isOpenFolderEnabled = value;
                    Notify("IsOpenFolderEnabled");
                }
            }
        }
        /// <summary>
        /// Static and separate from the per-item ActionsExecutor. onPropertyValueChanged uses only
        /// the per-item executor.
        /// </summary>
        public static IItemDisplayActionsExecutor MOP_ItemDisplayActionsExecutor { set; get; }
        /// <summary>
        /// A plain assignment with no notification. It must be set before any tag edit that should
        /// reach the executor.
        /// </summary>
        public IItemDisplayActionsExecutor ActionsExecutor { get { return this.actionsExecutor; } set { this.actionsExecutor = value; } }
        /// <summary>
        /// Each button state object is created together with the item and has no setter, so
        /// bindings to its IsEnabled and IsStateAdd keep following the same instance for the item's
        /// lifetime.
        /// </summary>
        public ItemDisplayActionButtonState ActionStateToggleFav { get { return this.actionStateToggleFav; } }
        public ItemDisplayActionButtonState ActionStateToggleWish { get { return this.actionStateToggleWish; } }
        public ItemDisplayActionButtonState ActionStateAudioCutter { get { return this.actionStateAudioCutter; } }

        /// <summary>
        /// An int stored independently of the ActionStateAudioCutter object. Changing one does not
        /// update the other.
        /// </summary>
        public int ButtonStateAudioCutter
        {
            get { return this.buttonStateAudioCutter; }
            set
            {
                SetAndNotify<int>(ref this.buttonStateAudioCutter, value, "ButtonStateAudioCutter");
            }
        }

        public ItemDisplayActionButtonState ActionStateSearch { get { return this.actionStateSearch; } }
        public ItemDisplayActionButtonState ActionStateConvert { get { return this.actionStateConvert; } }
        public ItemDisplayActionButtonState ActionStateBrowseSource { get { return this.actionStateBrowseSource; } }
        public ItemDisplayActionButtonState ActionStateShowInCollection { get { return this.actionStateShowInCollection; } }
        public ItemDisplayActionButtonState ActionStateBuy { get { return this.actionStateBuy; } }


        /// <summary>
        /// The initial value behind CurrentMOPObject, built with the public constructor so the
        /// property has an object from the start.
        /// </summary>
        private static ItemDisplayData currentMOPObject = new ItemDisplayData();

        protected bool isEditable;
        protected bool isEditInDialogEnabled;
        
        protected ImageSource bitmapLogo;

        /// <summary>
        /// visible in MO-Display for singles playing, result window and PPQ
        /// if not visible then either it is playing from MO-Display or not in MO-Display
        /// visible in search tab player for current search result
        /// </summary>
        protected bool isYellowArrowVisible;

        protected bool isGreenArrowVisible;

        protected bool isReviewed;

        protected bool allowFacebookActions;

	    protected ImageSource primaryPicture;
	
	    protected string artist;
	    private bool isArtistModified;
	
	    protected string title;
	    private bool isTitleModified;
	
	    protected int trackNumber;
        private bool isTrackNumberModified;
	
	    protected string album;
	    private bool isAlbumModified;
	
	    protected int year;
	    private bool isYearModified;
	
	    protected string genre;
	    private bool isGenreModified;
	
	    protected int bitrate_bps;
	    protected string sourceURL;

        protected string lyrics;
        private bool isLyricsModified;
              
	    protected string fileName;
	    private bool isFileNameModified;
	    protected bool isFileNameEditable;      // a bulk item must never have it's filename set
	
	    protected bool isOpenFolderEnabled;


        protected IItemDisplayActionsExecutor actionsExecutor;

        protected int buttonStateAudioCutter;

        // is the object supported in MO at all (uninitialized objects no longer call this first)
        protected bool isValidSelection = true;

	    protected ItemDisplayActionButtonState actionStateToggleFav = new ItemDisplayActionButtonState();
        protected ItemDisplayActionButtonState actionStateToggleWish = new ItemDisplayActionButtonState();
        protected ItemDisplayActionButtonState actionStateAudioCutter = new ItemDisplayActionButtonState();
        protected ItemDisplayActionButtonState actionStateSearch = new ItemDisplayActionButtonState();
        protected ItemDisplayActionButtonState actionStateConvert = new ItemDisplayActionButtonState();
        protected ItemDisplayActionButtonState actionStateBrowseSource = new ItemDisplayActionButtonState();
        protected ItemDisplayActionButtonState actionStateShowInCollection = new ItemDisplayActionButtonState();
        protected ItemDisplayActionButtonState actionStateBuy = new ItemDisplayActionButtonState();
    }
}
