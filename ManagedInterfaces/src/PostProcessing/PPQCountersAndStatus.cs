/*
 * Publishes the post-processing queue's visibility and two counters as one shared object whose
 * properties notify bindings only when a value actually changes.
 */
using ManagedInterfaces;
namespace PostProcessing
{
    public class PPQCountersAndStatus : BindableObject
    {
        /// <summary>
        /// Runs before the class is first used, so Instance is never null when read, and the
        /// private setter means only this class can replace it.
        /// </summary>
        static PPQCountersAndStatus()
        {
            Instance = new PPQCountersAndStatus();
        }

        public static PPQCountersAndStatus Instance { get; private set; }

        private bool isPPQVisible;
        public bool IsPPQVisible
        {
            get { return isPPQVisible; }
            set
            {
                if(isPPQVisible != value)
                {
                    isPPQVisible = value;
                    Notify("IsPPQVisible");
                }
            }
        }

        private int processingCounter;
        public int ProcessingCounter
        {
            get { return processingCounter; }
            set
            {
                if(processingCounter != value)
                {
                    processingCounter = value;
                    Notify("ProcessingCounter");
                }
            }
        }

        private int filteredCounter;
        public int FilteredCounter
        {
            get { return filteredCounter; }
            set
            {
                if(filteredCounter != value)
                {
                    filteredCounter = value;
                    Notify("FilteredCounter");
                }
            }
        }
    }  
}
