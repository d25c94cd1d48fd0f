/*
 * Holds the bindable state of one recorded item: capture-source flags, video and process details,
 * size and progress text, a thumbnail and per-field edit modes. Properties with backing fields
 * raise a change notification only when the new value differs, while auto-properties raise none,
 * so bound views see updates only to the former. Description and PreviewThumbnail also copy each
 * new value into an attached ItemDisplayData. setItemDisplayData connects that item and fills it
 * with the current tag, headline and picture values.
 */
using System;
using System.Windows.Media.Imaging;
using SolneTor;

namespace MetaWeb
{
    /// <summary>
    /// Details of one recorded item, including capture source, sizes, thumbnail and edit states.
    /// </summary>
    public class MetaWebItemInfo : MWFileInfo
    {
        /// <summary>
        /// Set only by the constructor and exposed read-only through MetaWebId, so an item's id
        /// never changes.
        /// </summary>
        private Int32 metaWebId;
        private bool isVideo;

        private string description;
        private string domain;
        private double comparableSizeInfo;
        private string sizeInfo;
        /// <summary>
        /// Starting at the empty string means a first assignment of string.Empty is no change and
        /// raises no notification.
        /// </summary>
        private string totalCompletedInfo = string.Empty;

        /// <summary>
        /// Starts null until a thumbnail is assigned.
        /// </summary>
        private BitmapImage previewThumbnail;
        private bool isVideoWindowValid;

        /// <summary>
        /// The three edit-mode flags are independent; turning one on does not turn the others off.
        /// </summary>
        private bool isTrackNoEditMode;
        private bool isArtistEditMode;
        private bool isTitleEditMode;

        /// <summary>
        /// Created with SourceType.NotInitialized, so the queue data exists before the real source
        /// is known.
        /// </summary>
        public TormeraItemData tormeraItemData = new TormeraItemData(SourceType.NotInitialized);
        /// <summary>
        /// This defaults to the moment of construction, not to the time recording started.
        /// </summary>
        private DateTime recTime = DateTime.Now;

        public MetaWebItemInfo(Int32 id)
        {
            this.metaWebId = id;
            // These go through the property setters, so notifications fire; nobody is usually
            // subscribed yet at this point.
            this.DownloadTotalSize = 0;
            // The field already holds 0.0 here, so the setter sees no change and skips its
            // notification.
            this.ComparableSizeInfo = 0.0;
            // The field starts null, so this counts as a change and notifies; Domain below does
            // the same.
            this.SizeInfo = string.Empty;

			this.BackupWavFilePath = string.Empty;

			this.IsStreamRecordingContinuous = false;
			this.UrlNeedsResolving = false;
            this.IsDescriptionSetByUser = false;

            // One chained assignment clears all three capture flags.
            this.IsSoundcardCaptured = this.IsScreenCaptured = this.IsVideoHookingCaptured = false;

            this.Domain = string.Empty;
            // Written to the field, not the property, so no notification fires; it is already
            // false.
            this.isVideo = false;
            this.VideoWidth = 0;
            this.VideoHeight = 0;
            this.ProcessId = 0;
            this.ProcessName = string.Empty;
            this.ApplicationWindowTitle = string.Empty;

            // These also bypass the setters, so they stay silent.
            this.isTrackNoEditMode = false;
            this.isArtistEditMode = false;
            this.isTitleEditMode = false;
        }

        /// <summary>
        /// Returns the same object as the public tormeraItemData field, so changes through either
        /// are shared.
        /// </summary>
        public TormeraItemData ItemData4PPQ
        {
            get { return tormeraItemData; }
        }

        public int MetaWebId
        {
            get { return metaWebId; }
        }

		/// <summary>
		/// Auto-properties like this raise no notification, so a bound view does not refresh when
		/// they change.
		/// </summary>
		public string FilePath
		{
			get;
			set;
		}
		
		public string BackupWavFilePath
		{
			get;
			set;
		}

        public bool IsHardCaptured
        {
            // Soundcard or screen capture counts; video hooking does not.
            get { return IsSoundcardCaptured || IsScreenCaptured; }
        }

        public bool IsSoundcardCaptured
        {
            get;
            set;
        }

        public bool IsScreenCaptured
        {
            get;
            set;
        }
        
        public bool IsVideoHookingCaptured
        {
            get;
            set;
        }

        public bool IsStreamRecordingContinuous
        {
            get;
            set;
        }

        public bool IsEncrypted
        {
            get;
            set;
        }

        public bool IsVideo
        {
            get { return isVideo; }
            set
            {
                if (isVideo != value)
                {
                    isVideo = value;
                    Notify("IsVideo");
                }
            }
        }


        public int VideoWidth
        {
            get;
            set;
        }
        public int VideoHeight
        {
            get;
            set;
        }

        public UInt32 ProcessId
        {
            get;
            set;
        }
        public string ProcessName
        {
            get;
            set;
        }
        public string ApplicationWindowTitle
        {
            get;
            set;
        }

