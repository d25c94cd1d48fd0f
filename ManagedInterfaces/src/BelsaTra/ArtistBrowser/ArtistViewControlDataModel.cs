/*
 * Declares the artist-view data model. It exposes observable collections a view can bind to,
 * Retrieve and Add methods alongside them, and read-only properties for the selected genre,
 * compilation genre and year and for the similar-artist source. It also inherits
 * IWishlistChangedListener, so it can be notified when the wishlist changes. Initialize and
 * IsInitialized cover its setup.
 */
namespace BelsaTra.ArtistBrowser
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using Wishlist;

    public interface ArtistViewControlDataModel : IWishlistChangedListener
    {
        ObservableCollection<ArtistItemInterface> TopArtists { get; }
        ObservableCollection<ArtistItemInterface> SimilarArtists { get; }
        ObservableCollection<uint> Years { get; }
        ObservableCollection<GenreItemInterface> Genres { get; }
        ObservableCollection<GenreItemInterface> CompilationGenres { get; }
        ObservableCollection<ArtistItemInterface> ArtistsByGenre { get; }
        ObservableCollection<ArtistItemInterface> LastSearches { get; }
        ObservableCollection<ArtistItemInterface> MusicCollection { get; }
        ObservableCollection<AlbumItemInterface> Compilations { get; }
        void RetrieveSimilarArtists(List<string> artists);
        
        uint GetArtistMaxAppearance();
        uint GetAlbumMaxAppearance();

        /// <summary>
        /// The genre is a GenreItemInterface here, while RetrieveCompilationsByGenreAndYear takes
        /// the genre as a plain string.
        /// </summary>
        void RetrieveArtistsByGenre(GenreItemInterface genre, uint maxArtistsCount);
        void RetrieveCompilationsByGenreAndYear(string genre, uint year, uint maxCompilations);

        void AddArtistSearchKeyword(ArtistItemInterface artist);
        void AddArtistSearchKeyword(string artist);

        void Initialize();
        bool IsInitialized { get; }
        string SelectedGenre { get; }
        string SelectedCompilationGenre { get; }
        uint SelectedYear { get; }

        string SimilarArtistsSource { get; }
    }
}
