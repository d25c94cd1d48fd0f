/*
 * Lets the wishes tab open the artist browser, passing a similar-artist search string.
 */
namespace Wishlist
{
    public interface IArtistBrowserOpener
    {
        void openArtistBrowser(string searchForSimilarArtists);
    }
}
