/*
 * Interprets locator replies and decodes locator-encoded values. Response identifiers from
 * MessageGenerator are combined with a configured checksum pattern into regular expressions. These
 * pull comma-separated values, attribute values, attribute error codes and response error numbers
 * out of reply text. Packed date and time integers are split into components, in an order and
 * digit base the caller chooses, and turned into DateTime values, where any out-of-range component
 * becomes an InvalidDataException. Other helpers map commands to their reply types, raw
 * operating-mode strings to display strings, and rewrite a serial number to include a region.
 */
using Rentadex.Bellelor.Reflection;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Device.Interfaces;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;

namespace Rentadex.Bellelor.Device.Communication
{
    public static class MessageInterpretter
    {
        /// <summary>
        /// These names must match the named groups written into the regex built in
        /// GetDeviceAttributeValues.
        /// </summary>
        private const string deviceAttributeRegexGroupName = "DeviceAttribute";
        private const string deviceAttributeValuesRegexGroupName = "DeviceAttributeValues";

        #region Enum Types

        private static readonly Type deviceAttributesType = typeof(DeviceAttributes);
        private static readonly Type ambientValueAttributeType = typeof(AmbientValueAttribute);
        private static readonly Type displayAttributeType = typeof(DisplayAttribute);
        private static readonly Type operatingModeType = typeof(OperatingMode);
        private static readonly Type deviceRegionType = typeof(DeviceRegion);

        #endregion Enum Types

        #region Properties

        /// <summary>
        /// The configured prefix, used as regex text, is followed by one or two characters from 0-9
        /// or A-F. The group is named after the enum because GetDeviceAttributeResponseError reads
        /// it through nameof; if the names drift apart, the group reads as empty and byte.Parse
        /// throws FormatException.
        /// </summary>
        private static readonly Regex deviceAttributeResponseErrorMessageRegex = new Regex(string.Concat(Properties.Settings.Default.DeviceAttributeResponseErrorMessagePrefix, @"(?<DeviceAttributeResponseError>(\d|[A-F]){1,2})"));
        /// <summary>
        /// The configured pattern supplies the named groups Classification, Model, Option and
        /// SerialNumber read in ReplaceIntegratedFinancialSystemsSerialNumberRegion; a group it
        /// does not define reads as empty text.
        /// </summary>
        private static readonly Regex integratedFinancialSystemsSerialNumberRegex = new Regex(Interfaces.Properties.Settings.Default.IntegratedFinancialSystemsSerialNumberRegexString);
        /// <summary>
        /// Used in lookaheads so that extracted values stop where the checksum begins.
        /// </summary>
        private static readonly string checkSumRegexString = Properties.Settings.Default.CheckSumRegexString;

        /// <summary>
        /// Holds a deferred LINQ query, so the reflection over OperatingMode fields runs again on
        /// each enumeration. Only fields carrying an AmbientValueAttribute or a subtype get an
        /// entry, which pairs the ambient value as raw text with the field's display string.
        /// </summary>
        private static readonly IEnumerable<OperatingModeRawToDisplayValueConverter> operatingModeRawToDisplayValueConverter = EnumFieldAttributeExtensions.GetEnumFieldsAttributes<OperatingMode>()
            .Where(enumFieldAttributeData => enumFieldAttributeData.AttributeCollections.Any(attributeCollection => ambientValueAttributeType.IsAssignableFrom(attributeCollection.AttributeType)))
            .Select(rawDisplayEnumFieldAttributeData => new OperatingModeRawToDisplayValueConverter(
                rawDisplayEnumFieldAttributeData.EnumField,
                operatingModeType.GetAmbientValue(rawDisplayEnumFieldAttributeData.EnumField).ToString(),
                operatingModeType.GetEnumFieldDisplayString(rawDisplayEnumFieldAttributeData.EnumField)
            ));

        #endregion

        #region Error Code Kernel

        internal static string GetDeviceAttributeAmbientValue(DeviceAttributes deviceAttribute) => deviceAttributesType.GetAmbientValue(deviceAttribute).ToString();

