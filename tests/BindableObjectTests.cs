using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Threading;
using ManagedInterfaces;
using Xunit;

namespace LibraryTests
{
    public class BindableObjectTests
    {
        class Song : BindableObject
        {
            public List<string> afterChanged = new List<string>();
            string title;

            public string Title
            {
                get { return title; }
                set { title = value; Notify(() => Title); }
            }

            public bool SetTitle(string value)
            {
                return SetAndNotify(ref title, value, "Title");
            }

            public void Raise(string name) { Notify(name); }
            public void RaiseLater(string name) { DelayedNotify(name); }
            public void RaiseTitleLater() { DelayedNotify(() => Title); }

            protected override void AfterPropertyChanged(string propertyName)
            {
                afterChanged.Add(propertyName);
            }
        }

        [Fact]
        public void NotifiesByNameAndByExpression()
        {
            Song song = new Song();
            List<string> raised = new List<string>();
            // No handler is attached yet, so nobody hears this. AfterPropertyChanged still records
            // it, which gives afterChanged one more name than raised.
            song.Raise("Unwatched");
            song.PropertyChanged += (s, e) => { Assert.Same(song, s); raised.Add(e.PropertyName); };

            song.Title = "Intro";
            song.Raise("Duration");
            Assert.Equal(new[] { "Title", "Duration" }, raised);
            Assert.Equal(new[] { "Unwatched", "Title", "Duration" }, song.afterChanged);
            // An empty property name throws ArgumentException instead of being raised.
            Assert.Throws<ArgumentException>(() => song.Raise(""));
        }

        [Fact]
        public void SetAndNotifyReportsOnlyRealChanges()
        {
            Song song = new Song();
            int raised = 0;
            song.PropertyChanged += (s, e) => ++raised;
            // null over the initial null is no change: false and no event. Only the two true
            // results count toward the 2 events.
            Assert.False(song.SetTitle(null));
            Assert.True(song.SetTitle("A"));
            Assert.False(song.SetTitle("A"));
            Assert.True(song.SetTitle(null));
            Assert.Equal(2, raised);
            Assert.Null(song.Title);
        }

        [Fact]
        public void DelayedNotifyWaitsForTheDispatcher()
        {
            Song song = new Song();
            List<string> raised = new List<string>();
            song.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            song.RaiseLater("Cover");
            song.RaiseTitleLater();
            // DelayedNotify only queues on the dispatcher, so nothing fires before the dispatcher
            // runs.
            Assert.Empty(raised);

            DispatcherFrame frame = new DispatcherFrame();
            // Pushing the frame pumps the dispatcher until this Background item ends it. The
            // queued notifications run first, in queue order.
            Dispatcher.CurrentDispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() => frame.Continue = false));
            Dispatcher.PushFrame(frame);
            Assert.Equal(new[] { "Cover", "Title" }, raised);
        }

        [Fact]
        public void EventArgsAreCachedPerName()
        {
            PropertyChangedEventArgs args = BindableObject.GetPropertyChangedEventArgs("Artist");
            Assert.Equal("Artist", args.PropertyName);
            Assert.Same(args, BindableObject.GetPropertyChangedEventArgs("Artist"));
            // The cache key is case-sensitive, so "artist" gets its own instance.
            Assert.NotSame(args, BindableObject.GetPropertyChangedEventArgs("artist"));
            Assert.Throws<ArgumentException>(() => BindableObject.GetPropertyChangedEventArgs(null));
            Assert.Throws<ArgumentException>(() => BindableObject.GetPropertyChangedEventArgs(""));
        }
    }
}
