/*
 * Audio session contract: Start and Finish, a started flag, the session type and parameterless
 * started and finished events.
 */
namespace Capture {
    public enum AudioSessionType {
        None,
        InternetRecordingAudio,
        SoundRecordingContinuosly,
        SoundRecordingWithTagging,
    }

    /// <summary>
    /// The delegate carries no sender, so a handler shared by several sessions cannot tell from its
    /// arguments which one finished.
    /// </summary>
    public delegate void AudioSessionFinishedDelegate ();

    public delegate void AudioSessionStartedDelegate ();

    // Interface to provide audio capture IAudioSession functionality for CaptureDataModel
    public interface IAudioSession {
        void Start ();
        void Finish ();

        bool IsStarted { get; }
        AudioSessionType Type { get; }
        bool IsFeatureVisible { get; }

        SiteHintsMethod SiteHints { get; set; }

        event AudioSessionStartedDelegate SessionStarted;
        event AudioSessionFinishedDelegate SessionFinished;
    }
}
