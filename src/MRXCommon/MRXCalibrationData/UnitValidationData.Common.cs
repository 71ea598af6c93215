/*
 * Holds one unit's validation record and renders it as a localized XHTML certificate. The record
 * has customer and operator details, issue and expiry dates, the reference (flash) calibration
 * data, marker readings, and high- and low-frequency validation results. The constructors and
 * Clear set up or reset the fields. Creating the sub-objects up front lets Clear and GetHtml use
 * them without null checks, and a third constructor rebuilds the fields from SerializationInfo by
 * key name. GetHtml reads OverallStatus, which is true only when both frequency results pass, to
 * choose the title, status, due-date cell and closing text. The constructors, Clear and GetHtml
 * catch every exception and log it to ExceptionLog instead of throwing, and GetHtml returns null
 * when that happens.
 */
using MRXCommon.ExceptionLog;
using MRXCommon.LanguageData;
using MRXCommon.MRXRegistry;
using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification;
using Rentadex.Bellelor.Reflection;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.Runtime.Serialization;
using System.Text;

namespace MRXCommon.MRXCalibrationData
{

	/// <summary>
	/// [Serializable] lets formatter-based serialization store every instance field, so each
	/// field's type, including the list element type and the sub-objects, must itself be
	/// serializable for that to succeed.
	/// </summary>
	[Serializable]
	public class UnitValidationData : IIssueable
	{
		/// <summary>
		/// The customer and operator strings are printed verbatim into the certificate by GetHtml;
		/// a null value simply renders as nothing there, because string concatenation treats null
		/// as empty.
		/// </summary>
		private string _customer;
		private string _customerAddress;
		private string _operatorName;
		private string _operatorTitle;
		private string _operatorId;

		/// <summary>
		/// Marker rows are rendered only when the serial number passed to GetHtml matches one of
		/// four patterns; otherwise this list is never read during rendering.
		/// </summary>
		private List<MarkerCalibrationData> _markerCalibrationData;
		/// <summary>
		/// Supplies the product name, reference calibration date, location, environment, test
		/// procedure, instrument list and frequency table that GetHtml prints, so it must be
		/// non-null before rendering.
		/// </summary>
		private FlashCalibrationData _flashCalibrationData;
		/// <summary>
		/// The high and low frequency results both feed OverallStatus and supply the "High" and
		/// "Low" rows of the validation results table.
		/// </summary>
		private ValidationFrequencyData _highFrequencyData;
		private ValidationFrequencyData _lowFrequencyData;
		/// <summary>
		/// Of the constructors shown, only the seven-argument one creates an instance here, and
		/// Clear does not touch it, so readers of EmsValidationData must allow for null.
		/// </summary>
		private EmsValidationData _emsValidationData; //MSCL-16309 - Introduce EMS

		/// <summary>
		/// Starts every string empty and creates empty child objects, so Clear and GetHtml can run
		/// straight away without null checks on the sub-objects.
		/// </summary>
		public UnitValidationData()
		{
			try
			{
				this._customer = string.Empty;
				this._customerAddress = string.Empty;
				this._operatorName = string.Empty;
				this._operatorTitle = string.Empty;
				this._operatorId = string.Empty;
				// An empty list makes the marker loop in GetHtml emit only the table header.
				this._markerCalibrationData = new List<MarkerCalibrationData>();
				this._flashCalibrationData = new FlashCalibrationData();
				this._highFrequencyData = new ValidationFrequencyData();
				this._lowFrequencyData = new ValidationFrequencyData();
				
			}
			catch (Exception ex)
			{
				// The exception is logged and the constructor still returns normally, so any field
				// after the failing assignment keeps its default null value.
				ExceptionLog.ExceptionLog.Instance.Write("UnitValidationData.UnitValidationData", ex);
			}
		}

		/// <summary>
		/// Stores the given details as they are, without checks, then always creates fresh, empty
		/// child objects that the caller fills through the properties.
		/// </summary>
		public UnitValidationData(string szCustomer, string szCustomerAddress, DateTime issueDate, DateTime expiryDate, string szOperatorName, string szOperatorTitle, string szOperatorId)
		{
			try
			{
				this._customer = szCustomer;
				this._customerAddress = szCustomerAddress;
				this.IssueDate = issueDate;
				this.ExpiryDate = expiryDate;
				this._operatorName = szOperatorName;
				this._operatorTitle = szOperatorTitle;
				this._operatorId = szOperatorId;
				this._markerCalibrationData = new List<MarkerCalibrationData>();
				this._flashCalibrationData = new FlashCalibrationData();
				this._highFrequencyData = new ValidationFrequencyData();
				this._lowFrequencyData = new ValidationFrequencyData();
				this._emsValidationData = new EmsValidationData();
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitValidationData.UnitValidationData", ex);
			}
		}

