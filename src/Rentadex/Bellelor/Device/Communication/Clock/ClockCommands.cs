using System;
using System.Globalization;
using System.Text.RegularExpressions;

using Rentadex.Bellelor.Device.Communication.Exceptions;

namespace Rentadex.Bellelor.Device.Communication.Clock
{
    /// <summary>
    /// Functionality for executing a Clock command.
    /// </summary>
    public static class ClockCommands
    {
        #region constant and static related

        /// <summary>
        /// Parses the specified real-time clock utc date time string as a <see cref="DateTime"/>.
        /// </summary>
        /// <param name="realTimeClockUtcDateTimeString">
        /// The real-time clock utc date time string to parse as a <see cref="DateTime"/>.
        /// </param>
        /// <param name="overallFirmwareVersion">The overall firmware version.</param>
        /// <returns>
        /// The <paramref name="realTimeClockUtcDateTimeString"/> parsed as a <see cref="DateTime"/>
        /// in the <see cref="DateTime.Kind"/> of <see cref="DateTimeKind.Utc"/>.
        /// </returns>
        /// <exception cref="ArgumentException">
        /// Thrown if the <paramref name="realTimeClockUtcDateTimeString"/> cannot be parsed.
        /// </exception>
        private static DateTime ParseRealTimeClockUtcDateTime(string realTimeClockUtcDateTimeString, Version overallFirmwareVersion)
        {
            // Expects six comma-separated numbers: year, month, day, hour, minute, second. The
            // pattern is not anchored, so it matches the first such run anywhere in the text.
            Match realTimeClockUtcDateTimeMatch =
                new Regex(@"(?<Year>\d{1,4}),(?<Month>\d{1,2}),(?<Day>\d{1,2}),(?<Hour>\d{1,2}),(?<Minute>\d{1,2}),(?<Second>\d{1,2})").Match(realTimeClockUtcDateTimeString);
            if (!realTimeClockUtcDateTimeMatch.Success) {
                throw new ArgumentException(
                    "realTimeClockUtcDateTimeString of \"" + realTimeClockUtcDateTimeString + "\" could not be parsed as a DateTime.",
                    "realTimeClockUtcDateTimeString");
            }

            GroupCollection realTimeClockUtcDateTimeGroups = realTimeClockUtcDateTimeMatch.Groups;
            // The regex checks digit counts only. Values out of range, such as month 13, make the
            // DateTime constructor throw ArgumentOutOfRangeException instead of the
            // ArgumentException described above.
            return new DateTime(
                Int32.Parse(realTimeClockUtcDateTimeGroups["Year"].Value),
                Int32.Parse(realTimeClockUtcDateTimeGroups["Month"].Value),
                Int32.Parse(realTimeClockUtcDateTimeGroups["Day"].Value),
                Int32.Parse(realTimeClockUtcDateTimeGroups["Hour"].Value),
                Int32.Parse(realTimeClockUtcDateTimeGroups["Minute"].Value),
                Int32.Parse(realTimeClockUtcDateTimeGroups["Second"].Value),
                DateTimeKind.Utc);
        }

        #endregion

        #region Get

        /// <summary>
        /// Retrieves the locator's current UTC real-time clock <see cref="DateTime"/>.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The locator's current UTC real-time clock <see cref="DateTime"/>.</returns>
        public static DateTime GetRealTimeClockUtcDateTime(
            Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion)
        {
            return
                ParseRealTimeClockUtcDateTime(
                    DeviceAttributeCommands.GetDeviceAttribute(
                        commandSender,
                        DeviceAttributes.UtcRealTimeClock,
                        overallFirmwareVersion),
                    overallFirmwareVersion);
        }

        #endregion

        #region Set

        /// <summary>
        /// Sets the locator's current UTC real-time clock <see cref="DateTime"/>
        /// to the specified <see cref="DateTime"/>.
        /// </summary>
        /// <param name="utcDateTime">The UTC value to assign to the RTC.</param>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The locator's updated UTC real-time clock <see cref="DateTime"/>.</returns>
        public static DateTime SetRealTimeUtcClockDateTime(
            DateTime utcDateTime,
            Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion)
        {
            // The clock is sent as six parameters with no leading zeros. For example 2024-03-05
            // 07:08:09 goes out as 2024,3,5,7,8,9. Kind is not checked, so a local time is sent as
            // if it were UTC.
            return
                ParseRealTimeClockUtcDateTime(
                    DeviceAttributeCommands.SetDeviceAttribute(
                        commandSender,
                        DeviceAttributes.UtcRealTimeClock,
                        overallFirmwareVersion,
                        utcDateTime.ToString("yyyy,M,d,H,m,s", CultureInfo.InvariantCulture).Split(',')),
                    overallFirmwareVersion);
        }

        #endregion
    }
}
