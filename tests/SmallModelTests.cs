using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using Capture;
using Converter;
using DVDRip;
using PluginsManager;
using Xunit;

namespace LibraryTests
{
    public class SmallModelTests
    {
        class QueuedContext : SynchronizationContext
        {
            public List<Action> queued = new List<Action>();
            public override void Post(SendOrPostCallback d, object state) { queued.Add(() => d(state)); }
        }

        [Fact]
        public void CollectionEventsArriveOnTheCapturedContext()
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            QueuedContext context = new QueuedContext();
            MTObservableCollection<string> collection = new MTObservableCollection<string>();
            try
            {
                SynchronizationContext.SetSynchronizationContext(context);
                collection.Init();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }

            List<string> raised = new List<string>();
            collection.CollectionChanged += (s, e) => raised.Add(e.Action.ToString());
            ((System.ComponentModel.INotifyPropertyChanged)collection).PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            collection.Add("a");
            Assert.Single(collection);
            Assert.Empty(raised);
            foreach (Action post in context.queued)
                post();
            Assert.Equal(new[] { "Count", "Item[]", NotifyCollectionChangedAction.Add.ToString() }, raised);
        }

        [Fact]
        public void DvdTitlesEqualByTitleAndNotifyChanges()
        {
            DVDTitle title = new DVDTitle("Chapter 1", 1);
            Assert.True(title.Equals(new DVDTitle("Chapter 1", 2)));
            Assert.False(title.Equals(new DVDTitle("chapter 1", 1)));
            Assert.True(new DVDTitle(null, 0).Equals(new DVDTitle(null, 1)));
            Assert.Throws<NullReferenceException>(() => title.Equals(null));

            List<string> raised = new List<string>();
            title.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            title.Title = "Chapter 1";
            title.Style = 1;
            title.Title = "Chapter 2";
            title.Style = 3;
            Assert.Equal(new[] { "Title", "Style" }, raised);
        }

        [Fact]
        public void FrameRowsArePaddedToFourBytes()
        {
            FrameDesc frame = new FrameDesc(0, 101, 100, 24, false);
            Assert.Equal(304, frame.Stride);
            Assert.Equal(30400, frame.Size);
            Assert.Equal(400, new FrameDesc(0, 100, 1, 32, true).Stride);
        }

        [Fact]
        public void SessionTagsResetToStartValues()
        {
            SessionTags tags = new SessionTags { Artist = "A", Album = "B", Year = 2001, TrackNumber = 9, Genre = "G", AutoIncrementTrackNumber = true };
            tags.Reset();
            Assert.Equal("", tags.Artist);
            Assert.Equal("", tags.Album);
            Assert.Equal(0, tags.Year);
            Assert.Equal(1, tags.TrackNumber);
            Assert.Equal("", tags.Genre);
            Assert.False(tags.AutoIncrementTrackNumber);
        }
    }
}
