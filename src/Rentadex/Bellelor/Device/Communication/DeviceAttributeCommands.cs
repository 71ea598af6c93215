/*
 * Reads and writes single device attributes through a send function supplied by the caller, and
 * builds custom locator frequency handling on top of that. A read or write first builds the
 * command text with MessageGenerator and sends it through commandSender. The reply is then matched
 * with a regex anchored after the response identifier for the expected response type and firmware
 * version, ending where the checksum begins. The reply must name the requested attribute and carry
 * an Ok error code, or an UnexpectedResponseException is thrown carrying the command and the full
 * response.
 */
#region Using Directives

#region .NET Namespaces

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

#endregion

#region Rentadex Namespaces

using Rentadex.Bellelor.Device.Communication.ErrorCodes;

using Rentadex.Bellelor.Device.Communication.Exceptions;

using Rentadex.Bellelor.Device.Communication.Properties;

using Rentadex.Bellelor.Reflection;

#endregion

#endregion

namespace Rentadex.Bellelor.Device.Communication
{
    /// <summary>
    /// Every entry point takes the send function and firmware version as arguments and keeps no
    /// state between calls, so the caller controls which device receives each command.
    /// </summary>
    public static class DeviceAttributeCommands
    {
        #region Static Fields and Constants

        private static readonly Type deviceAttributesType = typeof(DeviceAttributes);
        private static readonly Type deviceAttributeResponseErrorType = typeof(DeviceAttributeResponseError);

        #endregion

        #region Inner Classes

        #region DeviceAttributeParameters

        internal struct DeviceAttributeParameters
        {
            #region Instance Properties

            internal DeviceAttributes DeviceAttribute { get; }

            internal IEnumerable<string> Parameters { get; }

            #endregion

            #region Constructors

            internal DeviceAttributeParameters(DeviceAttributes deviceAttribute, IEnumerable<string> parameters)
            {
                this.DeviceAttribute = deviceAttribute;
                this.Parameters = parameters;
            }

            #endregion
        }

        #endregion

        /// <summary>
        /// Lets internal callers have both the extracted values text and the command paired with
        /// its complete response.
        /// </summary>
        internal struct DeviceAttributeCommandAndCommandResponse
        {
            #region Instance Properties

            internal string DeviceAttributeValues { get; }

            internal CommandAndCommandResponse<CommandAsciiResponse> CommandAndCommandResponse { get; }

            #endregion

            #region Constructors

            internal DeviceAttributeCommandAndCommandResponse(string deviceAttributeValues, CommandAndCommandResponse<CommandAsciiResponse> commandAndCommandResponse)
            {
                this.DeviceAttributeValues = deviceAttributeValues;
                this.CommandAndCommandResponse = commandAndCommandResponse;
            }

            #endregion
        }

        #endregion

        #region Static Methods

        /// <summary>
        /// Creates a regex for a device attribute depending upon whether the responseType is read or write
        /// </summary>
        /// <param name="responseType"></param>
        /// <returns>The regex.---Group 1 within this regex is the device attribute; Group 2 is the device attribute's value(s)</returns>
        private static Regex CreateDeviceAttributeRegex(ResponseType responseType, Version overallFirmwareVersion) => new Regex($@"(?<=\" + MessageGenerator.GenerateResponseIdentifier(responseType, overallFirmwareVersion) + @",)(?<" + deviceAttributeRegexGroupName + @">[^,]+)," + @"(?<" + deviceAttributeValuesRegexGroupName + @">.*)(?=" + Settings.Default.CheckSumRegexString + @")");

        /// <summary>
        /// These names are used both when building the regex and when reading its groups. The
        /// attribute group runs from after the identifier and its comma up to the next comma. The
        /// values group is greedy and takes the rest, ending at the last position where the
        /// checksum pattern from settings matches.
        /// </summary>
        private const string deviceAttributeRegexGroupName = "DeviceAttribute";
        private const string deviceAttributeValuesRegexGroupName = "DeviceAttributeValues";

