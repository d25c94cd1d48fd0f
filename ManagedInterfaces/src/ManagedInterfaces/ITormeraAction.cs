/*
 * Declares the handle for a registered action, which reports its running state and can unregister
 * itself, and the tab enum that classifies actions.
 */
using System;

namespace ManagedInterfaces
{
    public interface ITormeraAction
    {
        void setActionStatus(bool isRunning);
        void unregisterAction();
    };

    /// <summary>
    /// Values are explicit and contiguous from 0 to 14, so stored ints keep their meaning.
    /// </summary>
    public enum ETabButtonsSelection
    {
        None = 0,
        Radio = 1,
        Search = 2,
        Wishes = 3,
        Podcasts = 4,
        Music = 5,
        Movies_Entertainment = 6,
        Media_files = 7,
        Capture_Video = 8,
        Capture_Audio = 9,
        Convert = 10,
        MusicTelevision = 11,
        DVDRip = 12,
        Playlist = 13,
        TormeraToGo = 14
    }
}
