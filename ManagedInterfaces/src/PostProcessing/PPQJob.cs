/*
 * Base for post-processing jobs; its virtual members return do-nothing defaults that a derived job
 * overrides.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SolneTor;

namespace PostProcessing
{
    /// <summary>
    /// base class for a post processing job
    /// </summary>
    public class PPQJob
    {


        public virtual IntPtr GetUnmanagedJob()
        {
            //this should never be called
            return IntPtr.Zero;
        }

        public virtual JobStateType getState()
        {
            return JobStateType.StateIdle;
        }

        public virtual void writeJobResultTo(TormeraItemData itemData)
        {
        }

        public virtual bool startJob()
        {
            return false;
        }
        public virtual bool stopJob()
        {
            return false;
        }

        public virtual void releaseJob()
        {
        }

        /// <summary>
        /// The -1 means no progress is available; the base job also reports an idle state and
        /// returns false from start and stop.
        /// </summary>
        public virtual Int32 getJobProgress()
        {
            return -1;
        }
    
    }
}
