/*
 * Holds one calibration record for a unit (customer details, issue and expiry dates, a list of
 * marker calibration entries and one flash calibration entry) and turns it into an HTML
 * certificate. The record is saved and loaded through ISerializable. GetObjectData writes six
 * named values and the matching constructor reads the same six names back, so a key renamed on one
 * side stops stored data from loading. GetHtml builds the page in one pass. It reads the flash
 * data's frequency and instrument lists, and it takes every label from the LanguageData singleton
 * with an English default. The constructors, Clear, GetObjectData and GetHtml catch exceptions and
 * write them to the ExceptionLog singleton instead of letting them propagate.
 */
#region Using
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization;
using System.Globalization;

using MRXCommon.LanguageData;
using MRXCommon.MRXRegistry;
using MRXCommon.ExceptionLog;
#endregion

namespace MRXCommon.MRXCalibrationData
{
    /// <summary>
    /// Serializable together with ISerializable makes the formatter call GetObjectData and the
    /// (SerializationInfo, StreamingContext) constructor instead of copying fields by reflection.
    /// </summary>
    [Serializable]
    public class UnitCalibrationData : ISerializable, IIssueable
    {
        private string _customer;
        private string _customerAddress;
        /// <summary>
        /// Both ordinary constructors create this list empty. Clear empties it in place, so any
        /// code holding a reference to the list sees it emptied.
        /// </summary>
        private List<MarkerCalibrationData> _markerCalibrationData;
        /// <summary>
        /// Created by both ordinary constructors. GetHtml reads almost all certificate content from
        /// this object, so it must be non-null before a certificate is built.
        /// </summary>
        private FlashCalibrationData _flashCalibrationData;

        #region Accessors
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
        /// An auto-property that stays at DateTime.MinValue until a constructor sets it. Clear
        /// resets it to that value with new DateTime().
        /// </summary>
        public DateTime IssueDate
        {
            get;
            set;
        }
        public DateTime ExpiryDate
        {
            get;
            set;
        }
        /// <summary>
        /// The setter replaces the list reference itself. If null is assigned here, Clear later
        /// throws and logs that exception.
        /// </summary>
        public List<MarkerCalibrationData> MarkerCalibrationData
        {
            get { return _markerCalibrationData; }
            set { _markerCalibrationData = value; }
        }
        public FlashCalibrationData FlashCalibrationData
        {
            get { return _flashCalibrationData; }
            set { _flashCalibrationData = value; }
        }
        #endregion

