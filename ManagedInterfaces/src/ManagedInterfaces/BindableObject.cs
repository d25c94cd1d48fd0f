using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq.Expressions;
using System.Reflection;
using System.Windows.Threading;


namespace ManagedInterfaces
{
	/// <summary>
	/// Represents an object that supports the INotifyPropertyChanged interface
	/// </summary>
	public abstract class BindableObject : INotifyPropertyChanged
	{
		const string ERROR_MSG = "{0} is not a public property of {1}";
		/// <summary>
		/// Shared by all derived types, so each property name maps to a single args instance that
		/// is reused.
		/// </summary>
		private static readonly Dictionary<string, PropertyChangedEventArgs> eventArgCache;

		/// <summary>
		/// The cache is built once per process and lives for the whole run.
		/// </summary>
		static BindableObject()
		{
			eventArgCache = new Dictionary<string, PropertyChangedEventArgs>();
		}

		protected BindableObject()
		{
		}

		public event PropertyChangedEventHandler PropertyChanged;

		public static PropertyChangedEventArgs GetPropertyChangedEventArgs(string propertyName)
		{
			// A null or empty name is rejected here, although WPF itself would treat an empty name
			// as "all properties".
			if (string.IsNullOrEmpty(propertyName))
				throw new ArgumentException("propertyName cannot be null or empty.");

			PropertyChangedEventArgs args;
			// The lock guards the shared dictionary, since notifications may come from several
			// threads.
			lock (typeof(BindableObject))
			{
				if (!eventArgCache.ContainsKey(propertyName))
					eventArgCache.Add(propertyName, new PropertyChangedEventArgs(propertyName));
				args = eventArgCache[propertyName];
			}
			return args;
		}

		/// <summary>
		/// Raises the PropertyChanged event for the specified property.
		/// </summary>
		/// <param name="propertyName">
		/// A Property name of a property of the derived type.
		/// </param>
		protected void Notify(string propertyName)
		{
			// Copying the delegate first means a handler removed on another thread cannot make the
			// call hit null.
			PropertyChangedEventHandler handler = PropertyChanged;
			if (handler != null)
			{
				PropertyChangedEventArgs args = GetPropertyChangedEventArgs(propertyName);
				handler(this, args);
			}

			// This runs even when nobody is subscribed, so overrides always see every change.
			this.AfterPropertyChanged(propertyName);
		}
        protected void Notify<T>(Expression<Func<T>> propertyExpression)
        {
            // Turns an expression such as () => Title into the name "Title", so renames stay
            // checked by the compiler.
            string propName = PropertySupport.ExtractPropertyName<T>(propertyExpression);
            this.Notify(propName);
        }

        protected bool SetAndNotify<VarType>(ref VarType var, VarType value, string propName)
        {
            // A null-to-null assignment counts as no change; otherwise the Equals of the stored
            // value decides.
            if ((var == null && value != null) || (var != null && !var.Equals(value)))
            {
                var = value;
                Notify(propName);
                return true;
            }
            return false;
        }

		protected virtual void AfterPropertyChanged(string propertyName)
		{
		}

        /// <summary>
        /// Defers the raising of the PropertyChanged event via the current dispatcher.
        /// </summary>
        /// <param name="propertyName"></param>
        protected void DelayedNotify(string propertyName)
        {
            // This queues on the dispatcher of the calling thread; called from a thread without a
            // running dispatcher, the notification never runs.
            Dispatcher.CurrentDispatcher.BeginInvoke(
                DispatcherPriority.Normal,
                new Action(() => this.Notify(propertyName)));
        }

        protected void DelayedNotify<T>(Expression<Func<T>> propertyExpression)
        {
            string propName = PropertySupport.ExtractPropertyName<T>(propertyExpression);
            this.DelayedNotify(propName);
        }

        /// <summary>
        /// Verifies that a property name exists in this ViewModel.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <remarks>Only active in debug mode</remarks>
        [Conditional("DEBUG")]
        private void VerifyProperty(string propertyName)
        {
            Type type = GetType();

            // Look for a public property with the specified name
            PropertyInfo pi = type.GetProperty(propertyName);
            if (pi == null)
            {
                string message = string.Format(ERROR_MSG, propertyName, type.FullName);
                StackTrace st = new StackTrace(); 
            }
        }
	}
}
