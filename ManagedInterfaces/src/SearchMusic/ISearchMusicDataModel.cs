/*
 * Declares the main music-search data model, which inherits wishlist notifications, Amazon
 * purchase control and ICustomLivePlayer. Artist, track and compilation searches sit beside
 * TracksAndSearchResults, an object-typed collection that comes with a non-generic comparer and an
 * ISearchResultFilter. The Switch methods choose between album, ranked, normal and flat track
 * views. Buy, record, drag and link operations take lists of ISearchResult, some paired with an
 * IAlbum.
 */
namespace SearchMusic
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Collections;

    using BelsaTra.ArtistBrowser;
    using Wishlist;
    using GlobalPlayer;

    public interface ISearchMusicDataModel : IWishlistChangedListener, IAmazonPurchase, ICustomLivePlayer
    {
        void RetrieveProposals(string text, int maxProposalsCount);
        ObservableCollection<SearchProposalItemInterface> SearchProposals { get; }

        IComparer TracksAndSearchResultsComparer { get; }

        int TotalResultCount { get; }
        /// <summary>
        /// Elements are typed as object, so consumers must check each element's type;
        /// IAlbum.TracksAndSearchResults uses the same element type.
        /// </summary>
        ObservableCollection<object> TracksAndSearchResults { get; }

        void SearchForArtist(string artist);
        void SearchForTracks(string title);
        void SearchForCompilation(string compilation);

        void StopSearch();
        bool IsSearching { get; }

        void RefreshMusicCollection();

        /// <summary>
        /// Returns a bool, unlike the void search and refresh calls around it.
        /// </summary>
        bool RefreshSearchResult();

        void SwitchToAlbumAllView();
        void SwitchToRankedTracksView();
        void SwitchToAlbumView(IAlbum selectedAlbum);
        void SwitchToNormalTrackView();
        void SwitchToFlatTrackView();
        
        void RefilterCurrentView();

        bool PeriodicProcessBuyOps();
        void BuyAmazon(IList<ISearchResult> searchResults, IAlbum album);
        void Record(IList<ISearchResult> searchResults, IAlbum album);
        void RecordAsAudio(IList<ISearchResult> searchResults, IAlbum album);
        void RecordAsVideo(IList<ISearchResult> searchResults, IAlbum album);
        void StopRecord(IList<ISearchResult> searchResults);

        /// <summary>
        /// This is the same ArtistViewControlDataModel type that DataModelInterface exposes under
        /// the same name.
        /// </summary>
        ArtistViewControlDataModel ArtistViewControlModel { get; }

        /// <summary>
        /// Both wish triggers take non-generic lists, so the signatures do not fix which items are
        /// passed.
        /// </summary>
        void TriggerWishForAlbums(IList albums);
        void TriggerWishForTracks(IList tracks);

        void Stop();

        void ShowPluginOption();

        IComparer<string> FuzzyComparer { get; }

        ISearchResultFilter Filter { get; }

        bool IsWishAvailable { get; }
        bool IsSaveAsVideoAllowed { get; }

        void LoadSearchResultExtraInfoAndPreview(ISearchResult searchResult);
        void StartDrag(IList<ISearchResult> searchResults);

        void LinkSearchResultsToPlayer(IList<ISearchResult> searchResults);

        void Initialize();
        /// <summary>
        /// Here Initialize is paired with UnInitialize, whereas the artist-browser models declare
        /// only Initialize.
        /// </summary>
        void UnInitialize();
        bool IsInitialized { get; }

        bool DoesSearchForArtistProvideNoResultsProperty { get; }
        ArtistSearchViewModelInterface ArtistSearchView { get; }

        bool IsAnyUserPlugin { get; }
        bool IsAmazonAccount { get; }
        void ShowUserPlugins();

        bool IsNormalView { get; set; }
    }
}
