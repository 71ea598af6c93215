/*
 * Reads rows from a locator flash CSV into staged instruments, reports which rows have calibration
 * dates that do not match the expected format, and turns the fully parsable rows into
 * calibration-data instruments. A caller builds one StagedInstrument per row with
 * CreateStagedInstrument, passes the whole set to FindStagedInstrumentErrors for user-facing
 * messages, and to ConvertConvertibleStagedInstrumentsToInstruments for the usable output. Every
 * date here is parsed with an exact format, the invariant culture and AssumeUniversal, so a string
 * without an offset is read as UTC.
 */
namespace MRXManager.MRXThread
{
    internal static class CertificateDataFunctions {
        /// <summary>
        /// Unlike the row-based parsing below, a mismatch here throws a FormatException whose
        /// resource message is formatted with the raw string and the expected format.
        /// </summary>
        internal static System.DateTime ParseLocatorDateOfCalibration(string unparsedDateOfCalibration, string locatorFlashCsvDateTimeFormat) {
            System.DateTime calibrationDate;
            if (!System.DateTime.TryParseExact(unparsedDateOfCalibration, locatorFlashCsvDateTimeFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out calibrationDate))
                throw new System.FormatException(string.Format(Properties.Resources.LocatorDateOfCalibrationBadFormatErrorMessageFormatString, unparsedDateOfCalibration, locatorFlashCsvDateTimeFormat));
            return calibrationDate;
        }
        /// <summary>
        /// Column names default to lowercase keys. A missing key makes the dictionary indexer
        /// throw, and a non-string date cell makes the cast throw, but a badly formatted date does
        /// not throw. It is recorded as a false flag with the raw cell value, and the parsed date
        /// is left at default(DateTime).
        /// </summary>
        internal static StagedInstrument CreateStagedInstrument(System.Collections.Generic.IDictionary<string, object> row, string locatorFlashCsvDateFormat, string modelNumberColumnName = "modelnumber", string modelDescriptionColumnName = "modeldesc", string serialNumberColumnName = "sernumb", string lastCalibrationDateColumnName = "lastcaldate", string calibrationDueDateColumnName = "duecaldate") {
            System.DateTime lastCalibrationDate, calibrationDueDate;
            // Arguments are evaluated left to right, so each TryParseExact fills its out variable
            // before that variable is passed. For each date the constructor gets the success flag,
            // then the raw cell, then the parsed value.
            return new StagedInstrument(row[modelNumberColumnName], row[modelDescriptionColumnName], row[serialNumberColumnName], System.DateTime.TryParseExact((string) row[lastCalibrationDateColumnName], locatorFlashCsvDateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out lastCalibrationDate), row[lastCalibrationDateColumnName], lastCalibrationDate, System.DateTime.TryParseExact((string) row[calibrationDueDateColumnName], locatorFlashCsvDateFormat, System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.AssumeUniversal, out calibrationDueDate), row[calibrationDueDateColumnName], calibrationDueDate);
        }
        /// <summary>
        /// Returns zero, one or two messages, due-date problems first. Each message joins one line
        /// per failing instrument, and each line shows both raw dates, model and serial whichever
        /// date failed. The input is enumerated up to four times, so pass a materialized
        /// collection.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<string> FindStagedInstrumentErrors(System.Collections.Generic.IEnumerable<StagedInstrument> stagedInstruments, string locatorFlashCsvDateFormat) {
            System.Collections.Generic.IEnumerable<string> badlyFormedCalibrationDueDates;
            // Any short-circuits, so when every due date parsed no message is built and the result
            // contributes nothing.
            if (!System.Linq.Enumerable.Any(stagedInstruments, stagedInstrument => !stagedInstrument.WasCalibrationDueDateParsable))
                badlyFormedCalibrationDueDates = System.Linq.Enumerable.Empty<string>();
            else
                badlyFormedCalibrationDueDates = new[] {
                    string.Format(badlyFormedDatesErrorMessageFormatString, "Calibration Due", locatorFlashCsvDateFormat, string.Join(System.Environment.NewLine, System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(stagedInstruments, stagedInstrument => !stagedInstrument.WasCalibrationDueDateParsable), stagedInstrument => string.Format(badlyFormatedDateInformationFormatString, stagedInstrument.Description, stagedInstrument.UnparsedLastCalibrationDate, stagedInstrument.UnparsedCalibrationDueDate, stagedInstrument.Model, stagedInstrument.SerialNumber))))
                };
            System.Collections.Generic.IEnumerable<string> badlyFormedCalibrationDates;
            if (!System.Linq.Enumerable.Any(stagedInstruments, stagedInstrument => !stagedInstrument.WasLastCalibrationDateParsable))
                badlyFormedCalibrationDates = System.Linq.Enumerable.Empty<string>();
            else
                badlyFormedCalibrationDates = new[] {
                    string.Format(badlyFormedDatesErrorMessageFormatString, "Last Calibration", locatorFlashCsvDateFormat, string.Join(System.Environment.NewLine, System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(stagedInstruments, stagedInstrument => !stagedInstrument.WasLastCalibrationDateParsable), stagedInstrument => string.Format(badlyFormatedDateInformationFormatString, stagedInstrument.Description, stagedInstrument.UnparsedLastCalibrationDate, stagedInstrument.UnparsedCalibrationDueDate, stagedInstrument.Model, stagedInstrument.SerialNumber))))
                };
            // Both parts are already built arrays or empty sequences, so Concat only fixes the
            // order of the output.
            return System.Linq.Enumerable.Concat(badlyFormedCalibrationDueDates, badlyFormedCalibrationDates);
        }

        /// <summary>
        /// Keeps only instruments whose dates both parsed, so rows reported by
        /// FindStagedInstrumentErrors are silently left out here. The result is deferred: the casts
        /// to string run, and can throw, only when it is enumerated.
        /// </summary>
        internal static System.Collections.Generic.IEnumerable<Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData.Instrument> ConvertConvertibleStagedInstrumentsToInstruments(System.Collections.Generic.IEnumerable<StagedInstrument> stagedInstruments) {
            return System.Linq.Enumerable.Select(System.Linq.Enumerable.Where(stagedInstruments, stagedInstrument => stagedInstrument.WasCalibrationDueDateParsable && stagedInstrument.WasLastCalibrationDateParsable), stagedInstrument => new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData.Instrument {
                Model = (string) stagedInstrument.Model,
                Description = (string) stagedInstrument.Description,
                Serial = (string) stagedInstrument.SerialNumber,
                CalDate = stagedInstrument.LastCalibrationDate,
                CalDue = stagedInstrument.CalibrationDueDate
            });
        }

        /// <summary>
        /// Both format strings are read from resources once, when the type is first initialized.
        /// </summary>
        private static readonly string badlyFormedDatesErrorMessageFormatString = Properties.Resources.LocatorComponentDatesBadFormatErrorMessageFormatString;
        private static readonly string badlyFormatedDateInformationFormatString = Properties.Resources.LocatorComponentDateInformationFormatString;
    }
}
