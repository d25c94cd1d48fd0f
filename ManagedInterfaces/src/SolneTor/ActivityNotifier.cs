/*
 * Lets listeners register for two separate kinds of state change, activity and processing, and
 * lets a derived class call them back. Each kind has its own list and its own lock, so the two
 * kinds neither share listeners nor block each other.
 */
using ManagedInterfaces;
using SolneTor;
using System.Collections.Generic;

namespace SolneTor
{
    public class ActivityNotifier : BindableObject
    {

        /// <summary>
        /// A listener implements both callbacks but is called only for the lists it was added to.
        /// </summary>
        private List<IStateChangeListener> activityListeners = new List<IStateChangeListener>();

        private List<IStateChangeListener> processingStateListeners = new List<IStateChangeListener>();

        public ActivityNotifier()
        {
        }   
        /// <summary>
        /// No duplicate check is made: a listener added twice is called twice, and each Remove call
        /// takes out only one occurrence.
        /// </summary>
        public void AddActivityChangeListener(IStateChangeListener listener)
        {
            lock (activityListeners)
                activityListeners.Add(listener);
        }
        public void AddProcessingStateChangeListener(IStateChangeListener listener)
        {
            lock (processingStateListeners)
                processingStateListeners.Add(listener);
        }
        public void RemoveActivityChangeListener(IStateChangeListener listener)
        {
            lock (activityListeners)
                activityListeners.Remove(listener);
        }
        public void RemoveProcessingStateChangeListener(IStateChangeListener listener)
        {
            lock (processingStateListeners)
                processingStateListeners.Remove(listener);
        }
        protected void NotifyActivityListeners()
        {
            lock (activityListeners)
            {
                // The callbacks run while the lock is held, on a copy of the list, so a listener may
                // add or remove listeners here.
                foreach (IStateChangeListener stateChangeListener in activityListeners.ToArray())
                    stateChangeListener.OnActivityStateChanged();
            }
        }
        /// <summary>
        /// The lock stays held during the callbacks, so another thread that adds or removes
        /// processing listeners waits until every callback here has returned.
        /// </summary>
        protected void NotifyProcessingStateListeners()
        {
            lock (processingStateListeners)
            {
                foreach (IStateChangeListener stateChangeListener in processingStateListeners.ToArray())
                    stateChangeListener.OnProcessingStateChanged();
            }
        }

        public interface IStateChangeListener
        {
            void OnActivityStateChanged();
            void OnProcessingStateChanged();
        }
    }
}
