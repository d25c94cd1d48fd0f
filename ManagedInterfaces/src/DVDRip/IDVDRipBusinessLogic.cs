/*
 * DVD copy control for the GUI: paired start and stop calls for protected and unprotected copies,
 * playback start, selection-change hooks and step and tab hooks over the exposed data model.
 */
using System.Windows;

namespace DVDRip
{
    // Interface to provide functionality for the DVDRipBusinessLogic
    public interface IDVDRipBusinessLogic
    {
        void InitializeGUI();
        IDVDRipDataModel DataModel{get;}
        ResourceDictionary LocalizedStrings { set; }		
        void StartUnprotectedCopy();
        void StopUnprotectedCopy();
        void StartProtectedCopy();
        void StopProtectedCopy();
        void StartDVDPlayback();
        void onActivatedTab();
        void OnSelectedDvdTitleChanged(string SelectedDvdTitle);
        void OnSelectedAudioStreamChanged();
        void onNextStep();
    }
}
