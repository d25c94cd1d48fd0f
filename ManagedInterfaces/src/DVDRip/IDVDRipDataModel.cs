/*
 * Bindable state for the DVD copy view: disc facts, page flags, title, audio and subtitle
 * selections with their observable lists, progress values and texts, and button and view flags.
 */
using System.Windows;
using System.Collections.ObjectModel;

namespace DVDRip
{
    // Interface to provide functionality for the DVDRipBusinessLogic
    public interface IDVDRipDataModel
    {
        // Read-only properties
        bool IsDvdPresent{ get;}
        bool IsProtectedDisc {get;}

        /// <summary>
        /// Six settable page flags; nothing in the interface keeps exactly one of them true.
        /// </summary>
        bool PageProtectedStartVisible { get; set; }
        bool PageProtectedPrepareRippingVisible { get; set; }
        bool PageProtectedRippingVisible { get; set; }
        bool PageProtectedFinalizeRippingVisible { get; set; }
        bool PageUnprotectedStartVisible { get; set; }
        bool PageDoneVisible { get; set; }

        /// <summary>
        /// SelectedDvdTitle is a DVDTitle, while IDVDRipBusinessLogic.OnSelectedDvdTitleChanged
        /// receives the selection as a string.
        /// </summary>
        DVDTitle SelectedDvdTitle { get; set; }
        string SelectedAudioStream { get; set; }
        string SelectedSubtitleStream { get; set; }
        string DvdDuration { get; set; }

        ObservableCollection<string> AudioStreams { get; }
        ObservableCollection<string> SubtitleStreams { get; }
        ObservableCollection<DVDTitle> DvdTitles { get; }

        /// <summary>
        /// Progress is held as int, whereas IManagedDvdRipper.GetDvdRippingProgress and
        /// IDvdRecorder.GetProgressInPercent return doubles, so their values need an explicit cast
        /// to int before being set here.
        /// </summary>
        int DvdRippingProgress { get; set; }
        int DvdRecordingProgress { get; set;}
        string DvdRippingProgressText { get; set;}
        bool PlayPreviewButtonEnabled { get; set; }

        string UnprotectedRippingPageText { get; set; }
        bool UnprotectedStopCopyButtonEnabled { get; set; }
        string SimpleViewDynamicText { get; set; }
        string PageDoneText { get; set; }

        bool IsNormalView { get; set; }

        // Called by C++ world -> no set;, e.g. "read-only" from C# perspective
        string DvdRipStatus { get; }
    }
}
