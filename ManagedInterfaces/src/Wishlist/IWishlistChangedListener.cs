/*
 * Notifies a model that the wishlist changed; ArtistViewControlDataModel and ISearchMusicDataModel
 * both extend this interface.
 */
namespace Wishlist
{
    public interface IWishlistChangedListener
    {
        void UpdateAfterWishlistChanged();
    }
}
