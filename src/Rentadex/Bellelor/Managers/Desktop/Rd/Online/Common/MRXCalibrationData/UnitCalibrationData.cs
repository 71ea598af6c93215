/*
 * Holds one calibration record of a unit (customer name and address, issue and expiry dates, a
 * list of marker calibration rows and one flash calibration) and renders it as a localized XHTML
 * certificate. A second class groups such records with validation records under a serial number.
 * Both classes use custom .NET serialization: GetObjectData writes each field under a fixed string
 * key and the SerializationInfo constructor reads the same keys back, so the key strings must stay
 * identical on both sides. Constructors and methods catch exceptions and log them to the shared
 * exception log singleton rather than throwing, so a failure can leave an object only partly
 * filled in.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.IO;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData
{
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;

    /// <summary>
    /// Represents all of the data for a complete calibration.  This includes the
    /// customer, the customer address, the issue and expiry dates, the marker
    /// calibrations and the flash calibration
    /// </summary>
    [Serializable]
    public class UnitCalibrationData : ISerializable, IIssueable
    {

        /// <summary>
        /// Customer name and address start as empty strings in the default constructor and are
        /// printed verbatim into the certificate's customer paragraph.
        /// </summary>
        private string _customer;
        private string _customerAddress;

        /// <summary>
        /// Marker rows appear on the certificate only when the serial number passed to GetHtml
        /// matches one of the listed product substrings. Clear empties this list in place rather
        /// than replacing it, so other code holding the same list reference also sees it emptied.
        /// </summary>
        private List<MarkerCalibrationData> _markerCalibrationData;
        /// <summary>
        /// Supplies nearly all certificate content: the overall pass/fail result, product,
        /// calibration location, environment, test procedure, instruments and frequency rows.
        /// </summary>
        private FlashCalibrationData _flashCalibrationData;

        /// <summary>
        /// Stores whatever is assigned, including null; a null customer still renders, because
        /// string concatenation treats null as empty.
        /// </summary>
        public string Customer
        {
            get
            {
                return _customer;
            }
            set
            {
                _customer = value;
            }
        }

        public string CustomerAddress
        {
            get
            {
                return _customerAddress;
            }
            set
            {
                _customerAddress = value;
            }
        }

        /// <summary>
        /// Auto-properties default to DateTime.MinValue; the default constructor never sets them,
        /// so an unset date prints as the short date of year 1.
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
        /// Returns the stored list itself, not a copy, so callers that add or remove rows change
        /// this record directly.
        /// </summary>
        public List<MarkerCalibrationData> MarkerCalibrationData
        {
            get
            {
                return _markerCalibrationData;
            }
            set
            {
                _markerCalibrationData = value;
            }
        }

        /// <summary>
        /// Setting null here makes GetHtml fail on its first access and return null, and makes
        /// Clear log an exception instead of resetting.
        /// </summary>
        public FlashCalibrationData FlashCalibrationData
        {
            get
            {
                return _flashCalibrationData;
            }
            set
            {
                _flashCalibrationData = value;
            }
        }

        /// <summary>
        /// Default constructor
        /// </summary>
        public UnitCalibrationData()
        {
            // Gives every reference field a non-null starting value, so Clear and GetHtml can
            // dereference the list and flash data straight away.
            try
            {
                this._customer = string.Empty;
                this._customerAddress = string.Empty;
                this._markerCalibrationData = new List<MarkerCalibrationData>();
                this._flashCalibrationData = new FlashCalibrationData();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationData.UnitCalibrationData", ex);
            }
        }

        /// <param name="szCustomer"></param>
        /// <param name="szCustomerAddress"></param>
        /// <param name="issueDate"></param>
        /// <param name="expiryDate"></param>
        public UnitCalibrationData(string szCustomer, string szCustomerAddress, DateTime issueDate, DateTime expiryDate)
        {
            // Stores the arguments as given without checking them; null strings are accepted.
            try
            {
                this._customer = szCustomer;
                this._customerAddress = szCustomerAddress;
                IssueDate = issueDate;
                ExpiryDate = expiryDate;
                this._markerCalibrationData = new List<MarkerCalibrationData>();
                this._flashCalibrationData = new FlashCalibrationData();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationData.UnitCalibrationData", ex);
            }
        }

        /// <param name="info"></param>
        /// <param name="ctxt"></param>
        public UnitCalibrationData(SerializationInfo info, StreamingContext ctxt)
        {
            // Assign values from the SerializationInfo
            try
            {
                // Reads the keys written by GetObjectData in the same order. A missing key makes
                // GetValue throw SerializationException, which is caught and logged. For example,
                // if "IssueDate" is absent, customer and address are set, both dates stay at their
                // default, and both collections stay null.
                this._customer = (string)info.GetValue("Customer", typeof(string));
                this._customerAddress = (string)info.GetValue("CustomerAddress", typeof(string));
                IssueDate = (DateTime)info.GetValue("IssueDate", typeof(DateTime));
                ExpiryDate = (DateTime)info.GetValue("ExpiryDate", typeof(DateTime));
                this._markerCalibrationData = (List<MarkerCalibrationData>)info.GetValue("MarkerCalibrationData", typeof(List<MarkerCalibrationData>));
                this._flashCalibrationData = (FlashCalibrationData)info.GetValue("FlashCalibrationData", typeof(FlashCalibrationData));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationData.UnitCalibrationData", ex);
            }
        }

        /// <summary>
        /// Resets this record to an empty state while keeping the existing list and flash objects,
        /// which are cleared in place.
        /// </summary>
        public void Clear()
        {
            try
            {
                this._customer = string.Empty;
                this._customerAddress = string.Empty;
                // A new DateTime has zero ticks, the same value as DateTime.MinValue.
                IssueDate = new DateTime();
                ExpiryDate = new DateTime();
                this._markerCalibrationData.Clear();
                // Relies on FlashCalibrationData's own Clear; if the flash data was set to null,
                // the resulting exception is caught and logged after the list has already been
                // emptied.
                this._flashCalibrationData.Clear();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationData.Clear", ex);
            }

        }

        /// <summary>
        /// Serialization Method
        /// </summary>
        /// <param name="info"></param>
        /// <param name="ctxt"></param>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Assign values to the SerializationInfo
            try
            {
                // These key strings form the persisted format; renaming one makes previously
                // stored records unreadable by the matching constructor.
                info.AddValue("Customer", this._customer);
                info.AddValue("CustomerAddress", this._customerAddress);
                info.AddValue("IssueDate", IssueDate);
                info.AddValue("ExpiryDate", ExpiryDate);
                // The list and flash object are added as object graphs, so the formatter must be
                // able to serialize their element types as well.
                info.AddValue("MarkerCalibrationData", this._markerCalibrationData);
                info.AddValue("FlashCalibrationData", this._flashCalibrationData);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationData.GetObjectData", ex);
            }

        }

        /// <summary>
        /// Creates the directory part of a file path. For example, a path whose directory is
        /// "C:\certs" creates that folder; a bare file name yields an empty directory and nothing
        /// is created.
        /// </summary>
        private void EnsureFolderExists(string path)
        {
            // Get the path of the directory for the file
            string folderPath = Path.GetDirectoryName(path);


            // Check if the directory doesn't exist and create it if it doesn't
            if (!String.IsNullOrEmpty(folderPath))
            {
                // CreateDirectory also creates any missing parent folders and does nothing when
                // the folder already exists.
                Directory.CreateDirectory(folderPath);
            }

        }

        /// <summary>
        /// Builds the full certificate markup in one StringBuilder: header with overall result,
        /// product and dates, customer, reference calibration details, instrument table, frequency
        /// results, an optional marker table, and the signatory footer. The serial number comes
        /// from the caller because this record does not store it.
        /// </summary>
        public string GetHtml(string szSerialNumber)
        {
            try
            {
                var szDateFormat = MRXRegistry.Instance.GetDateFormat();


                // The stylesheet, logo and signature images are referenced by relative name, so
                // they must sit beside the saved page for it to display correctly.
                StringBuilder html = new StringBuilder();
                html.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"");
                html.AppendLine("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
                html.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
                html.AppendLine("<head>");
                html.AppendLine("\t<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\">");
                html.AppendLine("\t<link rel=\"stylesheet\" href=\"CalCert_stylesheet.css\" type=\"text/css\">");
                html.AppendLine("</head>");
                html.AppendLine("<body>");


                //'HEADER
                html.AppendLine("<div id=\"header\">");

                // The overall result is PASS unless any frequency status differs from "PASS",
                // ignoring case. Statuses "pass" and "PASS" give PASS; for "Pass" then "Fail" the
                // loop stops at the second row and gives FAIL. A null status compares unequal and
                // fails, and an empty frequency list leaves the result at PASS.
                Boolean bPass = true;
                foreach (Frequency zz in FlashCalibrationData.Frequency)
                {
                    if (String.Compare(zz.Status, "PASS", StringComparison.OrdinalIgnoreCase) != 0)
                    {
                        bPass = false;
                        break;
                    }
                }

               



                // Each label is looked up by key from the language data, with its English text
                // passed as the second argument.
                string szCov = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CertificateOfCalibration", "Certificate of Calibration");
                string szPass = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Pass", "PASS");
                string szFail = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Fail", "FAIL");
                string szResult = bPass ? szPass : szFail;


                html.AppendLine("<table width = \"100%\">");
                // The result heading cell spans both header rows, so it sits to the right of the
                // logo and the title.
                html.Append("<tr><td align=\"left\"><img src=\"rdlogo.jpg\" width=\"200\" ></td>");
                html.AppendLine("<td align=\"right\" rowspan=\"2\"><h2>" + szResult + "</h2></td></tr>");
                html.Append("<tr><td align=\"left\"><h1>" + szCov + "</h1></td></tr>");
                html.AppendLine("</table>");
                html.AppendLine("</div>");



                //'BODY   
                html.AppendLine("<div id=\"body\">");

                string szProduct = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Product", "Product");
                string szSerialNumberLiteral = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.SerialNumber", "Serial Number");
                string szDateOfIssue = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.DateOfIssue", "Date of Issue");
                string szOrderNumber = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.OrderNumber", "Order Number");
                string szCalibrationDueDate = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalibrationDueDate", "Calibration Due Date");


                // Dates are formatted with ToShortDateString, which follows the current culture of
                // the thread running this method.
                DateTime dtIssueDate = IssueDate;
                DateTime dtExpiryDate = ExpiryDate;


                html.AppendLine("<table width = \"100%\" >");

                html.Append("<tr><td align=\"left\"><b>" + szProduct + ":</b>  " + FlashCalibrationData.Product + "</td>");
                html.AppendLine("<td align=\"right\">  </td></tr>");

                html.Append("<tr><td align=\"left\"><b>" + szSerialNumberLiteral + ":</b>  " + szSerialNumber + "</td>");
                html.AppendLine("<td align=\"right\"><b>" + szDateOfIssue + ":</b>  " + dtIssueDate.ToShortDateString() + "</td></tr>");

                // The blank left cell keeps the due date aligned under the issue date in the right
                // column.
                html.Append("<tr><td align=\"left\"><b> </b>  </td>");
                html.AppendLine("<td align=\"right\"><b>" + szCalibrationDueDate + ":</b>  " + dtExpiryDate.ToShortDateString() + "</td></tr>");
                html.AppendLine("</table><hr>");


                string szCustomer = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Customer", "Customer");

                html.AppendLine("<p><b>" + szCustomer + ": <br></b>" + Customer + " - " + CustomerAddress + "</p>");
                html.AppendLine("<hr>");


                // Location text comes from the flash data, not from the customer address.
                string szLocationOfCalibration = FlashCalibrationData.FullAddress;

                string szCalibrationData = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.BellelorCalibrationData", "Bellelor Calibration Data");
                string szDateOfCalibrationLiteral = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.DateOfCalibration", "Date of Reference Calibration");
                string szLocationOfCalibrationLiteral = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.LocationOfCalibration", "Location of Calibration");
                string szEnvironmentalTemperature = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.EnvironmentalTemperature", "Environmental Temperature");
                string szRelativeHumidity = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.RelativeHumidity", "Relative Humidity");
                string szTestProcedure = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.TestProcedure", "Test Procedure");
                string szRevision = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Revision", "Revision");


                html.AppendLine("<table width = \"100%\" >");
                html.AppendLine("<tr><td align=\"left\"><b>" + szCalibrationData + ":</b></td><td align=\"right\"><b>" + szDateOfCalibrationLiteral + ": </b>" + FlashCalibrationData.CalibrationDateTime.ToShortDateString() + "</td></tr>");
                html.AppendLine("<tr><td align=\"left\" colspan=\"2\"><b>" + szLocationOfCalibrationLiteral + ":</b> " + szLocationOfCalibration + "</td></tr>");
                // Temperature, humidity, procedure and revision are inserted through their default
                // string conversion, with no units or formatting added here.
                html.Append("<tr><td align=\"left\"><b>" + szEnvironmentalTemperature + ":</b>   " + FlashCalibrationData.Temperature + "</td>");
                html.AppendLine("<td align=\"right\"><b>" + szRelativeHumidity + ":</b>   " + FlashCalibrationData.RelativeHumidity + "</td></tr>");
                html.Append("<tr><td align=\"left\"><b>" + szTestProcedure + ":</b>   " + FlashCalibrationData.SequenceFile + "</td>");
                html.AppendLine("<td align=\"right\"><b>" + szRevision + ":</b>   " + FlashCalibrationData.ItccVersion + "</td></tr>");
                html.AppendLine("</table><hr>");


                string szTraceabilityInfomration = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.TraceabilityInformation", "Traceability Information: Reference Calibration");
                html.AppendLine("<h3>" + szTraceabilityInfomration + " </h3>");

                string szTechicianId = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.TechnicianID", "Technician ID");
                html.AppendLine("<p><b>" + szTechicianId + ":</b> " + FlashCalibrationData.TechnicianId);

                string szCalibrationEquipment = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalibrationEquipment", "Equipment used at reference Calibration");
                html.AppendLine("<br><b>" + szCalibrationEquipment + ":</b> </p>");

                string szModelNumber = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.ModelNumber", "Model Number");
                string szModelDescription = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.ModelDescription", "Model Description");
                string szLastCalDate = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.LastCalDate", "Last Cal Date");
                string szCalDueDate = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalDueDate", "Cal Due Date");

                html.AppendLine("<table width = \"100%\" >");
                html.AppendLine("<colgroup span = \"5\" align=\"center\"></colgroup>");
                html.AppendLine("<tr><th>" + szModelNumber + "</th><th>" + szModelDescription + "</th><th>" + szSerialNumberLiteral + "</th><th>" + szLastCalDate + "</th><th>" + szCalDueDate + "</th></tr>");

                // One row per reference instrument, reusing the serial number label as a column
                // heading; an empty list leaves just the heading row.
                foreach (Instrument zz in FlashCalibrationData.Instrument)
                {
                    html.Append("<tr><td align=\"center\">" + zz.Model + "</td>");
                    html.Append("<td align=\"center\">" + zz.Description + "</td>");
                    html.Append("<td align=\"center\">" + zz.Serial + "</td>");
                    html.Append("<td align=\"center\">" + zz.CalDate.ToShortDateString() + "</td>");
                    html.AppendLine("<td align=\"center\">" + zz.CalDue.ToShortDateString() + "</td></tr>");
                }

                html.AppendLine("</table><hr>");

                string szCalibrationResults = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalibrationResults", "Calibration Results");
                html.AppendLine("<h3>" + szCalibrationResults + ": </h3>");
                string szFrequency = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Frequency", "Frequency");
                string szHorizontalTopBottomHigh = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HorizontalTopBottomHigh", "H Ratio High");
                string szHorizontalTopBottomLow = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HorizontalTopBottomLow", "H Ratio Low");
                string szVerticalTopBottomHigh = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.VerticalTopBottomHigh", "V Ratio High");
                string szVerticalTopBottomLow = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.VerticalTopBottomLow", "V Ratio Low");
                string szUncertainty = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.MeasurementUncertainty", "Measurement Uncertainty");
                string szHighLimit = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HighLimit", "High Limit");
                string szLowLimit = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.LowLimit", "Low Limit");
                string szResultLiteral = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.PassFail", "Pass/Fail");


                string szGain = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Gain", "Gain");
                string szRed = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Red", "Red");
                string szBlue = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Blue", "Blue");
                string szRedBlue = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.RedBlue", "Red/Blue");
                string szGreen = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Green", "Green");
                string szOrange = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Orange", "Orange");
                string szYellow = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Yellow", "Yellow");
                string szBlackOrange = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.BlackOrange", "Black/Orange");
                string szPurple = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Purple", "Purple");
                string szNatural = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.Natural", "Natural");

                html.AppendLine("<table width = \"100%\">");
                html.AppendLine("<colgroup span = \"9\" align=\"center\"></colgroup>");
                html.AppendLine("<tr><th>" + szFrequency + "</th><th>" + szHorizontalTopBottomHigh + "</th><th>" + szHorizontalTopBottomLow +
                            "</th><th>" + szVerticalTopBottomHigh + "</th><th>" + szVerticalTopBottomLow + "</th><th>" + szUncertainty + "</th><th>" + szHighLimit +
                            "</th><th>" + szLowLimit + "</th><th>" + szResultLiteral + "</th></tr>");

                // One row per frequency; its result cell uses the same case-insensitive "PASS"
                // test as the overall result, so the header and the rows agree.
                foreach (Frequency zz in FlashCalibrationData.Frequency)
                {
                    html.Append("<tr><td align=\"center\">" + zz.Freq + "</td>");
                    html.Append("<td align=\"center\">" + zz.HorizontalTopBottomHigh + "</td>");
                    html.Append("<td align=\"center\">" + zz.HorizontalTopBottomLow + "</td>");
                    html.Append("<td align=\"center\">" + zz.VerticalTopBottomHigh + "</td>");
                    html.Append("<td align=\"center\">" + zz.VerticalTopBottomLow + "</td>");
                    html.Append("<td align=\"center\">" + zz.Uncertainty + "</td>");
                    html.Append("<td align=\"center\">" + zz.HighLimit + "</td>");
                    html.Append("<td align=\"center\">" + zz.LowLimit + "</td>");
                    html.AppendLine("<td align=\"center\">" + (String.Compare(zz.Status, "PASS", StringComparison.OrdinalIgnoreCase) == 0 ? szPass : szFail) + "</td></tr>");
                }

                html.AppendLine("</table><hr>");

                // Matches on substrings anywhere in the serial number. For example, "MRXG-0042"
                // contains "MRX" and gets the marker table; a serial containing none of these
                // substrings gets no marker section at all.
                if ((szSerialNumber.Contains("10/8M")) || (szSerialNumber.Contains("10/7M")) || (szSerialNumber.Contains("10/81M")) || (szSerialNumber.Contains("10/71M")) || (szSerialNumber.Contains("MRX")) || (szSerialNumber.Contains("MRXG")) || (szSerialNumber.Contains("MRXSG")) || (szSerialNumber.Contains("MRXSGUSC")))
                {

                    html.AppendLine("<table width = \"100%\">");
                    html.AppendLine("<colgroup span = \"14\" align=\"center\"></colgroup>");
                    html.AppendLine("<tr><th>" + szGain + "</th><th>" + szRed + "</th><th>" + szBlue +
                            "</th><th>" + szRedBlue + "</th><th>" + szGreen + "</th><th>" + szOrange +
                            "</th><th>" + szYellow + "</th><th>" + szBlackOrange + "</th><th>" + szPurple + "</th><th>" + szNatural + "</th><th>" + szResultLiteral + "</th></tr>");

                    // One row per marker calibration entry, shown in list order.
                    foreach (MarkerCalibrationData zz in MarkerCalibrationData)
                    {
                        html.Append("<tr><td align=\"center\">" + zz.Gain + "</td>");
                        html.Append("<td align=\"center\">" + zz.Red + "</td>");
                        html.Append("<td align=\"center\">" + zz.Blue + "</td>");
                        html.Append("<td align=\"center\">" + zz.RedBlue + "</td>");
                        html.Append("<td align=\"center\">" + zz.Green + "</td>");
                        html.Append("<td align=\"center\">" + zz.Orange + "</td>");
                        html.Append("<td align=\"center\">" + zz.Yellow + "</td>");
                        html.Append("<td align=\"center\">" + zz.BlackOrange + "</td>");
                        html.Append("<td align=\"center\">" + zz.Purple + "</td>");
                        html.Append("<td align=\"center\">" + zz.Natural + "</td>");
                        // The result cell of every marker row shows the localized pass label,
                        // whatever the row's values are.
                        html.AppendLine("<td align=\"center\">" + szPass + "</td></tr>");
                    }
                    html.AppendLine("</table><hr>");
                }

                html.AppendLine("</div>");



                //'Footer 
                html.AppendLine("<div id=\"Standards\">");


                // The footer statements are fixed English text and are not looked up in the
                // language data. Their embedded line breaks render as ordinary spaces in HTML.
                html.AppendLine("1. This certifies that the above product was tested and calibrated to to the company's specifications and that the purpose-built \r\nequipment performing these functions has been calibrated by instruments whose calibration is traceable to national standards.\r\n2. The calibration was performed using procedures that are subject to periodic review.\r\n3. The Company's Quality Management System  is in accordance with BS EN ISO 9001:2015 Cert Number FM12608.");
                // Signatory names and titles come from the language data, so they can be changed
                // per language without altering this code.
                string szProductionCalibrationSignatoryName = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.ProductionCalibrationSignatoryName", "Alex Morgan");
                string szProductionCalibrationSignatoryTitle = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.ProductionCalibrationSignatoryTitle", "Operations Director");
                string szAuthorisedSignatory = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.AuthorisedSignatory", "Authorised Signatory");


                string szQualityCalibrationSignatoryName = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.QualityCalibrationSignatoryName", "Sam Taylor");
                string szQualityCalibrationSignatoryTitle= LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.QualityCalibrationSignatoryTitle", "Quality Representative");




                html.AppendLine("<br><table width = \"100%\">");
                html.AppendLine("<tr><td align=\"left\"><b>" + szAuthorisedSignatory + ":</b></td><td></td></tr>");
                // The two signature images sit side by side, matching the two name and title cells
                // in the row below.
                html.AppendLine("<tr><td align=\"left\"><img src=\"ProductionSignature.bmp\" width=\"120\" /></td> <td align=\"left\"><img src=\"QualitySignature.bmp\" width=\"120\" /></td>  </tr>");
                html.AppendLine("<tr><td align=\"left\">" + szProductionCalibrationSignatoryName + " - " + szProductionCalibrationSignatoryTitle + "</td><td align=\"left\">" + szQualityCalibrationSignatoryName + " - " + szQualityCalibrationSignatoryTitle + "</td></tr>");


                html.AppendLine("</table>");
                html.AppendLine("</div>");

                html.AppendLine("</body>");
                html.AppendLine("</html>");



                // A complete document is returned only when no step threw.
                return html.ToString();
            }
            catch (Exception ex)
            {
                // Any exception, such as null flash data or null lists, is logged and null is
                // returned, so callers must check for null before saving or displaying the result.
                ExceptionLog.Instance.Write("UnitCalibrationData.SaveHtml", ex);
                return null;
            }
        }

        /// <summary>
        /// Parses text with the current culture's date format and returns it as a short date. If
        /// parsing fails, TryParse leaves the value at DateTime.MinValue, so the result is year 1's
        /// short date rather than an error.
        /// </summary>
        private string GetLocalShortDate(string inputString)
        {
            DateTimeFormatInfo dateTimeFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;

            DateTime dtTemp;
            DateTime.TryParse(inputString, dateTimeFormat, System.Globalization.DateTimeStyles.None, out dtTemp);

            return dtTemp.ToShortDateString();

        }

    }



    /// <summary>
    /// This class represents the calibration history of a unit.
    /// It contains the unit calibrations, the unit validations and a Serial Number
    /// </summary>
    [Serializable]
    public class UnitCalibrationHistoryData : ISerializable
    {
        /// <summary>
        /// Calibration records for one unit, in the order they were added.
        /// </summary>
        private List<UnitCalibrationData> mUnitCalibrationData;
        /// <summary>
        /// Validation records for the same unit, kept beside the calibrations.
        /// </summary>
        private List<UnitValidationData> mUnitValidationData;
        /// <summary>
        /// Serial number identifying the unit; the records themselves do not carry it, so this
        /// value is what GetHtml needs as its argument.
        /// </summary>
        private string mszSerialNumber;


        /// <summary>
        /// Starts with an empty serial and two empty lists, so callers can add records right away.
        /// </summary>
        public UnitCalibrationHistoryData()
        {
            try
            {
                this.mszSerialNumber = string.Empty;
                this.mUnitCalibrationData = new List<UnitCalibrationData>();
                this.mUnitValidationData = new List<UnitValidationData>();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationHistoryData.UnitCalibrationHistoryData", ex);
            }

        }

        /// <summary>
        /// The serial number is stored as given; the lists start empty.
        /// </summary>
        public UnitCalibrationHistoryData(string szSerialNumber)
        {
            try
            {
                this.mszSerialNumber = szSerialNumber;
                this.mUnitCalibrationData = new List<UnitCalibrationData>();
                this.mUnitValidationData = new List<UnitValidationData>();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationHistoryData.UnitCalibrationHistoryData", ex);
            }

        }

        public UnitCalibrationHistoryData(SerializationInfo info, StreamingContext ctxt)
        {
            // Assign values from the SerializationInfo
            try
            {
                // Keys must match those written by GetObjectData. A missing key is logged, and
                // fields after it stay null.
                this.mszSerialNumber = (string)info.GetValue("SerialNumber", typeof(string));
                this.mUnitCalibrationData = (List<UnitCalibrationData>)info.GetValue("UnitCalibrationData", typeof(List<UnitCalibrationData>));
                this.mUnitValidationData = (List<UnitValidationData>)info.GetValue("UnitValidationData", typeof(List<UnitValidationData>));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationHistoryData.UnitCalibrationHistoryData", ex);
            }

        }

        /// <summary>
        /// Writes the serial number and both lists; the lists serialize each contained record
        /// through that record's own GetObjectData.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            // Assign values to the SerializationInfo
            try
            {
                info.AddValue("SerialNumber", this.mszSerialNumber);
                info.AddValue("UnitCalibrationData", this.mUnitCalibrationData);
                info.AddValue("UnitValidationData", this.mUnitValidationData);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UnitCalibrationHistoryData.GetObjectData", ex);
            }

        }


        /// <summary>
        /// Plain accessor; the serial number is not validated.
        /// </summary>
        public String SerialNumber
        {
            get
            {
                return this.mszSerialNumber;
            }
            set
            {
                this.mszSerialNumber = value;
            }
        }

        /// <summary>
        /// Returns the live list, so changes by callers are kept in this history and written out on
        /// the next serialization.
        /// </summary>
        public List<UnitCalibrationData> UnitCalibrationData
        {
            get
            {
                return this.mUnitCalibrationData;
            }
            set
            {
                this.mUnitCalibrationData = value;
            }
        }

        /// <summary>
        /// Returns the live validation list, with the same sharing as the calibration list.
        /// </summary>
        public List<UnitValidationData> UnitValidationData
        {
            get
            {
                return this.mUnitValidationData;
            }
            set
            {
                this.mUnitValidationData = value;
            }
        }
    }
}
