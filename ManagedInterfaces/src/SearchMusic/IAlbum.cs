/*
 * Describes an album that can be ordered, compared for equality and wished; alongside its tracks
 * it holds an object-typed collection that mixes tracks and search results.
 */
namespace SearchMusic
{
    using System;
    using System.Collections.ObjectModel;
    using Wishlist;

    public interface IAlbum : IComparable<IAlbum>, IEquatable<IAlbum>, WishableInterface
    {
        string Artist { get; }
        string Album { get; }
        ObservableCollection<ITrack> Tracks { get; }
        ObservableCollection<Object> TracksAndSearchResults { get; }
        int Year { get; }
        string Cover { get; }
        string ToString();
    }
}
