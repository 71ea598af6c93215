/*
 * Builds date-time format strings, either from a culture's date and time patterns or from a stored
 * setting. Each parameterless overload reads the current culture's format info, passes it to the
 * overload taking that info, and that one hands its pattern strings to the method that does the
 * work.
 */
using System.Globalization;
using System.Linq;

namespace Rentadex.Bellelor.Regional
{
	public static class DateTimeFormatStringCreator
	{
		private static string CreateShortDateLongTimeDateTimeFormatString(string shortDatePattern, string longTimePattern)
		{
			// For example, "M/d/yyyy" and "h:mm:ss tt" give "M/d/yyyy h:mm:ss tt".
			return shortDatePattern + " " + longTimePattern;
		}

		public static string CreateShortDateLongTimeDateTimeFormatString(DateTimeFormatInfo dateTimeFormatInfo)
		{
			return CreateShortDateLongTimeDateTimeFormatString(dateTimeFormatInfo.ShortDatePattern, dateTimeFormatInfo.LongTimePattern);
		}

		public static string CreateShortDateLongTimeDateTimeFormatString()
		{
			return CreateShortDateLongTimeDateTimeFormatString(CultureInfo.CurrentCulture.DateTimeFormat);
		}

		public static string CreateSystemDerivedDateTimeFormatStringWithMilliseconds(string shortDatePattern, string timeSeparator, string systemLongTimePattern)
		{
			// Gathers the hour, minute and second letters in that fixed order and joins them with
			// the separator, skipping empty groups so no separator is doubled. Other characters in
			// the pattern are dropped, and "tt" is kept after the milliseconds. For example,
			// "h:mm:ss tt" with ":" gives "h:mm:ss.fff tt".
			return
				shortDatePattern
				+ " "
				+ string.Join(
					timeSeparator,
					new[]
					{
						new string(
							systemLongTimePattern
							.Where(character => new[] { 'h', 'H' }.Any(hourFormatCharacter => Equals(hourFormatCharacter, character)))
							.ToArray()),
						new string(
							systemLongTimePattern
							.Where(character => Equals(character, 'm'))
							.ToArray()),
						new string(
							systemLongTimePattern
							.Where(character => Equals(character, 's'))
							.ToArray())
					}
					.Where(@string => !string.IsNullOrEmpty(@string)))
				+ string.Join(
					" ",
					new[]
					{
						".fff",
						new string(
							systemLongTimePattern
							.Where(character => Equals(character, 't'))
							.ToArray())
					}
					.Where(@string => !string.IsNullOrEmpty(@string)));
		}

		public static string CreateSystemDerivedDateTimeFormatStringWithMilliseconds(DateTimeFormatInfo dateTimeFormat)
		{
			return CreateSystemDerivedDateTimeFormatStringWithMilliseconds(
				dateTimeFormat.ShortDatePattern,
				dateTimeFormat.TimeSeparator,
				dateTimeFormat.LongTimePattern);
		}

		public static string CreateSystemDerivedDateTimeFormatStringWithMilliseconds()
		{
			return CreateSystemDerivedDateTimeFormatStringWithMilliseconds(CultureInfo.CurrentCulture.DateTimeFormat);
		}

		public static string CreateUniversalDateTimeFormatStringWithMilliseconds()
		{
			// Does not depend on culture; the setting's default is "yyyy-MM-dd HH:mm:ss.fff".
			return Properties.Settings.Default.UniversalFullDateTimeFormatString;
		}
	}
}
