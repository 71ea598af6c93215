using System.Runtime.CompilerServices;

namespace Rentadex.Bellelor.Text
{
	public static class RegexExtensions
	{
		public static string ChangeToCompleteMatchString(this string regexString)
		{
			// Lookarounds anchor the pattern without consuming characters; a pattern containing
			// top-level alternation is not grouped.
			return "(?<=^)" + regexString + "(?=$)";
		}
	}
}
