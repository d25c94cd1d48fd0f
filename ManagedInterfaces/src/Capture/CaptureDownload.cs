/*
 * Download outcome and start and stop callbacks; Failed is 0, so an unset DownloadResult reads as
 * Failed.
 */
namespace Capture {
    public enum DownloadResult {
        Failed = 0,
        Stopped,
        Finished
    }

    public delegate void DownloadStartedDelegate(CapturedItem item);

    public delegate void DownloadStoppedDelegate(CapturedItem item, DownloadResult result);
}
