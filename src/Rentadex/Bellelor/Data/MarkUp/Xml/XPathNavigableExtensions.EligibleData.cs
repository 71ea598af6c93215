/*
 * Adds a generic ValueAs that asks the item to convert its value to T and casts the returned
 * object to T.
 */
using System.Xml.XPath;

namespace Rentadex.Bellelor.Data.MarkUp.Xml
{
	public static class XPathExtensions
	{
		public static T ValueAs<T>(this XPathItem xPathItem)
		{
			return (T)xPathItem.ValueAs(typeof(T));
		}
	}
}
