using System.Runtime.CompilerServices;

namespace Rentadex.Bellelor.Text
{
	public static class RegexExtensions
	{
		public static string ChangeToCompleteMatchString(this string regexString)
		{
			// Lookarounds anchor the pattern without consuming characters; the pattern is wrapped
			// in a non-capturing group so top-level alternation is anchored as a whole.
			return "(?<=^)(?:" + regexString + ")(?=$)";
		}
	}
}
