/*
 * Tracks the progress of one Tormera task and carries the data an item gathers at each processing
 * stage. ManagedSolneTortate ties three values together: setting ProcessingState rewrites
 * ActivityState, every ActivityState change resets Progress to 0 and toggles the progress bar, and
 * a positive Progress pushes the activity to Running. Derived properties such as Icon, IsInMO and
 * IsDownloading read those two states and are re-notified by the setters that change them.
 * TormeraItemData holds one instance of each per-stage data class, plus PPQ tag edits guarded by a
 * lock that a consumer can close once it takes the tags.
 */
using System;

using ManagedInterfaces;

namespace SolneTor
{
    /// <summary>
    /// A requested action is held until getRequestedAction hands it out once.
    /// </summary>
    public class ManagedSolneTortate: ActivityNotifier
    {
        // Attention: must correspond to SolneTortate.Action in InputInterfaces.h
        public enum Action {
            None = 0,
            Start = 1,
            Stop = 2,
            Remove = 3,
            Forward2MOP = 4
        };

        /** Getter / Setter for progressBarPosition */
        public int Progress
        {
            // Failed or stopped tasks report a full bar whatever value is stored, and stored
            // values at or below 0 read as 0. For example, a stored 40 while Stopped reads as 100.
            get 
            { 
                if (IsFailed || IsStopped) return 100;
                if (progress <= 0) return 0;
                return progress; 
            }
            set 
            { 
                if (progress != value)
                {
                    // SetActivityState runs first because an actual state change resets Progress
                    // to 0, and assigning progress afterwards keeps the new value. For example,
                    // with 30 stored while Stopped, setting 50 switches to Running, which zeroes
                    // progress, and then 50 is stored and notified.
                    if (value > 0) SetActivityState(ActivityStateType.Running);
                    progress = value;
                    Notify("Progress");  
                }
            }
        }

        /** Getter / Setter for ActivityState*/
        public ActivityStateType ActivityState
        {
            get { return this.activityState; }
        }

        public void SetActivityState(ActivityStateType value)
        {
            if (activityState != value)
            {
                // Both flags are computed before activityState is overwritten, so IsFailed and
                // IsStopped are notified on leaving those states as well as on entering them.
                bool wasOrIsNowFailed = (activityState == ActivityStateType.Failed) || (value == ActivityStateType.Failed);
                bool wasOrIsNowStopped = (activityState == ActivityStateType.Stopped) || (value == ActivityStateType.Stopped);

                activityState = value;
                Notify("ActivityState");

                Notify("Icon");
                Notify("IsDownloading");
                if (wasOrIsNowFailed)
                    Notify("IsFailed");
                if (wasOrIsNowStopped)
                    Notify("IsStopped");

                // Every state except Inactive shows the bar, and each change restarts progress at
                // 0. NotifyActivityListeners runs last, so listeners see the completed update.
                this.IsProgressBarVisible = (activityState != ActivityStateType.Inactive);
                Progress = 0;
                this.NotifyActivityListeners();
            }
        }

        /** Getter for isFailed*/
        public bool IsFailed
        {
            get { return (this.activityState == ActivityStateType.Failed); }
        }

        /** Getter for isStopped*/
        public bool IsStopped
        {
            get { return (this.activityState == ActivityStateType.Stopped); }
        }

        /** Getter/Setter for ZoneMember ProcessingState*/
        public ProcessingStateType ProcessingState
        {
            get { return this.processingState; }
            set
            {
                if (processingState != value)
                {
                    // remember background bitmap processing state
					bool mustUpdateBackgroundBitmap = (processingState == ProcessingStateType.Init)
					                               || (processingState == ProcessingStateType.Caching)
					                               || (processingState == ProcessingStateType.Downloading)
					                               || (processingState == ProcessingStateType.Cutting)
					                               || (processingState == ProcessingStateType.Converting)
					                               || (processingState == ProcessingStateType.MovingToMO);
					// The old state becomes the background image only when it was one of the
					// working stages. For example, moving from Downloading to Cutting sets
					// BackgroundBitmap to Downloading, while leaving Queued leaves the background
					// unchanged.
					if (mustUpdateBackgroundBitmap) BackgroundBitmap = processingState;
					
                    // Read before the assignment. IsInMO is true only for Finished, so leaving
                    // Finished is notified here, and entering Finished is notified in its branch
                    // below.
                    bool wasInMO = IsInMO;
                    processingState = value;
                    if (wasInMO) Notify("IsInMO");
                    
                    // Need to adjust ActivityState to the new processing state
                    if (processingState == ProcessingStateType.Init)
                    {
                        SetActivityState(ActivityStateType.Inactive);
                    }
                    else if (processingState == ProcessingStateType.Finished)
                    {
                        SetActivityState(ActivityStateType.Inactive);
                        Notify("IsInMO");
                    }
                    else
                    {
                        // Every state other than Init and Finished counts as running.
                        // SetActivityState zeroes Progress only when the activity actually
                        // changes, so Init to Queued restarts the bar, while Queued to
                        // Downloading, both Running, leaves it as it was.
                        SetActivityState(ActivityStateType.Running);
                    }
                    
                    // Listeners and bindings are told only after ActivityState has been adjusted,
                    // so they see a matching pair of states.
                    NotifyProcessingStateListeners(); 
                    Notify("ProcessingState");
                    Notify("Icon");
                    Notify("IsDownloading");
                }
            }
        }

