namespace Capture {
    // Interface to provide pick-video capture IVideoSticker window functionality for the IPickVideoBusinessLogic
    public interface IPickVideoStickerWindow {
        /// <summary>
        /// Opens and closes the window that hosts the stickers.
        /// </summary>
        void OpenWindow ();
        void CloseWindow ();
    }
}
