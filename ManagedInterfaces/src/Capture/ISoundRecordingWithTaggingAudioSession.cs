namespace Capture{


    /// <summary>
    /// Cancel lets the user abort instead of answering yes or no.
    /// </summary>
    public enum PresetTagsResponse{
        Yes,
        No,
        Cancel
    }

    // Interface to provide audio capture IAudioSession functionality for CaptureDataModel
    public interface ISoundRecordingWithTaggingAudioSession : IAudioSession{
        /// <summary>
        /// Asks whether to set tags for the session.
        /// </summary>
        PresetTagsResponse AskSetSessionTags();
    }
}
