/*
 * Moves and resizes a WPF window through its native handle and the Win32 window rectangle. The
 * constructor reads the rectangle twice. rectInitial stays fixed as the reference for the
 * immediate move methods. rectFinal is edited by the DontApply methods and is written to the
 * window only by ApplyChanges.
 */
namespace BelsaTra.Utils
{
	using System;
	using System.Windows;
	using System.Windows.Interop;
	using System.Runtime.InteropServices;

	public class ChromeCorrectionHelper
	{
		Win32Structures.RECT rectInitial;
		IntPtr hwnd;
		Win32Structures.RECT rectFinal;

		public ChromeCorrectionHelper(Window wnd) {
			WindowInteropHelper wih = new WindowInteropHelper(wnd);
			hwnd = wih.Handle;
			rectInitial = new Win32Structures.RECT();
			User32.GetWindowRect(new HandleRef(wih, hwnd), out rectInitial);

			rectFinal = new Win32Structures.RECT();
			User32.GetWindowRect(new HandleRef(wih, hwnd), out rectFinal);
		}

		/// <summary>
		/// Offsets apply to the rectangle read at construction, so repeated calls do not add up:
		/// with an initial rect (100,50)-(500,350), TranslateWindow(10,0,20,0) gives x 110, y 50,
		/// width 420, height 300.
		/// </summary>
		public void TranslateWindow(int addX, int addY, int addWidth, int addHeight) {
			User32.MoveWindow(hwnd, rectInitial.left + addX, rectInitial.top + addY, rectInitial.right - rectInitial.left + addWidth, rectInitial.bottom - rectInitial.top + addHeight, true);
		}

		public void PosWindow(int X, int Y, int Width, int Height) {
			User32.MoveWindow(hwnd, X, Y, Width, Height, true);
		}

		public void PosWindowLeft(int X) {
			// only move the Top-Left corner without changing dimensions
			User32.MoveWindow(hwnd, X, rectInitial.top, rectInitial.right - rectInitial.left, rectInitial.bottom - rectInitial.top, true);
		}

		/// <summary>
		/// Shifts the pending rectangle sideways and keeps its width: left 100, right 500 and
		/// newLeft 150 give diff 50, so left 150 and right 550.
		/// </summary>
		public void PosWindowLeftDontApply(int newLeft) {
			int diffLeft = newLeft - rectFinal.left;
			rectFinal.left = newLeft;
			rectFinal.right += diffLeft;  // move right by the difference left
		}

		public void TranslateXDontApply(int extraX) {
			rectFinal.left += extraX;
			rectFinal.right += extraX;
		}

		public void SetWidthDontApply(int widthValue) {
			rectFinal.right = rectFinal.left + widthValue;
		}

		/// <summary>
		/// Commits all pending DontApply edits in one MoveWindow call, with width and height
		/// derived from the edited edges.
		/// </summary>
		public void ApplyChanges() {
			// final change
            User32.MoveWindow(hwnd, rectFinal.left, rectFinal.top, rectFinal.right - rectFinal.left, rectFinal.bottom - rectFinal.top, true);
		}

		public static System.Windows.Rect GetWndRect(Window wnd)
        {
            WindowInteropHelper wih = new WindowInteropHelper(wnd);
            IntPtr hwnd = wih.Handle;
            Win32Structures.RECT wndRect;
            User32.GetWindowRect(new HandleRef(wih, hwnd), out wndRect);
            return new Rect(wndRect.left, wndRect.top, wndRect.right - wndRect.left, wndRect.bottom - wndRect.top);
        }
        
	}
}