        public string Description
        {
            get { return this.description; }
            set
            {
                // String inequality compares text, so assigning equal text again neither notifies
                // nor touches the headline.
                if (description != value)
                {
                    description = value;
                    Notify("Description");
                    // The headline gets a copy, so the display item never has to read back from
                    // this object.
                    if (attachedItemDisplayData != null)
                        attachedItemDisplayData.Headline = value; //redundant data entry to avoid problems hooking backreferences
                }
            }
        }

        /// <summary>
        /// A plain flag; the Description setter does not set or read it.
        /// </summary>
        public bool IsDescriptionSetByUser
        {
            get;
            set;
        }

        public string Domain
        {
            get { return domain; }
            set
            {
                if (domain != value)
                {
                    domain = value;
                    Notify("Domain");
                }
            }
        }

        public DateTime RecTime
        {
            get { return recTime; }
            set
            {
                // DateTime equality compares ticks only, so two values that differ only in Kind
                // count as equal here.
                if (recTime != value)
                {
                    recTime = value;
                    Notify("RecTime");
                }
            }
        }

		/// <summary>
		/// Stores the raw byte total with no notification; ComparableSizeInfo and SizeInfo are
		/// separate values and are not computed from it here.
		/// </summary>
		public long DownloadTotalSize
		{
			get;
            set;
		}

        public double ComparableSizeInfo
        {
            get { return comparableSizeInfo; }
            set
            {
                // An exact double compare, so any tiny difference counts as a change and raises a
                // notification.
                if (comparableSizeInfo != value)
                {
                    comparableSizeInfo = value;
                    Notify("ComparableSizeInfo");
                }
            }
        }

        public string SizeInfo
        {
            get { return sizeInfo; }
            set
            {
                if (sizeInfo != value)
                {
                    sizeInfo = value;

                    Notify("SizeInfo");
                }
            }
        }

        public string TotalCompletedInfo
        {
            get { return totalCompletedInfo; }
            set
            {
                if (totalCompletedInfo != value)
                {
                    totalCompletedInfo = value;
                    Notify("TotalCompletedInfo");
                }
            }
        }

        public string DownloadUrl
        {
            get;
            set;
        }

        public string DownloadUrlExtraData
        {
            get;
            set;
        }

        public string RRPartsFilePath
        {
            get;
            set;
        }

        public bool UrlNeedsResolving
        {
            get;
            set;
        }

        public string SessionName
        {
            get;
            set;
        }

        public BitmapImage PreviewThumbnail
        {
            get { return previewThumbnail; }
            set
            {
                // A reference compare, so a new image with the same pixels still notifies.
                if (previewThumbnail != value)
                {
                    previewThumbnail = value;
                    Notify("PreviewThumbnail");
                    // Until setItemDisplayData has run, the attached item is null and the picture
                    // is only stored here.
                    if (attachedItemDisplayData != null)
                        attachedItemDisplayData.PrimaryPicture = value; //redundant data entry to avoid problems hooking backreferences
                }
            }
        }

        public bool IsVideoWindowValid
        {
            get { return isVideoWindowValid; }
            set
            {
                if (isVideoWindowValid != value)
                {
                    isVideoWindowValid = value;
                    Notify("IsVideoWindowValid");
                }
            }
        }

        public bool IsTrackNoEditMode
        {
            get { return isTrackNoEditMode; }
            set
            {
                if (isTrackNoEditMode != value)
                {
                    isTrackNoEditMode = value;
                    Notify("IsTrackNoEditMode");
                }
            }
        }

        public bool IsArtistEditMode
        {
            get { return isArtistEditMode; }
            set
            {
                if (isArtistEditMode != value)
                {
                    isArtistEditMode = value;
                    Notify("IsArtistEditMode");
                }
            }
        }

        public bool IsTitleEditMode
        {
            get { return isTitleEditMode; }
            set
            {
                if (isTitleEditMode != value)
                {
                    isTitleEditMode = value;
                    Notify("IsTitleEditMode");
                }
            }
        }


        /// <summary>
        /// Every mirrored field is pushed at once so the display item starts in sync; a null item
        /// would throw on the first push.
        /// </summary>
        public void setItemDisplayData(ItemDisplayData item)
        {
            // Replacing an attached item means the previous one stops receiving headline and
            // picture updates.
            this.attachedItemDisplayData = item;

            // The tag values are copied once; within this class nothing pushes later changes to
            // them, unlike Description and PreviewThumbnail.
            attachedItemDisplayData.Artist = tag_artist;
            attachedItemDisplayData.Title = tag_title;
            attachedItemDisplayData.Genre = tag_genre;
            attachedItemDisplayData.Album = tag_album;
            attachedItemDisplayData.TrackNumber = tag_trackNumber;
            attachedItemDisplayData.Year = tag_year;

            attachedItemDisplayData.Headline = Description;
            // From here on, the setters keep these fields updated.
            attachedItemDisplayData.PrimaryPicture = PreviewThumbnail;
        }
    }
}