        /// <summary>
        /// Ok is written as its upper-case name, and any other code as the configured prefix
        /// followed by its byte value.
        /// </summary>
        private static string GetDeviceAttributeErrorCodeMessage(DeviceAttributeResponseError deviceAttributeErrorCode)
            => deviceAttributeErrorCode == DeviceAttributeResponseError.Ok
                ? DeviceAttributeResponseError.Ok.ToString().ToUpper()
                : string.Format("{0}{1}", Properties.Settings.Default.DeviceAttributeResponseErrorMessagePrefix, (byte)deviceAttributeErrorCode);
        private static bool IsDeviceAttributeErrorCodeMessage(string attributeValue) => deviceAttributeResponseErrorMessageRegex.IsMatch(attributeValue);

        /// <summary>
        /// Text that does not match the error pattern yields Ok. Otherwise the captured digits are
        /// read as hexadecimal, so "1A" becomes 26, which is cast to the enum without checking that
        /// it is declared.
        /// </summary>
        internal static DeviceAttributeResponseError GetDeviceAttributeResponseError(string deviceAttributeResponseErrorMessage)
        {
            if (!deviceAttributeResponseErrorMessageRegex.IsMatch(deviceAttributeResponseErrorMessage))
                return DeviceAttributeResponseError.Ok;

            string deviceAttributeResponseErrorHexidecimalString = deviceAttributeResponseErrorMessageRegex.Match(deviceAttributeResponseErrorMessage).Groups[nameof(DeviceAttributeResponseError)].Value;
            return (DeviceAttributeResponseError)byte.Parse(deviceAttributeResponseErrorHexidecimalString, NumberStyles.HexNumber);
        }
        #endregion

        #region Locator Timestamp Parsing

        /// <summary>
        /// Splits a packed 32-bit date into the year, month and day handed to DateTime in that
        /// order. When the most significant component comes first, the year is the upper 16 bits,
        /// the month the next byte and the day the lowest byte: 0x00100305 gives 16, 3, 5.
        /// Otherwise the year is the lower 16 bits, the month the low nibble of the third byte and
        /// the day the top byte: 0x05030010 also gives 16, 3, 5.
        /// </summary>
        private static int[] ParseLocatorDateIntoComponents(uint date, bool isMostSignificantDateComponentFirst)
        {
            const uint lowestTwoBytesMasked = 0x0000FFFF;   //0000 0000 0000 0000 1111 1111 1111 1111
            const uint lowestNibbleMasked = 0x0000000F;     //0000 0000 0000 0000 0000 0000 0000 1111
            const uint lowestByte = 0x000000FF;             //0000 0000 0000 0000 0000 0000 1111 1111
            const uint getHighestByteAfterShifting = 0x00FF;//0000 0000 0000 0000 0000 0000 1111 1111
            const int shiftCountXLeastSignificantByteTier2 = 16, shiftCountXMostSignificantByteTier2 = 8;

            return new[]
            {
                (int)(isMostSignificantDateComponentFirst ? date >> shiftCountXLeastSignificantByteTier2 : date & lowestTwoBytesMasked),
                (int)((isMostSignificantDateComponentFirst ? date >> shiftCountXMostSignificantByteTier2 : date >> shiftCountXLeastSignificantByteTier2) & (isMostSignificantDateComponentFirst ? getHighestByteAfterShifting : lowestNibbleMasked)),
                (int)(isMostSignificantDateComponentFirst ? date & lowestByte : date >> 24)
            };
        }
        /// <summary>
        /// Reads the time as three digit pairs in the given base, each from 0 to the base squared
        /// minus one. The middle pair is always the minute. Hour-first puts the hour in the top
        /// pair and the second in the bottom pair; the other order reverses them. Base 10
        /// hour-first: 123456 gives 12, 34, 56. Base 16 second-first: 0x382210 gives hour 16,
        /// minute 34, second 56. Digits above the sixth are dropped.
        /// </summary>
        private static int[] ParseLocatorTimeIntoTimeComponents(uint time, bool isMostSignificantTimeComponentFirst, byte timeComponentBase)
        {
            // Math.Pow returns double, so the top pair is computed in floating point and truncated
            // by the uint cast: 123456 / 10000 is 12.3456, which modulo 100 and cast gives 12.
            uint squaredTimeComponentBase = (uint)System.Math.Pow(timeComponentBase, 2),
                leastTwoSignificantTimeComponentsCombined = (uint)(time / System.Math.Pow(timeComponentBase, 4) % squaredTimeComponentBase),
                mostTwoSignificantTimeComponentsCombined = time % squaredTimeComponentBase;

            // Index 0 holds the top pair and index 1 the bottom pair; turning the flag into 0 or 1
            // decides which becomes the hour and which the second.
            uint[] significanceOrderedPairOfTimeComponents = { leastTwoSignificantTimeComponentsCombined, mostTwoSignificantTimeComponentsCombined };

            return new[]
            {
                (int)significanceOrderedPairOfTimeComponents[Convert.ToInt32(!isMostSignificantTimeComponentFirst)],
                (int)(time / squaredTimeComponentBase % squaredTimeComponentBase),
                (int)significanceOrderedPairOfTimeComponents[Convert.ToInt32(isMostSignificantTimeComponentFirst)],
            };
        }
        /// <summary>
        /// Lists every parsed component by name, then the five inputs, and keeps the DateTime
        /// constructor's ArgumentException as the inner exception. The time arrives as text so the
        /// integer and float overloads can share this method.
        /// </summary>
        private static System.IO.InvalidDataException CreateParseLocatorDateTimeInvalidDataException(uint date, string time, bool isMostSignificantDateComponentFirst, bool isMostSignificantTimeComponentFirst, byte timeComponentBase, Dictionary<string, int> dateTimeComponentsDictionary, ArgumentException argumentException)
            => new InvalidDataException(string.Format(
                @"Failed to parse Date-Time with the following values:
{0}

Arguments:
	{1}: {2}
	{3}: {4}
	{5}: {6}
	{7}: {8}
	{9}: {10}",
                string.Join(Environment.NewLine, dateTimeComponentsDictionary.Select(keyValuePair => string.Format("{0}: {1}", keyValuePair.Key, keyValuePair.Value))),
                "date", date, "time", time, "isMostSignificantDateComponentFirst", isMostSignificantDateComponentFirst, "isMostSignificantTimeComponentFirst", isMostSignificantTimeComponentFirst, "timeComponentBase", timeComponentBase
            ), argumentException);

