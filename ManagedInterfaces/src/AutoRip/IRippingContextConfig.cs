/*
 * Read-only ripping stop options: a long-track switch with its int threshold, and a station
 * switch.
 */
namespace AutoRip {
    public interface IRippingContextConfig {
        bool StopIfTrackIsTooLong { get; }
        int StopIfTrackIsLongerThan { get; }
        bool StopIfStationIsFarEast { get; }
    }
}
