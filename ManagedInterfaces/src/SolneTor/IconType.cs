/*
 * Six icon states, from Idle through Downloading and PostProcessing to Finished or Failed.
 */
namespace SolneTor
{
    public enum IconType
    {
        Idle,
        QueuedForDownloading,
        Downloading,
        PostProcessing,
        Finished,
        Failed
    }
}