        /// <summary>
        /// Parses <paramref name="date"/> and <paramref name="time"/> values from the locator into a System.DateTime value.
        /// </summary>
        /// <param name="date">The date value to parse</param>
        /// <param name="time">The time value to parse</param>
        /// <param name="isMostSignificantDateComponentFirst">Whether the components of the date value are in the order of year, month, day (true) or day, month, year (false).</param>
        /// <param name="isMostSignificantTimeComponentFirst">Whether the components of the time value are in the order of hour, minute, second (true) or second, minute, hour (false).</param>
        /// <param name="timeComponentBase">The numeric base of time component nibbles.</param>
        /// <returns>The parsed date, time combination if parsing is successful otherwise throws an InvalidDataException exception.</returns>
        private static System.DateTime ParseLocatorDateTime(uint date, uint time, bool isMostSignificantDateComponentFirst, bool isMostSignificantTimeComponentFirst, byte timeComponentBase)
        {
            // Components are decoded before the try so they can be reported when DateTime rejects
            // them, for example month 13 or hour 24.
            int[] dateParsed = ParseLocatorDateIntoComponents(date, isMostSignificantDateComponentFirst);
            int[] timeParsed = ParseLocatorTimeIntoTimeComponents(time, isMostSignificantTimeComponentFirst, timeComponentBase);

            try
            {
                return new System.DateTime(dateParsed[0], dateParsed[1], dateParsed[2], timeParsed[0], timeParsed[1], timeParsed[2]);
            }
            catch (ArgumentException argumentException)
            {
                throw CreateParseLocatorDateTimeInvalidDataException(date, time.ToString(), isMostSignificantDateComponentFirst, isMostSignificantTimeComponentFirst, timeComponentBase, new Dictionary<string, int>
                {
                    { "Year", dateParsed[0] },
                    { "Month", dateParsed[1] },
                    { "Day", dateParsed[2] },
                    { "Hour", timeParsed[0] },
                    { "Minute", timeParsed[1] },
                    { "Second", timeParsed[2] }
                }, argumentException);
            }
        }