        /** Getter/Setter for ZoneMember BackgroundBitmap*/
        public ProcessingStateType BackgroundBitmap
        {
            get { return this.backgroundBitmap; }
            set
            {
                SetAndNotify<ProcessingStateType>(ref this.backgroundBitmap, value, "BackgroundBitmap");
            }
        }

        /** Getter for Icon*/
        public IconType Icon
        {
            get
            {
                // Checked in priority order, so a Finished stage wins even over a Failed activity.
                // Inactive and Stopped fall through to Idle at the end.
                if (this.processingState == ProcessingStateType.Finished)
                    return IconType.Finished;
                if (this.activityState == ActivityStateType.Failed)
                    return IconType.Failed;

                // running?
                if (this.activityState == ActivityStateType.Running)
                {
                    switch (this.processingState)
                    {
                        case ProcessingStateType.Init:
                        case ProcessingStateType.Caching:
                        case ProcessingStateType.Cached:
                            return IconType.Idle;
                        case ProcessingStateType.Queued:
                            return IconType.QueuedForDownloading;
                        case ProcessingStateType.Downloading:
                            return IconType.Downloading;
                        default:
                            // Any running stage not listed above, such as Cutting or Converting,
                            // shows as post-processing.
                            return IconType.PostProcessing;
                    }
                }

                return IconType.Idle;
            }
        }


        /** Getter / Setter for Statustooltip*/
        public string StatusTooltip
        {
            get { return this.statusTooltip; }
            set 
            { 
                SetAndNotify<string>(ref this.statusTooltip, value, "StatusTooltip");
            }
        }


        /** Getter / Setter for ProcessingStatus*/
        public string ProcessingStatus
        {
            get { return this.processingStatus; }
            set
            {
                SetAndNotify<string>(ref this.processingStatus, value, "ProcessingStatus");
            }
        }


        /** Getter / Setter for isProcessing*/
        public bool IsProcessing
        {
            get { return this.isProcessing; }
            set
            {
                SetAndNotify<bool>(ref this.isProcessing, value, "IsProcessing");
            }
        }


        /** Getter / Setter for isProgressBarVisible*/
        public bool IsProgressBarVisible
        {
            get { return this.isProgressBarVisible; }
            set
            {
                SetAndNotify<bool>(ref this.isProgressBarVisible, value, "IsProgressBarVisible");
            }
        }


        public bool isDownloading()
        {
            // True only while the stage is Downloading and the activity is Running at the same
            // time, so a failed or stopped download returns false.
            return this.processingState == ProcessingStateType.Downloading && this.activityState == ActivityStateType.Running;
        }
        
        public bool IsDownloading
        {
            get { return this.isDownloading(); }
        }

        /** to be called BEFORE processingState is updated with current task's state!
         */
        public bool isPastDownloading()
        {
            // Compares the enum's underlying values, so the result depends on ProcessingStateType
            // declaring the later stages after Downloading.
            return (this.processingState > ProcessingStateType.Downloading);
        }
        
        public void RequestAction(Action newAction)
        {
            // Overwrites any action not yet collected, so only the latest request survives.
            this.requestedAction = newAction;
        }

        public Action getRequestedAction()
        {
            // Hands out the pending action once and clears it, so a second call returns None until
            // RequestAction is called again.
            Action action = Action.None;
            if (this.requestedAction != Action.None)
            {
                action = this.requestedAction;
                this.requestedAction = Action.None;
            }
            return action;
        }

