namespace Capture {
    /// <summary>
    /// Raised as stickers appear and disappear, so listeners can track them.
    /// </summary>
    public delegate void StickerAddedDelegate(IPickVideoSticker sticker);
    public delegate void StickerRemovedDelegate(IPickVideoSticker sticker);

    // Interface to provide pick-video capture IVideoSticker list functionality for the IPickVideoBusinessLogic
    public interface IPickVideoStickerList {
        event StickerAddedDelegate StickerAdded;
        event StickerRemovedDelegate StickerRemoved;
    }
}