        /// <summary>
        /// The float's whole part is decoded like an integer time, and its fraction becomes
        /// milliseconds, so 123456.25 in base 10 gives 12:34:56.250. A fraction that rounds to 1000
        /// falls outside DateTime's millisecond range and ends in InvalidDataException.
        /// </summary>
        private static System.DateTime ParseLocatorDateTime(uint date, float time, bool isMostSignificantDateComponentFirst, bool isMostSignificantTimeComponentFirst, byte timeComponentBase)
        {
            int[] dateComponentValuesParsed = ParseLocatorDateIntoComponents(date, isMostSignificantDateComponentFirst),
                firstTwoTiersOfTimeComponentValuesParsed = ParseLocatorTimeIntoTimeComponents((uint)time, isMostSignificantTimeComponentFirst, timeComponentBase);

            // Built before the try so that the same named values feed both the DateTime call and
            // the error message.
            var dateTimeComponentsDictionary = new Dictionary<string, int>
                {
                    { "Year", dateComponentValuesParsed[0] },
                    { "Month", dateComponentValuesParsed[1] },
                    { "Day", dateComponentValuesParsed[2] },
                    { "Hour", firstTwoTiersOfTimeComponentValuesParsed[0] },
                    { "Minute", firstTwoTiersOfTimeComponentValuesParsed[1] },
                    { "Second", firstTwoTiersOfTimeComponentValuesParsed[2] },
                    { "Millisecond", (int)System.Math.Round((time - System.Math.Floor(time)) * 1000) }
                };
            // Positions 0 to 6 are passed below as year, month, day, hour, minute, second and
            // millisecond.
            int[] allTimeComponentValuesParsed = dateTimeComponentsDictionary.Values.ToArray();

            try
            {
                return new System.DateTime(allTimeComponentValuesParsed[0], allTimeComponentValuesParsed[1], allTimeComponentValuesParsed[2], allTimeComponentValuesParsed[3], allTimeComponentValuesParsed[4], allTimeComponentValuesParsed[5], allTimeComponentValuesParsed[6]);
            }
            catch (ArgumentException argumentException)
            {
                throw CreateParseLocatorDateTimeInvalidDataException(date, time.ToString(), isMostSignificantDateComponentFirst, isMostSignificantTimeComponentFirst, timeComponentBase, dateTimeComponentsDictionary, argumentException);
            }
        }

        /// <summary>
        /// Parses a locator-sourced Date-Time with a hexadecimal-encoded time-component value.
        /// </summary>
        /// <param name="date">The date offset to parse.</param>
        /// <param name="time">The time offset to parse.</param>
        /// <param name="isMostSignificantDateComponentFirst">Whether the date component at the first (least significant) byte-nibble tier is at the year position or the day position.</param>
        /// <param name="isMostSignificantTimeComponentFirst">Whether the time component at the first (least significant) byte-nibble tier is at the hour position or the second position.</param>
        /// <returns>The parsed date, time combination if parsing is successful otherwise throws an InvalidDataException exception.</returns>
        internal static System.DateTime ParseLocatorDateTimeWithHexadecimalTime(uint date, uint time, bool isMostSignificantDateComponentFirst = false, bool isMostSignificantTimeComponentFirst = false)
            => ParseLocatorDateTime(date, time, isMostSignificantDateComponentFirst, isMostSignificantTimeComponentFirst, 16);

        /// <summary>
        /// Parses a locator-sourced Date-Time with a hexadecimal-encoded time-component value.
        /// </summary>
        /// <param name="date">The date offset to parse.</param>
        /// <param name="time">The time offset to parse.</param>
        /// <param name="isMostSignificantDateComponentFirst">Whether the date component at the first (least significant) byte-nibble tier is at the year position or the day position.</param>
        /// <param name="isMostSignificantTimeComponentFirst">Whether the time component at the first (least significant) byte-nibble tier is at the hour position or the second position.</param>
        /// <returns>The parsed date, time combination if parsing is successful otherwise throws an InvalidDataException exception.</returns>
        internal static System.DateTime ParseLocatorDateTimeWithHexadecimalTime(uint date, float time, bool isMostSignificantDateComponentFirst = false, bool isMostSignificantTimeComponentFirst = false)
            => ParseLocatorDateTime(date, time, isMostSignificantDateComponentFirst, isMostSignificantTimeComponentFirst, 16);

