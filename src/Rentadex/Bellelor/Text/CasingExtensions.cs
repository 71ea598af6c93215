/*
 * Rebuilds a string's casing by splitting it into words with regular expressions and re-joining
 * them. The camel and Pascal variants share one private routine and differ only in whether the
 * first word starts uppercase. Title casing joins words with spaces and lowercases listed
 * connecting words.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Rentadex.Bellelor.Text
{
	public static class CasingExtensions
	{
		/// <summary>
		/// Each match is a run of word characters that is not preceded by one; group 1 holds its
		/// first character.
		/// </summary>
		private static readonly Regex codeWordRegex = new Regex(@"(?<!\w)(\w)(\w*)");
		/// <summary>
		/// A word starts at an uppercase letter inside a run, or after the start, a space or
		/// punctuation, so "helloWorld" becomes "Hello World".
		/// </summary>
		private static readonly Regex titleWordRegex = new Regex(@"((?<=\w)\p{Lu}|(?<=^|[ \p{P}])\w)([^ \-\p{Lu}\p{P}]|-\w\p{Ll}?)*");

		private static string ToCodeCase(this string @string, bool isFirstLetterPerWordUppercase)
		{
			return string.Join(null, codeWordRegex.Matches(@string).Cast<Match>().Select((match, index) =>
																									 {
																										 string firstLetter = match.Groups[1].Value;
																										 // Separators between matches are dropped, so "hello
																										 // world" becomes "helloWorld" when camel-casing.
																										 string upperLowerFirstLetter = isFirstLetterPerWordUppercase || index > 0 ? firstLetter.ToUpper() : firstLetter.ToLower();

																										 string upperLowerFirstLetterWord = upperLowerFirstLetter + match.Groups[2].Value;
																										 return upperLowerFirstLetterWord;
																									 }));
		}

		public static string ToTitleCase(this string @string, IEnumerable<string> connectingWords = null,
												StringComparison connectingWordComparison = StringComparison.CurrentCultureIgnoreCase)
		{
			return string.Join(" ", titleWordRegex.Matches(@string).Cast<Match>().Select((match, index) =>
																									 {
																										 string matchValue = match.Value;
																										 // The first word is always capitalised; a null list
																										 // means nothing is lowercased.
																										 if (index > 0
																											 && (connectingWords ?? Enumerable.Empty<string>()).Any(
																												 connectingWord =>
																												 string.Equals(connectingWord, matchValue,
																														 connectingWordComparison)))
																											 return string.Format("{0}{1}", char.ToLower(matchValue.First()),
																												 new string(matchValue.Skip(1).ToArray()));
																										 return string.Format("{0}{1}", char.ToUpper(matchValue.First()),
																											 new string(matchValue.Skip(1).ToArray()));
																									 }));
		}

		public static string ToCamelCase(this string @string)
		{
			return @string.ToCodeCase(false);
		}

		public static string ToPascalCase(this string @string)
		{
			return @string.ToCodeCase(true);
		}
	}
}
