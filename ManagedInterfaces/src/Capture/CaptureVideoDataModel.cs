using System.Collections.ObjectModel;

namespace Capture {
    public enum EVideoFilterType {
        ShowAll = 0,
        /// <summary>
        /// LastN limits the list to the MostRecentItemsCount newest items.
        /// </summary>
        LastN,
        BigVideo,
        ScreenCapture
    }

    /// <summary>
    /// Lowest is zero, so it is also the default intensity.
    /// </summary>
    public enum GoogleChromeBothererIntensity {
        Lowest = 0,
        Low,
        High,
        Highest
    }

    // Interface to provide video capture DataModel functionality for CaptureBusinessLogic
    // CaptureVideoDataModel holds the application state related to the Video portion of the Capture window.
    public interface ICaptureVideoDataModel {
        // Group of all other application states which are more global
        ICaptureStatusDataModel StatusDataModel { get; }

        // ListView items, presented after the FilterText has been applied
        ObservableCollection<CapturedItem> FilteredVideoItems { get; }
        EVideoFilterType CurrentVideoFilter { get; set; }
        /// <summary>
        /// Recomputes FilteredVideoItems from the given text.
        /// </summary>
        void SetVideoFilterText (string filterText);

        bool IsNormalView { get; set; }
        bool IsRunningInParallels { get; }
        bool AutoDownloadVideo { get; set; }
        /// <summary>
        /// When true, video links are not shown.
        /// </summary>
        bool HideVideoLinks { get; }
        bool IsVideoFeatureEnabled { get; }
        bool IsVideoFeatureStarted { get; }

        FeatureState VideoFeatureState { get; }

        /// <summary>
        /// Starts a download of the given link.
        /// </summary>
        void DownloadLink(string link);

        /// <summary>
        /// Handles Google Chrome getting in the way of video capture.
        /// </summary>
        IGoogleChromeBotherer GoogleChromeBotherer { get; }

        SiteHintsDisclaimer Disclaimer { get; }
        string ReportProblemUrl { get; }

        /// <summary>
        /// The one video session now running, chosen from the three sessions below.
        /// </summary>
        IVideoSession ActiveSession { get; }
        ISaveAllVideoSession SaveAllVideoSession { get; }
        IPickVideoSession PickVideoSession { get; }
        IRecordScreenVideoSession RecordScreenVideoSession { get; }

    }

    // Interface to provide video capture DataModel functionality for CaptureBusinessLogic
    public interface IGoogleChromeBotherer {
        GoogleChromeBothererIntensity Intensity { get; }
        /// <summary>
        /// Recomputes Intensity.
        /// </summary>
        void UpdateIntensity ();
        /// <summary>
        /// Both return false when the action does not succeed.
        /// </summary>
        bool StartNoSandbox ();
        bool Kill();
    }

}