        /// <summary>
        /// Parses a locator-sourced Date-Time with a denary-encoded (base 10, normal) time-component value.
        /// </summary>
        /// <param name="date">The date offset to parse.</param>
        /// <param name="time">The time offset to parse.</param>
        /// <param name="isMostSignificantDateComponentFirst">Whether the date component at the first (most significant) byte-nibble tier is at the year position or the day position.</param>
        /// <param name="isMostSignificantTimeComponentFirst">Whether the time component at the first (most significant) byte-nibble tier is at the hour position or the second position.</param>
        /// <returns>The parsed date, time combination if parsing is successful otherwise throws an InvalidDataException exception.</returns>
        internal static System.DateTime ParseLocatorDateTimeWithDenaryTime(uint date, uint time, bool isMostSignificantDateComponentFirst = true, bool isMostSignificantTimeComponentFirst = true)
            => ParseLocatorDateTime(date, time, isMostSignificantDateComponentFirst, isMostSignificantTimeComponentFirst, 10);

        /// <summary>
        /// Parses a locator-sourced Date-Time with a denary-encoded (base 10, normal) time-component value.
        /// </summary>
        /// <param name="date">The date offset to parse.</param>
        /// <param name="time">The time offset to parse.</param>
        /// <param name="isMostSignificantDateComponentFirst">Whether the date component at the first (most significant) byte-nibble tier is at the year position or the day position.</param>
        /// <param name="isMostSignificantTimeComponentFirst">Whether the time component at the first (most significant) byte-nibble tier is at the hour position or the second position.</param>
        /// <returns>The parsed date, time combination if parsing is successful otherwise throws an InvalidDataException exception.</returns>
        internal static System.DateTime ParseLocatorDateTimeWithDenaryTime(uint date, float time, bool isMostSignificantDateComponentFirst = true, bool isMostSignificantTimeComponentFirst = true)
            => ParseLocatorDateTime(date, time, isMostSignificantDateComponentFirst, isMostSignificantTimeComponentFirst, 10);

        #endregion Locator Timestamp Parsing

        #region Display Text Parsing

        /// <summary>
        /// A raw string with no converter yields the default struct, whose null UserDisplayString
        /// falls back to the raw text. Two converters with the same raw string make SingleOrDefault
        /// throw InvalidOperationException.
        /// </summary>
        internal static string ParseDisplayText(string rawDisplayText)
            => operatingModeRawToDisplayValueConverter.SingleOrDefault(operatingModeRawToDisplayValueConverter => operatingModeRawToDisplayValueConverter.RawDisplayString == rawDisplayText).UserDisplayString ?? rawDisplayText;

