/*
 * Debounces typing in a TextBox. Each text change restarts a 500 ms DispatcherTimer, and only when
 * it runs out with no further change does the listener delegate get the box's current text, once.
 * Stop cancels a pending notification, and the next change starts the timer again.
 */
namespace Utils
{
    using System;
    using System.Windows.Controls;
    using System.Windows.Threading;

    public class TextBoxTimerNotifier
    {
        DispatcherTimer textChangedTimer;
        TextBox textBoxControl;
        TextBoxTimerListenerDelegate listenerDelegate;

        public TextBoxTimerNotifier(TextBox textBox, TextBoxTimerListenerDelegate deleg)
        {
            textBoxControl = textBox;
            listenerDelegate = deleg;
            textChangedTimer = new DispatcherTimer();
            textChangedTimer.Tick += TextChangedTimerElapsed;
            textBoxControl.TextChanged += textBox_TextChanged;
        }

		public void Stop() {
			textChangedTimer.Stop();
		}

        void textBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // restart the timer to avoid update lags.
            textChangedTimer.Stop();
            textChangedTimer.Interval = TimeSpan.FromMilliseconds(500);
            textChangedTimer.Start();
        }

        void TextChangedTimerElapsed(object sender, EventArgs e)
        {
            // Stopping the timer before the callback makes it fire once per pause instead of every
            // 500 ms.
            textChangedTimer.Stop();
            if (listenerDelegate != null)
            {
                listenerDelegate(textBoxControl.Text);
            }
        }
    }
}
