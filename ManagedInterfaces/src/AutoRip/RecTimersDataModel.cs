/*
 * Declares a recording timer, with dates, derived duration, status fields and running or scheduled
 * flags, and the data model that lists timers and servers. The model holds the current server and
 * job selection, fills its list through a filter, server id and limit count, and answers
 * per-server queries.
 */
using System;
using System.Collections.ObjectModel;
using ManagedInterfaces;


namespace AutoRip
{
    public interface IRecordingTimer
    {
        string Comment { get; set; }
        string ServerName { get; set; }
        int ServerID { get; }
        DateTime StartDate { get; set; }
        DateTime EndDate { get; set; }
        string StatusText { get; }
        int StatusID { get; }
        String TrackID { get; }
        /// <summary>
        /// Duration is a TimeSpan, while JobLength and RecordedJobLength are plain ints; keep track
        /// of which unit each caller expects.
        /// </summary>
        TimeSpan Duration { get; }
        int Status { get; }
        int StopCode { get;  }
        int JobLength { get; }
        int RecordedJobLength { get; }
        bool IsEditable { get; }
        bool IsScheduled { get; }
        bool IsRunning { get; }
        bool HasToolTip { get; }

    }
    
    public interface IRecTimersDataModel
    {
        IRipJobManager RecTimersManager { get; set; }
        /// <summary>
        /// ObservableCollection raises CollectionChanged on each add, remove or reset, which keeps
        /// views bound to RecTimerList and ServerList current.
        /// </summary>
        ObservableCollection<IRecordingTimer> RecTimerList { get; }

        ObservableCollection<IServerInfo> ServerList { get; }
        int CurrentSelectedServerID { get; set; }

        IRecordingTimer CurrentSelectedJob { get; set; }
        bool IsJobNew { get; }

        void FillUpManagedList(string strFilter, int iCurrentServerID, int iLimitCount);
        void ClearServerList();

        string GetServerName(int iServerID);        
        void OnDbClickRecTimer(string strGuid);
        bool IsAACAvailable(bool bShowLicenseDlg);
        bool EnbaleAcc();

        bool IsAACServer(int iServerID);
        IServerInfo GetServer(int iServerID);

        bool IsStationOkForGema(int iServerID);
        
    }
}