        /// <summary>
        /// Shared by the read and write paths. It validates the flag, sends exactly once, and then
        /// either returns the parsed values or throws. Sending comes before parsing, so even a
        /// malformed reply means the device has already received the command.
        /// </summary>
        private static DeviceAttributeCommandAndCommandResponse SendDeviceAttributeCommand(string command, Func<string, CommandAsciiResponse> commandSender, ResponseType expectedResponseType, DeviceAttributes deviceAttribute, Version overallFirmwareVersion, string multipleAttributesAlternativeMethodName)
        {
            #region Multiple ReadAttributes Detection

            // A combined flags value is rejected before anything is sent. The error message names
            // the alternative method given by the caller, so read and write errors each point to
            // their own multi-attribute counterpart.
            var attributesAsIndividual = deviceAttribute.SplitFlags().ToArray();
            if (attributesAsIndividual.Count() > 1)
            {
                throw new ArgumentException($"{nameof(deviceAttribute)} contains more than 1 {nameof(DeviceAttributes)} flag.  Call {multipleAttributesAlternativeMethodName} instead if this was intended.", nameof(deviceAttribute));
            }

            #endregion

            var commandAsciiResponse = commandSender(command);
            var responseMessage = commandAsciiResponse.ResponseMessage;

            var deviceAttributeRegex = CreateDeviceAttributeRegex(expectedResponseType, overallFirmwareVersion);

            #region Response Parsing

            // A reply that does not match, for example one that carries a different response
            // identifier, falls through to the exception after this block.
            if (deviceAttributeRegex.IsMatch(responseMessage))
            {
                var match = deviceAttributeRegex.Match(responseMessage);
                var attribute = match.Groups[deviceAttributeRegexGroupName].Value;

                var parsedDeviceAttributes = MessageInterpretter.ParseDeviceAttribute(attribute);
                var deviceAttributeResult = match.Groups[deviceAttributeValuesRegexGroupName].Value;
                var deviceAttributeError = MessageInterpretter.GetDeviceAttributeResponseError(deviceAttributeResult);

                // This check runs before the error-code check, so a reply for the wrong attribute
                // is reported as such even when it also carries an error.
                if (parsedDeviceAttributes != deviceAttribute)
                {
                    throw new UnexpectedResponseException(command, commandAsciiResponse, $"Attribute response was of type \"{Enum.GetName(deviceAttributesType, parsedDeviceAttributes)}\" but was expected to be of type \"{Enum.GetName(deviceAttributesType, deviceAttribute)}\".");
                }

                // Any error value other than Ok, interpreted from the values text, fails the whole
                // call instead of being returned.
                if (deviceAttributeError != DeviceAttributeResponseError.Ok)
                {
                    throw new UnexpectedResponseException(command, commandAsciiResponse, $"The device returned a \"{Enum.GetName(deviceAttributeResponseErrorType, deviceAttributeError)}\" {nameof(DeviceAttributeResponseError)} for the command of \"{command}\".");
                }

                return new DeviceAttributeCommandAndCommandResponse(deviceAttributeResult, new CommandAndCommandResponse<CommandAsciiResponse>(command, commandAsciiResponse));
            }

            #endregion

            throw new UnexpectedResponseException(command, commandAsciiResponse, $"Unable to find {Enum.GetName(typeof(DeviceAttributes), deviceAttribute)} or its value in response of: \"{responseMessage}\".");
        }

        internal static DeviceAttributeCommandAndCommandResponse GetDeviceAttributeResponse(Func<string, CommandAsciiResponse> commandSender, DeviceAttributes deviceAttribute, Version overallFirmwareVersion)
        {
            // A read sends only the attribute's own parameters and expects an AttributeRead reply.
            var commandPacket = MessageGenerator.GenerateCommandMessage(CommandType.ReadAttribute, MessageGenerator.GenerateAttributeCommandParameters(deviceAttribute));
            var result = SendDeviceAttributeCommand(commandPacket, commandSender, ResponseType.AttributeRead, deviceAttribute, overallFirmwareVersion, nameof(GetDeviceAttributes));

            return result;
        }

        public static string GetDeviceAttribute(Func<string, CommandAsciiResponse> commandSender, DeviceAttributes deviceAttribute, Version overallFirmwareVersion)
        {
            // Only the values text is returned; the command and response are dropped.
            var result = GetDeviceAttributeResponse(commandSender, deviceAttribute, overallFirmwareVersion).DeviceAttributeValues;

            return result;
        }

        internal static DeviceAttributeCommandAndCommandResponse SetDeviceAttributeAndGetResponse(Func<string, CommandAsciiResponse> commandSender, DeviceAttributes deviceAttribute, Version overallFirmwareVersion, params string[] attributeParameters)
        {
            // A write appends the caller's parameters, in their given order, after the attribute
            // parameters and expects an AttributeWrite reply. With no parameters, only the
            // attribute part is sent.
            var commandPacket = MessageGenerator.GenerateCommandMessage(CommandType.WriteAttribute, MessageGenerator.GenerateAttributeCommandParameters(deviceAttribute).Concat(attributeParameters));
            var result = SendDeviceAttributeCommand(commandPacket, commandSender, ResponseType.AttributeWrite, deviceAttribute, overallFirmwareVersion, "SetDeviceAttributes");

            return result;
        }

