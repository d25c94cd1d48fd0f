using System.Collections.Generic;
using SolneTor;
using Xunit;

namespace LibraryTests
{
    public class ManagedSolneTortateTests
    {
        class Listener : ActivityNotifier.IStateChangeListener
        {
            public int activityChanges;
            public int processingChanges;
            public void OnActivityStateChanged() { ++activityChanges; }
            public void OnProcessingStateChanged() { ++processingChanges; }
        }

        [Fact]
        public void DrivesAnItemFromQueuedToFinished()
        {
            ManagedSolneTortate state = new ManagedSolneTortate();
            Listener activity = new Listener();
            Listener processing = new Listener();
            state.AddActivityChangeListener(activity);
            state.AddProcessingStateChangeListener(processing);

            state.ProcessingState = ProcessingStateType.Queued;
            // Setting a processing state also sets activity: Queued makes the item Running.
            Assert.Equal(ActivityStateType.Running, state.ActivityState);
            Assert.Equal(IconType.QueuedForDownloading, state.Icon);
            Assert.True(state.IsProgressBarVisible);

            state.ProcessingState = ProcessingStateType.Downloading;
            state.Progress = 40;
            Assert.Equal(40, state.Progress);
            Assert.True(state.IsDownloading);
            Assert.Equal(IconType.Downloading, state.Icon);
            Assert.False(state.isPastDownloading());

            state.ProcessingState = ProcessingStateType.Converting;
            // BackgroundBitmap holds the previous processing state, so after Converting it shows
            // Downloading.
            Assert.Equal(ProcessingStateType.Downloading, state.BackgroundBitmap);
            Assert.Equal(IconType.PostProcessing, state.Icon);
            Assert.True(state.isPastDownloading());
            Assert.False(state.IsDownloading);

            state.ProcessingState = ProcessingStateType.Finished;
            Assert.Equal(ActivityStateType.Inactive, state.ActivityState);
            Assert.Equal(IconType.Finished, state.Icon);
            Assert.True(state.IsInMO);
            Assert.False(state.IsProgressBarVisible);
            Assert.Equal(ProcessingStateType.Converting, state.BackgroundBitmap);

            // Each listener hears only its own kind. Activity changed twice (to Running at Queued,
            // to Inactive at Finished), and processing changed four times.
            Assert.Equal(2, activity.activityChanges);
            Assert.Equal(0, activity.processingChanges);
            Assert.Equal(4, processing.processingChanges);
            Assert.Equal(0, processing.activityChanges);
        }

        [Fact]
        public void FailedAndStoppedShowFullProgressAndAnnounceTheirFlags()
        {
            ManagedSolneTortate state = new ManagedSolneTortate();
            List<string> changed = new List<string>();
            state.ProcessingState = ProcessingStateType.Downloading;
            state.Progress = 30;
            state.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

            state.SetActivityState(ActivityStateType.Failed);
            // Failed forces progress to 100, replacing the 30.
            Assert.Equal(100, state.Progress);
            Assert.Equal(IconType.Failed, state.Icon);
            Assert.False(state.IsDownloading);
            Assert.Contains("IsFailed", changed);
            Assert.DoesNotContain("IsStopped", changed);

            changed.Clear();
            state.SetActivityState(ActivityStateType.Stopped);
            // Going from Failed to Stopped raises IsFailed, now false, as well as IsStopped.
            Assert.Contains("IsFailed", changed);
            Assert.Contains("IsStopped", changed);
            Assert.Equal(IconType.Idle, state.Icon);
            Assert.Equal(100, state.Progress);

            changed.Clear();
            state.SetActivityState(ActivityStateType.Stopped);
            // Setting the same activity state again raises nothing.
            Assert.Empty(changed);

            state.SetActivityState(ActivityStateType.Inactive);
            // Inactive resets progress to 0.
            Assert.Equal(0, state.Progress);
            state.Progress = 10;
            // Setting progress makes an inactive item Running.
            Assert.Equal(ActivityStateType.Running, state.ActivityState);
            // Negative progress is clamped to 0.
            state.Progress = -5;
            Assert.Equal(0, state.Progress);
            Assert.Equal(ActivityStateType.Running, state.ActivityState);
        }

        [Fact]
        public void RequestedActionIsHandedOutOnce()
        {
            ManagedSolneTortate state = new ManagedSolneTortate();
            Assert.Equal(ManagedSolneTortate.Action.None, state.getRequestedAction());
            state.RequestAction(ManagedSolneTortate.Action.Start);
            state.RequestAction(ManagedSolneTortate.Action.Stop);
            // Only the last requested action is kept, and reading it resets it to None.
            Assert.Equal(ManagedSolneTortate.Action.Stop, state.getRequestedAction());
            Assert.Equal(ManagedSolneTortate.Action.None, state.getRequestedAction());
        }
    }
}
