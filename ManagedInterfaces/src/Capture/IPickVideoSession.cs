/*
 * Pick-video session: adds a three-value state, the observable item list with count shortcuts, the
 * front item and the saver used for items.
 */
using System.Collections.ObjectModel;

namespace Capture {
    public enum PickVideoSessionState {
        Idle,
        ActiveKnown,
        ActiveUnknown
    }

    // Interface to provide pick-video capture IVideoSession functionality for CaptureBusinessLogic
    public interface IPickVideoSession : IVideoSession {
        ICapturedItemSaver ItemSaver { get; }

        PickVideoSessionState State { get; }

        bool HasItems { get; }

        bool HasOneItem { get; }
        bool HasManyItems { get; }
        ObservableCollection<CapturedItem> Items { get; }
        CapturedItem FrontItem { get; }
    }
}
