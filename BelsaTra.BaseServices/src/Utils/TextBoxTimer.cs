/*
 * Declares a callback delegate that receives a new text string.
 */
using System.Windows.Threading;

namespace Utils {
    public delegate void TextBoxTimerListenerDelegate(string newText);
}