        /// <summary>
        /// Matches one field: text after the field separator or '?', holding no field separator,
        /// carriage return or line separator. It must be followed by the field separator, '*', or
        /// an optional carriage return plus the line separator and '?'. With ',' and '\n', "?A,B*"
        /// yields "A" and "B".
        /// </summary>
        internal static Regex CreateCommandResponseFieldsCaptureRegex(char fieldSeparationCharacter, char lineSeparationCharacter) => new Regex(string.Format(@"(?<={0}|\?)[^{1}\r{2}]*(?={3}|\*|(\r)?{4}\?)", fieldSeparationCharacter, fieldSeparationCharacter, lineSeparationCharacter, fieldSeparationCharacter, lineSeparationCharacter));
        /// <summary>
        /// Compares the value with every declared member's ambient value. An unknown value raises
        /// an ArgumentException listing all valid values, and two members sharing one ambient value
        /// make Single throw InvalidOperationException.
        /// </summary>
        internal static DeviceAttributes ParseDeviceAttribute(string value)
        {
            var availableDeviceAttributes = deviceAttributesType.GetEnumValues().Cast<DeviceAttributes>();
            var availableDeviceAttributeAmbientEnumValues = availableDeviceAttributes.Select(GetDeviceAttributeAmbientValue);

            if (!availableDeviceAttributeAmbientEnumValues.Any(deviceAttributeAmbientEnumValue => string.Equals(deviceAttributeAmbientEnumValue, value)))
                throw new ArgumentException(
                    string.Concat("value is \"", value, "\" which is not in the available range of ambient enum values for DeviceAttributes.  The following are valid values: ", string.Join(", ", availableDeviceAttributeAmbientEnumValues), "."),
                    nameof(value)
                );

            return availableDeviceAttributes.Single(deviceAttribute => string.Equals(GetDeviceAttributeAmbientValue(deviceAttribute), value));
        }
        internal static DeviceResponseError ParseDeviceResponseError(string responseMessage, Version overallFirmwareVersion)
        {
            // The backslash escapes the identifier's first character so that the prefix is read
            // literally. The error number is the run of digits between the Error identifier's
            // comma and the checksum.
            var regex = new Regex(@"(?<=\" + MessageGenerator.GenerateResponseIdentifier(ResponseType.Error, overallFirmwareVersion) + @",)\d+(?=" + checkSumRegexString + ")");
            var match = regex.Match(responseMessage);
            // With no such digits, match.Value is empty and int.Parse throws FormatException; a
            // parsed number is cast to the enum without checking that it is declared.
            return (DeviceResponseError)int.Parse(match.Value);
        }
        #endregion Display Text Parsing

        #region Command Wrappers
        /// <summary>
        /// Any command in the middle group throws NotImplementedException. Any command not listed
        /// at all reaches the default and throws EnumValueNotSupportedException, so a new
        /// CommandType without a case here cannot be mapped.
        /// </summary>
        public static ResponseType GetCommandResponseType(CommandType commandType)
        {
            switch (commandType)
            {
                #region ResponseType Equal to CommandType
                case CommandType.Reset:
                    return ResponseType.Reset;
                #endregion ResponseType Equal to CommandType

                #region ResponseType Equal to CommandType NOT Yet Implemented
                case CommandType.PersistConnection:
                case CommandType.Disconnect:
                case CommandType.PacketDelay:
                case CommandType.SetFieldsToPreset:
                case CommandType.SetFields:
                case CommandType.UnsetFields:
                case CommandType.GetSetFields:
                case CommandType.SetDirectories:
                case CommandType.SetDataCompression:
                case CommandType.ReadAttributes:
                case CommandType.SendGpsBinaryData:
                case CommandType.GetCurrentMode:
                case CommandType.UpdateLockSettings:
                case CommandType.Unlock:
                case CommandType.DebugLocator:
                case CommandType.InitiateFirmwareUpgrade:
                case CommandType.UploadFirmwareModule:
                case CommandType.CompleteFirmwareModuleUpload:
                case CommandType.ActivateFirmware:
                case CommandType.ElectronicCertification:
                case CommandType.ProtocolNotification:
                case CommandType.GetUnitMode:
                case CommandType.SetUnitMode:
                case CommandType.GenerateRandomNumber:
                case CommandType.GetAuthenticationHash:
                case CommandType.Subscribe:
                    throw new NotImplementedException(string.Format("A {0} has not yet been implemented for the {1} of {2}.", nameof(ResponseType), nameof(CommandType), commandType));
                #endregion ResponseType Equal to CommandType NOT Yet Implemented

                #region ResponseType Not Equal to CommandType
                case CommandType.ReadUsageLogGroupsBackwards:
                    return ResponseType.ReadUsageLogsBackwards;
                case CommandType.ReadUsageLogGroupsForwards:
                    return ResponseType.ReadUsageLogsForwards;
                case CommandType.UsageLogGroupPointer:
                    return ResponseType.UsageLogGroupPointer;
                case CommandType.GetUsageLogGroupDirectoriesAndUsageLogGroupsCapacities:
                    return ResponseType.UsageLogGroupDirectoriesAndUsageLogGroupsCapacity;
                case CommandType.ReadAttribute:
                    return ResponseType.AttributeRead;
                case CommandType.WriteAttribute:
                    return ResponseType.AttributeWrite;
                case CommandType.GetUsageLogHeaders:
                    return ResponseType.GetUsageLogHeaders;
                case CommandType.DeleteUsageLogs:
                    return ResponseType.UsageLogGroupsDeleted;
                case CommandType.ReadSurveyMesasurementLogsBackwards:
                    return ResponseType.ReadSurveyMesasurementLogsBackwards;
                case CommandType.DeleteSurveyMeasurementLogs:
                    return ResponseType.SurveyMeasurementLogsDeleted;
                case CommandType.SurveyMeasurementLogPointer:
                    return ResponseType.SurveyMeasurementLogPointer;
                #endregion ResponseType Not Equal to CommandType

                case CommandType.GetLastSurveyMeasurementLogIndex:
                    return ResponseType.LastSurveyMeasurementLogIndex;

                default:
                    throw new ExceptionManagement.Exceptions.EnumValueNotSupportedException(commandType);
            }
        }
        #endregion Command Wrappers

