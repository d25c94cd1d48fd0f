using System.Collections.ObjectModel;
using System.Collections.Generic;

namespace Capture {
    /// <summary>
    /// NoDataReceived is zero, so it is also the default value.
    /// </summary>
    public enum ESoundRecordingDataQuality {
        NoDataReceived = 0,
        Good,
        VolumeLevelTooLow
    }

    // Interface to provide audio capture DataModel functionality for CaptureBusinessLogic
    // CaptureAudioDataModel holds the application state related to the Audio portion of the Capture window.
    public interface ICaptureAudioDataModel {
        // Group of all other application states which are more global
        ICaptureStatusDataModel StatusDataModel { get; }

        // ListView items, presented after the FilterText has been applied
        ObservableCollection<CapturedItem> FilteredAudioItems { get; }
        /// <summary>
        /// Recomputes FilteredAudioItems from the given text.
        /// </summary>
        void SetAudioFilterText (string filterText);

        bool IsNormalView { get; set; }
        /// <summary>
        /// True when running inside the Parallels virtual machine.
        /// </summary>
        bool IsRunningInParallels { get; }
        bool AutoDownloadSocialRadios { get; set; }
        bool AutoDownloadMp3Links { get; set; }
        bool AutoDownloadSoundcardCapture { get; set; }
        bool IsAudioFeatureEnabled { get; }
        bool IsAudioFeatureStarted { get; }

        /// <summary>
        /// Inactive, Ready or Busy state of the audio feature.
        /// </summary>
        FeatureState AudioFeatureState { get; }

        bool IsSessionTagsEnabled { get; }
        bool IsSessionTagsActive { get; set; }
        bool IsJoinRecordingsEnabled { get; set; }

        SessionTags CurrentSessionTags { get; set; }

        Dictionary<string, string> GetGenreDictionary ();

        /// <summary>
        /// Returns false when the selected WAV files could not be joined.
        /// </summary>
        bool JoinWavFiles (List<CapturedItem> selectedItems);

        SiteHintsDisclaimer Disclaimer { get; }

        /// <summary>
        /// SoundRecordingDataQuality is only meaningful while HasSoundRecordingDataQuality is true.
        /// </summary>
        bool HasSoundRecordingDataQuality { get; }
        ESoundRecordingDataQuality SoundRecordingDataQuality { get; }

        /// <summary>
        /// The one audio session now running, chosen from the three sessions below.
        /// </summary>
        IAudioSession ActiveSession { get; }
        IAudioSession InternetRecordingAudioSession { get; }
        IAudioSession SoundRecordingContinuoslyAudioSession { get; }
        IAudioSession SoundRecordingWithTaggingAudioSession { get; }
    }
}
