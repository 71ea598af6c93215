/*
 * Holds one unit's validation record and renders it as an XHTML certificate or failure report. The
 * record is customer and operator text, issue and expiry dates, and nested marker, flash,
 * high-frequency, low-frequency and EMS data objects. The constructors create or restore every
 * nested object, Clear empties those same instances in place, and GetHtml only reads them,
 * together with label text looked up through LanguageData. The serial number passed to GetHtml
 * decides which status rule applies and which optional tables appear. The resulting pass or fail
 * chooses the title, the due-date cell and the closing text. The constructors, Clear and GetHtml
 * log exceptions to ExceptionLog instead of letting them escape, while the two status properties
 * have no catch of their own.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using System.Xml.Serialization;

using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Reflection;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData
{
    /// <summary>
    /// The type is marked [Serializable], and the constructor taking SerializationInfo reads each
    /// field back under a fixed key string. Renaming a field does not change what is read, but
    /// changing one of those key strings does.
    /// </summary>
    [Serializable]
    public class UnitValidationData : IIssueable
    {
        #region Member Data

        /// <summary>
        /// Customer name and address are printed together on one certificate line as "name -
        /// address"; both start empty in the default constructor.
        /// </summary>
        private string _customer;
        private string _customerAddress;

        /// <summary>
        /// The operator fields fill the operator table in the second traceability section, where
        /// the title appears under the operator function label.
        /// </summary>
        private string _operatorName;
        private string _operatorTitle;
        private string _operatorId;

        /// <summary>
        /// GetHtml prints one marker table row per entry, in list order, and only for serials that
        /// pass the marker-table substring test.
        /// </summary>
        private List<MarkerCalibrationData> _markerCalibrationData;
        /// <summary>
        /// Supplies the product name, reference calibration date, location, temperature, humidity,
        /// test procedure, instrument list and frequency rows. GetHtml reads it more than any other
        /// nested object.
        /// </summary>
        private FlashCalibrationData _flashCalibrationData;

        /// <summary>
        /// The high- and low-frequency results feed both status properties and the four direction
        /// rows and two M90 rows of the validation results table.
        /// </summary>
        private ValidationFrequencyData _highFrequencyData;
        private ValidationFrequencyData _lowFrequencyData;

        /// <summary>
        /// EMS results count toward MRXOverallStatus and fill the EMS table. Inside GetHtml both
        /// uses happen only for serials containing "MRX".
        /// </summary>
        private EmsValidationData _emsValidationData;

        #endregion

        #region Constructors

        /// <summary>
        /// Starts every string empty and every nested object as a new instance, so Clear and
        /// GetHtml can use them at once. IssueDate and ExpiryDate are not assigned and keep
        /// default(DateTime), which is DateTime.MinValue, the same value Clear writes.
        /// </summary>
        public UnitValidationData()
        {
            // If one of these statements throws, the exception is logged and construction still
            // completes, leaving the fields not yet reached null.
            try
            {
                _customer = string.Empty;
                _customerAddress = string.Empty;

                _operatorName = string.Empty;
                _operatorTitle = string.Empty;
                _operatorId = string.Empty;

                _markerCalibrationData = new List<MarkerCalibrationData>();
                _flashCalibrationData = new FlashCalibrationData();
                _highFrequencyData = new ValidationFrequencyData();
                _lowFrequencyData = new ValidationFrequencyData();

                _emsValidationData = new EmsValidationData();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitValidationData.UnitValidationData", ex);
            }
        }

        /// <summary>
        /// The text fields and dates are stored exactly as passed, including null strings. The
        /// nested objects cannot be passed in and always start as new instances.
        /// </summary>
        public UnitValidationData(string szCustomer, string szCustomerAddress, DateTime issueDate,
                                  DateTime expiryDate, string szOperatorName, string szOperatorTitle, string szOperatorId)
        {
            try
            {
                _customer = szCustomer;
                _customerAddress = szCustomerAddress;

                // The dates go through the auto-properties. ExpiryDate is printed as the
                // calibration due date only when the unit passes.
                IssueDate = issueDate;
                ExpiryDate = expiryDate;

                _operatorName = szOperatorName;
                _operatorTitle = szOperatorTitle;
                _operatorId = szOperatorId;

                // Callers fill the nested objects afterwards, either through the setters or by
                // modifying the instances the getters return.
                _markerCalibrationData = new List<MarkerCalibrationData>();
                _flashCalibrationData = new FlashCalibrationData();
                _highFrequencyData = new ValidationFrequencyData();
                _lowFrequencyData = new ValidationFrequencyData();
                _emsValidationData = new EmsValidationData();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitValidationData.UnitValidationData", ex);
            }
        }


        /// <summary>
        /// Restores the state by key from a SerializationInfo. A missing key makes GetValue throw
        /// SerializationException, which is logged. That field and every field assigned after it
        /// are then left null, or DateTime.MinValue for the dates.
        /// </summary>
        public UnitValidationData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
        {
            try
            {
                // Each cast requires the stored value to have the shown type; a mismatch throws
                // and ends in the same catch.
                _customer = (string)info.GetValue("Customer", typeof(string));
                _customerAddress = (string)info.GetValue("CustomerAddress", typeof(string));
                IssueDate = (DateTime)info.GetValue("IssueDate", typeof(DateTime));
                ExpiryDate = (DateTime)info.GetValue("ExpiryDate", typeof(DateTime));
                _operatorName = (string)info.GetValue("OperatorName", typeof(string));
                _operatorTitle = (string)info.GetValue("OperatorTitle", typeof(string));
                _operatorId = (string)info.GetValue("OperatorID", typeof(string));

                // Nested objects are read as whole instances. One stored as null stays null here,
                // and later Clear and GetHtml calls that dereference it end in their catch blocks.
                _markerCalibrationData = (List<MarkerCalibrationData>)info.GetValue("MarkerCalibrationData", typeof(List<MarkerCalibrationData>));
                _flashCalibrationData = (FlashCalibrationData)info.GetValue("FlashCalibrationData", typeof(FlashCalibrationData));
                _highFrequencyData = (ValidationFrequencyData)info.GetValue("HighFrequencyData", typeof(ValidationFrequencyData));
                _lowFrequencyData = (ValidationFrequencyData)info.GetValue("LowFrequencyData", typeof(ValidationFrequencyData));

                _emsValidationData = (EmsValidationData)info.GetValue("EmsValidationData", typeof(EmsValidationData));
            }
            catch (Exception ex)
            {
                // All three constructors log under the same label, so the log entry alone does not
                // say which constructor failed.
                ExceptionLog.ExceptionLog.Instance.Write("UnitValidationData.UnitValidationData", ex);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Resets the record in place: strings become empty, dates become DateTime.MinValue, and
        /// each nested object is emptied through its own Clear. The same instances are kept, so
        /// code already holding a reference to one of them, such as FlashCalibrationData, sees it
        /// emptied too.
        /// </summary>
        public void Clear()
        {
            try
            {
                _customer = string.Empty;
                _customerAddress = string.Empty;

                IssueDate = DateTime.MinValue;
                ExpiryDate = DateTime.MinValue;

                _operatorName = string.Empty;
                _operatorTitle = string.Empty;
                _operatorId = string.Empty;

                // If a nested field is null, for example after a setter assigned null, the
                // NullReferenceException is logged. The nested objects after that one stay
                // uncleared, while the strings and dates above are already reset.
                _markerCalibrationData.Clear();
                _flashCalibrationData.Clear();
                _highFrequencyData.Clear();
                _lowFrequencyData.Clear();

                _emsValidationData.Clear();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitValidationData.Clear", ex);
            }
        }

        /// <summary>
        /// True only when both the high- and the low-frequency data report OverallStatus true; EMS
        /// results do not count. The &amp;&amp; short-circuits, so LowFrequencyData is not read
        /// once the high side fails. There is no catch here, so a null nested object throws to the
        /// caller.
        /// </summary>
        public bool OverallStatus =>
            HighFrequencyData.OverallStatus && LowFrequencyData.OverallStatus;

        /// <summary>
        /// Adds EMSOverallStatus as a third condition to the two used by OverallStatus. For example
        /// high true, low true and EMS false gives false, so a serial containing "MRX" gets a
        /// failure report even though OverallStatus would be true.
        /// </summary>
        public bool MRXOverallStatus =>
            HighFrequencyData.OverallStatus && LowFrequencyData.OverallStatus && _emsValidationData.EMSOverallStatus;

        /// <summary>
        /// Builds the whole document top to bottom in one StringBuilder, from the status header
        /// through the result tables and operator block to a closing statement chosen by status.
        /// The serial number is only substring-matched and printed, never stored. Any exception is
        /// logged and null is returned, so callers must check for null before saving or showing the
        /// result. A null szSerialNumber throws at the first Contains call and ends in that null
        /// return.
        /// </summary>
        public string GetHtml(string szSerialNumber)
        {
            try
            {
                MRXRegistry.MRXRegistry.Instance.GetDateFormat();
                StringBuilder szHtml = new StringBuilder();

                szHtml.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"");
                szHtml.AppendLine("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
                szHtml.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                szHtml.AppendLine("<head>");
                // The charset only declares an encoding; the actual bytes depend on how the caller
                // writes the returned string.
                szHtml.AppendLine("\t<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\">");
                // The stylesheet and, further down, the logo image are referenced by relative
                // names, so a browser looks for them beside the saved HTML file.
                szHtml.AppendLine("\t<link rel=\"stylesheet\" href=\"CalCert_stylesheet.css\" type=\"text/css\">");
                szHtml.AppendLine("</head>");
                szHtml.AppendLine("<body>");
                szHtml.AppendLine("<div id=\"header\">");
                string szCertificateText = string.Empty;
                string ecert = EnumExtensions.GetEnumDisplayName(Ecert.EcertTrademark);
                // Serials containing "MRX" are judged by MRXOverallStatus, and any other serial by
                // OverallStatus. For example a serial containing "MRXSG" also contains "MRX" and
                // takes the first branch, while one containing only "10/8M" uses OverallStatus.
                // This one unitStatus later drives the title, header status, due-date cell and
                // closing text, so all four agree.
                bool unitStatus = szSerialNumber.Contains("MRX") || szSerialNumber.Contains("MRXG") ||
                                  szSerialNumber.Contains("MRXSG") || szSerialNumber.Contains("MRXSGUSC")
                    ? MRXOverallStatus
                    : OverallStatus;
                if (unitStatus)
                {
                    szCertificateText =
                        LanguageData.LanguageData.Instance.GetTagFromName(
                            "MRXManager.MRXManagerForm.Certificate.CertificateOfCalibration", "Certificate of Calibration");
                }
                else
                {
                    // The failure title is prefixed with the display name of Ecert.EcertTrademark, for
                    // example "<name> Failure Report". The passing title has no prefix.
                    szCertificateText = ecert + " " +
                                        LanguageData.LanguageData.Instance.GetTagFromName(
                                            "MRXManager.MRXManagerForm.Certificate.EcertFailureReport", "Failure Report");
                }
                // The same PASS and FAIL texts are reused for the per-row results of the
                // validation table and, through failText, of the EMS table.
                string passText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Pass", "PASS");
                string failText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Fail", "FAIL");
                string szUnitStatus = string.Empty;
                szUnitStatus = unitStatus ? passText : failText;

                // Two-row header table: the logo sits top left, the status heading spans both rows
                // on the right, and the title goes in the second row's left cell.
                szHtml.AppendLine("<table width = \"100%\">");
                szHtml.Append("<tr><td align=\"left\"><img src=\"rdlogo.jpg\" width=\"200\" ></td>");
                szHtml.AppendLine("<td align=\"right\" rowspan=\"2\"><h2>" + szUnitStatus + "</h2></td></tr>");
                szHtml.Append("<tr><td align=\"left\"><h1>" + szCertificateText + "</h1></td></tr>");
                szHtml.AppendLine("</table>");
                szHtml.AppendLine("</div>");
                szHtml.AppendLine("<div id=\"body\">");


                // The serial-number label fetched here is reused later as a column heading in the
                // instrument table.
                string productText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Product", "Product");
                string serialNumberText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.SerialNumber", "Serial Number");
                string issueDateText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.DateOfIssue", "Date of Issue");
                LanguageData.LanguageData.Instance.GetTagFromName(
                    "MRXManager.MRXManagerForm.Certificate.OrderNumber", "Order Number");
                string calDueDateText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.CalibrationDueDate", "Calibration Due Date");

                // The product row has an empty right cell so that it lines up with the two-column
                // serial and issue-date row below.
                szHtml.AppendLine("<table width = \"100%\" >");
                szHtml.Append("<tr><td align=\"left\"><b>" + productText + ":</b>  " +
                              FlashCalibrationData.Product + "</td>");
                szHtml.AppendLine("<td align=\"right\">  </td></tr>");
                szHtml.Append("<tr><td align=\"left\"><b>" + serialNumberText + ":</b>  " + szSerialNumber + "</td>");
                // IssueDate and every later date use ToShortDateString, which formats with the
                // current culture's short date pattern. The same record can therefore print
                // differently on machines with different regional settings.
                szHtml.AppendLine("<td align=\"right\"><b>" + issueDateText + ":</b>  " +
                                  IssueDate.ToShortDateString() + "</td></tr>");
                szHtml.Append("<tr><td align=\"left\"><b> </b>  </td>");
                // Only a passing result prints ExpiryDate as the calibration due date. On failure
                // an empty right cell is emitted so the row still has two cells.
                if (unitStatus)
                {
                    szHtml.AppendLine("<td align=\"right\"><b>" + calDueDateText + ":</b>  " +
                                      ExpiryDate.ToShortDateString() + "</td></tr>");
                }
                else
                {
                    szHtml.AppendLine("<td align=\"right\"></td></tr>");
                }
                szHtml.AppendLine("</table><hr>");

                string customerText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Customer", "Customer");
                // String concatenation turns a null Customer or CustomerAddress into empty text,
                // so a missing value leaves only the " - " separator.
                szHtml.AppendLine("<p><b>" + customerText + ": <br></b>" + Customer + " - " + CustomerAddress + "</p>");
                szHtml.AppendLine("<hr>");

                // The full address is read once here and used only in the location row below.
                string szAddress = FlashCalibrationData.FullAddress;

                // Labels for the reference calibration block, whose values all come from
                // FlashCalibrationData.
                string radioCalibrationText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.BellelorCalibrationData", "Bellelor Calibration Data");
                string calibrationDateText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.DateOfCalibration", "Date of Reference Calibration");
                string calibrationLocationText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.LocationOfCalibration", "Location of Calibration");
                string calibrationTemperatureText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.EnvironmentalTemperature", "Environmental Temperature");
                string calibrationHumidityText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.RelativeHumidity", "Relative Humidity");
                string calibrationTestText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.TestProcedure", "Test Procedure");
                string calibrationRevisionText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Revision", "Revision");

                szHtml.AppendLine("<table width = \"100%\" >");
                // The reference calibration date comes from
                // FlashCalibrationData.CalibrationDateTime, not from IssueDate, so the two dates
                // on the certificate can differ.
                szHtml.AppendLine("<tr><td align=\"left\"><b>" + radioCalibrationText + ":</b></td>" + "<td align=\"right\"><b>" + calibrationDateText + ": </b>" + FlashCalibrationData.CalibrationDateTime.ToShortDateString() + "</td></tr>");
                // colspan 2 lets the location address use the full table width instead of one
                // column.
                szHtml.AppendLine("<tr><td align=\"left\" colspan=\"2\"><b>" +
                                  calibrationLocationText + ":</b> " + szAddress + "</td></tr>");
                // Temperature and humidity are written as their own string form; no unit text is
                // added here.
                szHtml.Append("<tr><td align=\"left\"><b>" + calibrationTemperatureText + ":</b>   " +
                              FlashCalibrationData.Temperature + "</td>");
                szHtml.AppendLine("<td align=\"right\"><b>" + calibrationHumidityText + ":</b>   " +
                                  FlashCalibrationData.RelativeHumidity + "</td></tr>");
                // The procedure and revision cells show FlashCalibrationData.SequenceFile and
                // ItccVersion.
                szHtml.Append("<tr><td align=\"left\"><b>" + calibrationTestText + ":</b>   " +
                              FlashCalibrationData.SequenceFile + "</td>");
                szHtml.AppendLine("<td align=\"right\"><b>" + calibrationRevisionText + ":</b>   " +
                                  FlashCalibrationData.ItccVersion + "</td></tr>");
                szHtml.AppendLine("</table><hr>");

                // First traceability section: the technician and the equipment of the reference
                // calibration.
                string traceabilityText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.TraceabilityInformationReferenceCalibration",
                        "Traceability Information: Reference Calibration");
                szHtml.AppendLine("<h3>" + traceabilityText + " </h3>");
                string technicianIdText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.TechnicianID", "Technician ID");
                // The paragraph opened here is closed after the equipment label on the next
                // AppendLine, so both lines share one paragraph.
                szHtml.AppendLine("<p><b>" + technicianIdText + ":</b> " + FlashCalibrationData.TechnicianId);
                string calibrationEquipmentText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.CalibrationEquipment",
                        "Equipment used at reference Calibration");
                szHtml.AppendLine("<br><b>" + calibrationEquipmentText + ":</b> </p>");

                string modelNumberText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.ModelNumber", "Model Number");
                string modelDescText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.ModelDescription", "Model Description");

                string lastCalDateText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.LastCalDate", "Last Cal Date");
                string calDueDateTxt =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.CalDueDate", "Cal Cue Date");

                // Instrument table with five heading cells: model, description, serial, last
                // calibration date and due date.
                szHtml.AppendLine("<table width = \"100%\" >");
                szHtml.AppendLine("<colgroup span = \"5\" align=\"center\"></colgroup>");

                szHtml.AppendLine("<tr><th>" + modelNumberText +
                                  "</th><th>" + modelDescText +
                                  "</th><th>" + serialNumberText +
                                  "</th><th>" + lastCalDateText +
                                  "</th><th>" + calDueDateTxt +
                                  "</th></tr>");

                // One row per entry of FlashCalibrationData.Instrument, in its enumeration order;
                // an empty collection leaves only the heading row. The two dates use the culture
                // short date format like the other dates.
                foreach (var instrument in FlashCalibrationData.Instrument)
                {
                    szHtml.Append("<tr><td align=\"center\">" + instrument.Model + "</td>");
                    szHtml.Append("<td align=\"center\">" + instrument.Description + "</td>");
                    szHtml.Append("<td align=\"center\">" + instrument.Serial + "</td>");
                    szHtml.Append("<td align=\"center\">" + instrument.CalDate.ToShortDateString() + "</td>");
                    szHtml.AppendLine("<td align=\"center\">" + instrument.CalDue.ToShortDateString() + "</td></tr>");
                }
                szHtml.AppendLine("</table><hr>");

                string calibrationResultsText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.CalibrationResults", "Calibration Results");
                szHtml.AppendLine("<h3>" + calibrationResultsText + ": </h3>");

                // Every label for the frequency table is fetched here, before the table is built;
                // the marker colour labels fetched next are used only by the optional marker
                // table.
                string freqText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Frequency", "Frequency");
                string horizHighText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.HorizontalTopBottomHigh", "H Ratio High");
                string horizLowText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.HorizontalTopBottomLow", "H Ratio Low");
                string vertHighText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.VerticalTopBottomHigh", "V Ratio High");
                string vertLowText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.VerticalTopBottomLow", "V Ratio Low");
                string uncertText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.MeasurementUncertainty", "Measurement Uncertainty");
                string highLimText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.HighLimit", "High Limit");
                string lowLimText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.LowLimit", "Low Limit");
                string passFailText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.PassFail", "Pass/Fail");

                // The colour labels are looked up for every serial, even when the marker table is
                // skipped.
                string gainText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Gain", "Gain");
                string redText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Red", "Red");
                string blueText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Blue", "Blue");
                string redblueText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.RedBlue", "Red/Blue");
                string greenText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Green", "Green");
                string orangeText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Orange", "Orange");
                string yellowText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Yellow", "Yellow");
                string blackorangeText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.BlackOrange", "Black/Orange");
                string purpleText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Purple", "Purple");
                string naturalText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Natural", "Natural");


                // Frequency table with nine heading cells, followed by one row per entry of
                // FlashCalibrationData.Frequency; an empty collection leaves only the heading row.
                szHtml.AppendLine("<table width = \"100%\">");
                szHtml.AppendLine("<colgroup span = \"9\" align=\"center\"></colgroup>");
                szHtml.AppendLine("<tr><th>" + freqText +
                                  "</th><th>" + horizHighText +
                                  "</th><th>" + horizLowText +
                                  "</th><th>" + vertHighText + "</th><th>" + vertLowText + "</th><th>" +
                                  uncertText + "</th><th>" + highLimText + "</th><th>" +
                                  lowLimText + "</th><th>" + passFailText + "</th></tr>");
                // Cells follow the heading order: frequency, horizontal high and low ratio,
                // vertical high and low ratio, uncertainty, high limit, low limit, then the result
                // column.
                foreach (Frequency freq in FlashCalibrationData.Frequency)
                {
                    szHtml.Append("<tr><td align=\"center\">" + freq.Freq + "</td>");
                    szHtml.Append("<td align=\"center\">" + freq.HorizontalTopBottomHigh + "</td>");
                    szHtml.Append("<td align=\"center\">" + freq.HorizontalTopBottomLow + "</td>");
                    szHtml.Append("<td align=\"center\">" + freq.VerticalTopBottomHigh + "</td>");
                    szHtml.Append("<td align=\"center\">" + freq.VerticalTopBottomLow + "</td>");
                    szHtml.Append("<td align=\"center\">" + freq.Uncertainty + "</td>");
                    szHtml.Append("<td align=\"center\">" + freq.HighLimit + "</td>");
                    szHtml.Append("<td align=\"center\">" + freq.LowLimit + "</td>");
                    szHtml.AppendLine("<td align=\"center\">" + passText + "</td></tr>");
                }
                szHtml.AppendLine("</table><hr>");


                // The marker table appears for serials containing any of the four "10/..M" forms
                // or "MRX". For example a serial containing "10/81M" gets this table, but, lacking
                // "MRX", it gets no EMS table below.
                if (szSerialNumber.Contains("10/8M") || szSerialNumber.Contains("10/7M") ||
                    szSerialNumber.Contains("10/81M") || szSerialNumber.Contains("10/71M") ||
                    szSerialNumber.Contains("MRX") || szSerialNumber.Contains("MRXG") ||
                    szSerialNumber.Contains("MRXSG") || szSerialNumber.Contains("MRXSGUSC"))
                {
                    szHtml.AppendLine("<table width = \"100%\">");
                    szHtml.AppendLine("<colgroup span = \"14\" align=\"center\"></colgroup>");
                    szHtml.AppendLine("<tr><th>" + gainText +
                                      "</th><th>" + redText +
                                      "</th><th>" + blueText +
                                      "</th><th>" + redblueText +
                                      "</th><th>" + greenText +
                                      "</th><th>" + orangeText +
                                      "</th><th>" + yellowText +
                                      "</th><th>" + blackorangeText +
                                      "</th><th>" + purpleText +
                                      "</th><th>" + naturalText + "</th><th>" + passFailText + "</th></tr>");
                    // Here MarkerCalibrationData is the property holding the list, while the loop
                    // variable's declared type is the class of the same name. An empty list prints
                    // only the heading row.
                    foreach (MarkerCalibrationData markerData in MarkerCalibrationData)
                    {
                        // Cells follow the heading: gain, then the nine colour values in heading
                        // order, then the result column, eleven cells in all.
                        szHtml.Append("<tr><td align=\"center\">" + markerData.Gain + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.Red + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.Blue + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.RedBlue + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.Green + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.Orange + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.Yellow + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.BlackOrange + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.Purple + "</td>");
                        szHtml.Append("<td align=\"center\">" + markerData.Natural + "</td>");
                        szHtml.AppendLine("<td align=\"center\">" + passText + "</td></tr>");
                    }
                    szHtml.AppendLine("</table><hr>");
                }
                szHtml.AppendLine("</div>");
                szHtml.AppendLine("<div id=\"Standards\">");
                // This fixed statement is not passed through LanguageData, so it stays in English
                // whatever language is selected.
                szHtml.AppendLine(
                    "1. This certifies that the above product was tested and calibrated to to the company's specifications and that the purpose-built \r\nequipment performing these functions has been calibrated by instruments whose calibration is traceable to national standards.\r\n2. The calibration was performed using procedures that are subject to periodic review.\r\n3. The Company's Quality Management System  is in accordance with BS EN ISO 9001:2015 Cert Number FM12608.");
                szHtml.AppendLine("</div>");
                // Second body block: the ecert traceability section with the operator details,
                // validation results and, for "MRX" serials, the EMS results.
                szHtml.AppendLine("<div id=\"Body\">");
                // The default text embeds the runtime display name of Ecert.EcertTrademark, so the English
                // heading follows that name without a change here.
                string eCertCalTraceabilityText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.TraceabilityInformationEcertCalibration",
                        "Traceability Information: " + ecert + " Calibration");
                szHtml.AppendLine("<hr><h3>" + eCertCalTraceabilityText + " </h3>");
                // The English operator labels carry their own trailing colon, unlike the other
                // labels, so the operator rows below add none.
                string operatorNameText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.OperatorName", "Operator Name:");
                string operatorFunctionText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.OperatorFunction", "Operator Function:");
                string operatorIdText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.OperatorID", "Operator ID:");

                // The rows print OperatorName, OperatorTitle and OperatorId as stored; a null
                // value prints as empty text.
                szHtml.AppendLine("<table width = \"100%\">");
                szHtml.AppendLine("<tr><td align=\"left\"><b>" + operatorNameText + "</b> " + OperatorName + "</td></tr>");
                szHtml.AppendLine(
                    "<tr><td align=\"left\"><b>" + operatorFunctionText + "</b> " + OperatorTitle + "</td></tr>");
                szHtml.AppendLine("<tr><td align=\"left\"><b>" + operatorIdText + "</b> " + OperatorId + "</td></tr>");
                szHtml.AppendLine("</table><hr>");

                string calValidationResultsText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.CalibrationValidationResults",
                        "Calibration Validation Results");
                string factoryTopText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.FactoryTop", "Factory Top");
                string factoryBottomText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.FactoryBottom", "Factory Bottom");
                string measuredTopText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.MeasuredTop", "Measured Top");
                string measuredBottomText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.MeasuredBottom", "Measured Bottom");
                szHtml.AppendLine("<h3>" + calValidationResultsText + ": </h3>");
                szHtml.AppendLine("<table width = \"100%\">");
                szHtml.AppendLine("<colgroup span = \"5\" align=\"center\"></colgroup>");
                // The heading row has six cells: frequency label, factory top, factory bottom,
                // measured top, measured bottom and the result.
                szHtml.AppendLine("<tr><th>" + freqText + "</th><th>" + factoryTopText +
                                  "</th><th>" + factoryBottomText + "</th><th>" + measuredTopText +
                                  "</th><th>" + measuredBottomText + "</th><th align=\"center\">" + passFailText +
                                  "</th></tr>");

                // Each of the next six rows has the same shape: a label, two factory results, two
                // measured results, and pass text only when both measured statuses are true.
                string horizontalHighTxt =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.HorizontalHigh", "Horiz High");
                // Example: MeasuredHorizontalTopStatus true with MeasuredHorizontalBottomStatus
                // false gives failText for this row. Row results are computed here from the
                // individual statuses, separately from the unitStatus used in the header.
                string horizHighPassFail = HighFrequencyData.MeasuredHorizontalTopStatus &&
                                           HighFrequencyData.MeasuredHorizontalBottomStatus
                    ? passText
                    : failText;
                // The value cells use string interpolation, so each shows the value's own string
                // form.
                szHtml.Append("<tr><td align=\"center\">" + horizontalHighTxt + "</td>");
                szHtml.Append(
                    $"<td align=\"center\">{HighFrequencyData.FactoryHorizontalTopResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{HighFrequencyData.FactoryHorizontalBottomResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{HighFrequencyData.MeasuredHorizontalTopResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{HighFrequencyData.MeasuredHorizontalBottomResult}</td>");
                szHtml.AppendLine("<td align=\"center\">" + horizHighPassFail + "</td></tr>");

                string horizontalLowTxt =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.HorizontalLow", "Horiz Low");
                // Low-frequency counterpart of the row above; it applies the same two-status rule
                // to LowFrequencyData.
                string horizLowPassFail = LowFrequencyData.MeasuredHorizontalTopStatus &&
                                          LowFrequencyData.MeasuredHorizontalBottomStatus
                    ? passText
                    : failText;
                szHtml.Append("<tr><td align=\"center\">" + horizontalLowTxt + "</td>");
                szHtml.Append(
                    $"<td align=\"center\">{LowFrequencyData.FactoryHorizontalTopResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{LowFrequencyData.FactoryHorizontalBottomResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{LowFrequencyData.MeasuredHorizontalTopResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{LowFrequencyData.MeasuredHorizontalBottomResult}</td>");
                szHtml.AppendLine("<td align=\"center\">" + horizLowPassFail + "</td></tr>");

                string verticalHighTxt =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.VerticalHigh", "Vert High");
                // The vertical rows combine the vertical top and bottom statuses of the same
                // frequency object.
                string vertHighPassFail = HighFrequencyData.MeasuredVerticalTopStatus &&
                                          HighFrequencyData.MeasuredVerticalBottomStatus
                    ? passText
                    : failText;
                szHtml.Append("<tr><td align=\"center\">" + verticalHighTxt + "</td>");
                szHtml.Append(
                    $"<td align=\"center\">{HighFrequencyData.FactoryVerticalTopResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{HighFrequencyData.FactoryVerticalBottomResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{HighFrequencyData.MeasuredVerticalTopResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{HighFrequencyData.MeasuredVerticalBottomResult}</td>");
                szHtml.AppendLine("<td align=\"center\">" + vertHighPassFail + "</td></tr>");

                string verticalLowTxt =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.VerticalLow", "Vert Low");
                // Last direction row, reading the low-frequency vertical results.
                string vertLowPassFail = LowFrequencyData.MeasuredVerticalTopStatus &&
                                         LowFrequencyData.MeasuredVerticalBottomStatus
                    ? passText
                    : failText;
                szHtml.Append("<tr><td align=\"center\">" + verticalLowTxt + "</td>");
                szHtml.Append(
                    $"<td align=\"center\">{LowFrequencyData.FactoryVerticalTopResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{LowFrequencyData.FactoryVerticalBottomResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{LowFrequencyData.MeasuredVerticalTopResult}</td>");
                szHtml.Append(
                    $"<td align=\"center\">{LowFrequencyData.MeasuredVerticalBottomResult}</td>");
                szHtml.AppendLine("<td align=\"center\">" + vertLowPassFail + "</td></tr>");

                // In the M90 rows the top and bottom columns carry the M90 high and low results. A
                // row passes only when both MeasuredM90HighStatus and MeasuredM90LowStatus are
                // true.
                string M90HighTxt =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.M90High", "M90 High");
                string M90HighPassFail = HighFrequencyData.MeasuredM90HighStatus &&
                                         HighFrequencyData.MeasuredM90LowStatus
                    ? passText
                    : failText;
                szHtml.Append("<tr><td align=\"center\">" + M90HighTxt + "</td>");
                szHtml.Append($"<td align=\"center\">{HighFrequencyData.FactoryM90HighResult}</td>");
                szHtml.Append($"<td align=\"center\">{HighFrequencyData.FactoryM90LowResult}</td>");
                szHtml.Append($"<td align=\"center\">{HighFrequencyData.MeasuredM90HighResult}</td>");
                szHtml.Append($"<td align=\"center\">{HighFrequencyData.MeasuredM90LowResult}</td>");
                szHtml.AppendLine("<td align=\"center\">" + M90HighPassFail + "</td></tr>");

                string M90LowTxt =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.M90Low", "M90 Low");
                // Same M90 rule, applied to LowFrequencyData.
                string M90LowPassFail = LowFrequencyData.MeasuredM90HighStatus &&
                                        LowFrequencyData.MeasuredM90LowStatus
                    ? passText
                    : failText;
                szHtml.Append("<tr><td align=\"center\">" + M90LowTxt + "</td>");
                szHtml.Append($"<td align=\"center\">{LowFrequencyData.FactoryM90HighResult}</td>");
                szHtml.Append($"<td align=\"center\">{LowFrequencyData.FactoryM90LowResult}</td>");
                szHtml.Append($"<td align=\"center\">{LowFrequencyData.MeasuredM90HighResult}</td>");
                szHtml.Append($"<td align=\"center\">{LowFrequencyData.MeasuredM90LowResult}</td>");
                szHtml.AppendLine("<td align=\"center\">" + M90LowPassFail + "</td></tr>");

                szHtml.AppendLine("</table><hr>");

                // The EMS labels are looked up for every serial, although the table is built only
                // inside the "MRX" branch below.
                string emsResultsTxt =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.EmsValidationResults", "EMS Validation Results");

                string resultText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Result", "Result");

                // Top and Bottom label the two halves of the EMS table; Low, Medium and High label
                // its three gain rows.
                string topText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Top", "Top");
                string bottomText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Bottom", "Bottom");

                string lowText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Low", "Low");
                string medText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Medium", "Medium");
                string highText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.High", "High");
                // Uses the same tag and English text as passText, so it yields the same word.
                string emsPassText =
                    LanguageData.LanguageData.Instance.GetTagFromName(
                        "MRXManager.MRXManagerForm.Certificate.Pass", "PASS");

                // This is the same "MRX" test that chose MRXOverallStatus, so whenever EMS results
                // are shown they also counted toward the header status.
                if (szSerialNumber.Contains("MRX") || szSerialNumber.Contains("MRXG") ||
                    szSerialNumber.Contains("MRXSG") || szSerialNumber.Contains("MRXSGUSC"))
                {
                    szHtml.AppendLine("<h3>" + emsResultsTxt + ": </h3>");
                    szHtml.AppendLine("<table width = \"100%\">");
                    szHtml.AppendLine("<colgroup span = \"9\" align=\"center\"></colgroup>");
                    // The first heading row has an empty corner cell, then Top and Bottom each
                    // spanning four columns. That makes nine columns, matching the nine-cell
                    // second heading row and the data rows.
                    szHtml.AppendLine("<tr><th>" + string.Empty + "</th><th colspan=\"4\">" +
                                      topText + "</th><th colspan=\"4\">" + bottomText +
                                      "</th></tr>");
                    szHtml.AppendLine("<tr><td align=\"center\"><b>" + gainText +
                                      "</b></td><td align=\"center\"><b>" + resultText +
                                      "</b></td><td align=\"center\"><b>" + highLimText +
                                      "</b></td><td align=\"center\"><b>" + lowLimText +
                                      "</b></td><td align=\"center\"><b>" + passFailText +
                                      "</b></td><td align=\"center\"><b>" + resultText +
                                      "</b></td><td align=\"center\"><b>" + highLimText +
                                      "</b></td><td align=\"center\"><b>" + lowLimText +
                                      "</b></td><td align=\"center\"><b>" + passFailText + "</b></td></tr>");

                    // Each status comes from its own flag, so a cell reflects only that gain and
                    // side, independent of EMSOverallStatus.
                    string bottomLowStatus = EmsValidationData.BottomLowGainStatus ? emsPassText : failText;
                    string topLowStatus = EmsValidationData.TopLowGainStatus ? emsPassText : failText;

                    // Row layout: the gain label, then the top side's value, high limit, low limit
                    // and status, then the same four for the bottom side. For example this Low row
                    // reads TopLowGain, TopLowGainHighLimit, TopLowGainLowLimit and topLowStatus,
                    // followed by the bottom equivalents.
                    szHtml.AppendLine(
                        $"<tr><td align=\"center\">{lowText}</td><td align=\"center\">{EmsValidationData.TopLowGain}</td><td align=\"center\">{EmsValidationData.TopLowGainHighLimit}</td><td align=\"center\">{EmsValidationData.TopLowGainLowLimit}</td><td align=\"center\">{topLowStatus}</td><td align=\"center\">{EmsValidationData.BottomLowGain}</td><td align=\"center\">{EmsValidationData.BottomLowGainHighLimit}</td><td align=\"center\">{EmsValidationData.BottomLowGainLowLimit}</td><td align=\"center\">{bottomLowStatus}</td></tr>");

                    // Medium gain row, with the same layout and per-side status rule as the Low
                    // row.
                    string bottomMedStatus = EmsValidationData.BottomMedGainStatus ? emsPassText : failText;
                    string topMedStatus = EmsValidationData.TopMedGainStatus ? emsPassText : failText;

                    szHtml.AppendLine(
                        $"<tr><td align=\"center\">{medText}</td><td align=\"center\">{EmsValidationData.TopMedGain}</td><td align=\"center\">{EmsValidationData.TopMedGainHighLimit}</td><td align=\"center\">{EmsValidationData.TopMedGainLowLimit}</td><td align=\"center\">{topMedStatus}</td><td align=\"center\">{EmsValidationData.BottomMedGain}</td><td align=\"center\">{EmsValidationData.BottomMedGainHighLimit}</td><td align=\"center\">{EmsValidationData.BottomMedGainLowLimit}</td><td align=\"center\">{bottomMedStatus}</td></tr>");

                    // High gain row, with the same layout and per-side status rule.
                    string bottomHighStatus = EmsValidationData.BottomHighGainStatus ? emsPassText : failText;
                    string topHighStatus = EmsValidationData.TopHighGainStatus ? emsPassText : failText;

                    szHtml.AppendLine(
                        $"<tr><td align=\"center\">{highText}</td><td align=\"center\">{EmsValidationData.TopHighGain}</td><td align=\"center\">{EmsValidationData.TopHighGainHighLimit}</td><td align=\"center\">{EmsValidationData.TopHighGainLowLimit}</td><td align=\"center\">{topHighStatus}</td><td align=\"center\">{EmsValidationData.BottomHighGain}</td><td align=\"center\">{EmsValidationData.BottomHighGainHighLimit}</td><td align=\"center\">{EmsValidationData.BottomHighGainLowLimit}</td><td align=\"center\">{bottomHighStatus}</td></tr>");

                    szHtml.AppendLine("</table>");
                }


                // Closes the second body block, then adds a rule and opens the closing statement
                // block.
                szHtml.AppendLine("</div>");
                szHtml.AppendLine("<hr>");
                szHtml.AppendLine("<div id=\"Standards\">");
                // standardsText is always replaced by exactly one of the two branches below.
                string standardsText = string.Empty;
                // Pass and fail use different tags for the closing text. Both English texts embed
                // the ecert display name several times.
                if (unitStatus)
                {
                    standardsText =
                        LanguageData.LanguageData.Instance.GetTagFromName(
                            "MRXManager.MRXManagerForm.Certificate.EcertDisclaimer",
                            " This certificate has been produced using the " + ecert + " remote calibration program. " + ecert +
                            " does not perform a complete functional " + Environment.NewLine +
                            " check of the unit and cannot check the mechanical integrity of the unit  under test, or the correct operation of the mechanical controls " +
                            Environment.NewLine + " and LCD screen. Under the " + ecert + " program, Bellelor cannot accept responsibility for validating these areas, and the operator" +
                            Environment.NewLine +
                            " should thoroughly check these areas for issues or damage before use. Users should also periodically check the time and date" +
                            Environment.NewLine +
                            " accuracy of their unit. The unit should be returned to a Bellelor approved service centre in the case of any concern.");
                }
                else
                {
                    // The failure text carries its own bold and italic markup, so it is appended
                    // as HTML, not as plain text.
                    standardsText =
                        LanguageData.LanguageData.Instance.GetTagFromName(
                            "MRXManager.MRXManagerForm.Certificate.EcertFailure", " This unit has failed the " + ecert +
                            " remote calibration test and should no longer be used. This unit should be returned to a" +
                            Environment.NewLine +
                            " Bellelor approved service centre at the earliest opportunity. Please attach a copy of this failure report to the returned unit" +
                            Environment.NewLine + " <b><i>No " + ecert + " credit has been deducted for this test</i></b>.");
                }
                szHtml.AppendLine(standardsText);
                szHtml.AppendLine("</div>");

                szHtml.AppendLine("</body>");
                szHtml.AppendLine("</html>");
                // The complete document is returned only when every step above succeeded.
                return szHtml.ToString();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("ValidationData.SaveHtml", ex);
                // Returning null instead of a partial string tells the caller nothing usable was
                // produced; the details exist only in the exception log.
                return null;
            }
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Plain field-backed properties with no validation: null is accepted and only shows up
        /// later, as empty text in GetHtml.
        /// </summary>
        public string Customer
        {
            get { return _customer; }
            set { _customer = value; }
        }

        public string CustomerAddress
        {
            get { return _customerAddress; }
            set { _customerAddress = value; }
        }

        /// <summary>
        /// Auto-property set by the constructors and Clear and read by GetHtml as the date of
        /// issue.
        /// </summary>
        public DateTime IssueDate { get; set; }

        /// <summary>
        /// Printed as the calibration due date only on a passing certificate.
        /// </summary>
        public DateTime ExpiryDate { get; set; }

        public string OperatorName
        {
            get { return _operatorName; }
            set { _operatorName = value; }
        }

        public string OperatorTitle
        {
            get { return _operatorTitle; }
            set { _operatorTitle = value; }
        }

        public string OperatorId
        {
            get { return _operatorId; }
            set { _operatorId = value; }
        }

        /// <summary>
        /// The setter replaces the list outright. A null assigned here makes Clear, and GetHtml
        /// when it prints the marker table, end in their catch blocks.
        /// </summary>
        public List<MarkerCalibrationData> MarkerCalibrationData
        {
            get { return _markerCalibrationData; }
            set { _markerCalibrationData = value; }
        }

        /// <summary>
        /// A null assigned here makes GetHtml fail at its first FlashCalibrationData read and
        /// return null, and makes Clear end in its catch block.
        /// </summary>
        public FlashCalibrationData FlashCalibrationData
        {
            get { return _flashCalibrationData; }
            set { _flashCalibrationData = value; }
        }

        /// <summary>
        /// A null assigned to either frequency property makes OverallStatus and MRXOverallStatus
        /// throw, and GetHtml return null.
        /// </summary>
        public ValidationFrequencyData HighFrequencyData
        {
            get { return _highFrequencyData; }
            set { _highFrequencyData = value; }
        }

        public ValidationFrequencyData LowFrequencyData
        {
            get { return _lowFrequencyData; }
            set { _lowFrequencyData = value; }
        }

        /// <summary>
        /// A null assigned here makes MRXOverallStatus throw, so GetHtml returns null for "MRX"
        /// serials, and it makes Clear end in its catch block.
        /// </summary>
        public EmsValidationData EmsValidationData
        {
            get { return _emsValidationData; }
            set { _emsValidationData = value; }
        }

        #endregion

        #region Private Methods

        private string GetLocalShortDate(string inputString)
        {
            // Get the current culture... 
            DateTimeFormatInfo dateTimeFormat =
                CultureInfo.CurrentCulture.DateTimeFormat;
            // Parse the string from the current culture format... 
            DateTime dt;
            DateTime.TryParse(inputString, dateTimeFormat, DateTimeStyles.None, out dt);

            // Return a current culture string formatted date...                     
            return dt.ToShortDateString();
        }

        #endregion
    }
}
