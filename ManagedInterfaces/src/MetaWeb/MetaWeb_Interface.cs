/*
 * Declares the web-capture wrapper and its two listener kinds. Download listeners are added,
 * optionally getting the current items back as a list, and later removed. A stream listener is set
 * and reset rather than added, and its events are keyed by an int stream id. Audio and video
 * counts come back as ItemsStatesInfo value structs.
 */
using System.Collections.Generic;

namespace MetaWeb
{
    public interface IMetaWebListenerManaged
    {
        void OnNewDownloadItem(MetaWebItemInfo itemInfo, SolneTor.ManagedSolneTortate itemState);
        void OnRemoveDownloadItem(int id);
        void AskUserToOpenBrowser(string url);
    };

    public interface IMetaWebStreamListener
    {
        void OnStreamCreated(int id, System.IntPtr videoHWnd, System.IntPtr appHWnd);
        void OnStreamDestroyed(int id);
        void OnStreamStarted(int id);
        /// <summary>
        /// Only the finish event carries a duration and only the stop event carries a failure flag.
        /// </summary>
        void OnStreamFinished(int id, long duration);
        void OnStreamStopped(int id, bool failed);
    };

    /// <summary>
    /// As a struct, it is returned by value, so changing a returned instance's fields does not
    /// affect the wrapper.
    /// </summary>
    public struct ItemsStatesInfo
    {
        public int caughtItems;
        public int newItems;
        public int processingItems;
    };

    public interface IMetaWebTormeraItem
    {
        MetaWebItemInfo MetaWebInfo { get; }
        SolneTor.ManagedSolneTortate TormeraItem { get; }
    };

    public interface IMetaWebWrapperManaged
    {
        void SetCaptureFeaturesStates(Capture.ICaptureFeaturesStates featureStates);
        /// <summary>
        /// Each returned entry pairs a MetaWebItemInfo with its state object through
        /// IMetaWebTormeraItem.
        /// </summary>
        List<IMetaWebTormeraItem> AddMetaWebListener(IMetaWebListenerManaged listener, bool retrieveItemsList);
        void RemoveMetaWebListener(IMetaWebListenerManaged listener);
        void SetMetaWebStreamListener(IMetaWebStreamListener streamListener);
        void ResetMetaWebStreamListener(IMetaWebStreamListener streamListener);        
        
        ItemsStatesInfo GetAudioItemsStatesInfo();
        ItemsStatesInfo GetVideoItemsStatesInfo();

        bool GetHideVideoLinks();
  };
}
