/*
 * Enumerations shared by the ripping code; most start at 0, so their first member is also the
 * default value.
 */
namespace AutoRip {
    public enum RecordingStateType {
        Yellow = 0,
        Green
    }

    /// <summary>
    /// Values are explicit and gapped, so casting an int such as 2 yields no named member.
    /// </summary>
    public enum eColorLicense {
        black = 0,
        colorless = 1,
        grey = 127,
        white = 255
    }

    public enum ePinButtonState {
        pin = 0,
        unpin
    }

    public enum eRecordRipType {
        none = 0,
        manual,
        automatic,
        whislist
    }

    public enum eServerStatus {
        idle = 0,
        running,
        connecting,
        disconecting,
        reconecting
    }

    public enum eStopAutomaticDialogReturnCode {
        finish_and_stop = 0,
        stop_now,
        cancel
    }

    /// <summary>
    /// Numbering starts at 1, so default(eStreamType), which is 0, matches no member, and UNKNOWN
    /// is 100 rather than 0.
    /// </summary>
    public enum eStreamType {
        ICY_MP3 = 1,
        ICY_AAC = 2,
        MP3 = 3,
        ASF_WMA = 4,
        ASF_MP3 = 5,
        UNKNOWN = 100
    }

    public enum eTracknameFlag {
        valid_trackname = 0,
        unknown_trackname,
        incomplete_trackname
    }
}
