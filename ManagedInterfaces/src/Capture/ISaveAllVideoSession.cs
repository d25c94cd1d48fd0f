using System.Collections.ObjectModel;

namespace Capture {
    /// <summary>
    /// Idle or Active.
    /// </summary>
    public enum SaveAllVideoSessionState {
        Idle,
        Active
    }

    // Interface to provide save-all capture IVideoSession functionality for CaptureBusinessLogic
    public interface ISaveAllVideoSession : IVideoSession {
        SaveAllVideoSessionState State { get; }

        /// <summary>
        /// HasItems is false when Items is empty.
        /// </summary>
        bool HasItems { get; }
        ObservableCollection<CapturedItem> Items { get; }
    }

}
