using System;
using System.Collections.ObjectModel;

namespace AutoRip {
    // Interface to provide job functionality for RipJobManager
    public interface IRipJobManager {

        /// <summary>
        /// AddRecordingTimer
        /// </summary>
        bool AddRecordingTimer(int iServerID, string strName, DateTime dtStart, DateTime dtEnd);

        /// <summary>
        /// DeleteRecordingTimers
        /// </summary>
        bool DeleteRecordingTimers(ObservableCollection<IRecordingTimer> delList);

        /// <summary>
        /// SetStartDate
        /// </summary>
        bool SetStartDate(IRecordingTimer rec, DateTime dtStart);

        /// <summary>
        /// SetEndDate
        /// </summary>
        bool SetEndDate(IRecordingTimer rec, DateTime dtEnd);

        /// <summary>
        /// SetServer
        /// </summary>
        bool SetServer(IRecordingTimer rec, int iServerID);

        /// <summary>
        /// SetName
        /// </summary>
        bool SetName(IRecordingTimer rec, string strName);

        /// <summary>
        /// ChangeRecordingTimer
        /// </summary>
        bool ChangeRecordingTimer(IRecordingTimer rec, string strName, int iServerID, DateTime? dtStart, DateTime? dtEnd);

        /// <summary>
        /// Saves the recording list
        /// </summary>
        void SaveRecordingList();
    }
}
