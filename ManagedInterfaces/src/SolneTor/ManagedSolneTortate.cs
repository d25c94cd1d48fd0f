/*
 * Enumerates activity, content, processing and source types used by the captured items;
 * CapturedItem drives its flags and download events from ActivityStateType and
 * ProcessingStateType.
 */
using MetaWeb;

namespace SolneTor
{
    public enum ActivityStateType
    {
        Inactive,
        Running,
        Stopped,
        Failed
    }


    public enum ContentType
    {
        None,
        Video,
        Audio
    }


    public enum ProcessingStateType {
        Init, Queued, Caching, Cached, Downloading, 
        WaitingForCutting, Cutting, WaitingForConverting, Converting,
        /// <summary>
        /// PostProcessing is pinned to 10, so the numbering skips 9: Converting is 8, MovingToMO 11
        /// and Finished 12.
        /// </summary>
        PostProcessing = 10, MovingToMO, Finished
    }

    public enum SourceType
    {
        NotInitialized,
        Search,
        AmazonSearch,
        AutoLoad,
        ConvertFile,
        RippedTrack,
        SurfNCatch,
        Podcast,
        SocialRadio,
        RippedWish,
        ConvertProtectedFile,
        StreamRecorder,
        ScreenCapture,
        SearchResult,
        DvdRip,
        VideoHooking
    }
}
