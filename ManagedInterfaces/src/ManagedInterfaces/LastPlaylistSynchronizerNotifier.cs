/*
 * Declares two parallel parameterless notifiers, each signalling an account change and a refresh.
 */
namespace ManagedInterfaces
{
    public interface ILastPlaylistSynchronizerNotifier
    {
        void lastplaylistSynchronizerAccountChanged();
        void lastplaylistSynchronizerRefresh();
    };

    public interface IPlaylistSynchronizerNotifier
    {
        void playlistSynchronizerAccountChanged();
        void playlistSynchronizerRefresh();
    };
}
