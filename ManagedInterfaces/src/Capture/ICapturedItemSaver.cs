/*
 * Saves, stops or finalizes one CapturedItem; StopOrFinalizeItem also takes a parent window
 * handle.
 */
using System;

namespace Capture {
    public interface ICapturedItemSaver {
        bool SaveItem(CapturedItem item);
        void StopOrFinalizeItem(CapturedItem item, IntPtr parentHwnd);
        void SetSaveVideoWindowClosed(CapturedItem item);
    }

}
