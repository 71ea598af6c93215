/*
 * Reads survey measurement logs from a locator over USB, stores them or hands them back, and
 * deletes them from the device. On the binary path, UploadSurveyDirectory reads the log count from
 * EEPROM. EepromReadLog then reads each fixed-size record through EepromReadBytes and appends it
 * to the shared MRXData.Instance.UnitSurveyData list. On the ASCII path, UploadSurveyDirectoryNP
 * asks for the count and then for each log's comma-separated fields, and putLogIn parses those
 * fields into the same list. Read and Clear take a boxed parameter struct, leave the device
 * exchange to SurveyMeasurementLogCommands, and report through the struct's callback.
 */
using log4net;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Math;
using Rentadex.Bellelor.Processing;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Date = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date;
using MRXSettings = MRXManager.Properties.Settings;
using NewProtocol = MRXManager.MRXMessage.NewProtocol;
using SeSettings = Rentadex.Bellelor.Device.Communication.Properties.Settings;
using Time = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Time;

namespace MRXManager.MRXThread
{
    using MRXData = MRXManager.MRXData.SurveyData;
    using SystemMessageData = MRXManager.SystemMessageData.SystemMessageData;

    public static class SurveyMeasurementLogsThread
    {
        public const int EEPROM_MAX_ADDRESS = 0x7F;  // 128 bytes
        public const int EEPROM_MAX_BYTES = (EEPROM_MAX_ADDRESS + 1);
        public const int EEPROM_MAX_PAGE_BYTES = 0x10;
        public const int EEPROM_MAX_BLOCK_BYTES = 4;

        public const int ERROR_EEPROM_MAX_ADDRESS = -1;
        public const int ERROR_EEPROM_NULL_POINTER = -2;
        public const int ERROR_EEPROM_READ_BLOCK_BYTES = -3;
        public const int ERROR_EEPROM_WRITE_BLOCK_BYTES = -4;
        public const int ERROR_EEPROM_READ_TIMEOUT = -5;
        public const int ERROR_EEPROM_WRITE_ENABLE_LATCH = -6;
        public const int ERROR_EEPROM_WRITE_FAIL = -7;

        public const int EE_MAX_ADDRESS = 0x1FFFF;   // 128K bytes
        public const int EE_PAGE_SIZE_BYTES = 0x100; // 256 Bytes

        /// <summary>
        /// Address of the stored log count; UploadSurveyDirectory reads two bytes from it, and the
        /// value is also passed through to every NewProtocol reply call.
        /// </summary>
        public const int EE_ADR_DATAFILEIDX = 0x200;
        /// <summary>
        /// Upper bound on log indexes: EepromReadLog accepts 1 to this value, UploadSurveyDirectory
        /// stops when the stored count reaches it, and UploadSurveyDirectoryNP rejects counts above
        /// it plus one.
        /// </summary>
        public const int EE_MAX_FILE_INDEX = 1000;

        /// <summary>
        /// Base address of the first record; record n starts at EE_ADR_DATALOG + (n - 1) *
        /// EE_MAX_LOG_DATA_SIZE_BYTES.
        /// </summary>
        public const int EE_ADR_DATALOG = 0x1000;

        public const int EE_ADR_DATALOG_BLACKBIRD = 0x8000;

        /// <summary>
        /// Record stride used by EepromReadLog; 144 bytes stays under the 256-byte page limit that
        /// EepromReadBytes checks.
        /// </summary>
        public const int EE_MAX_LOG_DATA_SIZE_U32 = 36;  // 36 words
        public const int EE_MAX_LOG_DATA_SIZE_BYTES = (4 * EE_MAX_LOG_DATA_SIZE_U32);  // 144 bytes

