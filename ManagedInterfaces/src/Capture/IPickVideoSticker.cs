namespace Capture {
    // Interface to provide pick-video capture IVideoSticker functionality for PickVideoSessionState and PickVideoBusinessLogic
    public interface IPickVideoSticker : IVideoSticker {
        /// <summary>
        /// IsAutoHidden only applies when HasAutoHide is true.
        /// </summary>
        bool HasAutoHide { get; }
        bool IsAutoHidden { get; set; }
        bool IsAttached { get; set; }
        bool IsOverlapped { get; set; }

        /// <summary>
        /// Exposes only Remove, so a sticker can drop items but not add them.
        /// </summary>
        ICapturedItemCollection Items { get; }
        bool HasOneItem { get; }
        CapturedItem FrontItem { get; }

        ICapturedItemSaver ItemSaver { get; }

        IVideoStickerHeader Header { get; }
    }
}