        #region Overload Constructors
        /// <summary>
        /// Starts with empty strings and empty collections so that Clear and GetHtml can run
        /// without null checks. Both dates stay at DateTime.MinValue.
        /// </summary>
        public UnitCalibrationData()
        {
            try
            {
                _customer = String.Empty;
                _customerAddress = String.Empty;
                _markerCalibrationData = new List<MarkerCalibrationData>();
                _flashCalibrationData = new FlashCalibrationData();
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationData.UnitCalibrationData", e);
            }
        }
        /// <summary>
        /// Customer strings are stored as given, including null. GetHtml then prints a null as
        /// empty text, because C# string concatenation treats null as an empty string.
        /// </summary>
        public UnitCalibrationData(string szCustomer, string szCustomerAddress, DateTime issueDate, DateTime expiryDate)
        {
            try
            {
                _customer = szCustomer;
                _customerAddress = szCustomerAddress;
                IssueDate = issueDate;
                ExpiryDate = expiryDate;

                _markerCalibrationData = new List<MarkerCalibrationData>();
                _flashCalibrationData = new FlashCalibrationData();
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationData.UnitCalibrationData", e);
            }
        }
        /// <summary>
        /// The deserialization constructor: each key must match the name written in GetObjectData
        /// exactly. A missing key makes GetValue throw. The catch logs the error and leaves the
        /// fields already read in place, while the fields after the failing key stay null or
        /// DateTime.MinValue.
        /// </summary>
        public UnitCalibrationData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                _customer = (string)info.GetValue("Customer", typeof(string));
                _customerAddress = (string)info.GetValue("CustomerAddress", typeof(string));
                IssueDate = (DateTime)info.GetValue("IssueDate", typeof(DateTime));
                ExpiryDate = (DateTime)info.GetValue("ExpiryDate", typeof(DateTime));
                _markerCalibrationData = (List<MarkerCalibrationData>)info.GetValue("MarkerCalibrationData", typeof(List<MarkerCalibrationData>));
                _flashCalibrationData = (FlashCalibrationData)info.GetValue("FlashCalibrationData", typeof(FlashCalibrationData));
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationData.UnitCalibrationData", e);
            }
        }
        #endregion

        #region Clear Member Data
        /// <summary>
        /// Resets the record in place instead of replacing the collections, so references to the
        /// marker list stay valid. The order matters: strings and dates are reset first, so if the
        /// marker list is null the exception is logged after those are cleared, and the flash data
        /// is left as it was.
        /// </summary>
        public void Clear()
        {
            try
            {
                _customer = String.Empty;
                _customerAddress = String.Empty;
                IssueDate = new DateTime();
                ExpiryDate = new DateTime();
                _markerCalibrationData.Clear();
                _flashCalibrationData.Clear();
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationData.Clear", e);
            }

        }
        #endregion

        #region Implement ISerializable
        /// <summary>
        /// Writes the six values under the names the deserialization constructor reads. The
        /// formatter serializes the two collections as nested objects, so MarkerCalibrationData and
        /// FlashCalibrationData must themselves be serializable.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            try
            {
                info.AddValue("Customer", _customer);
                info.AddValue("CustomerAddress", _customerAddress);
                info.AddValue("IssueDate", IssueDate);
                info.AddValue("ExpiryDate", ExpiryDate);
                info.AddValue("MarkerCalibrationData", _markerCalibrationData);
                info.AddValue("FlashCalibrationData", _flashCalibrationData);

            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationData.GetObjectData", e);
            }
        }
        #endregion

        /// <summary>
        /// Creates every missing folder above the file named by path. Path.GetDirectoryName returns
        /// an empty string for a bare file name and null for a root, and then nothing is created.
        /// CreateDirectory does nothing if the folder already exists.
        /// </summary>
        private void EnsureFolderExists(string path)
        {
            var directory = Path.GetDirectoryName(path);
            if (!string.IsNullOrEmpty(directory))
            {
                Directory.CreateDirectory(directory);
            }
        }

        /// <summary>
        /// Builds the whole certificate as one XHTML string in this order: header with the overall
        /// result, unit and customer details, reference conditions, instrument table, per-frequency
        /// results and signatory footer. szSerialNumber is printed as given, because this class
        /// stores no serial number. Any exception, for example from a null FlashCalibrationData or
        /// a null Frequency list, is logged and null is returned, so callers must check for null
        /// before using the text.
        /// </summary>
        public string GetHtml(string szSerialNumber)
        {
            try
            {
                // Get the date format
                //
                string dateFormat = MRXRegistry.MRXRegistry.Instance.GetDateFormat();

                // Build the html content for the certificate
                //
                StringBuilder html = new StringBuilder();

                //Html build start
                html.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"");
                html.AppendLine("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
                html.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                html.AppendLine("<head>");
                html.AppendLine("\t<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\">");
                // The stylesheet is referenced by a relative path, as are the logo and signature
                // images further down. They resolve against the folder the HTML is opened from, so
                // they must sit beside the saved page.
                html.AppendLine("\t<link rel=\"stylesheet\" href=\"CalCert_stylesheet.css\" type=\"text/css\">");
                html.AppendLine("</head>");
                html.AppendLine("<body>");
                html.AppendLine("<div id=\"header\">");

                // The overall result stays true unless a frequency row's status differs from
                // "PASS", compared case-insensitively. For example, statuses "pass" and "Pass"
                // give PASS, while "PASS" then "Fail" gives FAIL at the second row and stops the
                // loop. An empty Frequency list leaves the result true, so the header shows PASS.
                // A null Status compares as unequal and counts as a fail.
                bool overallStatus = true;

                foreach (Frequency freq in this.FlashCalibrationData.Frequency)
                {
                    if (string.Compare(freq.Status, "PASS", StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        overallStatus = false;
                        break; // No need to check further if one fails
                    }
                }

                // Now use it for constructing the Pass/Fail text
                string certOfCalibration = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CertificateOfCalibration", "Certificate of Calibration");
                // These pass and fail texts are reused for each row of the results table, so the
                // header and the rows always show the same wording.
                string tenPass = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Pass", "PASS");
                string tenFail = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Fail", "FAIL");
                string szPassFail = overallStatus ? tenPass : tenFail;

                #region certificate certificate heading
                html.AppendLine("<table width = \"100%\">");
                html.Append("<tr><td align=\"left\"><img src=\"rdlogo.jpg\" width=\"200\" ></td>");
                // The result cell spans two rows so it sits beside both the logo and the title.
                html.AppendLine("<td align=\"right\" rowspan=\"2\"><h2>" + szPassFail + "</h2></td></tr>");
                html.Append("<tr><td align=\"left\"><h1>" + certOfCalibration + "</h1></td></tr>");
                html.AppendLine("</table>");
                html.AppendLine("</div>");
                #endregion

                #region    certificate date header / body of text

                html.AppendLine("<div id=\"body\">");

                // Each label lookup passes an English default as its second argument. The serial
                // number label fetched here is reused later as a column header in the instrument
                // table.
                string product = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Product", "Product");
                string serialNumber = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.SerialNumber", "Serial Number");
                string dateIssue = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.DateOfIssue", "Date of Issue");
                string orderNumber = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.OrderNumber", "Order Number");
                string calibrationDue = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalibrationDueDate", "Calibration Due Date");
                DateTime issueDate = IssueDate;
                issueDate.AddYears(1);
                DateTime ExpDate = ExpiryDate;

                html.AppendLine("<table width = \"100%\" >");
                html.Append("<tr><td align=\"left\"><b>" + product + ":</b>  " + this.FlashCalibrationData.Product + "</td>");
                html.AppendLine("<td align=\"right\">  </td></tr>");
                html.Append("<tr><td align=\"left\"><b>" + serialNumber + ":</b>  " + szSerialNumber + "</td>");
                // ToShortDateString follows the current culture, so the same record prints its
                // dates differently on machines with different regional settings.
                html.AppendLine("<td align=\"right\"><b>" + dateIssue + ":</b>  " + issueDate.ToShortDateString() + "</td></tr>");
                // The empty left cell keeps the two-column layout, so the due date lines up on the
                // right under the issue date.
                html.Append("<tr><td align=\"left\"><b> </b>  </td>");
                html.AppendLine("<td align=\"right\"><b>" + calibrationDue + ":</b>  " + ExpDate.ToShortDateString() + "</td></tr>");
                html.AppendLine("</table><hr>");

                String szReceiver = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Customer", "Customer");
                // Customer and address are joined with " - ", so an empty address still prints a
                // trailing dash after the name.
                html.AppendLine("<p><b>" + szReceiver + ": <br></b>" + Customer + " - " + CustomerAddress + "</p>");

                html.AppendLine("<hr>");
                #endregion


                #region certificate body body of text
                // The calibration location comes from the flash calibration data, not from the
                // customer fields above.
                string szCalibrationLocation = this.FlashCalibrationData.FullAddress;

                string szCalibrationData = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.BellelorCalibrationData", "Bellelor Calibration Data");
                string szCalibrationDate = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.DateOfCalibration", "Date of Reference Calibration");
                string szLocation = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.LocationOfCalibration", "Location of Calibration");
                string szTemp = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.EnvironmentalTemperature", "Environmental Temperature");
                string szRelHumidity = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.RelativeHumidity", "Relative Humidity");
                string szTestProcedure = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.TestProcedure", "Test Procedure");
                string szRevisionLevel = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Revision", "Revision");

                html.AppendLine("<table width = \"100%\" >");
                // The reference calibration date is the flash data's CalibrationDateTime, which is
                // separate from IssueDate, so the two can differ on one certificate.
                html.AppendLine("<tr><td align=\"left\"><b>" + szCalibrationData + ":</b></td><td align=\"right\"><b>" + szCalibrationDate + ": </b>" + this.FlashCalibrationData.CalibrationDateTime.ToShortDateString() + "</td></tr>");
                html.AppendLine("<tr><td align=\"left\" colspan=\"2\"><b>" + szLocation + ":</b> " + szCalibrationLocation + "</td></tr>");
                // Temperature and humidity are concatenated using their own string conversion, and
                // no units are added here.
                html.Append("<tr><td align=\"left\"><b>" + szTemp + ":</b>   " + this.FlashCalibrationData.Temperature + "</td>");
                html.AppendLine("<td align=\"right\"><b>" + szRelHumidity + ":</b>   " + this.FlashCalibrationData.RelativeHumidity + "</td></tr>");
                html.Append("<tr><td align=\"left\"><b>" + szTestProcedure + ":</b>   " + this.FlashCalibrationData.SequenceFile + "</td>");
                html.AppendLine("<td align=\"right\"><b>" + szRevisionLevel + ":</b>   " + this.FlashCalibrationData.ItccVersion + "</td></tr>");
                html.AppendLine("</table><hr>");

                #endregion

                #region certificate traceability Information
                // The traceability section lists the technician and then one table row per
                // reference instrument.
                string szTrace = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.TraceabilityInformation", "Traceability Information: Reference Calibration");
                html.AppendLine("<h3>" + szTrace + " </h3>");

                string szTechID = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.TechnicianID", "Technician ID");
                html.AppendLine("<p><b>" + szTechID + ":</b> " + this.FlashCalibrationData.TechnicianId);

                string szEquipment = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalibrationEquipment", "Equipment used at reference Calibration");
                html.AppendLine("<br><b>" + szEquipment + ":</b> </p>");

                string szModNum = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.ModelNumber", "Model Number");
                string szModDescr = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.ModelDescription", "Model Description");
                string szlastCalDate = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.LastCalDate", "Last Cal Date");
                string szCalDue = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalDueDate", "Cal Due Date");

                html.AppendLine("<table width = \"100%\" >");
                // The span of five must match the five header cells and the five cells written per
                // instrument below. Adding a column means changing all three together.
                html.AppendLine("<colgroup span = \"5\" align=\"center\"></colgroup>");
                html.AppendLine("<tr><th>" + szModNum + "</th><th>" + szModDescr + "</th><th>" + serialNumber + "</th><th>" + szlastCalDate + "</th><th>" + szCalDue + "</th></tr>");

                // Writes one row per instrument in list order. An empty list leaves only the
                // header row.
                foreach (Instrument szInstrument in this.FlashCalibrationData.Instrument)
                {
                    html.Append("<tr><td align=\"center\">" + szInstrument.Model + "</td>");
                    html.Append("<td align=\"center\">" + szInstrument.Description + "</td>");
                    html.Append("<td align=\"center\">" + szInstrument.Serial + "</td>");
                    html.Append("<td align=\"center\">" + szInstrument.CalDate.ToShortDateString() + "</td>");
                    html.AppendLine("<td align=\"center\">" + szInstrument.CalDue.ToShortDateString() + "</td></tr>");
                }

                html.AppendLine("</table><hr>");
                #endregion

                #region certificate Calibration results certificate
                string szCalRes = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalibrationResults", "Calibration Results");
                html.AppendLine("<h3>" + szCalRes + ": </h3>");

                string szFreq = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Frequency", "Frequency");
                string szHThreshHigh = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HorizontalTopBottomHigh", "H Ratio High");
                string szHThreshLow = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HorizontalTopBottomLow", "H Ratio Low");
                string szVThreshHigh = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.VerticalTopBottomHigh", "V Ratio High");
                string szVThreshLow = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.VerticalTopBottomLow", "V Ratio Low");
                string szUncert = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.MeasurementUncertainty", "Measurement Uncertainty");
                string szHighLimit = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HighLimit", "High Limit");
                string szLowLimit = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.LowLimit", "Low Limit");
                string szPF = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.PassFail", "Pass/Fail");
                string szGain = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Gain", "Gain");
                string szRed = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Red", "Red");
                string szBlue = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Blue", "Blue");
                string szRB = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.RedBlue", "Red/Blue");
                string szGreen = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Green", "Green");
                string szOrange = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Orange", "Orange");
                string szYellow = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Yellow", "Yellow");
                string szBO = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.BlackOrange", "Black/Orange");
                string szPurple = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Purple", "Purple");
                string szNatural = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Natural", "Natural");


                html.AppendLine("<table width = \"100%\">");
                // The nine columns are frequency, the four ratio values, uncertainty, the two
                // limits and the result. They match the nine cells written per row below.
                html.AppendLine("<colgroup span = \"9\" align=\"center\"></colgroup>");

                html.AppendLine("<tr><th>" + szFreq + "</th><th>" + szHThreshHigh + "</th><th>" + szHThreshLow + "</th><th>" + szVThreshHigh + "</th><th>" + szVThreshLow + "</th><th>" + szUncert + "</th><th>" + szHighLimit + "</th><th>" + szLowLimit + "</th><th>" + szPF + "</th></tr>");

                // Writes one row per frequency in list order, with each value in its default
                // string form.
                foreach (Frequency freqTable in this.FlashCalibrationData.Frequency)
                {
                    html.Append("<tr><td align=\"center\">" + freqTable.Freq + "</td>");
                    html.Append("<td align=\"center\">" + freqTable.HorizontalTopBottomHigh + "</td>");
                    html.Append("<td align=\"center\">" + freqTable.HorizontalTopBottomLow + "</td>");
                    html.Append("<td align=\"center\">" + freqTable.VerticalTopBottomHigh + "</td>");
                    html.Append("<td align=\"center\">" + freqTable.VerticalTopBottomLow + "</td>");
                    html.Append("<td align=\"center\">" + freqTable.Uncertainty + "</td>");
                    html.Append("<td align=\"center\">" + freqTable.HighLimit + "</td>");
                    html.Append("<td align=\"center\">" + freqTable.LowLimit + "</td>");
                    // Each row uses the same case-insensitive test as the overall status, so the
                    // header shows FAIL exactly when at least one row here shows FAIL.
                    string szRowPassFail = string.Compare(freqTable.Status, "PASS", StringComparison.OrdinalIgnoreCase) == 0 ? tenPass : tenFail;
                    html.AppendLine("<td align=\"center\">" + szRowPassFail + "</td></tr>");
                }

                html.AppendLine("</table><hr>");
                html.AppendLine("</div>");
                #endregion

                #region certificate footer/signature
                html.AppendLine("<div id=\"Standards\">");

                // This statement text is fixed and does not go through LanguageData, so it stays
                // in English when the rest of the page is translated.
                html.AppendLine("1. This certifies that the above product was tested and calibrated to to the company's specifications and that the purpose-built \r\n" +
                                 "equipment performing these functions has been calibrated by instruments whose calibration is traceable to national standards.\r\n" +
                                 "2. The calibration was performed using procedures that are subject to periodic review.\r\n" +
                                 "3. The Company's Quality Management System  is in accordance with BS EN ISO 9001 Cert Number FM12608.");

                // Signatory names and titles come from LanguageData like the other labels, each
                // with a default passed as the second argument.
                string szProdCalSigName = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.ProductionCalibrationSignatoryName", "Alex Morgan");
                string szProdCalSigTitle = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.ProductionCalibrationSignatoryTitle", "Operations Director");
                string szAuthSig = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.AuthorisedSignatory", "Authorised Signatory");
                string szQualSigName = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.QualityCalibrationSignatoryName", "Sam Carter");
                string szQualSigTitle = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.QualityCalibrationSignatoryTitle", "Quality Representative");

                html.AppendLine("<br><table width = \"100%\">");

                html.AppendLine("<tr><td align=\"left\"><b>" + szAuthSig + ":</b></td><td></td></tr>");
                // The first column holds the production signature and the second holds the quality
                // signature, which matches the order of the name row below.
                html.AppendLine("<tr><td align=\"left\"><img src=\"ProductionSignature.bmp\" width=\"120\" /></td>" +
                                     " <td align=\"left\"><img src=\"QualitySignature.bmp\" width=\"120\" /></td> " +
                                     " </tr>");
                html.AppendLine("<tr><td align=\"left\">" + szProdCalSigName + " - " + szProdCalSigTitle + "</td><td align=\"left\">" + szQualSigName + " - " + szQualSigTitle + "</td></tr>");
                html.AppendLine("</table>");

                html.AppendLine("</div>");
                html.AppendLine("</body>");
                html.AppendLine("</html>");
                #endregion
                return html.ToString();
            }
            catch (Exception e)
            {
                // On failure the partly built page is discarded and the caller receives null
                // instead of text.
                ExceptionLog.ExceptionLog.Instance.Write("UnitCalibrationData.SaveHtml", e);
                return null;
            }
        }

        /// <summary>
        /// Parses inputString using the current culture's date formats. If parsing fails, TryParse
        /// leaves dt at DateTime.MinValue, so the result is that date's short form rather than an
        /// error. The final ToString on the string returns the same text.
        /// </summary>
        private string GetLocalShortDate(string inputString)
        {
            DateTimeFormatInfo dtfi = CultureInfo.CurrentCulture.DateTimeFormat;
            DateTime dt;
            DateTime.TryParse(inputString, dtfi, DateTimeStyles.None, out dt);
            return dt.ToShortDateString().
                ToString(CultureInfo.CurrentCulture);
        }
    }
}
