/*
 * Describes one search result: artist, title, source plugin, media kind, bitrate and rating,
 * display text, price, and a settable link back to its ITrack.
 */
namespace SearchMusic
{
    using SolneTor;

    public interface ISearchResult
    {
        string Artist { get; }
        string Title { get; }
        string NormalizedTitle { get; }
        string Plugin { get; }
        bool IsVideo { get; }
        bool IsSlideshow { get; }
        string ClipUID { get; }
        ManagedSolneTortate TormeraItem { get; }
        bool IsMusicCollectionSearchResult { get; }
        bool IsAmazonSearchResult { get; }
        string Path { get; }
        int Bitrate { get; }
        int Rating { get; }
        string FavIcon { get; }
        string Display { get; }
        /// <summary>
        /// Track is the only settable member; ITrack.SearchResults holds the link in the other
        /// direction.
        /// </summary>
        ITrack Track { get; set; }
        string Price { get; }
    }
}
