/*
 * Exposes an artist search view's album list, along with a settable generic track name and a
 * generic album item.
 */
namespace SearchMusic
{
    using System.Collections.ObjectModel;

    public interface ArtistSearchViewModelInterface
    {
        ObservableCollection<IAlbum> Albums { get; }
        string GenericTrackName { get; set; }
        IAlbum GenericAlbumAll { get; }
    }
}
