using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;
using System.Globalization;
using System.Linq;

using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;

using GenericBatteryInformation = Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups.BatteryInformation;
using SpecificBatteryInformation = Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups.DepletableBatteryInformation;

namespace Rentadex.Bellelor.Device.Communication.BatteryStatus
{
    /// <summary>
    /// Functionality for executing a Battery Status command.
    /// </summary>
    public static class BatteryStatusCommands 
    {
        #region constant and static related

        /// <summary>
        /// Parses the specified battery state string as a <see cref="BatteryState"/>.
        /// </summary>
        /// <param name="batteryStateString">The battery state to parse as a <see cref="BatteryState"/>.</param>
        /// <returns>The <paramref name="batteryStateString"/> parsed as a <see cref="BatteryState"/>.</returns>
        /// <exception cref="ArgumentException">
        /// Thrown if the <paramref name="batteryStateString"/> cannot be parsed.
        /// </exception>
        internal static BatteryState ParseBatteryState(string batteryStateString)
        {
            // The match is exact and case-sensitive. The device's "FULL" maps to Good, and any
            // other text, including null, throws.
            switch (batteryStateString) {
                case "FULL":
                    return BatteryState.Full;
                case "HIGH":
                    return BatteryState.High;
                case "MED":
                    return BatteryState.Medium;
                case "LOW":
                    return BatteryState.Low;
                case "VLOW":
                    return BatteryState.VeryLow;
                case "DEAD":
                    return BatteryState.Dead;
                default:
                    throw new ArgumentException(
                        "batteryStateString of \"" + batteryStateString + "\" is not recognized as a valid BatteryState.",
                        "batteryStateString");
            }
        }

        #endregion

        #region Get

        /// <summary>
        /// Returns the Device's current main battery state.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The Device's current main battery state.</returns>
        public static BatteryState GetMainBatteryState(
            Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion)
        {
            return
                ParseBatteryState(
                    DeviceAttributeCommands.GetDeviceAttribute(
                        commandSender,
                        DeviceAttributes.MainBatteryState,
                        overallFirmwareVersion));
        }

        /// <summary>
        /// Returns the Device's current main battery voltage.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The Device's current main battery voltage.</returns>
        public static decimal GetMainBatteryVoltage(
            Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion)
        {
            // This goes through GetDeviceAttributeResponse rather than GetDeviceAttribute so the
            // command and response are still available for the exception if parsing fails.
            DeviceAttributeCommands.DeviceAttributeCommandAndCommandResponse deviceAttributeResponse = 
                DeviceAttributeCommands.GetDeviceAttributeResponse(
                    commandSender,
                    DeviceAttributes.MainBatteryVoltage,
                    overallFirmwareVersion);
            CommandAndCommandResponse<CommandAsciiResponse> commandAndResponse = deviceAttributeResponse.CommandAndCommandResponse;
            string deviceAttributeValue = deviceAttributeResponse.DeviceAttributeValues;

            decimal result;
            // Uses the invariant culture so a decimal point in the device text parses the same way
            // whatever the host locale is.
            if (!Decimal.TryParse(deviceAttributeValue, NumberStyles.Any, CultureInfo.InvariantCulture, out result)) {
                throw new UnexpectedResponseException(
                    commandAndResponse.Command,
                    commandAndResponse.CommandResponse,
                    "Unable to parse the Main Battery Voltage of \"" + deviceAttributeValue + "\" from the Battery Voltage's command response.");
            }

            return result;
        }

        /// <summary>
        /// Retrieves the device's current main battery information.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The device's current main battery information.</returns>
        public static SpecificBatteryInformation GetMainBatteryInformation(
            Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion)
        {
            // The three attributes are combined as flags so one request returns all of them. A
            // missing key makes the indexers below throw KeyNotFoundException.
            IDictionary<DeviceAttributes, string> attributes =
                DeviceAttributeCommands.GetDeviceAttributes(
                    commandSender,
                    DeviceAttributes.MainBatteryState | DeviceAttributes.MainBatteryPercentage | DeviceAttributes.MainBatteryVoltage,
                    overallFirmwareVersion);
            // The voltage is parsed as a decimal byte and the percentage as hex, so each field has
            // to keep its own number style. A voltage above 255 or any fractional text makes
            // Byte.Parse throw.
            return new SpecificBatteryInformation(
                BatteryTargets.Main,
                Byte.Parse(attributes[DeviceAttributes.MainBatteryVoltage]),
                ParseBatteryState(attributes[DeviceAttributes.MainBatteryState]),
                Byte.Parse(attributes[DeviceAttributes.MainBatteryPercentage], NumberStyles.HexNumber));
        }

        /// <summary>
        /// Retrieves the device's current RTC battery information.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The device's current RTC battery information.</returns>
        public static GenericBatteryInformation GetRtcBatteryInformation(
            Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion)
        {
            // The RTC battery voltage is read as a hex byte; for example "7F" gives 127.
            return new GenericBatteryInformation(
                BatteryTargets.RealTimeClock,
                Byte.Parse(DeviceAttributeCommands.GetDeviceAttribute(commandSender, DeviceAttributes.RtcBatteryVoltage, overallFirmwareVersion), NumberStyles.HexNumber));
        }

        #endregion
    }
}
