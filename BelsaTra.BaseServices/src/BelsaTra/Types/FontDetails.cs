/*
 * Declares button-state values and a struct grouping a WPF font family, size, weight and style.
 */
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;

namespace BelsaTra.Types
{
	public enum eButtonStates { 
		bstUp = 0, bstMo, bstDo, bstDa
	}

	public struct struFontDetails
	{
		public FontFamily ffamily;
		public double fsize;
		public FontWeight fweight;
		public FontStyle fstyle;
	}
}
