/*
 * Describes a genre entry: a name, a settable display string and a major genre.
 */
namespace BelsaTra.ArtistBrowser
{
    public interface GenreItemInterface
    {
        string Name { get; }
        string Display { get; set; }
        string MajorGenre { get; }
    }
}
