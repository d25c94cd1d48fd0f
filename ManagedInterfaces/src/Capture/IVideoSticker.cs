namespace Capture {
    /// <summary>
    /// Raised with the new visibility.
    /// </summary>
    public delegate void IsVisibleChangedDelegate(bool isVisible);
    public delegate void LocationChangedDelegate();

    // Interface to provide video capture IVideoSticker functionality for IVideoSession
    public interface IVideoSticker {
        bool IsVisible { get; set; }
        bool IsLocked { get; set; }
        /// <summary>
        /// Write-only; switches the alert look of the sticker.
        /// </summary>
        bool IsAlert { set; }

        IVideoStickerFrame Frame { get; }

        event IsVisibleChangedDelegate IsVisibleChanged;
        event LocationChangedDelegate LocationChanged;
    }

    // Interface to provide video capture IVideoSticker functionality for IVideoSticker
    public interface IVideoStickerFrame {
        /// <summary>
        /// Returns false when the frame could not be opened.
        /// </summary>
        bool Open ();
        void Close ();

        bool IsVisible { set; }
        /// <summary>
        /// Brings the frame above other windows.
        /// </summary>
        void SetTopmost ();
    }

    // Interface to provide video capture IVideoSticker functionality for IVideoSticker
    public interface IVideoStickerHeader {
        /// <summary>
        /// Header rectangle in pixels.
        /// </summary>
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        int Height { get; set; }
    }

}
