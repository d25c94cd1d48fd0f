/*
 * Tests for the wishlist and tab types. Listener records its name on each notification, and
 * OptionsDialog records each page it is asked to show, so the tests can check calls and their
 * order. The tests cover listener notification, wish emptiness, a wishlist logic that keeps
 * nothing, tab selection lookup, cached icon states, and an options opener that does nothing while
 * no dialog is set.
 */
using System.Collections.Generic;
using ManagedInterfaces;
using Wishlist;
using Xunit;

namespace LibraryTests
{
    public class WishlistAndTabsTests
    {
        class Listener : IWishlistChangedListener
        {
            readonly List<string> calls;
            readonly string name;
            public Listener(List<string> calls, string name) { this.calls = calls; this.name = name; }
            public void UpdateAfterWishlistChanged() { calls.Add(name); }
        }

        class OptionsDialog : ITormeraOptionsDialog
        {
            public List<EOptionsPages> shown = new List<EOptionsPages>();
            public void ShowDlg(EOptionsPages firstVisiblePage) { shown.Add(firstVisiblePage); }
            public void CloseDlg() { }
        }

        [Fact]
        public void WishlistChangesReachEveryListenerInOrder()
        {
            List<string> calls = new List<string>();
            WishlistChangesNotifier notifier = new WishlistChangesNotifier();
            // Notifying with no listeners does nothing and does not throw.
            notifier.NotifyWishlistChanged();
            Listener first = new Listener(calls, "first");
            notifier.AddListener(first);
            notifier.AddListener(new Listener(calls, "second"));
            // A listener added twice is kept twice and called twice, in the order the listeners
            // were added.
            notifier.AddListener(first);
            notifier.NotifyWishlistChanged();
            Assert.Equal(new[] { "first", "second", "first" }, calls);
        }

        [Fact]
        public void WishesAndTheEmptyBusinessLogic()
        {
            TrackWish track = new TrackWish("Artist", "");
            // A track wish is non-empty when either artist or title is set. After Clear, or with
            // both values null, it is empty.
            Assert.False(track.IsEmpty());
            track.Clear();
            Assert.True(track.IsEmpty());
            Assert.True(new TrackWish(null, null).IsEmpty());
            Assert.False(new TrackWish(null, "Title").IsEmpty());

            AlbumWish album = new AlbumWish("Artist", "Album");
            Assert.Empty(album.Tracks);
            List<TrackWish> tracks = new List<TrackWish> { new TrackWish("Artist", "One") };
            album.Tracks = tracks;
            // The setter keeps the given list object itself.
            Assert.Same(tracks, album.Tracks);
            Assert.Equal("Artist", new ArtistWish("Artist").Artist);

            NoWishlistBusinessLogic logic = new NoWishlistBusinessLogic();
            logic.AddArtistsToWishlist(new List<ArtistWish> { new ArtistWish("Artist") });
            logic.AddTracksToWishlist(tracks);
            logic.AddAlbumsToWishlist(new List<AlbumWish> { album });
            // This logic drops every wish it is given and returns empty lists, with a new list on
            // each call.
            Assert.Empty(logic.RetrieveWishedArtists());
            Assert.Empty(logic.RetrieveWishedTracks());
            Assert.Empty(logic.RetrieveWishedAlbums());
            Assert.NotSame(logic.RetrieveWishedTracks(), logic.RetrieveWishedTracks());
        }

        [Fact]
        public void TabsAndOptionsDialog()
        {
            TabButtonSelectionModel model = new TabButtonSelectionModel();
            Assert.False(model.Contains(ETabButtonsSelection.Radio));
            model.LstTabButtonSelectionData.Add(new TabButtonSelectionData(ETabButtonsSelection.Radio, "tab", "group"));
            model.TabButtonOrderLeftPanel.Add(ETabButtonsSelection.Search);
            // Contains looks only at the selection data list, so an entry in the left panel order
            // does not count.
            Assert.True(model.Contains(ETabButtonsSelection.Radio));
            Assert.False(model.Contains(ETabButtonsSelection.Search));

            TabPlayingIconState radio = TabPlayingIconState.getIconState(ETabButtonsSelection.Radio);
            // Icon states are cached per tab value, so each value gets one shared object.
            Assert.Same(radio, TabPlayingIconState.getIconState(ETabButtonsSelection.Radio));
            Assert.NotSame(radio, TabPlayingIconState.getIconState(ETabButtonsSelection.Search));

            TormeraOptionsDialogOpener.setTormeraOptionsDialog(null);
            // With no dialog registered, opening does nothing and does not throw. Only the later
            // call reaches the registered dialog.
            TormeraOptionsDialogOpener.OpenOptionsDialog(EOptionsPages.General);
            OptionsDialog dialog = new OptionsDialog();
            TormeraOptionsDialogOpener.setTormeraOptionsDialog(dialog);
            TormeraOptionsDialogOpener.OpenOptionsDialog(EOptionsPages.Network);
            Assert.Equal(EOptionsPages.Network, Assert.Single(dialog.shown));
        }
    }
}
