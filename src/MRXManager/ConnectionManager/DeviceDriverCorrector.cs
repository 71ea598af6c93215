using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace MRXManager.ConnectionManager
{
    /// <summary>
    /// Finds locators that Windows shows as connected but stopped (installed under the wrong
    /// driver) with pnputil, and removes them so that a rescan installs the right driver.
    /// </summary>
    internal static class DeviceDriverCorrector
    {
        private static readonly MRXManager.Properties.Settings settings = MRXManager.Properties.Settings.Default;
        
        /// <summary>
        /// Picks System32 when the process and OS bitness match, otherwise SysNative, so a 32-bit
        /// process on 64-bit Windows reaches the native pnputil instead of the redirected copy. The
        /// %WinDir% token stays literal here and is expanded only by cmd.exe.
        /// </summary>
        private static readonly string plugAndPlayUtilityFilePath = Path.Combine(@"%WinDir%", Environment.Is64BitOperatingSystem && Environment.Is64BitProcess || !Environment.Is64BitOperatingSystem && !Environment.Is64BitProcess ? "System32" : "SysNative", "pnputil.exe");

        private static string SanitizeCommandArgument(string argument)
        {
            // Quotes and percent signs are stripped because each argument is wrapped in double
            // quotes inside a cmd.exe line, where either could break out of the quoting or trigger
            // variable expansion.
            return argument == null ? null : argument.Replace("\"", string.Empty).Replace("%", string.Empty);
        }

        private static Process RemoveDevices(IEnumerable<string> deviceInstancePaths)
        {
            var deviceInstancePathsArray = deviceInstancePaths?.ToArray();

            // Every remove-device command and a final scan-devices run are chained with "&" in a
            // single elevated cmd.exe, so one "runas" prompt covers them all, and the rescan runs
            // even if a removal fails. A null or empty input starts no process and returns null.
            return !(deviceInstancePathsArray?.Any() ?? false) ? null : Process.Start(new ProcessStartInfo("cmd.exe", @"/c " + string.Join("&", deviceInstancePathsArray.Select(rdnSystemDevice => "remove-device \"" + SanitizeCommandArgument(rdnSystemDevice) + "\"").Concat(new[] { "scan-devices" }).Select((pnputilCommand, index) => plugAndPlayUtilityFilePath + " /" + pnputilCommand)))
            {
                // Elevation through Verb "runas" needs UseShellExecute true, so output cannot be
                // redirected here, unlike the enumeration call.
                CreateNoWindow = true,
                UseShellExecute = true,
                Verb = "runas"
            });
        }

        internal static bool IsDevicePresentAndStopped(string deviceIdentifier)
        {
            IEnumerable<string> GetAllStandardOutputLines(StreamReader standardOutputStream)
            {
                while (!standardOutputStream.EndOfStream)
                {
                    yield return standardOutputStream.ReadLine();
                }
            }

            var standardOutputLines = GetAllStandardOutputLines(Process.Start(new ProcessStartInfo("cmd.exe", @"/c " + plugAndPlayUtilityFilePath + " /enum-devices /connected /instanceid \"" + SanitizeCommandArgument(deviceIdentifier) + "\"")
            {
                CreateNoWindow = true,
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = false
            }).StandardOutput).ToArray();

            // Both line positions come from settings, since they depend on the layout of pnputil's
            // output.
            var enumDevicesConnectedAndStoppedOutputMessageInstanceIdLineIndex = settings.PnpUtilDeviceConnectedAndStoppedOutputMessageInstanceIdLineIndex;
            var enumDevicesConnectedAndStoppedOutputMessageDeviceDescriptionLineIndex = settings.PnpUtilDeviceConnectedAndStoppedOutputMessageDeviceDescriptionLineIndex;

            // The output must reach the larger of the two configured line indexes; for example,
            // with indexes 2 and 4 at least five lines are needed before either line is read.
            // Fewer lines, as when no matching device is connected, give false.
            return standardOutputLines.Length >= (
                enumDevicesConnectedAndStoppedOutputMessageDeviceDescriptionLineIndex > enumDevicesConnectedAndStoppedOutputMessageInstanceIdLineIndex ? enumDevicesConnectedAndStoppedOutputMessageDeviceDescriptionLineIndex : enumDevicesConnectedAndStoppedOutputMessageInstanceIdLineIndex
            ) + 1 && standardOutputLines[enumDevicesConnectedAndStoppedOutputMessageInstanceIdLineIndex].EndsWith(deviceIdentifier) && standardOutputLines[enumDevicesConnectedAndStoppedOutputMessageDeviceDescriptionLineIndex].EndsWith(settings.BadDeviceDriverDescriptionText);
        }

        internal static void CorrectBadDeviceDrivers(IEnumerable<string> deviceInstancePaths)
        {
            // A null list is treated as empty. Only devices that pass the check are removed, and
            // the call blocks until the elevated process exits.
            RemoveDevices((deviceInstancePaths ?? Enumerable.Empty<string>()).Where(IsDevicePresentAndStopped))?.WaitForExit();
        }
    }
}
