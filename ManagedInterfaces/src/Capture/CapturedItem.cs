/*
 * Wraps a captured media item for display by pairing its MetaWebItemInfo with its
 * ManagedSolneTortate, and works out from that item's processing and activity states what the UI
 * may do. The constructor registers the object as both activity and processing listener and hands
 * itself to the info as display data, so later changes arrive through OnActivityStateChanged and
 * OnProcessingStateChanged. Each change recomputes the stalled flag, raises property notifications
 * and may turn the state pair into DownloadStarted or DownloadStopped events, using
 * lastProcessingState as the prior state. Backup tag fields let edited tags be compared with saved
 * values or reset to them.
 */
using System;
using MetaWeb;
using SolneTor;

namespace Capture
{
    public class CapturedItem : ItemDisplayData, ActivityNotifier.IStateChangeListener
    {
        protected MetaWebItemInfo metaWebItemInfo;
        protected ManagedSolneTortate tormeraItem;

        private bool isStalled = false;
        private long stalledTimeStamp = 0;

        ProcessingStateType lastProcessingState;
        ActivityStateType lastActivityState;
        /// <summary>
        /// Set by NotifyDownloadStart and cleared by the one stop event it allows, so starts and
        /// stops come in pairs.
        /// </summary>
        bool shouldNotifyStop;

        public event DownloadStartedDelegate DownloadStarted;
        public event DownloadStoppedDelegate DownloadStopped;

        public CapturedItem(MetaWebItemInfo info, ManagedSolneTortate item)
        {
            metaWebItemInfo = info;
            tormeraItem = item;
            
            tormeraItem.AddActivityChangeListener(this);
            tormeraItem.AddProcessingStateChangeListener(this);

            info.setItemDisplayData(this);

            this.hasVideoContent = info.IsVideo;
            this.sourceURL = info.Domain;

            // Off by default: processing changes emit download events only once a caller sets
            // this. Activity changes call NotifyDownloadState either way.
            this.ShouldNotifyDownloadState = false;

            // Snapshots the starting states so that the first processing change can tell whether
            // the item was already Downloading.
            lastProcessingState = item.ProcessingState;
            lastActivityState = item.ActivityState;
        }

        public MetaWebItemInfo MetaWebInfo
        {
            get { return metaWebItemInfo; }
        }

        public ManagedSolneTortate TormeraItem
        {
            get { return tormeraItem; }
        }


        public override bool CanStartPlay
        {
            get
            {
                // Being in MO allows play outright. Otherwise a hard-captured item needs Cached,
                // and any other item needs to be not failed with a non-empty DownloadUrl; a
                // hard-captured item that is Downloading returns false even with a URL.
                if (tormeraItem.IsInMO)
                    return true;

                if (metaWebItemInfo.IsHardCaptured)
                {
                    return tormeraItem.ProcessingState == ProcessingStateType.Cached;
                }
                else
                {
                    return tormeraItem.IsFailed == false && !string.IsNullOrEmpty(metaWebItemInfo.DownloadUrl);
                }
            }
        }

        public bool CanSave
        {
            get
            {
                return isActionAllowed(CapturedItemAction.Save);
            }
        }

        public bool IsPreloaded
        {
            get { return tormeraItem.ProcessingState == ProcessingStateType.Cached; }
        }

        public bool IsCompleted
        {
            get { return tormeraItem.isPastDownloading(); }
        }

        public bool IsStalled
        {
            get { return isStalled;  }
        }

        public long StalledTimeStamp
        {
            get { return stalledTimeStamp; }
        }

        public string DisplayName
        {
            get { return metaWebItemInfo.Description; }
        }

        public bool isActionAllowed(CapturedItemAction action)
        {
            bool actionAllowed = false;
            switch (action)
            {
                case CapturedItemAction.Save:
                    // Save needs an item not in MO whose processing state is neither Queued nor
                    // Finished, and hard-captured items must also be running. Any action other
                    // than Save or Remove stays false.
                    actionAllowed = !tormeraItem.IsInMO && tormeraItem.ProcessingState != ProcessingStateType.Queued && tormeraItem.ProcessingState != ProcessingStateType.Finished;
                    if (metaWebItemInfo.IsHardCaptured)
                    {
                        actionAllowed = actionAllowed && tormeraItem.isRunning();
                    }
                    break;
                case CapturedItemAction.Remove:
                    actionAllowed = !tormeraItem.isDownloading();
                    break;
            }

            return actionAllowed;
        }

