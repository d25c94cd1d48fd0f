/*
 * Button-state enums for ripping, manual ripping and recording timers, numbered from 0.
 */
namespace AutoRip
{
    public enum EnumRippingButtonState
    {
        Start = 0,
        Stop = 1,
        Finish = 2
    }

    public enum EnumManualRipButtonState
    {
        RecordSelected = 0,
        StopSelected = 1
    }

    public enum EnumOpenRecordingTimerButtonState
    {
        Normal = 0,
        Scheduled = 1
    }
}
