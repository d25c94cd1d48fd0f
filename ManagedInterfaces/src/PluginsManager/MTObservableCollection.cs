using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Collections.Specialized;
using System.Threading;
using PluginsManager;
using System.Windows;


namespace PluginsManager
{
    /// <summary>
    /// Observable collection, that raises notification for collection changed and property changed in the in the requested synchronization context
    /// For example, context of main Dispatcher so that we could update the UI
    /// </summary>
    public class MTObservableCollection<T> : ObservableCollection<T>
    {
        SynchronizationContext dispatcher;

        /// <summary>
        /// Must be called on the thread whose context should receive the events, before any change
        /// is raised; otherwise the dispatcher field is still null when posting.
        /// </summary>
        public void Init()
        {
            dispatcher = SynchronizationContext.Current;
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            // Sending waits until the handlers have run on the captured context, so they see the
            // collection as this change left it.
            dispatcher.Send((b) => { base.OnCollectionChanged(e); }, e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            dispatcher.Send((b) => { base.OnPropertyChanged(e); }, e);
        }
    }
}