        internal static string SetDeviceAttribute(Func<string, CommandAsciiResponse> commandSender, DeviceAttributes deviceAttribute, Version overallFirmwareVersion, params string[] attributeParameters)
        {
            // The returned text is the values part of the device's write reply, not the parameters
            // that were sent.
            var result = SetDeviceAttributeAndGetResponse(commandSender, deviceAttribute, overallFirmwareVersion, attributeParameters).DeviceAttributeValues;

            return result;
        }

        public static IDictionary<DeviceAttributes, string> GetDeviceAttributes(Func<string, CommandAsciiResponse> commandSender, DeviceAttributes deviceAttributes, Version overallFirmwareVersion)
        {
            // Always throws; read several attributes by calling GetDeviceAttribute once per flag.
            throw new NotSupportedException($"ReadAttributes ({MessageGenerator.GenerateCommandInvoker(CommandType.ReadAttributes)}) is currently unsupported by the firmware and it is not known if or when it will be supported.  For the time being, use {nameof(CommandType.ReadAttribute)} for each desired attribute; this can be called via {nameof(GetDeviceAttribute)}.");
        }

        #endregion
    }

    /// <summary>
    /// Reads and writes the custom frequency table, which the device holds in the CustomFrequencies
    /// attribute as a flat list of triples: enabled flag, frequency value and mode number.
    /// </summary>
    public static class FrequencyCommands
    {
        #region Static Fields and Constants

        private const string frequencyModeTag = "Mode";
        /// <summary>
        /// Mode numbers inside the triples: 1 means sonde and 2 means a line frequency using
        /// current direction. lineFrequencyModes treats both 0 and 2 as line modes.
        /// </summary>
        private const int sondeFrequencyMode = 1;
        private const int currentDirectionFrequencyMode = 2;

        private static readonly Settings settings = Settings.Default;
        private static readonly char fieldSeparationCharacter = settings.FieldSeparationCharacter;
        private static readonly string fieldSeparationCharacterString = fieldSeparationCharacter.ToString();
        /// <summary>
        /// Read from settings once when the type initializes. SetCustomFrequencies refuses any
        /// count outside this inclusive range.
        /// </summary>
        private static readonly int minimumNumberOfSupportedCustomFrequencies = settings.MinimumNumberOfSupportedCustomFrequencies;
        private static readonly int maximumNumberOfSupportedCustomFrequencies = settings.MaximumNumberOfSupportedCustomFrequencies;
        private static readonly int[] lineFrequencyModes = new int[] { 0, 2 };
        private static readonly Type deviceAttributeResponseErrorType = typeof(DeviceAttributeResponseError);
        private static readonly Type locateModeType = typeof(Interfaces.Settings.Locators.Rx.Properties.LocateMode);

        /// <summary>
        /// Matches scans left to right, so "1,8192,0,0,33000,1" yields two triples: (1, 8192, 0)
        /// and (0, 33000, 1).
        /// </summary>
        private static Regex customFrequencyRegex = new Regex(@"(?<IsEnabled>[^,]+),(?<Value>\d+),(?<Mode>\d+)");

        #endregion

        #region Static Methods

