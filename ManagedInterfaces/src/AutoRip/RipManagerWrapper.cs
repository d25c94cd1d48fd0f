/*
 * Ripping control: a factory turns a server list item into a wrapper that starts, switches and
 * stops one rip and reports its mode through flags, while a separate interface takes thread and
 * bandwidth caps.
 */
namespace AutoRip {
    public interface IRipManagerWrapper {
        IRippingWrapper CreateRippingWrapper(IRTListServerItem itm);
    }

    public interface IRipperManagerLimits {
        void SetLimits(int maxRippingThreads, int maxBandwidth);
    }

    // Interface to provide functionality for the RippingWrapper class
    public interface IRippingWrapper {
        void StartManual(bool countinous);
        void StartAutomatic();
        void StartRecordingTimer();
        void StartWishHunting(string wishedTrack);
        void Stop(int stopCode);
        void StartPlayOnly();
        void SetPlay(bool bSet);
        void SetManual(bool continous);
        void SetRecordingTimer();

        /// <summary>
        /// One read-only flag per start mode; the interface itself does not force only one of them
        /// to be true.
        /// </summary>
        bool IsAutomatic { get; }
        bool IsManual { get; }
        bool IsWishHunting { get; }
        bool IsRecordingTimer { get; }

        void SwitchPlayOnly();
        long DownloadedLastRefresh { get; }
        IRTListServerItem ServerItem { get; }

        bool HasValidTrack { get; }
        bool JustStarted { get; }
    }
}