        public const int EE_LOG_DATA_SIZE_U32 = 36;  // 36 words
        public const int EE_LOG_DATA_SIZE_BYTES = (4 * EE_LOG_DATA_SIZE_U32);  // 144 bytes

        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Reads the stored log count from EEPROM and then each log from index 1 up to that count.
        /// Returns the status of the count read, not the number of logs read. A count of 0 reads
        /// nothing.
        /// </summary>
        private static int UploadSurveyDirectory()
        {
            int count = 0;

            try
            {
                byte[] dataFileIndex = new byte[4];

                // Asks for two bytes. The read rounds this up to one 32-bit word and, on success,
                // replaces dataFileIndex with the converted array, so the count comes from its
                // first two bytes.
                count = SurveyMeasurementLogsThread.EepromReadBytes(ref dataFileIndex, SurveyMeasurementLogsThread.EE_ADR_DATAFILEIDX, 2);
                UInt16 fileIndex = BitConverter.ToUInt16(dataFileIndex, 0);

                string numberOfSurveyLogsTag = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.SurveyReadThread.NumberOfSurveyLogs", "Number Of Survey Logs");
                SystemMessageData.Instance.Text(numberOfSurveyLogsTag + " : " + fileIndex.ToString(), SystemMessageData.Message.Information);
                log.Info(string.Format("File Index {0}", fileIndex));

                // A count of 1000 or more is treated as invalid and nothing is read; the user
                // message and log entry above are still written.
                if (fileIndex >= SurveyMeasurementLogsThread.EE_MAX_FILE_INDEX)
                {
                    // Problem - return
                    return count;
                }

                DateTime dateTime = DateTime.UtcNow;
                Date date = new Date((byte)dateTime.Day, (byte)dateTime.Month, (Int16)dateTime.Year);
                Time time = new Time((byte)dateTime.Hour, (byte)dateTime.Minute, (byte)dateTime.Second);

                // Indexes are 1-based, so a count of 3 reads records 1, 2 and 3; each record read
                // without error is appended to the shared survey list.
                for (int i = 1; i <= fileIndex; i++)
                {
                    EepromReadLog(date, time, (UInt16)i);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyReadThread.UploadSurveyDirectory", ex);
            }

            return count;
        }

        /// <summary>
        /// Turns each ASCII log, already split into comma-separated fields, into a UnitSurveyData
        /// and appends it to MRXData.Instance.UnitSurveyData. Field 0 is not read and fields 1 to
        /// 33 map by position, so a reply with fewer fields throws. Floats use the invariant
        /// culture so a '.' decimal point parses under any system locale. A parse failure throws
        /// out of the loop, and records appended before it stay in the list.
        /// </summary>
        private static void putLogIn(List<List<string>> logs)
        {
            foreach (List<string> log in logs)
            {
                UnitSurveyData surveyRecord = new UnitSurveyData();
                surveyRecord.UserData = new UnitSurveyUserData(String.Empty);
                surveyRecord.LocatorData.EepromFileIndex = UInt32.Parse(log.ElementAt(1));
                surveyRecord.LocatorData.Mode = UInt32.Parse(log.ElementAt(2));
                surveyRecord.LocatorData.LocateFrequency = float.Parse(log.ElementAt(3), CultureInfo.InvariantCulture);
                surveyRecord.LocatorData.LogID = uint.Parse(log.ElementAt(4));
                surveyRecord.LocatorData.AdditionalData = uint.Parse(log.ElementAt(5));
                surveyRecord.LocatorData.Depth = float.Parse(log.ElementAt(6), CultureInfo.InvariantCulture);
                surveyRecord.LocatorData.FaultFindSignal = float.Parse(log.ElementAt(7), CultureInfo.InvariantCulture);
                surveyRecord.LocatorData.Current = float.Parse(log.ElementAt(8), CultureInfo.InvariantCulture);
                surveyRecord.LocatorData.CDPhase = float.Parse(log.ElementAt(9), CultureInfo.InvariantCulture);
                surveyRecord.LocatorData.SignalStrength = float.Parse(log.ElementAt(10), CultureInfo.InvariantCulture);
                surveyRecord.LocatorData.Gain = float.Parse(log.ElementAt(11), CultureInfo.InvariantCulture);
                surveyRecord.LocatorData.LocatorGpsMode = uint.Parse(log.ElementAt(12));
                surveyRecord.MrxData.Type = UInt32.Parse(log.ElementAt(13));
                surveyRecord.MrxData.Depth = float.Parse(log.ElementAt(14), CultureInfo.InvariantCulture);
                surveyRecord.MrxData.Signal = float.Parse(log.ElementAt(15), CultureInfo.InvariantCulture);
                surveyRecord.MrxData.Gain = float.Parse(log.ElementAt(16), CultureInfo.InvariantCulture);
                // The date arrives as a decimal number whose hex digits carry day, month and year.
                // With 8 digits, digits 0-1 are the day, digit 2 is skipped, digit 3 is the month
                // and digits 4-7 are the year. With 7 digits the day has one digit and each later
                // position moves left by one. For example, 0x1A0C0123 gives "1a0c0123": day 26,
                // month 12, year 291.
                string stringDate = Convert.ToString(uint.Parse(log.ElementAt(17)), 16);
                bool shortDay = (stringDate.Length == 7);
                byte day = (shortDay) ?
                    Convert.ToByte(Int16.Parse(stringDate.Substring(0, 1), NumberStyles.HexNumber)) :
                    Convert.ToByte(Int16.Parse(stringDate.Substring(0, 2), NumberStyles.HexNumber));
                byte month = (shortDay) ?
                    Convert.ToByte(Int16.Parse(stringDate.Substring(2, 1), NumberStyles.HexNumber)) :
                    Convert.ToByte(Int16.Parse(stringDate.Substring(3, 1), NumberStyles.HexNumber));
                Int16 year = (shortDay) ?
                    Int16.Parse(stringDate.Substring(3, 4), NumberStyles.HexNumber) :
                    Int16.Parse(stringDate.Substring(4, 4), NumberStyles.HexNumber);
                surveyRecord.RtcData.Date = new Date(day, month, year);
                // Pads the time to at least five digits, so "15" becomes "00015" and splits into
                // hour 0, minute 0, second 15. This also rewrites the field in the list passed in.
                log[18] = log[18].PadLeft(5, '0');
                // Five digits are read as H MM SS and six as HH MM SS, so "93015" is 9:30:15 and
                // "143015" is 14:30:15.
                bool shortTime = (log.ElementAt(18).Length <= 5);
                surveyRecord.RtcData.Time.Hour = (shortTime) ?
                    Convert.ToByte(log.ElementAt(18).Substring(0, 1)) :
                    Convert.ToByte(log.ElementAt(18).Substring(0, 2));
                surveyRecord.RtcData.Time.Minute = (shortTime) ?
                    Convert.ToByte(log.ElementAt(18).Substring(1, 2)) :
                    Convert.ToByte(log.ElementAt(18).Substring(2, 2));
                surveyRecord.RtcData.Time.Second = (shortTime) ?
                    Convert.ToByte(log.ElementAt(18).Substring(3, 2)) :
                    Convert.ToByte(log.ElementAt(18).Substring(4, 2));
                surveyRecord.RtcData.GpsRtcUpdate = UInt32.Parse(log.ElementAt(19));
                // The GPS date uses the same hex-digit layout as the RTC date above, but its year
                // is parsed as unsigned.
                string stringGpsDate = Convert.ToString(uint.Parse(log.ElementAt(20)), 16);
                shortDay = (stringGpsDate.Length == 7);
                surveyRecord.GpsData.Day = (shortDay) ?
                    Convert.ToByte(Int16.Parse(stringGpsDate.Substring(0, 1), NumberStyles.HexNumber)) :
                    Convert.ToByte(Int16.Parse(stringGpsDate.Substring(0, 2), NumberStyles.HexNumber));
                surveyRecord.GpsData.Month = (shortDay) ?
                    Convert.ToByte(Int16.Parse(stringGpsDate.Substring(2, 1), NumberStyles.HexNumber)) :
                    Convert.ToByte(Int16.Parse(stringGpsDate.Substring(3, 1), NumberStyles.HexNumber));
                surveyRecord.GpsData.Year = (shortDay) ?
                    UInt16.Parse(stringGpsDate.Substring(3, 4), NumberStyles.HexNumber) :
                    UInt16.Parse(stringGpsDate.Substring(4, 4), NumberStyles.HexNumber);

                surveyRecord.GpsData.UTC = float.Parse(log.ElementAt(21), CultureInfo.InvariantCulture);
                surveyRecord.GpsData.HorizontalDilution = float.Parse(log.ElementAt(22), CultureInfo.InvariantCulture);
                surveyRecord.GpsData.Altitude = float.Parse(log.ElementAt(23), CultureInfo.InvariantCulture);
                surveyRecord.GpsData.GeoID = float.Parse(log.ElementAt(24), CultureInfo.InvariantCulture);
                surveyRecord.GpsData.DgpsTime = uint.Parse(log.ElementAt(25));
                surveyRecord.GpsData.DgpsID = uint.Parse(log.ElementAt(26));
                surveyRecord.GpsData.GeoIDUnits = uint.Parse(log.ElementAt(27));
                surveyRecord.GpsData.GpsFix = uint.Parse(log.ElementAt(28));
                surveyRecord.GpsData.NumberSatellites = uint.Parse(log.ElementAt(29));
                surveyRecord.GpsData.AltitudeUnits = uint.Parse(log.ElementAt(30));
                surveyRecord.GpsData.Latitude = double.Parse(log.ElementAt(31), CultureInfo.InvariantCulture);
                surveyRecord.GpsData.Longitude = double.Parse(log.ElementAt(32), CultureInfo.InvariantCulture);
                surveyRecord.GpsData.TimeReference = uint.Parse(log.ElementAt(33));
                MRXData.Instance.UnitSurveyData.Add(surveyRecord);
            }
        }

        /// <summary>
        /// Reads u32NoBytes bytes from an EEPROM address by sending a read command over USB and
        /// collecting 32-bit words from the response buffer. Returns the SendCommand status, with 0
        /// meaning success. u8Data is replaced with the converted words only on success, so on
        /// failure the caller's buffer is unchanged. An exception is logged and the status reached
        /// so far is returned.
        /// </summary>
        private static int EepromReadBytes(ref byte[] u8Data, uint u32StartAddress, uint u32NoBytes)
        {
            int returnVal = 0;

            try
            {
                log.Info(String.Format("Eeprom Address =  0x{0}, ", u32StartAddress.ToString("X8")));
                // Out-of-range addresses and sizes are only logged here; the request is still
                // sent.
                if (u32StartAddress > EE_MAX_ADDRESS)
                {
                    log.Info(String.Format("Error Maximum Eeprom Address 0x{0} exceeded for 128 Kbyte Eeprom\n", EE_MAX_ADDRESS.ToString("X8")));
                }

                log.Info(String.Format("Number of Bytes = {0}", u32NoBytes));

                if (u32NoBytes > EE_PAGE_SIZE_BYTES)
                {
                    log.Info(String.Format("Error Number of bytes greater than an Eeprom page size = {0}\n", EE_PAGE_SIZE_BYTES));
                }

                // reset buffers ...
                USBInterface.ResetMessageBuffers();

                // clear out old data ...
                USBInterface.InitCommandMessage();

                // clear out old data ...
                USBInterface.InitResponseMessage();

                // request 32-bit data read form usb pCb ...
                uint commandSize = (uint)(u32NoBytes / 4);

                // round up
                if ((u32NoBytes % 4) != 0)
                {
                    // Example: 2 bytes give 0 whole words plus one for the remainder, so 1 word;
                    // 144 bytes give exactly 36 words.
                    commandSize++;
                }

                uint responseSize = 5;
                // Read Write Uint32 via USB

                uint packetCount = 5 + commandSize;
                // don't include final checksum data ...

                USBInterface.SetCommandMessage(0, responseSize);
                // Command layout: word 0 is the response size, word 1 the packet count (five
                // header words plus the data words), word 2 the command code, word 3 the byte
                // count and word 4 the start address.
                USBInterface.SetCommandMessage(1, packetCount);
                USBInterface.SetCommandMessage(2, 902);
                USBInterface.SetCommandMessage(3, u32NoBytes);
                USBInterface.SetCommandMessage(4, u32StartAddress);

                // send command to locator ...
                returnVal = (int)USBInterface.SendCommand();

                // command prsent ok ...
                if (returnVal == 0)
                {
                    // array to hold data ... pCb returns 32-bit words not bytes
                    uint[] u32Data = new uint[commandSize];

                    // get data from screen response buffer ... data begins at location 5 in buffer ...
                    for (uint i = 0; i < commandSize; i++)
                    {
                        u32Data[i] = (uint)USBInterface.GetResponseMessage((Int32)(5 + i));
                    }

                    // convert uint array to ubyte array ...
                    u8Data = Utilities.ConvertFromUintArray(u32Data);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyReadThread.EepromReadBytes", ex);
            }

            return returnVal;
        }

        /// <summary>
        /// Reads one fixed-size record by its 1-based index and appends it, with empty user data,
        /// to the shared survey list. UnitSurveyReadData.ConvertToRecord decodes the record from
        /// the start of the byte buffer, and its sections are copied into a new UnitSurveyData.
        /// Returns the read status; an out-of-range index is only logged and returns 0.
        /// </summary>
        private static int EepromReadLog(Date date, Time time, UInt32 u32LogIndex)
        {
            int returnVal = 0;

            try
            {
                UInt32 logRecordSize = EE_MAX_LOG_DATA_SIZE_BYTES;

                // Valid indexes are 1 to 1000; for example, index 3 starts at 0x1000 + 2 * 144 =
                // 0x1120.
                if ((u32LogIndex >= 1) && (u32LogIndex <= EE_MAX_FILE_INDEX))
                {
                    // Locate a single log ...
                    UInt32 u32StartAddress = SurveyMeasurementLogsThread.EE_ADR_DATALOG + (u32LogIndex - 1) * logRecordSize;

                    // create array to hold data bytes ...
                    byte[] u8Data = new byte[EE_MAX_LOG_DATA_SIZE_BYTES];
                    returnVal = SurveyMeasurementLogsThread.EepromReadBytes(ref u8Data, u32StartAddress, EE_MAX_LOG_DATA_SIZE_BYTES);

                    if (returnVal == 0)
                    {
                        UnitSurveyData surveyRecord = new UnitSurveyData();
                        UnitSurveyReadData surveyReadBase = new UnitSurveyReadData();

                        UnitSurveyReadData.ConvertToRecord(u8Data, 0, ref surveyReadBase);

                        surveyRecord.UserData = new UnitSurveyUserData(String.Empty);
                        surveyRecord.LocatorData = surveyReadBase.LocatorData;
                        surveyRecord.MrxData = surveyReadBase.MrxData;
                        surveyRecord.GpsData = surveyReadBase.GpsData;
                        surveyRecord.RtcData = surveyReadBase.RtcData;
                        surveyRecord.Checksum = surveyReadBase.Checksum;

                        MRXData.Instance.UnitSurveyData.Add(surveyRecord);
                    }
                    else
                    {
                        log.Info("Error reading Log record\n");
                    }
                }
                else
                {
                    log.Info("Invalid Log Index (1 to 1000)\n");
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyReadThread.EepromReadLog", ex);
            }

            return returnVal;
        }

        /// <summary>
        /// Reads every log over the ASCII protocol. It first asks for the number of logs, then for
        /// each index from that count down to 1 selects the log and requests its fields, and
        /// finally parses all collected replies with putLogIn. Logs are therefore appended highest
        /// index first. Always returns 0; any failure is logged, and a failure before putLogIn adds
        /// no records.
        /// </summary>
        private static int UploadSurveyDirectoryNP(Version overallFirmwareVersion)
        {
            int count = 0;
            string returnData = string.Empty;
            const uint BeginningDeviceFileIndex = 1;

            List<List<string>> NewLogFormatting = new List<List<string>>();

            try
            {
                USBInterface.SendCommand("$RDSMLSC\n");
                Thread.Sleep(155);

                NewProtocol.ReceiveReply(ref returnData, overallFirmwareVersion, SurveyMeasurementLogsThread.EE_ADR_DATAFILEIDX, SurveyMeasurementLogsThread.EE_MAX_FILE_INDEX, 1);
                // The count is the second comma-separated field of the reply text before '*'; a
                // reply shaped like "$X,12*hh" gives 12.
                int fileIndex = Int32.Parse(returnData.Split('*')[0].Split(',')[1]);

                // Zero means no logs, and values above 1001 are also treated as no data. Either
                // case warns the user, clears MRXData.Instance.Status and returns before any log
                // is requested.
                if ((fileIndex == 0) || (fileIndex > EE_MAX_FILE_INDEX + 1))
                {
                    string noSurveyMeasurementsAvailableTag = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.NoSurveyMeasurements", "No Survey Measurements Available");
                    SystemMessageData.Instance.Text(noSurveyMeasurementsAvailableTag, SystemMessageData.Message.Warning);
                    MRXData.Instance.Status = false;
                    return 0;
                }

                // The int counter is compared with a uint constant, so both widen to long; the
                // loop runs fileIndex times and ends at index 1.
                for (int i = fileIndex; i >= BeginningDeviceFileIndex; i--)
                {
                    USBInterface.SendCommand(String.Format("$RDSMLPC,{0}\n", i));

                    Thread.Sleep(300);

                    // The reply to the selection command lands in returnData and is then
                    // overwritten by the reply to the field request, which is the only reply split
                    // and kept.
                    NewProtocol.ReceiveReply(ref returnData, overallFirmwareVersion, SurveyMeasurementLogsThread.EE_ADR_DATAFILEIDX, SurveyMeasurementLogsThread.EE_MAX_FILE_INDEX, 1);
                    USBInterface.SendCommand("$RDSMLBC,1\n");
                    Thread.Sleep(300);
                    NewProtocol.ReceiveReply(ref returnData, overallFirmwareVersion, SurveyMeasurementLogsThread.EE_ADR_DATAFILEIDX, SurveyMeasurementLogsThread.EE_MAX_FILE_INDEX, 1);

                    // Keeps the text before '*' as a list of fields, whose positions are what
                    // putLogIn reads by index.
                    NewLogFormatting.Add(returnData.Split('*')[0].Split(',').ToList());
                }

                putLogIn(NewLogFormatting);

            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyReadThread.UploadSurveyDirectory", ex);
            }

            return count;
        }

        /// <summary>
        /// Sends the ASCII delete command with its fixed argument and reads one reply without
        /// checking it. Always returns 0, and any exception is only logged.
        /// </summary>
        private static int ClearSurveyDirectoryNP(Version overallFirmwareVersion)
        {
            int count = 0;
            string returnData = string.Empty;

            try
            {
                USBInterface.SendCommand("$RDSMLDC,7384\n");
                Thread.Sleep(155);

                NewProtocol.ReceiveReply(ref returnData, overallFirmwareVersion, SurveyMeasurementLogsThread.EE_ADR_DATAFILEIDX, SurveyMeasurementLogsThread.EE_MAX_FILE_INDEX, 1);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SurveyReadThread.ClearSurveyDirectory", ex);
            }


            return count;
        }

        /// <summary>
        /// Bundles the firmware version and the completion callback so Clear(object) can receive
        /// them as a single boxed argument.
        /// </summary>
        internal struct ClearParameter
        {
            internal Version OverallFirmwareVersion { get; }
            internal Action<bool> Callback { get; }

            internal ClearParameter(Version overallFirmwareVersion, Action<bool> callback)
            {
                OverallFirmwareVersion = overallFirmwareVersion;
                Callback = callback;
            }
        }

        /// <summary>
        /// Deletes the logs through SurveyMeasurementLogCommands, giving it a sender that issues a
        /// command and waits for one ASCII reply; the boolean result is whatever
        /// DeleteSurveyMeasurementLogs returns. Uses the same fixed argument as
        /// ClearSurveyDirectoryNP.
        /// </summary>
        static bool Clear(Version overallFirmwareVersion) =>
            SurveyMeasurementLogCommands.DeleteSurveyMeasurementLogs
            (
                command => MRXManager.MRXMessage.NewProtocol.SendCommandAndReceiveAsciiReply(command, overallFirmwareVersion, SurveyMeasurementLogsThread.EE_ADR_DATAFILEIDX, SurveyMeasurementLogsThread.EE_MAX_FILE_INDEX, 1, 0),
                overallFirmwareVersion,
                7384
            );

        /// <summary>
        /// The object signature fits ParameterizedThreadStart, and the argument must be a boxed
        /// ClearParameter or the cast throws. The callback runs on the calling thread with the
        /// delete result; an exception from the delete is not caught here.
        /// </summary>
        public static void Clear(object unparsedParameter)
        {
            ClearParameter parameter = (ClearParameter)unparsedParameter;
            parameter.Callback(
                Clear(parameter.OverallFirmwareVersion));
        }

        /// <summary>
        /// Arguments for Read: how many logs the locator holds, whether to delete them after
        /// reading, a progress sink, the completion callback, the firmware version, and an optional
        /// batch size passed straight to the reader.
        /// </summary>
        internal struct ReadParameter
        {
            internal uint NumberOfSurveyMeasurementLogsOnLocator { get; }
            internal bool AreLogsToBeDeletedFromDevice { get; }
            internal Action<Progress> ProgressReporter { get; }
            internal Func<IEnumerable<TaggableLog<SurveyMeasurementLogData>>, bool, bool, Exception, object> Callback { get; }
            internal Version OverallFirmwareVersion { get; }
            internal uint? ReadBatchSize { get; }

            internal ReadParameter(uint numberOfSurveyMeasurementLogsOnLocator, bool areLogsToBeDeletedFromDevice, Action<Progress> progressReporter, Func<IEnumerable<TaggableLog<SurveyMeasurementLogData>>, bool, bool, Exception, object> callback, Version overallFirmwareVersion, uint? readBatchSize = null)
            {
                NumberOfSurveyMeasurementLogsOnLocator = numberOfSurveyMeasurementLogsOnLocator;
                AreLogsToBeDeletedFromDevice = areLogsToBeDeletedFromDevice;
                ProgressReporter = progressReporter;
                Callback = callback;
                OverallFirmwareVersion = overallFirmwareVersion;
                ReadBatchSize = readBatchSize;
            }
        }

        /// <summary>
        /// Reads all logs over the ASCII protocol and ends by calling the callback, unless an
        /// exception type other than the three caught below escapes. The index range is 0 to count
        /// - 1, so 5 logs read indexes 0 to 4.
        /// </summary>
        public static void Read(object unparsedParameter)
        {
            ReadParameter parameter = (ReadParameter)unparsedParameter;
            Version overallFirmwareVersion = parameter.OverallFirmwareVersion;
            bool areLogsToBeDeletedFromDevice = parameter.AreLogsToBeDeletedFromDevice;
            MRXSettings mrxSettings = MRXSettings.Default;
            var lastPossibleSurveyMeasurementLogIndex = parameter.NumberOfSurveyMeasurementLogsOnLocator - 1;

            IEnumerable<TaggableLog<SurveyMeasurementLogData>> surveyMeasurementLogs = Enumerable.Empty<TaggableLog<SurveyMeasurementLogData>>();
            Exception exception = null;

            try
            {
                // The first sender handles batch requests and expects
                // numberOfLogsAtAndBeforePointer replies; the second expects exactly one. ToArray
                // forces every read to happen inside this try, so response and parse errors are
                // caught here rather than surfacing later while the callback enumerates the logs.
                surveyMeasurementLogs = SurveyMeasurementLogCommands.ReadSurveyMeasurementLogs
                (
                    (command, numberOfLogsAtAndBeforePointer) => NewProtocol.SendCommandAndReceiveAsciiReply(command, overallFirmwareVersion, SurveyMeasurementLogsThread.EE_ADR_DATAFILEIDX, SurveyMeasurementLogsThread.EE_MAX_FILE_INDEX, numberOfLogsAtAndBeforePointer, 0),
                    command => NewProtocol.SendCommandAndReceiveAsciiReply(command, overallFirmwareVersion, SurveyMeasurementLogsThread.EE_ADR_DATAFILEIDX, SurveyMeasurementLogsThread.EE_MAX_FILE_INDEX, 1, 0),
                    new Unsigned32BitIntegerRange(0, lastPossibleSurveyMeasurementLogIndex),
                    mrxSettings.MaximumNumberOfLogRetrievalReattempts,
                    SeSettings.Default.FieldSeparationCharacter,
                    '\n',
                    overallFirmwareVersion,
                    mrxSettings.ExpectedNumberOfFieldsPerSurveyMeasurementLog,
                    parameter.ProgressReporter,
                    parameter.ReadBatchSize
                ).
                    ToArray();
            }
            catch (UnexpectedResponseException unexpectedResponseException)
            {
                // On any caught error, surveyMeasurementLogs keeps its empty value, so the
                // callback receives no logs along with the exception.
                exception = new IOException(
                    "One or more Survey Measurement Logs were not returned in the expected form from the locator.  See the exception log for details.",
                    unexpectedResponseException
                );
            }
            catch (ArgumentException argumentException)
            {
                // Argument errors from parsing reach the callback as InvalidDataException, the
                // same type as the case below.
                exception = new InvalidDataException(
                    "Failed to successfully parse all expected Survey Measurement Logs from the locator.  See the exception log for details.",
                    argumentException
                );
            }
            catch (InvalidDataException invalidDataException)
            {
                exception = invalidDataException;
            }

            // Logs are ordered by LogRecordIdentifier. The third argument is true only when
            // deletion was requested, reading raised no exception and Clear succeeded. Because &&
            // short-circuits, Clear runs only in that case, and it runs before the callback is
            // invoked. The callback's return value is ignored.
            parameter.Callback
            (
                surveyMeasurementLogs.OrderBy(surveyMeasurementLog => surveyMeasurementLog.Value.LogRecordIdentifier),
                areLogsToBeDeletedFromDevice,
                areLogsToBeDeletedFromDevice &&
                    exception == null &&
                    Clear(overallFirmwareVersion),
                exception
            );
        }
    }
}