		/// <summary>
		/// Rebuilds the object from stored values. GetValue looks each key up by name and throws
		/// SerializationException when it is missing, so these key strings must match the names the
		/// data was stored under exactly.
		/// </summary>
		public UnitValidationData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				this._customer = (string)info.GetValue("Customer", typeof(string));
				this._customerAddress = (string)info.GetValue("CustomerAddress", typeof(string));
				this.IssueDate = (DateTime)info.GetValue("IssueDate", typeof(DateTime));
				this.ExpiryDate = (DateTime)info.GetValue("ExpiryDate", typeof(DateTime));
				this._operatorName = (string)info.GetValue("OperatorName", typeof(string));
				this._operatorTitle = (string)info.GetValue("OperatorTitle", typeof(string));
				this._operatorId = (string)info.GetValue("OperatorID", typeof(string));
				// The marker list and the three sub-objects come back as whole objects from the
				// stored data, replacing anything the field initializers might have set.
				this._markerCalibrationData = (List<MarkerCalibrationData>)info.GetValue("MarkerCalibrationData", typeof(List<MarkerCalibrationData>));
				this._flashCalibrationData = (FlashCalibrationData)info.GetValue("FlashCalibrationData", typeof(FlashCalibrationData));
				this._highFrequencyData = (ValidationFrequencyData)info.GetValue("HighFrequencyData", typeof(ValidationFrequencyData));
				this._lowFrequencyData = (ValidationFrequencyData)info.GetValue("LowFrequencyData", typeof(ValidationFrequencyData));
			}
			catch (Exception ex)
			{
				// A failure on one key stops the remaining reads, so every field below the failing
				// line stays null and a later GetHtml call would return null.
				ExceptionLog.ExceptionLog.Instance.Write("UnitValidationData.UnitValidationData", ex);
			}
		}

		/// <summary>
		/// Resets all scalar fields and empties the child objects in place instead of replacing
		/// them, so any caller holding a reference to the list or a sub-object sees it emptied too.
		/// </summary>
		public void Clear()
		{
			try
			{
				this._customer = string.Empty;
				this._customerAddress = string.Empty;
				// new DateTime() is DateTime.MinValue, so a cleared record prints the culture's
				// short form of year one as its issue date.
				this.IssueDate = new DateTime();
				this.ExpiryDate = new DateTime();
				this._operatorName = string.Empty;
				this._operatorTitle = string.Empty;
				this._operatorId = string.Empty;
				// If any child object is null here, the exception is caught and logged and the
				// fields after it are left as they were.
				this._markerCalibrationData.Clear();
				this._flashCalibrationData.Clear();
				this._highFrequencyData.Clear();
				this._lowFrequencyData.Clear();
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write( "UnitValidationData.Clear", ex);
			}
		}

		/// <summary>
		/// Recomputed on every read from the two frequency results, for example high true and low
		/// false gives false, which turns the whole document into a failure report; a null
		/// frequency object makes the read throw.
		/// </summary>
		public bool OverallStatus
		{
			get { return (this.HighFrequencyData.OverallStatus && this.LowFrequencyData.OverallStatus); }
		}

		/// <summary>
		/// Builds the complete certificate as one string with StringBuilder. Section order is:
		/// header, product block, customer, reference calibration data, instruments, frequency
		/// results, optional marker table, standards text, operator block, validation table,
		/// closing disclaimer. The serial number is taken from the caller and is not stored on the
		/// object. Returns null when anything throws.
		/// </summary>
		public string GetHtml(string szSerialNumber)
		{
			try
			{
				string szDateFormat = MRXRegistry.MRXRegistry.Instance.GetDateFormat();
				StringBuilder sb = new StringBuilder();

				sb.AppendLine("<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Strict//EN\"");
				sb.AppendLine("\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-strict.dtd\">");
				sb.AppendLine("<html xmlns=\"http://www.w3.org/1999/xhtml\">");
				sb.AppendLine("<head>");
				sb.AppendLine("	<meta http-equiv=\"Content-Type\" content=\"text/html; charset=iso-8859-1\">");
				// The stylesheet and logo are referenced by relative file name, so they resolve
				// against wherever the saved HTML is opened from.
				sb.AppendLine("	<link rel=\"stylesheet\" href=\"CalCert_stylesheet.css\" type=\"text/css\">");
				sb.AppendLine("</head>");

				sb.AppendLine("<body>");
				sb.AppendLine("<div id=\"header\">");

				string szERTType = string.Empty;
				// The display name of Ecert.None is spliced into the failure title, the
				// traceability heading and the closing texts, so changing that enum's display
				// attribute changes all of them.
				string szERTName = EnumExtensions.GetEnumDisplayName(Ecert.None);

				// A passing record gets the calibration certificate title; a failing one gets the
				// display name followed by the failure report label.
				if (OverallStatus)
				{
					szERTType = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.CertificateOfCalibration", "Certificate of Calibration");
				}
				else
				{
					szERTType = szERTName + " " + LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.EcertFailureReport", "Failure Report");
				}

				string szPass = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Pass", "PASS");
				string szFail = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Fail", "FAIL");
				string szStatus = string.Empty;
				// The same pass and fail labels are reused below for every table row result.
				szStatus = OverallStatus ? szPass : szFail;

				sb.AppendLine("<table width = \"100%\">");
				// Two-row header table: the status cell spans both rows on the right, with the
				// logo on the first row and the title on the second.
				sb.Append("<tr><td align=\"left\"><img src=\"rdlogo.jpg\" width=\"200\" ></td>");
				sb.AppendLine("<td align=\"right\" rowspan=\"2\"><h2>" + szStatus + "</h2></td></tr>");
				sb.Append("<tr><td align=\"left\"><h1>" + szERTType + "</h1></td></tr>");
				sb.AppendLine("</table>");
				sb.AppendLine("</div>");

				sb.AppendLine("<div id=\"body\">");

				string szProduct = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Product", "Product");
				string szSerialNumberLabel = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.SerialNumber", "Serial Number");
				string szDateOfIssue = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.DateOfIssue", "Date of Issue");
				string szOrderNumber = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.OrderNumber", "Order Number");
				string szCalibrationDueDate = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.CalibrationDueDate", "Calibration Due Date");

				sb.AppendLine("<table width = \"100%\" >");

				// The product comes from the flash calibration data, while the right-hand cell is
				// left blank to keep two cells per row.
				sb.Append("<tr><td align=\"left\"><b>" + szProduct + ":</b>  " + this.FlashCalibrationData.Product + "</td>");
				sb.AppendLine("<td align=\"right\">  </td></tr>");

				// The serial number label fetched here is reused later as a column header in the
				// instrument table.
				sb.Append("<tr><td align=\"left\"><b>" + szSerialNumberLabel + ":</b>  " + szSerialNumber + "</td>");
				// ToShortDateString formats with the current culture, so the printed date order
				// depends on the machine running this.
				sb.AppendLine("<td align=\"right\"><b>" + szDateOfIssue + ":</b>  " + IssueDate.ToShortDateString() + "</td></tr>");

				sb.Append("<tr><td align=\"left\"><b> </b>  </td>");
				// The due date is printed only for a passing record; a failing one gets an empty
				// right cell so the row still has two cells.
				sb.AppendLine(OverallStatus ? "<td align=\"right\"><b>" + szCalibrationDueDate + ":</b>  " + ExpiryDate.ToShortDateString() + "</td></tr>" : "<td align=\"right\"></td></tr>");

				sb.AppendLine("</table><hr>");

				string szCustomer = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Customer", "Customer");

				// Customer and address are joined with " - ", so two empty strings print just the
				// dash.
				sb.AppendLine("<p><b>" + szCustomer + ": <br></b>" + Customer + " - " + CustomerAddress + "</p>");
				sb.AppendLine("<hr>");

				string szAddresss = this.FlashCalibrationData.FullAddress;
				string szCalibrationData = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.BellelorCalibrationData", "Northwind Calibration Data");
				string szDateOfCalibration = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.DateOfCalibration", "Date of Reference Calibration");
				string szLocationOfCalibration = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.LocationOfCalibration", "Location of Calibration");
				string szEnvironmentalTemperature = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.EnvironmentalTemperature", "Environmental Temperature");
				string szRelativeHumidity = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.RelativeHumidity", "Relative Humidity");
				string szTestProcedure = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.TestProcedure", "Test Procedure");
				string szRevision = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Revision", "Revision");

				sb.AppendLine("<table width = \"100%\" >");
				// Reference calibration details are all read from FlashCalibrationData, whose
				// calibration date is also shown in the current culture's short format.
				sb.AppendLine("<tr><td align=\"left\"><b>" + szCalibrationData + ":</b></td><td align=\"right\"><b>" + szDateOfCalibration + ": </b>" + this.FlashCalibrationData.CalibrationDateTime.ToShortDateString() + "</td></tr>");
				sb.AppendLine("<tr><td align=\"left\" colspan=\"2\"><b>" + szLocationOfCalibration + ":</b> " + szAddresss + "</td></tr>");

				sb.Append("<tr><td align=\"left\"><b>" + szEnvironmentalTemperature + ":</b>   " + this.FlashCalibrationData.Temperature + "</td>");
				sb.AppendLine("<td align=\"right\"><b>" + szRelativeHumidity + ":</b>   " + this.FlashCalibrationData.RelativeHumidity + "</td></tr>");

				sb.Append("<tr><td align=\"left\"><b>" + szTestProcedure + ":</b>   " + this.FlashCalibrationData.SequenceFile + "</td>");
				sb.AppendLine("<td align=\"right\"><b>" + szRevision + ":</b>   " + this.FlashCalibrationData.ItccVersion + "</td></tr>");
				sb.AppendLine("</table><hr>");

				string siCalibaretionData = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.TraceabilityInformationReferenceCalibration", "Traceability Information: Reference Calibration");
				sb.AppendLine("<h3>" + siCalibaretionData + " </h3>");

				string szTechnicianId = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.TechnicianID", "Technician ID");
				// The paragraph opened here is closed at the end of the equipment label appended
				// next.
				sb.AppendLine("<p><b>" + szTechnicianId + ":</b> " + this.FlashCalibrationData.TechnicianId);

				string szCalibrationEquipment = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.CalibrationEquipment", "Equipment used at reference Calibration");
				sb.AppendLine("<br><b>" + szCalibrationEquipment + ":</b> </p>");

				string szModelNumber = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.ModelNumber", "Model Number");
				string szModelDescription = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.ModelDescription", "Model Description");
				string szLastCalDate = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.LastCalDate", "Last Cal Date");
				string szCalDueDate = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.CalDueDate", "Cal Cue Date");

				sb.AppendLine("<table width = \"100%\" >");
				sb.AppendLine("<colgroup span = \"5\" align=\"center\"></colgroup>");

				sb.AppendLine("<tr><th>" + szModelNumber + "</th><th>" + szModelDescription + "</th><th>" + szSerialNumberLabel + "</th><th>" + szLastCalDate + "</th><th>" + szCalDueDate + "</th></tr>");
				// One row per instrument in list order; an empty list leaves only the header row.
				foreach (Instrument instrument in this.FlashCalibrationData.Instrument)
				{
					sb.Append("<tr><td align=\"center\">" + instrument.Model + "</td>");
					sb.Append("<td align=\"center\">" + instrument.Description + "</td>");
					sb.Append("<td align=\"center\">" + instrument.Serial + "</td>");
					sb.Append("<td align=\"center\">" + instrument.CalDate.ToShortDateString() + "</td>");
					sb.AppendLine("<td align=\"center\">" + instrument.CalDue.ToShortDateString() + "</td></tr>");
				}
				sb.AppendLine("</table><hr>");

				string szCalibaretionResults = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.CalibrationResults", "Calibration Results");
				sb.AppendLine("<h3>" + szCalibaretionResults + ": </h3>");

				string szFrequency = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Frequency", "Frequency");
				string szHorizontalTopBottomHigh = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HorizontalTopBottomHigh", "H Ratio High");
				string szHorizontalTopBottomLow = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HorizontalTopBottomLow", "H Ratio Low");
				string szVerticalTopBottomHigh = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.VerticalTopBottomHigh", "V Ratio High");
				string szVerticalTopBottomLow = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.VerticalTopBottomLow", "V Ratio Low");
				string szMeasurementUncertainty = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.MeasurementUncertainty", "Measurement Uncertainty");
				string szHighLimit = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.HighLimit", "High Limit");
				string szLowLimit = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.LowLimit", "Low Limit");
				string szPassFail = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.PassFail", "Pass/Fail");

				string szGain = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Gain", "Gain");
				string szRed = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Red", "Red");
				string szBlue = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Blue", "Blue");
				string szRedBlue = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.RedBlue", "Red/Blue");
				string szGreen = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Green", "Green");
				string szOrange = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Orange", "Orange");
				string szYellow = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Yellow", "Yellow");
				string szBlackOrange = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.BlackOrange", "Black/Orange");
				string szPurple = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Purple", "Purple");
				string szNatural = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Natural", "Natural");

				sb.AppendLine("<table width = \"100%\">");
				sb.AppendLine("<colgroup span = \"9\" align=\"center\"></colgroup>");

				// Nine header cells match the nine cells written for each frequency row below.
				sb.AppendLine("<tr><th>" + szFrequency + "</th><th>" + szHorizontalTopBottomHigh + "</th><th>" + szHorizontalTopBottomLow + "</th><th>" + szVerticalTopBottomHigh + "</th><th>" + szVerticalTopBottomLow + "</th><th>" + szMeasurementUncertainty + "</th><th>" + szHighLimit + "</th><th>" + szLowLimit + "</th><th>" + szPassFail + "</th></tr>");
				// One row per entry of the flash data's frequency list, with values written
				// through their default string conversion.
				foreach (Frequency frequency in this.FlashCalibrationData.Frequency)
				{
					sb.Append("<tr><td align=\"center\">" + frequency.Freq + "</td>");
					sb.Append("<td align=\"center\">" + frequency.HorizontalTopBottomHigh + "</td>");
					sb.Append("<td align=\"center\">" + frequency.HorizontalTopBottomLow + "</td>");
					sb.Append("<td align=\"center\">" + frequency.VerticalTopBottomHigh + "</td>");
					sb.Append("<td align=\"center\">" + frequency.VerticalTopBottomLow + "</td>");
					sb.Append("<td align=\"center\">" + frequency.Uncertainty + "</td>");
					sb.Append("<td align=\"center\">" + frequency.HighLimit + "</td>");
					sb.Append("<td align=\"center\">" + frequency.LowLimit + "</td>");
					// The Pass/Fail cell of each frequency row is the pass label; no per-row
					// status is read from the frequency entry.
					sb.AppendLine("<td align=\"center\">" + szPass + "</td></tr>");
				}
				sb.AppendLine("</table><hr>");

				// Contains is an ordinal, case-sensitive substring test. For example, "A10/81M5"
				// matches only the third pattern, because "10/81M" does not contain "10/8M". A
				// null serial number throws here, and GetHtml then returns null.
				if (szSerialNumber.Contains("10/8M") || szSerialNumber.Contains("10/7M") || szSerialNumber.Contains("10/81M") || szSerialNumber.Contains("10/71M"))
				{

					sb.AppendLine("<table width = \"100%\">");
					sb.AppendLine("<colgroup span = \"14\" align=\"center\"></colgroup>");

					sb.AppendLine("<tr><th>" + szGain + "</th><th>" + szRed + "</th><th>" + szBlue + "</th><th>" + szRedBlue + "</th><th>" + szGreen + "</th><th>" + szOrange + "</th><th>" + szYellow + "</th><th>" + szBlackOrange + "</th><th>" + szPurple + "</th><th>" + szNatural + "</th><th>" + szPassFail + "</th></tr>");
					// Each marker entry becomes one row of gain and colour readings, again ending
					// in the pass label.
					foreach (MarkerCalibrationData marker in this.MarkerCalibrationData)
					{
						sb.Append("<tr><td align=\"center\">" + marker.Gain + "</td>");
						sb.Append("<td align=\"center\">" + marker.Red + "</td>");
						sb.Append("<td align=\"center\">" + marker.Blue + "</td>");
						sb.Append("<td align=\"center\">" + marker.RedBlue + "</td>");
						sb.Append("<td align=\"center\">" + marker.Green + "</td>");
						sb.Append("<td align=\"center\">" + marker.Orange + "</td>");
						sb.Append("<td align=\"center\">" + marker.Yellow + "</td>");
						sb.Append("<td align=\"center\">" + marker.BlackOrange + "</td>");
						sb.Append("<td align=\"center\">" + marker.Purple + "</td>");
						sb.Append("<td align=\"center\">" + marker.Natural + "</td>");
						sb.AppendLine("<td align=\"center\">" + szPass + "</td></tr>");
					}
					sb.AppendLine("</table><hr>");
				}

				sb.AppendLine("</div>");

				sb.AppendLine("<div id=\"Standards\">");

				// This standards text is appended as fixed English and is not looked up through
				// LanguageData.
				sb.AppendLine("1. This certifies that the above product was tested and calibrated to to the company's specifications and that the purpose-built \r\nequipment performing these functions has been calibrated by instruments whose calibration is traceable to national standards.\r\n2. The calibration was performed using procedures that are subject to periodic review.\r\n3. The Company's Quality Management System  is in accordance with BS EN ISO 9001 Cert Number FM12608.");

				sb.AppendLine("</div>");

				sb.AppendLine("<div id=\"Body\">");

				// The default heading text embeds the display name, so it follows the same enum
				// value as the document title.
				string szEcertCalibaretionData = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.TraceabilityInformationEcertCalibration", "Traceability Information: " + szERTName + " Calibration");
				sb.AppendLine("<hr><h3>" + szEcertCalibaretionData + " </h3>");

				string szOperatorName = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.OperatorName", "Operator Name:");
				string szOperatorTitle = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.OperatorFunction", "Operator Function:");
				string szOperatorId = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.OperatorID", "Operator ID:");

				sb.AppendLine("<table width = \"100%\">");
				// Operator values are written after their labels, which already include the
				// trailing colon in their default texts.
				sb.AppendLine("<tr><td align=\"left\"><b>" + szOperatorName + "</b> " + OperatorName + "</td></tr>");
				sb.AppendLine("<tr><td align=\"left\"><b>" + szOperatorTitle + "</b> " + OperatorTitle + "</td></tr>");
				sb.AppendLine("<tr><td align=\"left\"><b>" + szOperatorId + "</b> " + OperatorId + "</td></tr>");
				sb.AppendLine("</table><hr>");


				//Validation Validation
				string szCalibrationValidationResults = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.CalibrationValidationResults", "Calibration Validation Results");
				string szAverageFactoryTop = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.FactoryTop", "Factory Top");
				string szAverageFactoryBottom = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.FactoryBottom", "Factory Bottom");
				string szAverageMeasuredTop = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.MeasuredTop", "Measured Top");
				string szAverageMeasuredBottom = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.MeasuredBottom", "Measured Bottom");

				sb.AppendLine("<h3>" + szCalibrationValidationResults + ": </h3>");

				sb.AppendLine("<table width = \"100%\">");
				sb.AppendLine("<colgroup span = \"5\" align=\"center\"></colgroup>");

				// Header order is frequency, factory top, factory bottom, measured top, measured
				// bottom, then Pass/Fail; each row below follows that order.
				sb.AppendLine("<tr><th>" + szFrequency + "</th><th>" + szAverageFactoryTop + "</th><th>" + szAverageFactoryBottom + "</th><th>" + szAverageMeasuredTop + "</th><th>" + szAverageMeasuredBottom + "</th><th align=\"center\">" + szPassFail + "</th></tr>");

				// Horizontal Hi Q validation result row
				string szHorizontalHigh = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.HorizontalHigh", "Horiz High");
				// A row passes only when both measured statuses are true; for example, a top
				// status of true with a bottom status of false prints the fail label.
				string szHorizontalHighResult = this.HighFrequencyData.MeasuredHorizontalTopStatus && this.HighFrequencyData.MeasuredHorizontalBottomStatus ? szPass : szFail;
				sb.Append("<tr><td align=\"center\">" + szHorizontalHigh + "</td>");
				// string.Format writes a null value as an empty cell, and formats other values
				// with the current culture.
				sb.Append(string.Format("<td align=\"center\">{0}</td>",this.HighFrequencyData.FactoryHorizontalTopResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.FactoryHorizontalBottomResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.MeasuredHorizontalTopResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.MeasuredHorizontalBottomResult));
				sb.AppendLine("<td align=\"center\">" + szHorizontalHighResult + "</td></tr>");

				// Horizontal Lo Q validation result row
				string szHorizontalLow = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.HorizontalLow", "Horiz Low");
				// Same rule as the high row, but reading the horizontal statuses and results from
				// LowFrequencyData.
				string szHorizontalLowResult = this.LowFrequencyData.MeasuredHorizontalTopStatus && this.LowFrequencyData.MeasuredHorizontalBottomStatus ? szPass : szFail;
				sb.Append("<tr><td align=\"center\">" + szHorizontalLow + "</td>");
			    sb.Append(string.Format("<td align=\"center\">{0}</td>", this.LowFrequencyData.FactoryHorizontalTopResult));
			    sb.Append(string.Format("<td align=\"center\">{0}</td>", this.LowFrequencyData.FactoryHorizontalBottomResult));
			    sb.Append(string.Format("<td align=\"center\">{0}</td>", this.LowFrequencyData.MeasuredHorizontalTopResult));
			    sb.Append(string.Format("<td align=\"center\">{0}</td>", this.LowFrequencyData.MeasuredHorizontalBottomResult));
				sb.AppendLine("<td align=\"center\">" + szHorizontalLowResult + "</td></tr>");

				// Vertical Hi Q validation result row
			    string szVerticalHigh = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.VerticalHigh", "Vert High");
				// The vertical rows apply the same two-status rule, combining the measured
				// vertical top and bottom statuses.
				string szVerticalHighResult = this.HighFrequencyData.MeasuredVerticalTopStatus && this.HighFrequencyData.MeasuredVerticalBottomStatus ? szPass : szFail;
				sb.Append("<tr><td align=\"center\">" + szVerticalHigh + "</td>");
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.FactoryVerticalTopResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.FactoryVerticalBottomResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.MeasuredVerticalTopResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.MeasuredVerticalBottomResult));
				sb.AppendLine("<td align=\"center\">" + szVerticalHighResult + "</td></tr>");

				// Vertical Lo Q validation result row
				string szVerticalLow = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.VerticalLow", "Vert Low");
				string szVerticalLowResult = this.LowFrequencyData.MeasuredVerticalTopStatus && this.LowFrequencyData.MeasuredVerticalBottomStatus ? szPass : szFail;
				sb.Append("<tr><td align=\"center\">" + szVerticalLow + "</td>");
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.LowFrequencyData.FactoryVerticalTopResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.LowFrequencyData.FactoryVerticalBottomResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.LowFrequencyData.MeasuredVerticalTopResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.LowFrequencyData.MeasuredVerticalBottomResult));
				sb.AppendLine("<td align=\"center\">" + szVerticalLowResult + "</td></tr>");

				// M90 Hi Q validation result row
				string szM90High = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.M90High", "M90 High");
				// For the M90 rows, the high values fill the "top" columns and the low values fill
				// the "bottom" columns, and both measured M90 statuses must be true to pass.
				string szM90HighResult = this.HighFrequencyData.MeasuredM90HighStatus && this.HighFrequencyData.MeasuredM90LowStatus ? szPass : szFail;
				sb.Append("<tr><td align=\"center\">" + szM90High + "</td>");
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.FactoryM90HighResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.FactoryM90LowResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.MeasuredM90HighResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", this.HighFrequencyData.MeasuredM90LowResult));
				sb.AppendLine("<td align=\"center\">" + szM90HighResult + "</td></tr>");

				// M90 Lo Q validation result row
				string szM90Low = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Certificate.M90Low", "M90 Low");
				// LowFrequencyData here is the same property used with "this." in the rows above.
				string szM90LowResult = LowFrequencyData.MeasuredM90HighStatus && LowFrequencyData.MeasuredM90LowStatus ? szPass : szFail;
				sb.Append("<tr><td align=\"center\">" + szM90Low + "</td>");
				sb.Append(string.Format("<td align=\"center\">{0}</td>", LowFrequencyData.FactoryM90HighResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", LowFrequencyData.FactoryM90LowResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", LowFrequencyData.MeasuredM90HighResult));
				sb.Append(string.Format("<td align=\"center\">{0}</td>", LowFrequencyData.MeasuredM90LowResult));
				sb.AppendLine("<td align=\"center\">" + szM90LowResult + "</td></tr>");

				sb.AppendLine("</table><hr>");


				//ERT EMS Test Result - *MSCL-16309 -  Introduce EMS
				string szEmsValidationData, szEmsResult, szEmsTop, szEmsBottom, szEmsLowFrequency, szEMSMiddle, szEMSBottom;
				szEmsValidationData = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.EmsValidationResults", "EMS Validation Results");
				szEmsResult = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Result", "Result");
				szEmsTop= LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Top", "Top");
				szEmsBottom= LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Bottom", "Bottom");
				szEmsLowFrequency = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Low", "Low");
				szEMSMiddle = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.Medium", "Medium");
				szEMSBottom = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.High", "High");

				// Closes the "Body" div opened before the operator section.
				sb.AppendLine("</div>");

				sb.AppendLine("<hr>");

				sb.AppendLine("<div id=\"Standards\">");

				string szEcertFailure = string.Empty;
				// The closing text follows OverallStatus: a disclaimer for a pass, and a failure
				// notice for a fail. Both default texts embed the display name.
				if (OverallStatus)
				{
					szEcertFailure = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.EcertDisclaimer", " This certificate has been produced using the " + szERTName + " remote calibration program. " + szERTName + " does not perform a complete functional " + Environment.NewLine + " check of the unit and cannot check the mechanical integrity of the unit  under test, or the correct operation of the mechanical controls " + Environment.NewLine + " and LCD screen. Under the " + szERTName + " program, Northwind cannot accept responsibility for validating these areas, and the operator" + Environment.NewLine + " should thoroughly check these areas for issues or damage before use. Users should also periodically check the time and date" + Environment.NewLine + " accuracy of their unit. The unit should be returned to a Northwind approved service centre in the case of any concern.");
				}
				else
				{
					szEcertFailure = LanguageData.LanguageData.Instance.GetTagFromName( "MRXManager.MRXManagerForm.Certificate.EcertFailure", " This unit has failed the " + szERTName + " remote calibration test and should no longer be used. This unit should be returned to a" + Environment.NewLine + " Northwind approved service centre at the earliest opportunity. Please attach a copy of this failure report to the returned unit" + Environment.NewLine + " <b><i>No " + szERTName + " credit has been deducted for this test</i></b>.");
				}

				// The chosen text is appended raw, so markup in the failure default, such as its
				// bold italic sentence, renders as HTML.
				sb.AppendLine(szEcertFailure);

				sb.AppendLine("</div>");

				sb.AppendLine("</body>");
				sb.AppendLine("</html>");

				// Only a fully built document is returned; a partial build is never returned.
				return sb.ToString();
			}
			catch (Exception ex)
			{
				// Any failure while rendering, including a null sub-object or serial number, is
				// logged and reported to the caller as null, so callers must check for null before
				// saving or showing the result.
				ExceptionLog.ExceptionLog.Instance.Write("ValidationData.SaveHtml", ex);
				return null;
			}
		}

		#region Properties

		/// <summary>
		/// This setter and the other string setters store the value without validation; null or
		/// empty values simply print as nothing in GetHtml.
		/// </summary>
		public string Customer
		{
			get
			{
				return this._customer;
			}
			set
			{
				this._customer = value;
			}
		}

		public string CustomerAddress
		{
			get
			{
				return this._customerAddress;
			}
			set
			{
				this._customerAddress = value;
			}
		}

		/// <summary>
		/// Both dates stay DateTime.MinValue until set. GetHtml always prints IssueDate, and prints
		/// ExpiryDate only when OverallStatus is true.
		/// </summary>
		public DateTime IssueDate { get; set; }
		public DateTime ExpiryDate { get; set; }

		public string OperatorName
		{
			get
			{
				return this._operatorName;
			}
			set
			{
				this._operatorName = value;
			}
		}

		public string OperatorTitle
		{
			get
			{
				return this._operatorTitle;
			}
			set
			{
				this._operatorTitle = value;
			}
		}

		public string OperatorId
		{
			get
			{
				return this._operatorId;
			}
			set
			{
				this._operatorId = value;
			}
		}

		/// <summary>
		/// Assigning a new list replaces the one Clear empties in place; assigning null makes Clear
		/// log an exception and leave the fields after it unchanged.
		/// </summary>
		public List<MarkerCalibrationData> MarkerCalibrationData
		{
			get
			{
				return this._markerCalibrationData;
			}
			set
			{
				this._markerCalibrationData = value;
			}
		}

		/// <summary>
		/// GetHtml reads this object in several sections, so a null value here makes the whole
		/// render return null.
		/// </summary>
		public FlashCalibrationData FlashCalibrationData
		{
			get
			{
				return this._flashCalibrationData;
			}
			set
			{
				this._flashCalibrationData = value;
			}
		}

		/// <summary>
		/// The high and low frequency objects are dereferenced by OverallStatus, so both must be
		/// non-null before that property or GetHtml is used.
		/// </summary>
		public ValidationFrequencyData HighFrequencyData
		{
			get
			{
				return this._highFrequencyData;
			}
			set
			{
				this._highFrequencyData = value;
			}
		}

		public ValidationFrequencyData LowFrequencyData
		{
			get
			{
				return this._lowFrequencyData;
			}
			set
			{
				this._lowFrequencyData = value;
			}
		}

		/// <summary>
		/// May be null for objects built by the default or deserialization constructor.
		/// </summary>
		public EmsValidationData EmsValidationData
		{
			get
			{
				return this._emsValidationData;
			}
			set
			{
				this._emsValidationData = value;
			}
		}

		#endregion

		#region methods

		/// <summary>
		/// Get the Short Date from the unit data
		/// Parses Inputstring and returns date in Local Stringformat shortdate
		/// </summary>
		/// <param name="inputString"></param>
		/// <returns>Formatted String in SHort date</returns>
		private string GetLocalShortDate(string inputString)
		{
			// Parsing uses the current culture's date format, so the same input string can yield
			// different dates on machines with different day and month orders.
			DateTimeFormatInfo dateTimeFormatInfo = CultureInfo.CurrentCulture.DateTimeFormat;
			DateTime parsedDate;
			// When TryParse fails, parsedDate is left at DateTime.MinValue, so unparseable input
			// still returns a date string rather than throwing.
			DateTime.TryParse(inputString, dateTimeFormatInfo, DateTimeStyles.None, out parsedDate);
			// The parsed date is printed back in the current culture's short date pattern.
			return parsedDate.ToShortDateString().ToString(CultureInfo.CurrentCulture);
		}

		#endregion
	}
}
