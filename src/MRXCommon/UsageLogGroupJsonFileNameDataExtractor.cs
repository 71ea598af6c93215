/*
 * Reads a serial number and a date from the enciphered name of a usage-log group file.
 * ParseFileNameInformation deciphers the name, matches it with two regexes that callers can
 * replace, and packs the results into an immutable value struct. A serial number that is found is
 * stored in classified form; a part that is not found becomes null.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using Rentadex.Bellelor.Data.Security.Ciphering;

namespace MRXCommon;

/// <summary>
/// Value equality compares all three properties: ordinal string equality for the two strings and
/// lifted equality for the nullable date.
/// </summary>
public readonly struct UsageLogGroupFileNameInformation : IEquatable<UsageLogGroupFileNameInformation> {
	[DisplayName("File Path")]
	public string FilePath { get; }
	[DisplayName("Integrated Financial Systems Serial Number")]
	public string? IntegratedFinancialSystemsSerialNumber { get; }
	[DisplayName("File Name Date")]
	public DateTime? FileNameDate { get; }

	/// <summary>
	/// The attribute lets Newtonsoft.Json rebuild instances through this internal constructor,
	/// matching JSON properties to the parameters by name.
	/// </summary>
	[Newtonsoft.Json.JsonConstructor]
	internal UsageLogGroupFileNameInformation(string filePath, string? integratedFinancialSystemsSerialNumber,
		DateTime? fileNameDate) {
		FilePath = filePath;
		IntegratedFinancialSystemsSerialNumber = integratedFinancialSystemsSerialNumber;
		FileNameDate = fileNameDate;
	}

	public bool Equals(UsageLogGroupFileNameInformation other) {
		return FilePath == other.FilePath && IntegratedFinancialSystemsSerialNumber ==
			other.IntegratedFinancialSystemsSerialNumber && FileNameDate == other.FileNameDate;
	}

	public override bool Equals(object? obj) {
		return obj is UsageLogGroupFileNameInformation information && Equals(information);
	}

	public override int GetHashCode() {
		return FilePath?.GetHashCode() ?? 0 ^
			IntegratedFinancialSystemsSerialNumber?.GetHashCode() ?? 0 ^
			FileNameDate.GetHashCode();
	}

	public static bool operator ==(UsageLogGroupFileNameInformation left, UsageLogGroupFileNameInformation right) {
		return left.Equals(right);
	}

	public static bool operator !=(UsageLogGroupFileNameInformation left, UsageLogGroupFileNameInformation right) {
		return !left.Equals(right);
	}
}

public static class UsageLogGroupJsonFileNameDataExtractor {
	private static readonly Properties.Settings settings = Properties.Settings.Default;
		
	/// <summary>
	/// Built from the same setting string as the converter's regex but without IgnoreCase, so
	/// matching here is case-sensitive.
	/// </summary>
	private static readonly Regex declassifiedIntegratedFinancialSystemsRegexString =
		new(settings.DeclassifiedIntegratedFinancialSystemsRegexString);
		
	private static readonly Regex fileNameDateRegex = new(settings.FileNameDateRegexString);

	/// <summary>
	/// Only the name without its extension is deciphered; the stored FilePath stays as passed. If
	/// the date regex matches but lacks a Year, Month or Day group, int.Parse gets an empty string
	/// and throws FormatException. Out-of-range values, such as a month of 13, make the DateTime
	/// constructor throw.
	/// </summary>
	public static UsageLogGroupFileNameInformation ParseFileNameInformation(string filePath,
		IDecipherer fileNameDecipherer, Regex? declassifiedIntegratedFinancialSystemsRegexString = null,
		Regex? fileNameDateRegex = null) {
		var fileName = fileNameDecipherer.Decipher(Path.GetFileNameWithoutExtension(filePath));
		// The parameters shadow the static fields of the same names, so the class-qualified names
		// are needed to fall back to the defaults.
		var serialNumberMatch =
			(declassifiedIntegratedFinancialSystemsRegexString ??
				UsageLogGroupJsonFileNameDataExtractor.declassifiedIntegratedFinancialSystemsRegexString)
			.Match(fileName);
		var fileNameDateMatch =
			(fileNameDateRegex ?? UsageLogGroupJsonFileNameDataExtractor.fileNameDateRegex).Match(fileName);
		var fileNameDateMatchGroups = fileNameDateMatch.Groups;
		return new UsageLogGroupFileNameInformation(
			filePath,
			serialNumberMatch.Success ? IntegratedFinancialSystemsSerialNumberConverter.CreateClassifiedIntegratedFinancialSystemsSerialNumber(serialNumberMatch.Value) : null,
			fileNameDateMatch.Success
				? new DateTime(int.Parse(fileNameDateMatchGroups["Year"].Value),
					int.Parse(fileNameDateMatchGroups["Month"].Value),
					int.Parse(fileNameDateMatchGroups["Day"].Value))
				: null);
	}
}
