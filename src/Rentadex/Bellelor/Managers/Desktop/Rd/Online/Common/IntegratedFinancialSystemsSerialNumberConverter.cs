/*
 * Turns a bare serial number into a prefixed form and back, using one case-insensitive pattern
 * from the settings. The prefixed form is the configured product classification, then the
 * separator, then the first match in the input; going back returns the first match found in the
 * prefixed string.
 */
using System.Text.RegularExpressions;
using Common = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common
{
	public static class IntegratedFinancialSystemsSerialNumberConverter
	{
		public static string CreateClassifiedIntegratedFinancialSystemsSerialNumber(string declassifiedIntegratedFinancialSystemsSerialNumber)
		{
			string productIntegratedFinancialSystemsCodeOrClassification = settings.AssumedProductClassification;
			string productClassificationAndModelSeparationCharacter = settings.ProductClassificationAndModelSeparationCharacter;
			// When nothing matches, Value is an empty string, so the result is only the
			// classification followed by the separator.
			string integratedFinancialSystemsSerialNumber = declassifiedIntegratedFinancialSystemsSerialNumberRegex.Match(declassifiedIntegratedFinancialSystemsSerialNumber).Value;
			return $"{productIntegratedFinancialSystemsCodeOrClassification}{productClassificationAndModelSeparationCharacter}{integratedFinancialSystemsSerialNumber}";
		}
		public static string CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(string classifiedIntegratedFinancialSystemsSerialNumber) => declassifiedIntegratedFinancialSystemsSerialNumberRegex.Match(classifiedIntegratedFinancialSystemsSerialNumber).Value;

		/// <summary>
		/// Must stay above the regex field, because static initializers run in textual order and
		/// the regex reads its pattern through this field.
		/// </summary>
		private static readonly Common::Settings settings = Common::Settings.Default;

		private static readonly Regex declassifiedIntegratedFinancialSystemsSerialNumberRegex = new Regex(settings.DeclassifiedIntegratedFinancialSystemsRegexString, RegexOptions.IgnoreCase);
	}
}
