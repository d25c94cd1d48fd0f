/*
 * Tests for the post-processing queue types. The first test checks the tag-editing window of a
 * queued item: each accepted change rebuilds its description and raises one notification,
 * requesting tags with true closes editing, and requesting with false reopens it. The other tests
 * check which source types count as ripped or purchased, how a queue item wraps its data and
 * state, the defaults of a job with no unmanaged handle, and that the shared counters notify only
 * on real changes.
 */
using System;
using System.Collections.Generic;
using PostProcessing;
using SolneTor;
using Xunit;

namespace LibraryTests
{
    public class PostProcessingTests
    {
        [Fact]
        public void TagsCanBeModifiedWhileInQueueUntilClosed()
        {
            TormeraItemData data = new TormeraItemData(SourceType.RippedTrack);
            List<string> raised = new List<string>();
            data.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            // The description joins artist and title with " - " when both are set. When one is
            // empty or null, the description is whichever one is set, as the next two steps show.
            Assert.True(data.modifyTagsWhileInPPQ(new TagsInformation { Artist = "A", Title = "B", TrackNumber = 3 }));
            Assert.Equal("A - B", data.DescriptionInPPQ);
            Assert.Equal(new[] { "DescriptionInPPQ" }, raised);
            Assert.True(data.modifyTagsWhileInPPQ(new TagsInformation { Artist = "", Title = "Only Title" }));
            Assert.Equal("Only Title", data.DescriptionInPPQ);
            Assert.True(data.modifyTagsWhileInPPQ(new TagsInformation { Artist = "Only Artist", Title = null }));
            Assert.Equal("Only Artist", data.DescriptionInPPQ);

            // Passing true hands back the stored tags and closes editing. TrackNumber is 0 because
            // the last accepted update left it unset.
            TagsInformation tags = data.requestModifiedTagsWhileInPPQ(true);
            Assert.Equal("Only Artist", tags.Artist);
            Assert.Null(tags.Title);
            Assert.Equal(0, tags.TrackNumber);
            Assert.False(data.modifyTagsWhileInPPQ(new TagsInformation { Artist = "X", Title = "Y" }));
            Assert.Equal("Only Artist", data.DescriptionInPPQ);

            // Passing false returns the same object and reopens editing, so the next change is
            // written into that same instance.
            Assert.Same(tags, data.requestModifiedTagsWhileInPPQ(false));
            Assert.True(data.modifyTagsWhileInPPQ(new TagsInformation { Artist = "X", Title = "Y" }));
            Assert.Equal("X", tags.Artist);
        }

        [Fact]
        public void SourceTypeDecidesRippedAndPurchased()
        {
            Assert.True(new TormeraItemData(SourceType.RippedTrack).isRippedItem());
            Assert.True(new TormeraItemData(SourceType.RippedWish).isRippedItem());
            Assert.False(new TormeraItemData(SourceType.Podcast).isRippedItem());
            // One search source counts as purchased, and the plain Search source does not.
            Assert.True(new TormeraItemData(SourceType.AmazonSearch).isPurchased());
            Assert.False(new TormeraItemData(SourceType.Search).isPurchased());
        }

        [Fact]
        public void QueueItemJobAndCounters()
        {
            TormeraItemData data = new TormeraItemData(SourceType.ConvertFile);
            ManagedSolneTortate state = new ManagedSolneTortate();
            IPPQItem item = new IPPQItem(data, state);
            Assert.Same(data, item.ItemData);
            Assert.Same(state, item.TormeraItem);
            Assert.True(item.IsActionAllowed(ManagedSolneTortate.Action.Remove));

            PPQJob job = new PPQJob();
            // A new job has no unmanaged handle. It reports idle and progress -1, and it refuses
            // both start and stop.
            Assert.Equal(IntPtr.Zero, job.GetUnmanagedJob());
            Assert.Equal(JobStateType.StateIdle, job.getState());
            Assert.Equal(-1, job.getJobProgress());
            Assert.False(job.startJob());
            Assert.False(job.stopJob());

            PPQCountersAndStatus counters = PPQCountersAndStatus.Instance;
            Assert.Same(counters, PPQCountersAndStatus.Instance);
            List<string> raised = new List<string>();
            counters.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            counters.ProcessingCounter = counters.ProcessingCounter + 1;
            // Assigning the current value again raises nothing, so four assignments record only
            // three names.
            counters.ProcessingCounter = counters.ProcessingCounter;
            counters.FilteredCounter = counters.FilteredCounter + 2;
            counters.IsPPQVisible = !counters.IsPPQVisible;
            Assert.Equal(new[] { "ProcessingCounter", "FilteredCounter", "IsPPQVisible" }, raised);
        }
    }
}