        public string BackupArtist { get; set; }
        public string BackupTitle { get; set; }
        public string BackupTrackNo { get; set; }

        public bool HasDirtyTags()
        {
            // Static string.Equals compares ordinally and treats two nulls as equal, so null
            // against null is clean, but null against "" counts as dirty.
            if (!string.Equals(MetaWebInfo.tag_artist, BackupArtist))
                return true;
            if (!string.Equals(MetaWebInfo.tag_title, BackupTitle))
                return true;

            int trackNo = 0;
            // TryParse leaves 0 on failure, so a null or non-numeric backup such as "A1" counts as
            // track 0 and matches a tag number of 0.
            int.TryParse(BackupTrackNo, out trackNo);

            if (MetaWebInfo.tag_trackNumber != trackNo)
                return true;

            return false;
        }

        public void DropDirtyTags()
        {
            // Writes the backups straight into the info; an unparseable BackupTrackNo resets the
            // track number to 0.
            MetaWebInfo.tag_artist = BackupArtist;
            MetaWebInfo.tag_title = BackupTitle;

            int trackNo = 0;
            int.TryParse(BackupTrackNo, out trackNo);
            MetaWebInfo.tag_trackNumber = trackNo;
        }

        public virtual void OnActivityStateChanged()
        {
            UpdateStalled();

            Notify("CanSave");

            NotifyDownloadState();

            lastActivityState = tormeraItem.ActivityState;
        }


        public virtual void OnProcessingStateChanged()
        {
            UpdateStalled();

            Notify("CanSave");
            Notify("IsPreloaded");
            Notify("IsCompleted");

            
            // Unlike the activity path, this path raises download events only when
            // ShouldNotifyDownloadState is set.
            if (this.ShouldNotifyDownloadState)
            NotifyDownloadState();

            // This must stay after NotifyDownloadState, which compares lastProcessingState with
            // Downloading to detect the step out of Downloading; updating it first would hide that
            // transition.
            lastProcessingState = tormeraItem.ProcessingState;
        }

        private bool IsStalledNow()
        {
            // Stalled means cached, past downloading, or an activity state of Failed or Stopped.
            return IsPreloaded || IsCompleted || tormeraItem.ActivityState == ActivityStateType.Failed || tormeraItem.ActivityState == ActivityStateType.Stopped;
        }

        private void UpdateStalled()
        {
            isStalled = IsStalledNow();
            if (isStalled)
            {
                // The stamp is refreshed on every update that finds the item stalled, so it holds
                // the latest such change, in local DateTime ticks.
                stalledTimeStamp = DateTime.Now.Ticks;
            }
        }

        public bool ShouldNotifyDownloadState { get; set; }
        private void NotifyDownloadState()
        {
            // While Downloading, Running raises a start, Stopped or Failed raises a stop with that
            // result, and Inactive raises nothing. A move from Downloading to any other state, for
            // example WaitingForCutting, is reported as Finished.
            bool isDownloading = tormeraItem.ProcessingState == ProcessingStateType.Downloading;

            if (isDownloading)
            {
                if (tormeraItem.ActivityState == ActivityStateType.Running)
                {
                    NotifyDownloadStart();
                }
                else if (tormeraItem.ActivityState == ActivityStateType.Stopped)
                {
                    NotifyDownloadStop(DownloadResult.Stopped);
                }
                else if (tormeraItem.ActivityState == ActivityStateType.Failed)
                {
                    NotifyDownloadStop(DownloadResult.Failed);
                }
            }
            else if (lastProcessingState == ProcessingStateType.Downloading)
            {
                NotifyDownloadStop(DownloadResult.Finished);
            }
        }


        private void NotifyDownloadStart()
        {
            if (DownloadStarted != null)
            {
                DownloadStarted(this);
            }

            // Arms exactly one later stop event. Repeated starts each raise DownloadStarted again.
            shouldNotifyStop = true;
        }

        private void NotifyDownloadStop(DownloadResult result)
        {
            // A stop with no earlier start is dropped. For example, Running raises a start, then
            // Stopped raises Stopped, and leaving Downloading afterwards raises nothing.
            if (shouldNotifyStop)
            {

                if (DownloadStopped != null)
                {
                    DownloadStopped(this, result);
                }

                shouldNotifyStop = false;
            }
        }
    }
}
