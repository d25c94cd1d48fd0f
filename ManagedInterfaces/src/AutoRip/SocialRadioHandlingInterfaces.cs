/*
 * Declares the social radio contracts: a link with download progress and state flags, a track with
 * an id, names and a URL, form data carrying a list of links, and a handler to start, stop,
 * cancel, delete or restart downloads. The handler reports through two events. ISocialRadioLink
 * and ISocialRadioTrack are declared partial, so other partial declarations of the same name can
 * add members.
 */
using System;
using System.Collections.Generic;
using ManagedInterfaces;

namespace AutoRip
{
    public partial interface ISocialRadioLink
    {
        int downloadID { get; }
        string imageName { get; }
        string trackName { get; }
        string artistName { get; }
        string streamUrl { get; }
        int artistType { get; }
        bool downloadBuffersQueued { get; }
        bool restartNeeded { get; }
        bool fillingBuffer { get; }
        bool isLinkDead { get; }
        bool downloaded { get; }
        /// <summary>
        /// Both sizes are UInt64; cast them with care before mixing them with signed values such as
        /// the Int64 byte count passed to OnSocialRadioDownloadedBytes.
        /// </summary>
        UInt64 fileSize { get; }
        UInt64 bytesDownloaded { get; }
        string missingFormName { get; }
        /// <summary>
        /// Only these last three flags have setters; every other link member is read-only.
        /// </summary>
        bool cancelled { get; set; }
        bool isOutdated { get; set; }
        bool isTimeout { get; set; }        
    }

    public partial interface ISocialRadioTrack
    {
        int UniqueID { get; }        
        string ArtistName { get; }
        string TrackName { get; }
        string LinkURL { get; }
    }

    public interface ISocialRadioFormData
    {
        int FormType { get; }
        bool IsCapturingAllowed { get; }
        bool IsTimeOut { get; }
        string ImageURL { get; }
        /// <summary>
        /// Returns a List&lt;ISocialRadioLink&gt;, the same type IRadioDataModel.SocialRadioLinks
        /// holds.
        /// </summary>
        List<ISocialRadioLink> SocialRadioLinks { get; }
    }

    public interface ISocialRadioHandler
    {
        bool IsDriverInstalled();
        bool Start();
        void Stop();
        void DeleteTrack(ISocialRadioTrack track);
        void DeleteAllTracks();
        void CancelTrack(ISocialRadioTrack track);
        void CancelAllTracks();
        void RestartTrackDownload(ISocialRadioTrack track);
        List<ISocialRadioLink> GetLinks();

        /// <summary>
        /// Subscribers attach through these two events; the delegate types fix the callback
        /// signatures.
        /// </summary>
        event InternetVideoMediaChangeStateDelegate internetMediaChangeState;
        event EventTrackStarted eventStartTrackDownloaded;

        string GetCurrentArtist();
        string GetCurrentTrack();

        string GetTrackLink();
        void ResetHandler();
        void OnTormeraIsOperational(ITormeraActionsMaster act);
        void OnLicenseChanged();
    }
}
