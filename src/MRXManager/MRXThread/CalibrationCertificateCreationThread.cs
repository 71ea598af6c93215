/*
 * Runs one calibration-certificate job from a CertificateThreadParameter passed in as an object.
 * It checks the USB link, then reads the flash CSV (headings, instrument table and frequency
 * table) and the flash marker CSV into the shared CalibrationData singleton. It then looks up the
 * registry user through the web service to fill in the customer name and address, and takes the
 * issue and expiry dates from the connection manager's ecert data. A Certificate built from the
 * frequency statuses goes to the parameter's Callback. A missing connection or unreadable file
 * posts an error, sets Status to false and returns; a thrown exception is logged and passed to
 * ErrorCallback; the finally block posts the completion message on every path.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MRXManager.ConnectionManager;
using MRXManager.MRXData;
using MRXManager.MRXMessage;
using MRXManager.Properties;
using MRXManager.SystemMessageData;
using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

namespace MRXManager.MRXThread
{
    internal static class CalibrationCertificateCreationThread
    {
        public static void Run(object unparsedParameter)
        {
            var parameter = (CertificateThreadParameter)unparsedParameter;
            var overallFirmwareVersion = parameter.OverallFirmwareVersion;
            var integratedFinancialSystemsSerialNumber = parameter.CurrentDeviceIntegratedFinancialSystemsSerialNumber;
            // The declassified serial is used only to build the certificate, while the raw serial
            // is passed beside it to the Callback.
            var declassifiedIntegratedFinancialSystemsSerialNumber = IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(integratedFinancialSystemsSerialNumber);

            var connectionManager = ConnectionManager.ConnectionManager.Instance;
            var calibrationData = CalibrationData.Instance;
            var languageData = LanguageData.Instance;
            var systemMessageData = SystemMessageData.SystemMessageData.Instance;
            var webServiceInterface = WebServiceInterface.Instance;

            try
            {
                var message = languageData.GetTagFromName("MRXManager.MRXManagerForm.CalibrationThread.CalibrationStarted", "Calibration Started");
                systemMessageData.Text(message, SystemMessageData.SystemMessageData.Message.Information);
                // Clearing first means nothing from an earlier run is left in the singleton;
                // Status starts true, and each early-return branch below sets it back to false.
                calibrationData.Clear();
                calibrationData.Status = true;

                #region USB
                // Only the Disconnected state stops the run here; any other USB status goes on to
                // the file reads.
                if (connectionManager.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Disconnected)
                {
                    var messageText = languageData.GetTagFromName("MRXManager.MRXManagerForm.USBConnectionFailed", "USB Connection Failed");
                    var messageDetails = languageData.GetTagFromName("MRXManager.MRXManagerForm.PleaseReconnect", "Please Reconnect and Try Again");
                    systemMessageData.Text(messageText, SystemMessageData.SystemMessageData.Message.Error);
                    systemMessageData.Text(messageDetails, SystemMessageData.SystemMessageData.Message.Error);
                    systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Error);
                    calibrationData.Status = false;
                    // Returning from inside the try still runs the finally block, so "Calibration
                    // Complete" is posted after these error lines.
                    return;
                }
                #endregion

                #region Read ecert CSVs

                message = languageData.GetTagFromName("MRXManager.MRXManagerForm.CalibrationThread.USBConnected", "USB Connected");
                systemMessageData.Text(message, SystemMessageData.SystemMessageData.Message.Information);

                var command = new CalibrationMessage();
                // A null result means the flash CSV could not be read and leads to the else
                // branch, which ends the run.
                var flashCsvFilePath = command.ReadFlashCsvFile();
                var flashData = calibrationData.UnitCalibrationData.FlashCalibrationData;
                if (flashCsvFilePath != null)
                {
                    var properties = Settings.Default;

                    // The null-conditional means a missing heading leaves the field null rather
                    // than throwing.
                    flashData.SerialNumber = flashCsvFilePath.GetHeadingByName("FLASH_SERIAL")?.Value;
                    // A missing DATE_OF_CAL heading passes null to the parser, together with the
                    // date-time format from the application settings.
                    flashData.CalibrationDateTime = CertificateDataFunctions.ParseLocatorDateOfCalibration(flashCsvFilePath.GetHeadingByName("DATE_OF_CAL")?.Value, properties.LocatorFlashCsvDateTimeFormat);
                    
                    // The product comes from the connected unit's header, not from the CSV;
                    // FixProduct returns null for a model it does not map.
                    flashData.Product = FixProduct(MRXManager.ConnectionManager.ConnectionManager.Instance.UnitHeader.Model);
                    
                    flashData.TechnicianId = flashCsvFilePath.GetHeadingByName("TECHNICIAN_ID")?.Value;
                    flashData.Location1 = flashCsvFilePath.GetHeadingByName("LOCATION1")?.Value;
                    flashData.Location2 = flashCsvFilePath.GetHeadingByName("LOCATION2")?.Value;
                    flashData.Location3 = flashCsvFilePath.GetHeadingByName("LOCATION3")?.Value;
                    flashData.Location4 = flashCsvFilePath.GetHeadingByName("LOCATION4")?.Value;
                    flashData.Location5 = flashCsvFilePath.GetHeadingByName("LOCATION5")?.Value;
                    flashData.Temperature = flashCsvFilePath.GetHeadingByName("TEMPERATURE")?.Value;
                    flashData.RelativeHumidity = flashCsvFilePath.GetHeadingByName("RELATIVE_HUMIDITY")?.Value;
                    flashData.SequenceFile = flashCsvFilePath.GetHeadingByName("SEQUENCE_FILE")?.Value;
                    flashData.ItccVersion = flashCsvFilePath.GetHeadingByName("ITCC_VERSION")?.Value;
                    flashData.RigId = flashCsvFilePath.GetHeadingByName("RIG_ID")?.Value;
                    flashData.RigDescription = flashCsvFilePath.GetHeadingByName("RIG_DESCRIPTION")?.Value;

                    // Table 0 of the flash CSV holds the instruments and table 1 holds the
                    // frequencies; a missing table is skipped without error.
                    var instrumentTable = flashCsvFilePath.GetTableByIndex(0);
                    if (instrumentTable != null)
                    {
                        var dateFormat = properties.LocatorFlashCsvDateFormat;
                        // The strings name the CSV columns used for model number, description,
                        // serial number, last calibration date and due date, in the order
                        // CreateStagedInstrument takes them.
                        var instruments = instrumentTable.Rows.Select(row => CertificateDataFunctions.CreateStagedInstrument(row, dateFormat, "modelnumber", "modeldesc", "sernumb", "lastcaldate", "duecaldate")).ToArray();
                        var instrumentTableErrors = CertificateDataFunctions.FindStagedInstrumentErrors(instruments, dateFormat).ToArray();
                        // All instrument errors are gathered before any are added and thrown as
                        // one FormatException, one blank line between each; the catch below sends
                        // it to ErrorCallback, so flashData.Instrument receives no rows from a
                        // table with errors.
                        if (instrumentTableErrors.Any()) throw new FormatException(string.Join($"{Environment.NewLine}{Environment.NewLine}", instrumentTableErrors));
                        flashData.Instrument.AddRange(CertificateDataFunctions.ConvertConvertibleStagedInstrumentsToInstruments(instruments));
                    }

                    var frequencyTable = flashCsvFilePath.GetTableByIndex(1);
                    if (frequencyTable != null)
                    {
                        // The rows are dynamic, so each column name below is bound at run time,
                        // and a binding failure lands in the catch.
                        foreach (dynamic dataRow in frequencyTable.Rows)
                        {
                            var newState = new Frequency
                            {
                                Freq = dataRow.FREQUENCY,
                                HorizontalTopBottomHigh = dataRow.H_TOP_BOT_HIGH,
                                HorizontalTopBottomLow = dataRow.H_TOP_BOT_LOW,
                                VerticalTopBottomHigh = dataRow.V_TOP_BOT_HIGH,
                                VerticalTopBottomLow = dataRow.V_TOP_BOT_LOW,
                                Uncertainty = dataRow.UNCERTAINTY,
                                HighLimit = dataRow.HIGHLIMIT,
                                LowLimit = dataRow.LOWLIMIT,
                                Status = dataRow.PASSFAIL,
                            };
                            // Order is kept, and these statuses are what the certificate is built
                            // from at the end of the try.
                            flashData.Frequency.Add(newState);
                        }
                    }
                }
                else
                {
                    message = languageData.GetTagFromName("MRXManager.MRXManagerForm.CalibrationThread.ReadFlashCSVFailed", "Error Reading Flash CSV");
                    systemMessageData.Text(message, SystemMessageData.SystemMessageData.Message.Error);
                    calibrationData.Status = false;
                    return;
                }

                // The marker file is read only after the flash CSV has been read; a null result
                // ends the run the same way.
                var flashMarkerFilePath = command.ReadFlashMarkerCsvFile();

                if (flashMarkerFilePath != null)
                {
                    var markerCalibrationDataList = new List<MarkerCalibrationData>();

                    // Only table 1 of the marker file is read.
                    var markerTable = flashMarkerFilePath.GetTableByIndex(1);
                    if (markerTable != null)
                    {
                        foreach (dynamic dataRow in markerTable.Rows)
                        {
                            var markerData = new MarkerCalibrationData
                            {
                                Gain = dataRow.Gain,
                                Red = dataRow.Red,
                                Blue = dataRow.Blue,
                                RedBlue = dataRow["blue/red"],
                                Green = dataRow.Green,
                                Orange = dataRow.Orange,
                                Yellow = dataRow.Yellow,
                                BlackOrange = dataRow["black/orange"],
                                Purple = dataRow.Purple,
                                Natural = dataRow.Natural,
                                Uncertainty = dataRow.Uncertainty,
                                HL = dataRow.HL,
                                LL = dataRow.LL,
                                Status = dataRow.Status
                            };
                            markerCalibrationDataList.Add(markerData);
                        }

                        // The marker list is replaced only when the table exists; otherwise the
                        // singleton keeps whatever Clear left there.
                        CalibrationData.Instance.UnitCalibrationData.MarkerCalibrationData = markerCalibrationDataList;
                    }
                }
                else
                {
                    message = languageData.GetTagFromName("MRXManager.MRXManagerForm.CalibrationThread.ReadFlashCSVFailed", "Error Reading Flash CSV Marker Data");
                    systemMessageData.Text(message, SystemMessageData.SystemMessageData.Message.Error);
                    calibrationData.Status = false;
                    return;
                }
                #endregion

                var errorMessage = string.Empty;
                var user = new User();
                // The credentials come from the registry, and the web-service calls below fill the
                // rest of the user record.
                user.ReadFromRegistry();
                bool userExists = false;
                // userExists and errorMessage are outputs; when the user is not found,
                // GetUserRecord is skipped and the address below is built from whatever the
                // registry read left in the record.
                webServiceInterface.UserExists(user.UserName, user.Password, ref userExists, ref errorMessage, false);
                if (userExists)
                {
                    // The raw msz fields are passed instead of properties because C# cannot pass a
                    // property by ref; the calls fill them in place, and the property getters read
                    // them afterwards.
                    webServiceInterface.GetUserRecord(user.mszUserName, user.mszPassword, ref user.mszRealName, ref user.mszAccess, ref user.mszCompany, ref user.mszAddressLine1, ref user.mszAddressLine2, ref user.mszPostCode, ref user.mszCounty, ref user.mszCountry, ref user.mszTelephone, ref user.mszMobile, ref user.mszEcertCount, ref user.mszPrivilege, ref user.mszNotification, ref user.mszMarketingNotification, ref errorMessage, parameter.Software, parameter.SoftwareVersion);
                }
                calibrationData.UnitCalibrationData.Customer = user.UserName;

                // Parts are joined with commas in a fixed order and empty parts are skipped; for
                // example Company "C", County "K" and PostCode "P" with the rest empty give
                // "C,K,P". A null Company concatenates as empty, so the result then starts with a
                // comma.
                var customerAddress = string.Empty;
                customerAddress = user.Company;
                if (!string.IsNullOrEmpty(user.AddressLine1))
                {
                    customerAddress = customerAddress + "," + user.AddressLine1;
                }

                if (!string.IsNullOrEmpty(user.AddressLine2))
                {
                    customerAddress = customerAddress + "," + user.AddressLine2;
                }

                if (!string.IsNullOrEmpty(user.County))
                {
                    customerAddress = customerAddress + "," + user.County;
                }

                if (!string.IsNullOrEmpty(user.Country))
                {
                    customerAddress = customerAddress + "," + user.Country;
                }

                if (!string.IsNullOrEmpty(user.PostCode))
                {
                    customerAddress = customerAddress + "," + user.PostCode;
                }

                calibrationData.UnitCalibrationData.CustomerAddress = customerAddress;
                
                var issueDate = new DateTime();
                var expiryDate = new DateTime();
                // The ecert dates are seconds counted from the Unix epoch; for example a
                // DispatchDate of 86400 gives 2 January 1970, midnight UTC.
                var originDate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                issueDate = originDate.Date.AddSeconds(connectionManager.EcertData.DispatchDate);
                expiryDate = originDate.Date.AddSeconds(connectionManager.EcertData.CalibrationValidToDate);

                var unitData = calibrationData.UnitCalibrationData;
                unitData.IssueDate = issueDate;
                unitData.ExpiryDate = expiryDate;

                // The callback runs only when every step above has succeeded; the certificate is
                // built from the frequency Status values, the issue date and the Standard
                // certificate type, with the file name put through the parameter's cipherer.
                parameter.Callback.Invoke(Certificate.FromResult(parameter.OutputDirectory, declassifiedIntegratedFinancialSystemsSerialNumber, flashData.Frequency.Select(dataRow => dataRow.Status), issueDate, CertificateType.Standard, parameter.FileNameCipherer, parameter.ElectronicCertificateFileExtension), integratedFinancialSystemsSerialNumber);
            }
            catch (Exception e)
            {
                // The exception is logged and then handed to the caller's ErrorCallback, so a
                // failure reaches the caller by this route rather than through the Callback.
                ExceptionLog.Instance.Write("CalibrationThread.Run", e);
                parameter.ErrorCallback.Invoke(e);
            }
            finally
            {
                // A finally block runs after normal completion, early returns and caught
                // exceptions alike, so this message and its divider close every run.
                var message = languageData.GetTagFromName("MRXManager.MRXManagerForm.CalibrationThread.Run", "Calibration Complete");
                systemMessageData.Text(message, SystemMessageData.SystemMessageData.Message.Information);
                systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Information);
            }
        }

        private static string FixProduct(int? model)
        {
            try
            {
                // A null model matches no case and falls through to the throw, as does any value
                // other than the three listed.
                switch (model)
                {
                    case 72:
                        return "RD7K2RX";
                    case 82:
                        return "RD8K2RX";
                    case 81:
                        return "RD8100 USC";
                }

                // The exception is caught straight away in this method, so it is only logged and
                // never reaches Run, which gets null for the product.
                throw new Exception("Invalid Model returned in CalibrationThread");
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("CalibrationThread.FixProduct", e);
            }

            return null;
        }
    }
}
