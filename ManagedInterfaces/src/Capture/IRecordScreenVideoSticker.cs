namespace Capture {
    // Interface to provide screen-capture IVideoSticker functionality for IRecordScreenVideoSessionState and RecordScreenVideoBusinessLogic
    public interface IRecordScreenVideoSticker : IVideoSticker {
        /// <summary>
        /// The screen rectangle that gets recorded.
        /// </summary>
        IRecordScreenVideoArea Area { get; }

        IVideoStickerHeader Header { get; }
    }

    // Interface to provide the recorded screen area of an IRecordScreenVideoSticker
    public interface IRecordScreenVideoArea {
        /// <summary>
        /// Position and size in whole pixels.
        /// </summary>
        int Left { get; set; }
        int Top { get; set; }
        int Width { get; set; }
        int Height { get; set; }

        /// <summary>
        /// Lower bounds the values above must not go below.
        /// </summary>
        int MinLeft { get; }
        int MinTop { get; }
        int MinWidth { get; }
        int MinHeight { get; }
    }
}
