/*
 * Declares a track entry for the artist browser that can be ordered, compared for equality with
 * other entries and wished, and carries artist, title, sequence number and status flags.
 */
namespace BelsaTra.ArtistBrowser
{
    using System;

    using Wishlist;

    public interface ArtistTitleItemInterface : IComparable<ArtistTitleItemInterface>, IEquatable<ArtistTitleItemInterface>, WishableInterface
    {
        string Artist { get; }
        string Title { get; }
        ushort SequenceNumber { get; }
        string TitlePrefixedWithSequenceNumber { get; }
        bool IsAlreadyDownloaded { get; }
        bool IsAlreadyHitOnStations { get; }
        string ToString();
    }
}