        public bool IsInMO
        {
            get
            {
                return this.processingState == ProcessingStateType.Finished;
            }
        }

        public string TormeraID
        {
            get { return this.tormeraID; }
            set { this.tormeraID = value; }
        }

        public bool isRunning()
        {
            return this.activityState == ActivityStateType.Running;
        }

        /// <summary>
        /// tormeraID starts empty rather than null. The state fields start at the default values of
        /// their enums.
        /// </summary>
        public ManagedSolneTortate() : base()
        {
            this.tormeraID = string.Empty;
        }

        private void Reset()
        {
            this.activityState = ActivityStateType.Inactive;
            this.ProcessingState = ProcessingStateType.Init;
            this.BackgroundBitmap = ProcessingStateType.Init;
            this.Progress = 0;
            this.ProcessingStatus = string.Empty;
            this.StatusTooltip = string.Empty;
            this.tormeraID = string.Empty;
        }

        // ---------------------------------------------------------------------

        private int progress;
        private ActivityStateType activityState;
        private ProcessingStateType processingState;
        private ProcessingStateType backgroundBitmap;
        private string statusTooltip;
        private string processingStatus;
        private bool isProcessing;
        private bool isProgressBarVisible;
        private Action requestedAction;

        private string tormeraID;
    }


    /// <summary>
    /// contain relevant parts of the ripper's data about a song
    /// </summary>
    public class FileTagsData
    {
        //
        // 1) ripping / recording process -> Playhub by XML
        //
        public string artist;
        /// <summary>
        /// All tag values here are strings, including track number and year, unlike the int
        /// TrackNumber in TagsInformation.
        /// </summary>
        public string title;
        public string genre;
        public string album;
        public string trackNumber;
        public string year;
        public int duration = -1; // only used by PPQ Tags loading
    }


    /// <summary>
    /// contain relevant parts of the ripper's data about a song
    /// </summary>
    public class RippedFileData
    {
        //
        // 1) ripping / recording process -> Playhub by XML
        //
        public string rippedFileTitle;
        public string rippedFileArtist;
        public string stationName;
        public string webUrl;         // ripped from a station this should be the station url
        public int songLength;
        public int cutQuality;
        public bool needsFPCut;
        public bool isContinuousRip;
        public bool isJingle;
        /// <summary>
        /// These integer fields start at -1 rather than the integer default of 0, and the two
        /// native handles below start at IntPtr.Zero.
        /// </summary>
        public int serverID = -1;
        public int beginFading = -1;
        public int endFading = -1;
        public int beginTrack = -1;
        public int endTrack = -1;
        public int bitrate = -1;
        public long recStartTime;
        public long recEndTime;
        public int beginMissingMiliSec = -1;
        public int endMissingMiliSec = -1;
        public IntPtr audioCutterTrackID = IntPtr.Zero;
        public IntPtr fpCutInfo = IntPtr.Zero;
    }

    /// <summary>
    /// contain relevant parts of the capture data about a song
    /// </summary>
    public class CaptureData
    {
        //
        // capture process -> Playhub by XML
        //
        public string captureURL;       // a stationURL (HTTP) or the capFilePath (tmp recording)
        public bool isStreamRecordingContinuous;

    }

    /// <summary>
    /// contain relevant parts of the podcast data about a poscast-item
    /// </summary>
    public class PodcastData
    {
        public string podcastUrl;
    }


    /// <summary>
    /// contain relevant parts of the search page data about a song
    /// </summary>
    public class SearchData
    {
        //
        // 2) search source -> PlayHub by XML
        //

        public string pluginURL;        // an ID that only makes sense for the page / "clip details" page
        public bool isSubjectToCopyrigth;
        public bool isCriticalCopyright;
        public string clipUID;

    }

    /// <summary>
    /// contain relevant parts of the converter data about a song
    /// </summary>
    public class ConverterData
    {
        //
        // converter - Playhub by XML
        //
        public string profileName;
        public bool automaticQuality;
        public bool halveSizeUsed;

        public int recordingMethod;
        public int conversionResult;
        public bool useCustomOutputFolder;
        public string customOutputFolderPath;
        public bool isSplitIntoChapters;

