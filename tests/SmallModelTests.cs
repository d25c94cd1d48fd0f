/*
 * Tests for small model classes. The first test installs a synchronization context that queues
 * every posted or sent callback, so the test thread runs them itself. It checks that a collection
 * initialised under that context raises its events on that thread, and in the order of the
 * changes, although a worker thread makes them. The other tests check DVD title equality and
 * notifications, frame row padding, and session tag reset values.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Threading;
using System.Threading.Tasks;
using Capture;
using Converter;
using DVDRip;
using PluginsManager;
using Xunit;

namespace LibraryTests
{
    public class SmallModelTests
    {
        /// <summary>
        /// A sent callback blocks its caller until the pumping thread has run it. A posted callback
        /// returns at once.
        /// </summary>
        class QueuedContext : SynchronizationContext
        {
            public BlockingCollection<Action> queued = new BlockingCollection<Action>();
            public override void Post(SendOrPostCallback d, object state) { queued.Add(() => d(state)); }
            public override void Send(SendOrPostCallback d, object state)
            {
                ManualResetEventSlim done = new ManualResetEventSlim();
                queued.Add(() => { d(state); done.Set(); });
                done.Wait();
            }
        }

        [Fact]
        public void CollectionEventsArriveOnTheCapturedContextBeforeTheNextChange()
        {
            SynchronizationContext previous = SynchronizationContext.Current;
            QueuedContext context = new QueuedContext();
            MTObservableCollection<string> collection = new MTObservableCollection<string>();
            try
            {
                SynchronizationContext.SetSynchronizationContext(context);
                // Init runs while the queued context is current, so the collection captures it.
                // The previous context is restored straight after.
                collection.Init();
            }
            finally
            {
                SynchronizationContext.SetSynchronizationContext(previous);
            }

            Thread contextThread = Thread.CurrentThread;
            List<string> raised = new List<string>();
            // The counts seen inside the handler show each event ran before the next Add: "a" at 0
            // of 1, then "b" at 1 of 2.
            collection.CollectionChanged += (s, e) => raised.Add(e.Action + " " + e.NewItems[0] + " at " + e.NewStartingIndex + " of " + collection.Count);
            ((System.ComponentModel.INotifyPropertyChanged)collection).PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            collection.CollectionChanged += (s, e) => Assert.Same(contextThread, Thread.CurrentThread);

            Task worker = Task.Run(() => { collection.Add("a"); collection.Add("b"); });
            worker.Wait(300);
            Action handler;
            // Pumps queued callbacks until the worker has finished and the queue is empty, waiting
            // up to 100 ms for each take.
            while (!worker.IsCompleted || context.queued.Count > 0)
                if (context.queued.TryTake(out handler, 100))
                    handler();
            worker.Wait();
            Assert.Equal(new[] { "Count", "Item[]", "Add a at 0 of 1", "Count", "Item[]", "Add b at 1 of 2" }, raised);
        }

        [Fact]
        public void DvdTitlesEqualByTitleAndNotifyChanges()
        {
            DVDTitle title = new DVDTitle("Chapter 1", 1);
            // Equality compares only the title text, and case matters. The second number is
            // ignored, and two null titles are equal.
            Assert.True(title.Equals(new DVDTitle("Chapter 1", 2)));
            Assert.False(title.Equals(new DVDTitle("chapter 1", 1)));
            Assert.True(new DVDTitle(null, 0).Equals(new DVDTitle(null, 1)));
            Assert.Throws<NullReferenceException>(() => title.Equals(null));

            List<string> raised = new List<string>();
            title.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            // Setting a property to its current value raises nothing, so only the two real changes
            // are recorded.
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
            // A 24-bit row of 101 pixels is 303 bytes, rounded up to a multiple of four: 304. 304
            // bytes times 100 rows is 30400. A 32-bit row of 100 pixels is already 400 bytes.
            Assert.Equal(304, frame.Stride);
            Assert.Equal(30400, frame.Size);
            Assert.Equal(400, new FrameDesc(0, 100, 1, 32, true).Stride);
        }

        [Fact]
        public void SessionTagsResetToStartValues()
        {
            SessionTags tags = new SessionTags { Artist = "A", Album = "B", Year = 2001, TrackNumber = 9, Genre = "G", AutoIncrementTrackNumber = true };
            // Reset clears the strings to empty, sets Year to 0 and turns auto-increment off, but
            // puts TrackNumber back to 1.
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
