/*
 * Reads firmware version numbers from the device with attribute read commands and turns packed
 * decimal version numbers into Version objects. GetOverallFirmwareVersion requests the
 * FirmwareVersion attribute and returns its single raw number. ParseOverallFirmwareVersion splits
 * that number into the kind of Version that GetFirmwareModuleVersions and the other command
 * classes take as overallFirmwareVersion. GetFirmwareModuleVersions reads the module version list,
 * keeps the entries that parse as unsigned integers and builds a FirmwareModuleVersions from the
 * first eight. ParseFirmwareModuleVersion decodes one module number according to its digit layout.
 * A missing attribute, a wrong count or (for the overall version) an unparsable value raises
 * UnexpectedResponseException carrying the command and the response.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Linq;
using System.Reflection;

using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.ExceptionManagement.Exceptions;

namespace Rentadex.Bellelor.Device.Communication.Firmware
{
    /// <summary>
    /// Functionality for executing a Version command.
    /// </summary>
    public static class VersionCommands
    {
        #region constant and static related

        /// <summary>
        /// Returns a <see cref="Version"/> as parsed from the specified firmware version number.
        /// </summary>
        /// <param name="overallFirmwareVersionNumber">
        /// The overall firmware version number to parse into a <see cref="Version"/>.
        /// </param>
        /// <returns>
        /// The specified <paramref name="overallFirmwareVersionNumber"/>, parsed into a <see cref="Version"/>.
        /// </returns>
        public static Version ParseOverallFirmwareVersion(uint overallFirmwareVersionNumber)
        {
            // The number packs three decimal fields: the millions are the major version, the
            // thousands the minor and the last three digits the revision; e.g. 2013045 gives major
            // 2, minor 2013 - 2000 = 13 and revision 2013045 - 2013000 = 45, so 2.13.45.
            uint majorVersion = overallFirmwareVersionNumber / 1000000;
            uint minorVersion = overallFirmwareVersionNumber / 1000 - (majorVersion * 1000);
            uint revision = overallFirmwareVersionNumber - (majorVersion * 1000000 + minorVersion * 1000);

            // Major is at most 4294 (uint.MaxValue / 1000000) and the other two at most 999, so
            // the casts to int cannot overflow.
            return new Version((int)majorVersion, (int)minorVersion, (int)revision);
        }

        /// <summary>
        /// Enumerates the different representations for the internal
        /// firmware module versions.
        /// </summary>
        /// <remarks>
        ///   <para>
        ///     Versions:
        ///   </para>
        ///   <list type="bullet">
        ///     <item>SX-5020</item>
        ///     <item>SX-SCx (short lived, only used on original SX-TLx developement)</item>
        ///     <item>SX-5040</item>
        ///     <item>SX-5080</item>
        ///     <item>SX-L2BL2</item>
        ///     <item>Multi Core COMMS_SVN_VERSION_CODES</item>
        ///     <item>Multi Core SURVEY_SVN_VERSION_CODE</item>
        ///   </list>
        /// </remarks>
        public enum FirmwareModuleVersionType
        {
            /// <summary>
            /// Four (4) digit internal firmware module version numbers.
            /// </summary>
            FourDigitInternal,

            /// <summary>
            /// Five (5) digit internal firmware module version numbers.
            /// </summary>
            FiveDigitInternal,

            /// <summary>
            /// Six (6) digit internal firmware module version numbers.
            /// </summary>
            SixDigitInternal,

            /// <summary>
            /// Six (6) digit internal Laird Connectivity firmware module version numbers. 
            /// </summary>
            LairdConnectivity
        }

        /// <summary>
        /// Returns a <see cref="Version"/> as parsed from the specified firmware module version number.
        /// </summary>
        /// <param name="firmwareModuleVersionNumber">
        /// The firmware module version number to parse into a <see cref="Version"/>.
        /// </param>
        /// <param name="firmwareModuleVersionType">The type of firmware version number specified.</param>
        /// <returns>
        /// The specified <paramref name="firmwareModuleVersionNumber"/>, parsed into a <see cref="Version"/>.
        /// </returns>
        public static Version ParseFirmwareModuleVersion(
            uint firmwareModuleVersionNumber,
            FirmwareModuleVersionType firmwareModuleVersionType)
        {
            // Each case cuts the number into digit groups by integer division and subtraction; the
            // layouts differ only in how many digits each field takes, and any digits above the
            // major field's position stay in the major version.
            switch (firmwareModuleVersionType) {
                case FirmwareModuleVersionType.FourDigitInternal:
                {
                    // Layout M m rr: 1234 gives major 1, minor 12 - 10 = 2 and revision 1234 -
                    // 1200 = 34, so 1.2.34.
                    uint majorVersion = firmwareModuleVersionNumber / 1000;
                    uint minorVersion = firmwareModuleVersionNumber / 100 - (majorVersion * 10);
                    uint revision = firmwareModuleVersionNumber - (majorVersion * 1000 + minorVersion * 100);

                    // With three arguments the Version constructor stores the third value in Build
                    // and leaves Revision at -1, so the local called revision is read back as
                    // Version.Build; the same holds for the next two layouts.
                    return new Version((int)majorVersion, (int)minorVersion, (int)revision);
                }
                case FirmwareModuleVersionType.FiveDigitInternal:
                {
                    // Layout M m rrr: 12345 gives major 1, minor 12 - 10 = 2 and revision 12345 -
                    // 12000 = 345, so 1.2.345.
                    uint majorVersion = firmwareModuleVersionNumber / 10000;
                    uint minorVersion = firmwareModuleVersionNumber / 1000 - (majorVersion * 10);
                    uint revision = firmwareModuleVersionNumber - (majorVersion * 10000 + minorVersion * 1000);

                    return new Version((int)majorVersion, (int)minorVersion, (int)revision);
                }
                case FirmwareModuleVersionType.SixDigitInternal:
                {
                    // Layout M mm rrr: 123456 gives major 1, minor 123 - 100 = 23 and revision
                    // 123456 - 123000 = 456, so 1.23.456.
                    uint majorVersion = firmwareModuleVersionNumber / 100000;
                    uint minorVersion = firmwareModuleVersionNumber / 1000 - (majorVersion * 100);
                    uint revision = firmwareModuleVersionNumber - (majorVersion * 100000 + minorVersion * 1000);

                    return new Version((int)majorVersion, (int)minorVersion, (int)revision);
                }
                case FirmwareModuleVersionType.LairdConnectivity:
                {
                    // Layout MM mm b r with a fourth field: 123456 gives major 12, minor 1234 -
                    // 1200 = 34, build 12345 - 12340 = 5 and revision 123456 - 123450 = 6, so
                    // 12.34.5.6.
                    uint majorVersion = firmwareModuleVersionNumber / 10000;
                    uint minorVersion = firmwareModuleVersionNumber / 100 - (majorVersion * 100);
                    uint build = firmwareModuleVersionNumber / 10 - (majorVersion * 1000 + minorVersion * 10);
                    uint revision = firmwareModuleVersionNumber - (majorVersion * 10000 + minorVersion * 100 + build * 10);

                    // Only this layout produces a four-part Version, with the last digit in
                    // Version.Revision.
                    return new Version((int)majorVersion, (int)minorVersion, (int)build, (int)revision);
                }
                default:
                    // Reached only for values outside the four declared layouts, such as an
                    // integer cast to the enum.
                    throw new EnumValueNotSupportedException(firmwareModuleVersionType);
            }
        }

        /// <summary>
        /// The number of expected firmware module versions.
        /// </summary>
        private static readonly int numberOfFirmwareModuleVersions =
            typeof(FirmwareModuleVersions).GetProperties(BindingFlags.Public | BindingFlags.Instance | BindingFlags.GetProperty).Count();

        #endregion

        #region Get

        /// <summary>
        /// Retrieves the locator's current overall firmware version.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <returns>The locator's current overall firmware version.</returns>
        public static uint GetOverallFirmwareVersion(this Func<string, CommandAsciiResponse> commandSender)
        {
            // Asks for the FirmwareVersion attribute alone with a ReadAttribute command; the same
            // command text is kept for any exception below.
            string command = MessageGenerator.GenerateCommandMessage(
                CommandType.ReadAttribute,
                MessageGenerator.GenerateAttributeCommandParameters(DeviceAttributes.FirmwareVersion));
            var commandResponse = commandSender(command);
            // Unlike GetFirmwareModuleVersions, no overall version and no attribute are passed to
            // the interpreter, since this method has no version to give it.
            IDictionary<DeviceAttributes, string[]> firmwareVersions = MessageInterpretter.GetDeviceAttributeValues(commandResponse.ResponseMessage, null, null);

            // Three outcomes raise UnexpectedResponseException with the command and the whole
            // response: the attribute is absent, it carries other than exactly one value, or that
            // value is not an unsigned 32-bit number.
            if (firmwareVersions.ContainsKey(DeviceAttributes.FirmwareVersion)) {
                string[] deviceAttributeValues = firmwareVersions[DeviceAttributes.FirmwareVersion];
                int deviceAttributeValuesLength = deviceAttributeValues.Length;

                if (deviceAttributeValuesLength == 1) {
                    // Single cannot throw here because the length was just checked to be 1.
                    string deviceAttributeValue = deviceAttributeValues.Single();
                    uint result;
                    // TryParse rejects non-numeric text, negative values and anything over
                    // 4294967295; the raw number is returned unsplit, and
                    // ParseOverallFirmwareVersion turns it into a Version.
                    if (UInt32.TryParse(deviceAttributeValue, out result)) {
                        return result;
                    }
                    else {
                        throw new UnexpectedResponseException(
                            command,
                            commandResponse,
                            String.Format(
                                "{0} command for {1} returned an unparsable result of \"{2}\".  The result should be parseable into a {3}.{4}{5}",
                                nameof(CommandType.ReadAttribute),
                                nameof(DeviceAttributes.FirmwareVersion),
                                deviceAttributeValue,
                                nameof(UInt32),
                                Environment.NewLine,
                                commandResponse));
                    }
                }
                else {
                    // Both an empty value list and more than one value end here, with the actual
                    // count in the message.
                    throw new UnexpectedResponseException(
                        command,
                        commandResponse,
                        String.Format(
                            "{0} command for {1} returned {2} version numbers when it should have returned 1 {3}.{4}{5}",
                            nameof(CommandType.ReadAttribute),
                            nameof(DeviceAttributes.FirmwareVersion),
                            deviceAttributeValuesLength,
                            nameof(DeviceAttributes.FirmwareVersion),
                            Environment.NewLine,
                            commandResponse));
                }
            }
            else {
                throw new UnexpectedResponseException(
                    command,
                    commandResponse,
                    String.Format(
                        "{0} command for {1} failed to return any recognizable {2}.{3}",
                        nameof(CommandType.ReadAttribute),
                        nameof(DeviceAttributes.FirmwareVersion),
                        nameof(FirmwareModuleVersions),
                        commandResponse));
            }
        }

        /// <summary>
        /// Retrieves the locator's current set of firmware module version.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The locator's current set of firmware module version.</returns>
        public static FirmwareModuleVersions GetFirmwareModuleVersions(
            this Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion)
        {
            // Same request pattern as GetOverallFirmwareVersion, but the overall firmware version
            // and the requested attribute are passed to the interpreter along with the response
            // text.
            string command = MessageGenerator.GenerateCommandMessage(
                CommandType.ReadAttribute,
                MessageGenerator.GenerateAttributeCommandParameters(DeviceAttributes.FirmwareModuleVersions));
            var commandResponse = commandSender(command);
            IDictionary<DeviceAttributes, string[]> firmwareVersions = MessageInterpretter.GetDeviceAttributeValues(
                commandResponse.ResponseMessage,
                overallFirmwareVersion,
                DeviceAttributes.FirmwareModuleVersions);

            if (firmwareVersions.ContainsKey(DeviceAttributes.FirmwareModuleVersions)) {
                // Entries that fail UInt32.TryParse are dropped without error, so later values
                // move up a position; e.g. the values "10", "x", "20" give [10, 20].
                uint[] parsedFirmwareVersions = firmwareVersions[DeviceAttributes.FirmwareModuleVersions]
                    .Select(
                        attributeValue => {
                            uint parseVersionNumber;
                            bool wasParsedSuccessfully = UInt32.TryParse(attributeValue, out parseVersionNumber);
                            return new
                                {
                                    WasParsedSuccessfully = wasParsedSuccessfully,
                                    ParseVersionNumber = parseVersionNumber
                                };
                        })
                    .Where(parsedResult => parsedResult.WasParsedSuccessfully)
                    .Select(parsedResult => parsedResult.ParseVersionNumber)
                    .ToArray();

                int numberOfParsedFirmwareVersions = parsedFirmwareVersions.Length;
                // The expected count is the number of public instance properties of
                // FirmwareModuleVersions, found once by reflection when the class is first
                // initialized; a shorter list after filtering is an error, a longer one is
                // accepted.
                if (numberOfParsedFirmwareVersions >= numberOfFirmwareModuleVersions) {
                    // Values are passed by position, the first eight in order; any after index 7
                    // are ignored.
                    return new FirmwareModuleVersions(
                        parsedFirmwareVersions[0],
                        parsedFirmwareVersions[1],
                        parsedFirmwareVersions[2],
                        parsedFirmwareVersions[3],
                        parsedFirmwareVersions[4],
                        parsedFirmwareVersions[5],
                        parsedFirmwareVersions[6],
                        parsedFirmwareVersions[7]);
                }
                else {
                    // The message reports the count after unparsable entries were dropped, not the
                    // raw count the device sent.
                    throw new UnexpectedResponseException(
                        command,
                        commandResponse,
                        String.Format(
                            "{0} command for {1} returned {2} version numbers which is less than the expected number of {3}.{4}{5}",
                            nameof(CommandType.ReadAttribute),
                            nameof(DeviceAttributes.FirmwareModuleVersions),
                            numberOfParsedFirmwareVersions,
                            numberOfFirmwareModuleVersions,
                            Environment.NewLine,
                            commandResponse));
                }
            }
            else {
                // Reached when the response has no FirmwareModuleVersions entry at all, as opposed
                // to an entry with too few values.
                throw new UnexpectedResponseException(
                    command,
                    commandResponse,
                    String.Format(
                        "{0} command for {1} failed to return any recognizable {2}.{3}",
                        nameof(CommandType.ReadAttribute),
                        nameof(DeviceAttributes.FirmwareModuleVersions),
                        nameof(FirmwareModuleVersions),
                        commandResponse));
            }
        }

        #endregion
    }
}
