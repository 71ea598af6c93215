using System;

using MRXManager.MRXData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;

namespace MRXManager.MRXMessage
{
    /// <summary>
    /// This is a container class used to read the calibration certificate files that the
    /// calibration rig left in the locator's flash: the calibration CSV and the marker CSV.
    /// </summary>
    public class CalibrationMessage
    {
        #region Public Methods

        /// <summary>
        /// Reads the calibration CSV (its headers, the rig's instruments and the results per
        /// frequency) from the connected locator.
        /// </summary>
        /// <returns>The parsed file, or null when the locator could not be read.</returns>
        public eCertCSV ReadFlashCsvFile()
        {
            try
            {
                string calibrationCertificate;
                int error = USBInterface.ReadCalCert(out calibrationCertificate);
                return error == 0 ? Parse(calibrationCertificate) : null;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("CalibrationMessage.ReadFlashCsvFile", ex);
                return null;
            }
        }

        /// <summary>
        /// Reads the marker calibration CSV (its headers, the rig's instruments and the results per
        /// gain and marker) from the connected locator.
        /// </summary>
        /// <returns>The parsed file, or null when the locator could not be read.</returns>
        public eCertCSV ReadFlashMarkerCsvFile()
        {
            try
            {
                string markerCalibrationCertificate;
                int error = USBInterface.ReadCalMarkerCert(out markerCalibrationCertificate);
                return error == 0 ? Parse(markerCalibrationCertificate) : null;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("CalibrationMessage.ReadFlashMarkerCsvFile", ex);
                return null;
            }
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// An "H," line is a header, a "T," line starts a new table with its column names, and
        /// every other line is a row of the table above it; rows before any table are dropped.
        /// </summary>
        private static eCertCSV Parse(string csv)
        {
            var file = new eCertCSV();
            eCertCSVTable table = null;

            foreach (string line in csv.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (line.StartsWith("H,", StringComparison.OrdinalIgnoreCase))
                {
                    file.AddHeading(new eCertCSVHeader(line));
                }
                else if (line.StartsWith("T,", StringComparison.OrdinalIgnoreCase))
                {
                    table = new eCertCSVTable(line);
                    file.AddTable(table);
                }
                else if (table != null)
                {
                    table.Rows.Add(new eCertCSVTableRow(table.Headings, line));
                }
            }

            return file;
        }

        #endregion
    }
}
