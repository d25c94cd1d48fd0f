/*
 * Common video session contract: Start and Finish, busy and started flags, a double-valued
 * position and size, the session type and parameterless started and finished events.
 */
namespace Capture {
    /// <summary>
    /// None is 0, so an unset VideoSessionType reads as None.
    /// </summary>
    public enum VideoSessionType {
        None,
        SaveAll,
        PickVideo,
        RecordScreen
    }

    public delegate void VideoSessionFinishedDelegate ();

    public delegate void VideoSessionStartedDelegate ();

    // Interface to provide video capture IVideoSession functionality for CaptureBusinessLogic
    public interface IVideoSession {
        void Start ();
        void Finish ();

        bool IsStarted { get; }
        bool IsBusy { get; }

        double Left { get; set; }
        double Top { get; set; }
        double Width { get; }
        double Height { set; }

        VideoSessionType Type { get; }
        bool IsBotheredByGoogleChrome { get; }
        bool IsFeatureVisible { get; }

        SiteHintsMethod SiteHints { get; set; }

        event VideoSessionStartedDelegate SessionStarted;
        event VideoSessionFinishedDelegate SessionFinished;
    }
}
