/*
 * Screen-recording session: a settable State with seven values, mirrored by one read-only IsState_
 * flag each, detection and auto-stop options, the recorded item with its sticker, and events
 * around video detection.
 */
namespace Capture {
    /// <summary>
    /// SelectMode is 0 and so the default state; the declared order decides the numbers any
    /// comparing or casting code sees.
    /// </summary>
    public enum RecordScreenVideoSessionState {
        SelectMode,
        AutoSetup,
        ManualSetup,
        Detecting,
        Recording,
        Finalizing,
        Cleanup
    }

    public delegate void RecordScreenVideoDetectionStartedDelegate();

    public delegate void RecordScreenVideoDetectionEndedDelegate();

    // Interface to provide screen-capture IVideoSession functionality for CaptureBusinessLogic
    public interface IRecordScreenVideoSession : IVideoSession {

        // Importand: update other functions in native IRecordScreenVideoSession and IRecordScreenVidoeSession::Finalize when updating this interface

        void SetAutoDetectVideo(bool value);
        bool DetectVideo();
        bool HasDetectedPlayback();

        /// <summary>
        /// AutoStopRecording is a bool switch and AutoStopRecordingInMinutes a separate long value;
        /// both are settable on their own.
        /// </summary>
        bool AutoStopRecording { get; set; }
        long AutoStopRecordingInMinutes { get; set; }
        bool HasReachedRecordingMaxDuration();

        bool IsRecording();

        RecordScreenVideoSessionState State { get; set; }
        bool IsState_SelectMode { get; }
        bool IsState_AutoSetup { get; }
        bool IsState_ManualSetup { get; }
        bool IsState_Detecting { get; }
        bool IsState_Recording { get; }
        bool IsState_Finalizing { get; }
        bool IsState_Cleanup { get; }

        CapturedItem Item { get; }
        IRecordScreenVideoSticker Sticker { get; }

        /// <summary>
        /// Both detection events are parameterless, so handlers keep their own reference to the
        /// session.
        /// </summary>
        event RecordScreenVideoDetectionStartedDelegate VideoDetectionStarted;
        event RecordScreenVideoDetectionEndedDelegate VideoDetectionEnded;
    }
}
