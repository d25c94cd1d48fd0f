using System.Net;
using System.Windows;

namespace AutoRip {
    /// <summary>
    /// Raised with the server id and the file path once pre-tagging is done.
    /// </summary>
    public delegate void OnPreTaggingFinishedDelegate(int serverID, string filePath);

    /// <summary>
    /// Warns that adding addListSize items to currentListSize would exceed maxAllowedSize; for
    /// example, 95 plus 10 against 100.
    /// </summary>
    public delegate void showFavWarningMessage_1Delegate(int currentListSize, int addListSize, int maxAllowedSize);
    /// <summary>
    /// The same warning, but the bool return lets the user decide whether to continue.
    /// </summary>
    public delegate bool showFavWarningMessage_2Delegate(int currentListSize, int addListSize, int maxAllowedSize);
    public delegate bool showRadioRestrictionsWishHuntingWarningMessage_Delegate(Window parent);
    /// <summary>
    /// Receives the failed jobs already formatted as a single string.
    /// </summary>
    public delegate void showRecordingJobFailedMessage_Delegate(string formatedFailedJobList);
    public delegate void showSoftStopMessageDelegate(bool bForceStop);
    /// <summary>
    /// Shows the HTTP status returned by a server.
    /// </summary>
    public delegate void showViewServerErrorCodeMessage_Delegate(HttpStatusCode erCode);
    /// <summary>
    /// Raised by ISocialRadioHandler when the state of a link changes.
    /// </summary>
    public delegate void InternetVideoMediaChangeStateDelegate(ISocialRadioLink link);
    /// <summary>
    /// Raised by ISocialRadioHandler when the download of a track starts.
    /// </summary>
    public delegate void EventTrackStarted(ISocialRadioTrack track);
}