        #region Device Command Messages
        /// <summary>
        /// A null deviceAttributes searches for every attribute. A match needs the AttributeRead or
        /// AttributeWrite identifier and a comma, one requested attribute's ambient value, a comma,
        /// then values. The values run greedily up to the last checksum on the line, since '.'
        /// stops at a newline. They are split on commas, so "3,4" gives two entries, and one
        /// attribute matched twice makes ToDictionary throw ArgumentException.
        /// </summary>
        public static IDictionary<DeviceAttributes, string[]> GetDeviceAttributeValues(string responseMessage, Version overallFirmwareVersion, DeviceAttributes? deviceAttributes = null)
        {
            string deviceAttributesRegexString = string.Join("|", MessageGenerator.GenerateAttributeCommandParameters(deviceAttributes));

            var attributeReadOrWriteRegex = new System.Text.RegularExpressions.Regex(@"(?<=(\" + MessageGenerator.GenerateResponseIdentifier(ResponseType.AttributeRead, overallFirmwareVersion) + @"|\" + MessageGenerator.GenerateResponseIdentifier(ResponseType.AttributeWrite, overallFirmwareVersion) + @"),)" +
                "(?<DeviceAttribute>" + deviceAttributesRegexString + ")" +
                "," +
                "(?<DeviceAttributeValues>" + ".*" + ")" +
                "(?=" + checkSumRegexString + ")");

