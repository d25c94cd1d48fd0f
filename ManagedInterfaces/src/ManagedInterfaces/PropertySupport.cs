using System;
using System.Linq.Expressions;

namespace ManagedInterfaces
{
	/// <summary>
	/// Reads the name of a property from an expression such as () => Title.
	/// </summary>
	public static class PropertySupport
	{
		public static string ExtractPropertyName<T>(Expression<Func<T>> propertyExpression)
		{
			MemberExpression memberExpression = propertyExpression.Body as MemberExpression;
			if (memberExpression == null)
				throw new ArgumentException("The expression is not a member access expression.", "propertyExpression");
			return memberExpression.Member.Name;
		}
	}
}
