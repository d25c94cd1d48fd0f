/*
 * XAML markup extension that returns a new Style based on ToStyle and merges up to five more
 * styles into it with Merge. The order runs from AddStyle to AddStyle5, so a later style's
 * matching setters and triggers replace earlier ones. Unset AddStyle properties are skipped, and
 * ToStyle must be set.
 */
namespace BelsaTra.Utils
{
	using System;
	using System.Windows.Markup;
	using System.Windows;
	
	[MarkupExtensionReturnType(typeof(Style))]
	public class MergedStylesExtension : MarkupExtension
	{
		public Style ToStyle {
			get; set;
		}

		public Style AddStyle {
			get; set;
		}

		public Style AddStyle2 {
			get; set;
		}

		public Style AddStyle3 {
			get; set;
		}

		public Style AddStyle4 {
			get; set;
		}

		public Style AddStyle5 {
			get; set;
		}

		public override object ProvideValue(IServiceProvider serviceProvider) {
			// create new destination style
			Style newStyle = new Style(ToStyle.TargetType, ToStyle);

			// Merge styles
			if(AddStyle != null) {
				newStyle.Merge(AddStyle);
			}

			if(AddStyle2 != null) {
				newStyle.Merge(AddStyle2);
			}

			if(AddStyle3 != null) {
				newStyle.Merge(AddStyle3);
			}

			if(AddStyle4 != null) {
				newStyle.Merge(AddStyle4);
			}

			if(AddStyle5 != null) {
				newStyle.Merge(AddStyle5);
			}

			return newStyle;
		}
	}
}
