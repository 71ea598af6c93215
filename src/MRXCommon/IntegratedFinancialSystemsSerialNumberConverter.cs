/*
 * Converts serial numbers between two forms using a regex read from settings and matched
 * case-insensitively. The declassified form is the first match of that regex. The classified form
 * puts the configured classification and separator character in front of it.
 */
using System.Text.RegularExpressions;
	using MRXCommon.Properties;

	namespace MRXCommon;

	public static class IntegratedFinancialSystemsSerialNumberConverter {
		private static readonly Settings settings = Settings.Default;
		private static readonly Regex declassifiedIntegratedFinancialSystemsSerialNumberRegex = new(settings.DeclassifiedIntegratedFinancialSystemsRegexString, RegexOptions.IgnoreCase);

		public static string CreateClassifiedIntegratedFinancialSystemsSerialNumber(string declassifiedIntegratedFinancialSystemsSerialNumber) {
			// With no match, Match.Value is empty and the result is just the classification
			// followed by the separator.
			return $"{settings.AssumedProductClassification}{settings.ProductClassificationAndModelSeparationCharacter}{declassifiedIntegratedFinancialSystemsSerialNumberRegex.Match(declassifiedIntegratedFinancialSystemsSerialNumber).Value}";
		}

		public static string CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(string classifiedIntegratedFinancialSystemsSerialNumber) {
			// Extracts the first case-insensitive match from the input; with no match the result
			// is an empty string.
			return declassifiedIntegratedFinancialSystemsSerialNumberRegex.Match(classifiedIntegratedFinancialSystemsSerialNumber).Value;
		}
	}
