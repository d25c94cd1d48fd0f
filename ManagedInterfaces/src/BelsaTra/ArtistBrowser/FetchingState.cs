/*
 * States an album fetch can be in, as reported by AlbumsFetching.
 */
namespace BelsaTra.ArtistBrowser
{
    public enum FetchingState
    {
        Idle,
        Fetching,
        Failed,
        NotFound,
        Finished
    }
}
