/*
 * Wraps a dialog in three calls: create a tab under a given window handle, destroy it, and reload
 * its skin.
 */
using System;

namespace ManagedInterfaces
{
    public interface IUnmanagedDialogWrapper
    {
        IntPtr CreateMFCTab(IntPtr hwnd);
        void DestroyMFCTab();
        void LoadSkin();
    };
}
