/*
 * Declares the post-processing queue: a data model of observable items with a failed-items flag
 * and a download limit, and a service that accepts items from several sources and reports how many
 * are running.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;

namespace PostProcessing
{	
    /// <summary>
    /// Values are implicit, so StateIdle is 0 and a default JobStateType is idle.
    /// </summary>
    public enum JobStateType
    {
        StateIdle,
        StateActive,
        StateFailed,
        StateFinished
    }

    public interface IPPQDataModel
    {
        ObservableCollection<IPPQItem> ProcessingItems { get; }
        bool HasFailedItems { get; }
		
		/// <summary>
		/// This is a non-generic IEnumerable, so elements arrive as object and must be cast;
		/// DownloadLimit itself is an int.
		/// </summary>
		IEnumerable DownloadLimitValues { get; }
        int DownloadLimit { get; set; }		
    }

    public interface IPostProcessing
    {
        void AddTormeraItem(SolneTor.TormeraItemData itemData, PPQJob job, SolneTor.ManagedSolneTortate itemState);
        void AddAmazonItem(string filePath, string album, string artist, string title, int trackNumber, string pluginURL, string clipUID);
        /// <summary>
        /// The ripped file's data arrives as an opaque IntPtr.
        /// </summary>
        void AddRippedFile(SolneTor.TormeraItemData itemData, IntPtr fileData);
        void AddPodcastItem(Podcast.IPodcastItem podcast, Podcast.IEpisodeItem episode);
        int getRunningItemsCount();
    }
}
