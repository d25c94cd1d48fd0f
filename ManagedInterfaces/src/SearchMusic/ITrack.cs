/*
 * Describes a track that can be ordered among tracks, compared for equality with any object, and
 * wished, and that holds its own search results and hit rank.
 */
namespace SearchMusic
{
    using System;
    using System.Collections.ObjectModel;
    using Wishlist;

    public interface ITrack : IComparable<ITrack>, IEquatable<Object>, WishableInterface
    {
        string Artist { get; }
        string Title { get; }
        ushort SequenceNumber { get; }
        bool IsHit { get; }
        int HitRank { get; }
        ObservableCollection<ISearchResult> SearchResults { get; }
        string TitlePrefixedWithSequenceNumber { get; }
        string ToString();
    }
}
