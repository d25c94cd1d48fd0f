/*
 * Declares the top-level artist-browser data model. It reaches the artist view through
 * ArtistViewControlModel and also holds search proposals, the filterable track list, and the album
 * list with its FetchingState. Wish triggers and lifecycle calls complete it.
 */
namespace BelsaTra.ArtistBrowser
{
    using System.Collections.ObjectModel;
    using System.Collections.Generic;

    public interface DataModelInterface
    {
        ArtistViewControlDataModel ArtistViewControlModel { get; }
        ObservableCollection<SearchProposalItemInterface> SearchProposalList { get; }
        void RetrieveProposals(string text, int maxProposalsCount);

        ObservableCollection<ArtistTitleItemInterface> TrackList { get; }
        void Filter(string text);
        void FilterTitles(string title);

        ObservableCollection<AlbumItemInterface> AlbumList { get; }
        FetchingState AlbumsFetching { get; }

        void RefreshMusicCollection();
        void RetrieveAlbums(string artist);
        void RetrieveCompilation(string compilation);

        /// <summary>
        /// The parameter is a non-generic IList, so the signature does not fix the element type.
        /// </summary>
        void TriggerWishes(System.Collections.IList wishCandidates);
        void TriggerArtistWish(string artist);
        void TriggerTrackWish(string artist, string title);

        void TriggerSearch(object searchCandidate);

        void Reset();

        void Stop();

        IComparer<string> FuzzyComparer { get; }

        void Initialize();
        bool IsInitialized { get; }
    }
}