        public static IEnumerable<Interfaces.Settings.Locators.Rx.PropertyGroups.CustomFrequency> GetCustomFrequencies(Func<string, CommandAsciiResponse> commandSender, Version overallFirmwareVersion)
        {
            // The device read runs immediately and can throw here. Trailing separator characters
            // are removed before matching.
            var customFrequenciesString = DeviceAttributeCommands.GetDeviceAttribute(commandSender, DeviceAttributes.CustomFrequencies, overallFirmwareVersion).TrimEnd(fieldSeparationCharacter);
            // Select is deferred, so the parsing below and its exceptions happen only when the
            // caller enumerates the result, and every enumeration parses the string again.
            var customFrequencies = customFrequencyRegex.Matches(customFrequenciesString).Cast<Match>().Select(customFrequencyMatch =>
                                       {
                                           var matchGroups = customFrequencyMatch.Groups;
                                           // int.Parse here and uint.Parse below throw on digit
                                           // runs too large for their types, before the enabled
                                           // flag is checked.
                                           var frequencyMode = int.Parse(matchGroups[frequencyModeTag].Value);
                                           var isEnabledString = matchGroups["IsEnabled"].Value;
                                           var value = uint.Parse(matchGroups["Value"].Value);
                                           // The enabled field is read as hexadecimal, and the
                                           // range check that follows leaves only values equal to
                                           // 0 or 1. Text such as "x" fails here with an
                                           // ArgumentException.
                                           if (!int.TryParse(isEnabledString, System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture.NumberFormat, out int isEnabledNumber))
                                           {
                                               throw new ArgumentException($"{nameof(customFrequencyMatch)}.{nameof(Match.Groups)}[IsEnabled] should be 0 or 1 but was \"{isEnabledString}\" which is unparseable as an Int32 - this data is therefore corrupted.", nameof(customFrequencyMatch));
                                           }
                                           if (isEnabledNumber < 0 || isEnabledNumber > 1)
                                           {
                                               throw new ArgumentOutOfRangeException(nameof(customFrequencyMatch), $"{nameof(customFrequencyMatch)}.{nameof(Match.Groups)}[IsEnabled] should be 0 or 1 but was {isEnabledNumber} which is out of this range - this data is therefore corrupted.");
                                           }
                                           bool isEnabled = System.Convert.ToBoolean(isEnabledNumber);
                                           // Mode 0 or 2 gives Line, mode 1 gives Sonde, and any
                                           // other number throws NotSupportedException.
                                           var locateMode = lineFrequencyModes.Any(lineFrequencyMode => lineFrequencyMode == frequencyMode) ? Interfaces.Settings.Locators.Rx.Properties.LocateMode.Line : frequencyMode == sondeFrequencyMode ? Interfaces.Settings.Locators.Rx.Properties.LocateMode.Sonde : throw new NotSupportedException($"The locator frequency mode of {frequencyMode} is unsupported by the {nameof(Interfaces.Settings.Locators.Rx.PropertyGroups.CustomFrequency)} object.");
                                           // The current-direction flag is set only for mode 2, so
                                           // mode 0 gives a Line frequency without it.
                                           var result = new Interfaces.Settings.Locators.Rx.PropertyGroups.CustomFrequency(value, isEnabled, locateMode, frequencyMode == currentDirectionFrequencyMode);

                                           return result;
                                       });

            return customFrequencies;
        }

        public static DeviceAttributeResponseError SetCustomFrequencies(Func<string, CommandAsciiResponse> commandSender, Version overallFirmwareVersion, IEnumerable<Interfaces.Settings.Locators.Rx.PropertyGroups.CustomFrequency> customFrequencies)
        {
            #region CustomFrequency Count Guard Clause

            // Count enumerates the input once here, and the Select below enumerates it again.
            var customFrequenciesCount = customFrequencies.Count();
            if (!((customFrequenciesCount >= minimumNumberOfSupportedCustomFrequencies)))
            {
                throw new ArgumentOutOfRangeException(nameof(customFrequencies), $"{nameof(customFrequencies)} has a count of {customFrequenciesCount} which is less than the minimum number of supported custom frequencies on the connected locator of {minimumNumberOfSupportedCustomFrequencies}.");
            }
            if (!((customFrequenciesCount <= maximumNumberOfSupportedCustomFrequencies)))
            {
                throw new ArgumentOutOfRangeException(nameof(customFrequencies), $"{nameof(customFrequencies)} has a count of {customFrequenciesCount} which exceeds the maximum number of supported custom frequencies on the connected locator of {maximumNumberOfSupportedCustomFrequencies}.");
            }

            #endregion

            // Each frequency becomes three fields: enabled as 0 or 1, its value, and a mode. A
            // Line frequency using current direction is written as mode 2; any other frequency
            // uses the numeric value of its LocateMode, and an undefined LocateMode throws
            // EnumValueNotSupportedException. With a comma separator, an enabled line frequency of
            // 8192 using current direction becomes "1,8192,2".
            var customFrequencyStrings = customFrequencies.Select(customFrequency => string.Join(fieldSeparationCharacterString, new[] { System.Convert.ToUInt32(customFrequency.IsEnabled), customFrequency.Value, customFrequency.LocateMode == Interfaces.Settings.Locators.Rx.Properties.LocateMode.Line && customFrequency.IsUsingCurrentDirection ? (uint)currentDirectionFrequencyMode : Enum.IsDefined(locateModeType, customFrequency.LocateMode) ? System.Convert.ToUInt32(customFrequency.LocateMode) : throw new ExceptionManagement.Exceptions.EnumValueNotSupportedException(customFrequency.LocateMode) }));
            // All triples are joined with the same separator into one flat list, the same layout
            // that GetCustomFrequencies parses.
            var customFrequenciesString = string.Join(fieldSeparationCharacterString, customFrequencyStrings);
            // SetDeviceAttribute has already thrown unless the reply carried Ok. The values text
            // it returns is interpreted again here, and that result is what this method returns.
            var result = MessageInterpretter.GetDeviceAttributeResponseError(DeviceAttributeCommands.SetDeviceAttribute(commandSender, DeviceAttributes.CustomFrequencies, overallFirmwareVersion, customFrequenciesString));

            return result;
        }

        #endregion
    }
}
