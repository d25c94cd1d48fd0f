/*
 * Holds wishlist value types for artists, tracks and albums, a notifier that fans a change out to
 * registered listeners, and an implementation of the wishlist logic that does nothing. Listeners
 * are added to the notifier, and each NotifyWishlistChanged call invokes
 * UpdateAfterWishlistChanged on every one of them in order. TrackWish can be cleared and tested
 * for emptiness, while ArtistWish and the album's artist and title are fixed at construction.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using ManagedInterfaces;
using MetaWeb;

namespace Wishlist
{
    public class WishlistChangesNotifier
    {
        private List<IWishlistChangedListener> wishlistChangesListeners = new List<IWishlistChangedListener>();

        public void AddListener(IWishlistChangedListener listener)
        {
            // No duplicate check: a listener added twice is called twice per notification, and
            // this class offers no way to remove one.
            wishlistChangesListeners.Add(listener);
        }

        public void NotifyWishlistChanged()
        {
            // A listener must not call AddListener from inside its callback, since changing a List
            // while foreach walks it throws InvalidOperationException.
            foreach (IWishlistChangedListener listener in wishlistChangesListeners)
            {
                listener.UpdateAfterWishlistChanged();
            }
        }
    }

    public class ArtistWish
    {
        private String artist;

        public ArtistWish(String artist)
        {
            this.artist = artist;
        }

        public String Artist
        {
            get
            {
                return artist;
            }
        }
    }

    public class TrackWish
    {
        public string Artist { get; set; }
        public string Title { get; set; }

        /// <summary>
        /// Starts with empty strings, so IsEmpty is true at once; the two-argument form stores its
        /// values as given, null included.
        /// </summary>
        public TrackWish()
        {
            Artist = string.Empty;
            Title = string.Empty;
        }

        public TrackWish(string artist, string title)
        {
            Artist = artist;
            Title = title;
        }

        public void Clear()
        {
            Artist = string.Empty;
            Title = string.Empty;
        }

        public bool IsEmpty()
        {
            // Empty only when both fields are null or empty; TrackWish("x", "") is not empty.
            return string.IsNullOrEmpty(Artist) && string.IsNullOrEmpty(Title);
        }
    }

    public class AlbumWish
    {
        private String artist;
        private String title;
        private IList<TrackWish> tracks;

        public AlbumWish(String artist, String title) {
            this.artist = artist;
            this.title = title;
            // Artist and title are fixed here, while the track list starts empty and can later be
            // replaced whole through Tracks, even with null.
            tracks = new List<TrackWish>();
        }

        public String Artist
        {
            get
            {
                return artist;
            }
        }

        public String Title
        {
            get
            {
                return title;
            }
        }

        public IList<TrackWish> Tracks
        {
            get
            {
                return tracks;
            }

            set
            {
                tracks = value;
            }
        }
    }

    /// <summary>
    /// Writes are ignored and each Retrieve call returns a new empty list, so a caller that adds to
    /// the returned list changes nothing that later calls see.
    /// </summary>
    public class NoWishlistBusinessLogic : WishlistBusinessLogicInterface
    {
        public void AddArtistsToWishlist(IList<ArtistWish> artists)
        {
            // nothing to do here
        }

        public void RemoveArtistsFromWishlist(IList<ArtistWish> artists)
        {
            // nothing to do here
        }

        public IList<ArtistWish> RetrieveWishedArtists()
        {
            return new List<ArtistWish>();
        }

        public void AddTracksToWishlist(IList<TrackWish> tracks)
        {
            // nothing to do here
        }

        public void RemoveTracksFromWishlist(IList<TrackWish> tracks)
        {
            // nothing to do here
        }

        public IList<TrackWish> RetrieveWishedTracks()
        {
            return new List<TrackWish>();
        }

        public void AddAlbumsToWishlist(IList<AlbumWish> albums)
        {
            // nothing to do here
        }

        public void RemoveAlbumsFromWishlist(IList<AlbumWish> albums)
        {
            // nothing to do here
        }

        public IList<AlbumWish> RetrieveWishedAlbums()
        {
            return new List<AlbumWish>();
        }

    }
}
