using System.Collections.Generic;
using GlobalPlayer;
using SolneTor;
using Xunit;

namespace LibraryTests
{
    public class PlayableItemTests
    {
        class Track : PlayableItem
        {
            public Track(string name4logger) : base(name4logger) { }
            public void SetDefaultHeadline(string value) { DefaultHeadline = value; }
        }

        [Fact]
        public void PlayingStateDrivesCanStartPlayAndClearsErrors()
        {
            PlayableItem item = new PlayableItem();
            List<string> raised = new List<string>();
            item.PropertyChanged += (s, e) => raised.Add(e.PropertyName);

            Assert.True(item.CanStartPlay);
            item.IsPlaying = true;
            Assert.False(item.CanStartPlay);
            item.PlaybackErrorOccured = true;
            // IsPlaying is already true, so this raises nothing and keeps the error flag.
            item.IsPlaying = true;
            Assert.True(item.PlaybackErrorOccured);
            // Stopping playback clears PlaybackErrorOccured.
            item.IsPlaying = false;
            Assert.False(item.PlaybackErrorOccured);
            Assert.True(item.CanStartPlay);
            item.IsPlayable = false;
            Assert.False(item.CanStartPlay);
            // Each IsPlaying change also raises CanStartPlay. IsPlayable raises only CanStartPlay,
            // not its own name.
            Assert.Equal(new[] { "IsPlaying", "CanStartPlay", "PlaybackErrorOccured", "IsPlaying", "CanStartPlay", "PlaybackErrorOccured", "CanStartPlay" }, raised);
        }

        [Fact]
        public void NamesFallBackToTheDefaultHeadlineThenTheLoggingId()
        {
            Assert.Equal("DUMMY PLAYABLE ITEM", PlayableItem.DummyItem.Id4Logging);

            Track track = new Track("track #7");
            List<string> raised = new List<string>();
            track.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            Assert.Equal("track #7", track.Id4Logging);

            track.SetDefaultHeadline("Artist - Title");
            Assert.Equal("Artist - Title", track.Headline);
            Assert.Equal("Artist - Title", track.PlayerDisplayName);
            Assert.Equal("Artist - Title", track.Id4Logging);
            // The default headline raises Headline and PlayerDisplayName, because both fall back
            // to it while unset.
            Assert.Equal(new[] { "Headline", "PlayerDisplayName" }, raised);

            track.Headline = "Live";
            track.PlayerDisplayName = "Radio One";
            raised.Clear();
            track.SetDefaultHeadline("Other");
            // With both names set explicitly, changing the default raises nothing.
            Assert.Empty(raised);
            Assert.Equal("Live", track.Headline);
            // Id4Logging prefers PlayerDisplayName over Headline.
            Assert.Equal("Radio One", track.Id4Logging);
            // An empty string counts as unset, so Headline falls back to the default again.
            track.Headline = "";
            Assert.Equal("Other", track.Headline);
        }

        [Fact]
        public void ButtonStateNotifiesOnChangeOnly()
        {
            ItemDisplayActionButtonState state = new ItemDisplayActionButtonState();
            List<string> raised = new List<string>();
            state.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            state.IsEnabled = false;
            state.IsEnabled = true;
            state.IsStateAdd = true;
            state.IsStateAdd = true;
            // IsEnabled starts false, so only the switch to true raises. The repeated IsStateAdd
            // raises nothing.
            Assert.Equal(new[] { "IsEnabled", "IsStateAdd" }, raised);
        }
    }
}