        public int droppedFrames = -1;
        public int correctedFrames = -1;
        public int deliveredFrames = -1;
        public double conversionQualityPercent = -1;
        /// <summary>
        /// Every instance allocates captureErrors with four zeroed slots.
        /// </summary>
        public int[] captureErrors = new int[4];
        public int playerType = -1;    
    }

    /// <summary>
    ///  contain relevant parts of the source file data about a song
    /// </summary>
    public class OriginalFileData
    {
        public bool hasVideo;
        public bool isProtected;
        public string filePath;
        public string desiredFilename;
    }

    public class TagsInformation
    {
        public string Artist { get; set; }
        public string Title { get; set; }
        public int TrackNumber { get; set; }

        public TagsInformation()
        {
            TrackNumber = 0;
        }
    }

    public class TormeraItemData : BindableObject
    {
        /// <summary>
        /// Fixes the source type read by isRippedItem and isPurchased. The protected constructor
        /// leaves it NotInitialized for derived classes.
        /// </summary>
        public TormeraItemData(SourceType itemSource) 
        {
            this.sourceType = itemSource;
        }

        protected TormeraItemData()
        {
            this.sourceType = SourceType.NotInitialized;
        }

        public bool isRippedItem()
        {
            return this.sourceType == SourceType.RippedTrack || this.sourceType == SourceType.RippedWish;
        }
            
        public bool isPurchased()
        {
            return this.sourceType == SourceType.AmazonSearch;
        }

        public string DescriptionInPPQ
        {
            get { return this.descriptionInPPQ; }
            set { SetAndNotify<string>(ref this.descriptionInPPQ, value, "DescriptionInPPQ"); }
        }

        public bool modifyTagsWhileInPPQ(TagsInformation tags)
        {
            // This lock on tagsInformation pairs with the one in requestModifiedTagsWhileInPPQ, so
            // an edit cannot interleave with closing edits or with handing out the tags.
            lock (this.tagsInformation) {
                if (this.acceptTagsModificationWhileInPPQ) {
                    this.tagsInformation.Artist = tags.Artist;
                    this.tagsInformation.Title = tags.Title;
                    this.tagsInformation.TrackNumber = tags.TrackNumber;

                    // Runs inside the lock, so the notification is raised while the lock is held.
                    // The parts are joined only when both are present: Artist "A" with Title "X"
                    // gives "A - X", an empty Artist gives "X", an empty Title gives "A", and when
                    // both are empty the Title value itself is used, which may be null.
                    if (string.IsNullOrEmpty(tags.Artist))
                        DescriptionInPPQ = tags.Title;
                    else if (string.IsNullOrEmpty(tags.Title))
                        DescriptionInPPQ = tags.Artist;
                    else
                        DescriptionInPPQ = tags.Artist + " - " + tags.Title;

                    return true;
                }
            }
            // Returns false and changes nothing once edits have been closed.
            return false;
        }

        public TagsInformation requestModifiedTagsWhileInPPQ(bool dontAcceptFurtherModificationsWhileInPPQ)
        {
            TagsInformation result;
            lock (this.tagsInformation) {
                // Passing true rejects every later modifyTagsWhileInPPQ call, and passing false
                // reopens edits.
                this.acceptTagsModificationWhileInPPQ = !dontAcceptFurtherModificationsWhileInPPQ;
                result = this.tagsInformation;
            }
            // The shared instance is returned, not a copy. While edits stay open, later
            // modifications change the object the caller holds.
            return result;
        }

        public SourceType sourceType;
        public string tormeraID;
        public ManagedInterfaces.EnumTormeraFeatures licenseLimitType;
        public int sessionID;
        public string currentFilePath;
        public bool isMusic = true;
        public bool hasVideo;

        // each action has one 'data' type instance
        public RippedFileData rippedFileData = new RippedFileData();
        public FileTagsData fileTagsData = new FileTagsData();
        public CaptureData captureData = new CaptureData();
        public PodcastData podcastData = new PodcastData();
        public SearchData searchData = new SearchData();
        public ConverterData converterData = new ConverterData();
        public OriginalFileData originalFileData = new OriginalFileData();

        private string descriptionInPPQ;

        private bool acceptTagsModificationWhileInPPQ = true;
        /// <summary>
        /// Never replaced within this class, which lets the same object serve as the lock for both
        /// PPQ methods.
        /// </summary>
        private TagsInformation tagsInformation = new TagsInformation();
    }
}
