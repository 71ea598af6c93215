/*
 * Reads a serial number and a date from a file's name after deciphering it. Callers may pass their
 * own patterns, or the defaults built from the settings are used. A serial number that is found is
 * turned into its prefixed form by the converter.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Common = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;
using Rentadex.Bellelor.Data.Security.Ciphering;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common
{
	public static class UsageLogGroupJsonFileNameDataExtractor
	{
		public static UsageLogGroupFileNameInformation ParseFileNameInformation(string filePath, IDecipherer fileNameDecipherer, Regex declassifiedIntegratedFinancialSystemsRegexString = null, Regex fileNameDateRegex = null)
		{
			string fileNameNoExt = fileNameDecipherer.Decipher(System.IO.Path.GetFileNameWithoutExtension(filePath));
			// The type name is needed here because the parameter has the same name as the static
			// default field.
			var snMatch = (declassifiedIntegratedFinancialSystemsRegexString ?? UsageLogGroupJsonFileNameDataExtractor.declassifiedIntegratedFinancialSystemsRegexString).Match(fileNameNoExt);
			var dateMatch = (fileNameDateRegex ?? UsageLogGroupJsonFileNameDataExtractor.fileNameDateRegex).Match(fileNameNoExt);
			var dateMatchGroups = dateMatch.Groups;
			// Each part is null when its pattern finds nothing, but a date match whose Year, Month
			// or Day group is empty or out of range, such as Month 13, throws instead.
			return new UsageLogGroupFileNameInformation(
				filePath,
				snMatch.Success ? IntegratedFinancialSystemsSerialNumberConverter.CreateClassifiedIntegratedFinancialSystemsSerialNumber(snMatch.Value) : null,
				dateMatch.Success ? new DateTime(int.Parse(dateMatchGroups["Year"].Value), int.Parse(dateMatchGroups["Month"].Value), int.Parse(dateMatchGroups["Day"].Value)) : default(DateTime?)
			);
		}

		private static readonly Common::Settings settings = Common::Settings.Default;
		/// <summary>
		/// Unlike the converter's copy of this pattern, this default is case-sensitive.
		/// </summary>
		private static readonly Regex declassifiedIntegratedFinancialSystemsRegexString = new Regex(settings.DeclassifiedIntegratedFinancialSystemsRegexString);
		private static readonly Regex fileNameDateRegex = new Regex(settings.FileNameDateRegexString);
	}
}