            var matches = attributeReadOrWriteRegex.Matches(responseMessage);
            return matches.Cast<Match>().ToDictionary(
                v => ParseDeviceAttribute(v.Groups[deviceAttributeRegexGroupName].Value),
                v => v.Groups[deviceAttributeValuesRegexGroupName].Value.Split(',')
            );
        }
        /// <summary>
        /// Rejects a message that starts with neither the AttributeRead nor the AttributeWrite
        /// identifier.
        /// </summary>
        public static DeviceAttributeResponseError GetDeviceAttributeResponseError(string responseMessage, Version overallFirmwareVersion)
        {
            if (!IsResponseOfType(responseMessage, ResponseType.AttributeRead, overallFirmwareVersion) && !IsResponseOfType(responseMessage, ResponseType.AttributeWrite, overallFirmwareVersion))
                throw new ArgumentException("responseMessage of \"" + responseMessage + "\" is not an AttributeRead or AttributeWrite response.", nameof(responseMessage));

            // Values of all attributes are searched together. Two error-shaped values make
            // SingleOrDefault throw InvalidOperationException, and with none the upper-case name
            // of Ok is passed on instead.
            var deviceAttributeResponseErrorMessage = GetDeviceAttributeValues(responseMessage, overallFirmwareVersion)
                .Values
                .SelectMany(attributeValues => attributeValues)
                .SingleOrDefault(IsDeviceAttributeErrorCodeMessage)
                ?? DeviceAttributeResponseError.Ok.ToString().ToUpper();
            DeviceAttributeResponseError deviceAttributeResponseError = GetDeviceAttributeResponseError(deviceAttributeResponseErrorMessage);
            return deviceAttributeResponseError;
        }
        #endregion Device Command Messages

        /// <summary>
        /// For EndOfTransmission, the two fixed markers may appear anywhere in the message. Every
        /// other type must have its version-specific identifier at the very start.
        /// </summary>
        public static bool IsResponseOfType(this string responseMessage, ResponseType responseType, Version overallFirmwareVersion) => responseType == ResponseType.EndOfTransmission
            ? new[] { "$RDEOT*48", "$EOT*5E" }.Any(endOfResponseString => responseMessage.Contains(endOfResponseString))
            : responseMessage.StartsWith(MessageGenerator.GenerateResponseIdentifier(responseType, overallFirmwareVersion));
        public static IEnumerable<string> GetValuesAfterResponseTypeIdentifier(this string responseMessage, ResponseType? responseType = null, Version overallFirmwareVersion = null)
        {
            // With no response type, any prefixed word identifier is accepted; the backslash
            // escapes the identifier's first character.
            var responseParametersRegex = new Regex(@"(?<=\" + (responseType != null ? MessageGenerator.GenerateResponseIdentifier(responseType.Value, overallFirmwareVersion) : MessageGenerator.GenericResponseIdentifierRegexString) + @",).*(?=" + checkSumRegexString + ")");
            var matches = responseParametersRegex.Matches(responseMessage);
            // Each match's text between the identifier's comma and the checksum is split and
            // flattened in order. No match gives an empty sequence, and an empty value list gives
            // one empty string.
            return matches.Cast<Match>().SelectMany(m => m.Value.Split(','));
        }

        /// <summary>
        /// The result is Classification, '/', Model and Option, then the region text after a '-'
        /// when the region is declared and not Undefined, then '-' and SerialNumber. For example,
        /// groups A, B, C, serial 123 and a region whose ambient value is X give "A/BC-X-123", or
        /// "A/BC-123" when the region is Undefined.
        /// </summary>
        public static string ReplaceIntegratedFinancialSystemsSerialNumberRegion(string integratedFinancialSystemsSerialNumber, DeviceRegion region)
        {
            var integratedFinancialSystemsSerialNumberMatch = integratedFinancialSystemsSerialNumberRegex.Match(integratedFinancialSystemsSerialNumber);
            if (integratedFinancialSystemsSerialNumberMatch == null)
                throw new ArgumentException(string.Concat("Unable to parse integratedFinancialSystemsSerialNumber of \"", integratedFinancialSystemsSerialNumber, "\" as an validly-formatted device serial number."), nameof(integratedFinancialSystemsSerialNumber));
            var groups = integratedFinancialSystemsSerialNumberMatch.Groups;
            // The region text is built from the region's AmbientValueAttribute values, with
            // several joined by '-' and region.ToString() passed as the third argument. Model and
            // Option are Group objects, which format as their captured text.
            return string.Format(
                "{0}/{1}{2}{3}-{4}",
                groups["Classification"].Value,
                groups["Model"],
                groups["Option"],
                region == DeviceRegion.Undefined || !Enum.IsDefined(deviceRegionType, region) ? null : "-" + region.GetEnumFieldAttributeString<AmbientValueAttribute>(
                    ambientValue => (string)ambientValue.Value,
                    (ambientValue1, ambientValue2) => string.Join("-", ambientValue1, ambientValue2),
                    region.ToString()
                ),
                groups["SerialNumber"].Value
            );
        }

        /// <summary>
        /// A value type, so its default instance has null strings; ParseDisplayText depends on that
        /// for its raw-text fallback.
        /// </summary>
        private struct OperatingModeRawToDisplayValueConverter
        {
            internal OperatingMode OperatingMode { get; }
            internal string RawDisplayString { get; }
            internal string UserDisplayString { get; }

            internal OperatingModeRawToDisplayValueConverter(OperatingMode operatingMode, string rawDisplayString, string userDisplayString)
            {
                OperatingMode = operatingMode;
                RawDisplayString = rawDisplayString;
                UserDisplayString = userDisplayString;
            }
        }
    }
}
