/*
 * Declares wishlist operations for three kinds of wish: artists, tracks and albums. Each kind has
 * an add and a remove method that take a list, and a retrieve method that returns one.
 */
namespace Wishlist
{
    using System.Collections.Generic;

    public interface WishlistBusinessLogicInterface
    {
        void AddArtistsToWishlist(IList<ArtistWish> artists);
        void RemoveArtistsFromWishlist(IList<ArtistWish> artists);
        IList<ArtistWish> RetrieveWishedArtists();

        void AddTracksToWishlist(IList<TrackWish> tracks);
        void RemoveTracksFromWishlist(IList<TrackWish> tracks);
        IList<TrackWish> RetrieveWishedTracks();

        void AddAlbumsToWishlist(IList<AlbumWish> albums);
        void RemoveAlbumsFromWishlist(IList<AlbumWish> albums);
        IList<AlbumWish> RetrieveWishedAlbums();
    }
}
