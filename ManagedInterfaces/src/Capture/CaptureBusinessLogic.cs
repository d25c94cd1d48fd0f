/*
 * Capture data model the GUI drives: features are started and stopped by CaptureFeature value,
 * each feature group reports a FeatureState, and captured items are acted on, deleted or tagged
 * through it, next to the audio and video sub-models.
 */
using SolneTor;
using GlobalPlayer;

namespace Capture {
    /// <summary>
    /// Inactive is the 0 value, so an unset FeatureState reads as Inactive.
    /// </summary>
    public enum FeatureState {
        Inactive,
        Ready,
        Busy
    }

    public enum CaptureFeature {
        InternetAudioRecording,
        InternetVideoRecording,
        ScreenRecording,
        SoundRecordingWithTagging,
        SoundRecordingContinuosly
    }

    public enum CapturedItemAction {
        None,
        Save,
        Cancel,
        Finalize,
        Remove,
    }

    public interface ICaptureFeaturesStates {
        FeatureState RecordInternetAudioFeatureState { get; set; }
        FeatureState RecordInternetVideoFeatureState { get; set; }
        FeatureState ScreenCaptureFeatureState { get; set; }
        FeatureState RecordSoundcardFeatureState { get; set; }
    }

    // ICaptureDataModel = The interface to the business logic of the GUI
    // It provides all access-routines and all GUI actions
    public interface ICaptureDataModel : ICaptureFeaturesStates, ICustomLivePlayer
    {
        ICaptureAudioDataModel AudioDataModel { get; }
        ICaptureVideoDataModel VideoDataModel { get; }

        void StartCaptureFeature(CaptureFeature action);
        void StopCaptureFeature(CaptureFeature action);

        bool doAction(CapturedItem item, CapturedItemAction action);
        bool DeleteItems(bool video, System.Collections.Generic.List<CapturedItem> selectedItems, bool deleteFromMop);
        void DeleteAllItems(bool video);
        bool SetItemTags(CapturedItem item, TagsInformation tags);

        /// <summary>
        /// Returns a CapturedItemAction, so the answer can be passed straight to doAction; None,
        /// the 0 value, is also a valid result by type.
        /// </summary>
        CapturedItemAction AskForCancelOrFinalize(System.IntPtr parentHwnd);
        bool askDeleteFilesDlg(int nrFiles);

        // Most recently captured audio/video
        int MostRecentItemsCount { get; }
    }
}
