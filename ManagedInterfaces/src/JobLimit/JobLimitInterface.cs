/*
 * Defines the job-limit contracts: the business logic starts a limit from a job type and two data
 * items, stops it, and reports whether one runs, the stored IRunningJob and a progress snapshot.
 * Its data model holds the current selections beside the lists they are picked from.
 */
using System;
using System.Collections.Generic;

namespace JobLimit
{
    public interface IJobCurrentState
    {
        String JobText { get; }
        int JobProgress { get; }
        bool IsJobActive { get; }
    }

    public interface IJobItemData
    {
        String ItemText { get; }
        int ItemValue { get; }
        bool IsCurrent { get; set; }
    }

    /// <summary>
    /// Values are pinned from 0 to 4, so an int stored for a job type keeps its meaning if members
    /// are reordered.
    /// </summary>
    public enum eJobType
    {
        jobNone = 0,
        jobTime = 1,
        jobData = 2,
        jobEndTime = 3,
        jobTrakCount = 4,
    }

    public interface IJobItemType
    {
        String JobText { get; }
        eJobType JobType { get; }
    }

    public interface IJobLimitBussinessLogic
    {
        void OpenJobDialog();
        void StopJobLimit();
        void StartJobLimit(IJobItemType jobItemType, IJobItemData value1, IJobItemData value2);
        bool IsJobRunning { get; }
        IRunningJob getRunningJob();
        IJobCurrentState getJobCurrentState();
        IJobLimitDataModel getJobLimitDataModel();
    }

    public interface IJobLimitDataModel
    {
        bool IsEnable { get; set; }
        IJobItemType CurrentJobTypeItem { get; set; }
        IJobItemData CurrentJobDataItem { get; set; }
        IJobItemData CurrentJobDataMinuteItem { get; set; }
        List<IJobItemType> JobTypesDisplayList { get; }
        /// <summary>
        /// Only this list has a setter, so it can be replaced whole; the type and minutes lists are
        /// read-only references.
        /// </summary>
        List<IJobItemData> JobDataDisplayList { get; set; }
        List<IJobItemData> JobDataMinutesList { get; }        
    }

    public interface IRunningJob
    {
        IJobItemType JobType { get; set; }
        IJobItemData JobData1 { get; set; }
        IJobItemData JobData2 { get; set; }
    }
}
