using System;
using System.Runtime.InteropServices;

namespace BelsaTra.Utils
{
    // Win32 declarations that ImageUtils, ChromeCorrectionHelper and HighPerfCounterNET call.
    public static class Win32Structures
    {
        /// <summary>
        /// Sequential layout keeps the four ints in native RECT order. Reordering the fields would
        /// scramble what GetWindowRect writes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int left;
            public int top;
            public int right;
            public int bottom;
        }
    }

    public static class Win32Enums
    {
        public enum TernaryRasterOperations : uint
        {
            /// <summary>
            /// BitBlt raster operation that copies source pixels to the destination unchanged.
            /// </summary>
            SRCCOPY = 0x00CC0020
        }
    }

    public static class User32
    {
        /// <summary>
        /// With SetLastError = true, the failure code after a false return can be read through
        /// Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool GetWindowRect(HandleRef hWnd, out Win32Structures.RECT lpRect);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool MoveWindow(IntPtr hWnd, int X, int Y, int nWidth, int nHeight, bool bRepaint);

        /// <summary>
        /// Every DC obtained here must be handed back through ReleaseDC with the same window
        /// handle.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern IntPtr GetDC(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern IntPtr GetDesktopWindow();

        [DllImport("user32.dll")]
        public static extern int ReleaseDC(IntPtr hWnd, IntPtr hDC);
    }

    public static class Gdi32
    {
        [DllImport("gdi32.dll")]
        public static extern bool DeleteObject(IntPtr hObject);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleDC(IntPtr hdc);

        /// <summary>
        /// Only for DCs from CreateCompatibleDC. DCs from GetDC go to ReleaseDC instead.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern bool DeleteDC(IntPtr hdc);

        [DllImport("gdi32.dll")]
        public static extern IntPtr CreateCompatibleBitmap(IntPtr hdc, int nWidth, int nHeight);

        /// <summary>
        /// Keep the returned previous object and select it back before deleting the bitmap or the
        /// DC.
        /// </summary>
        [DllImport("gdi32.dll")]
        public static extern IntPtr SelectObject(IntPtr hdc, IntPtr hgdiobj);

        [DllImport("gdi32.dll", SetLastError = true)]
        public static extern bool BitBlt(IntPtr hdcDest, int nXDest, int nYDest, int nWidth, int nHeight,
            IntPtr hdcSrc, int nXSrc, int nYSrc, Win32Enums.TernaryRasterOperations dwRop);
    }

    public static class Kernel32
    {
        [DllImport("kernel32.dll")]
        public static extern bool QueryPerformanceFrequency(out long lpFrequency);

        [DllImport("kernel32.dll")]
        public static extern bool QueryPerformanceCounter(out long lpPerformanceCount);
    }
}
