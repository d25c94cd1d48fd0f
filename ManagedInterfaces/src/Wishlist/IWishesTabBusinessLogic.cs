/*
 * Declares the wishes tab logic. It hands out both the tab's data model and the artist browser's
 * data model, and takes an IArtistBrowserOpener that is used to open that browser. It also offers
 * handlers for tab buttons, file drops, community uploads, and deleting or saving wishes.
 */
namespace Wishlist
{
    using System.Collections.Generic;
    using BelsaTra.ArtistBrowser;

    public interface IWishesTabBusinessLogic
    {
        IWishesTabDataModel getDataModel();
        DataModelInterface getArtistBrowserDataModel();
        void setArtistBrowserOpener(IArtistBrowserOpener artistBrowserOpener);

        void OnActivateClicked();
        void OnOpenMediaSourceDialog(int x, int y);
        void OpenCommunityUrl();
        void UploadCurrentWishlistToCommunity();
        void OpenArtistBrowser();
        void AutoGenerateWishes();
        void UseDropedFile(string path);
        void onButtonAddWishes();
        void onButtonWishGroup();
        void SearchForSimilarArtists(string artist);

        bool hasSearchStarter();
        void startSearch(TrackWish trackWish);
        
        /// <summary>
        /// Selected wishes arrive as a list of objects, so the signature does not fix their types.
        /// </summary>
        void deleteSelectedWishes(List<object> selectedWishes);
        void deleteAllWishes();
        void saveSelectedWishes(List<object> selectedWishes);
        void saveAllWishes();

        void createMFCParts(object button);
        void loadMFCPartsSkin();
    }
}
