/*
 * Declares two cursor identifiers, CursorDrag and CursorForbidden, numbered 0 and 1.
 */
using System.Windows;
using System.Windows.Threading;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Resources;

namespace BelsaTra.Utils
{
    public enum RSCursors { 
        CursorDrag = 0, 
        CursorForbidden = 1
    }
}
