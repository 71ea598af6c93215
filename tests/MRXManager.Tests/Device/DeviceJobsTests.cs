using System;
using System.Linq;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using Rentadex.Bellelor.Math;
using Xunit;

namespace MRXManager.Tests.Device
{
    /// <summary>
    /// The device error paths, through Device.Communication's command classes over the locator stand-in, which starts each test with
    /// its first-use state: five survey logs, usage logs in directories 0 (logs 0-3) and 1 (logs 4-6).
    /// </summary>
    [Collection("Locator")]
    public class DeviceJobsTests
    {
        [Fact]
        public void FindsNoLocatorWhenNoneIsPluggedIn()
        {
            using (var locator = new LocatorSession())
            {
                Environment.SetEnvironmentVariable("MRX_LOCATOR_PLUGGED", "0");

                Assert.False(USBInterface.GetConnected());
                var exception = Assert.Throws<UnexpectedResponseException>(() => locator.CommandSender.GetOverallFirmwareVersion());
                Assert.Equal((uint)USBInterface.USB_NOT_CONNECTED, exception.CommandResponse.CommandResponseCodes.UsbInterfaceErrorCode);
            }
        }

        [Fact]
        public void ReportsADeviceErrorReply()
        {
            using (var locator = new LocatorSession())
            {
                var exception = Assert.Throws<UnexpectedResponseException>(() => locator.CommandSender.DeleteSurveyMeasurementLogs(new Version(3, 2, 4), 1234));

                Assert.Equal(DeviceResponseError.InvalidKey, exception.CommandResponse.DeviceResponseError);
                Assert.Contains("Device Response Error: Invalid Key (Error Code: 10)", exception.Message);
                Assert.Equal(5u, locator.CommandSender.GetLastSurveyMeasurementLogIndex(new Version(3, 2, 4)));
            }
        }

        /// <summary>
        /// A usage log group line that arrives with a character changed fails its checksum: it is dropped and
        /// its group read again, and when it never arrives right the read fails once the re-reads are used up.
        /// </summary>
        [Fact]
        public void ReportsABadChecksum()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                var numberOfRepliesToGarble = 1;
                Func<string, uint, CommandAsciiResponse> garblingCommandSender = (command, numberOfLines) =>
                {
                    var response = locator.SendCommandAndReceiveAsciiReply(command, numberOfLines);
                    if (numberOfRepliesToGarble-- <= 0)
                    {
                        return response;
                    }

                    // Group 5's frequency 50 turned into 51, its checksum left as sent.
                    return new CommandAsciiResponse(response.CommandResponseCodes, response.ResponseCodes, response.ResponseMessage.Replace("$RDLFR,2,5,0,50,", "$RDLFR,2,5,0,51,"), response.DeviceResponseError);
                };
                Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.UsageLogGroup[] ReadDirectory()
                {
                    locator.CommandSender.ChangeDirectories(1, 1, overallFirmwareVersion).ToArray();
                    UsageLogGroupCommands.SetUsageLogGroupPointer(locator.CommandSender, 4, overallFirmwareVersion);
                    return garblingCommandSender.ReadUsageLogGroups(new Unsigned32BitIntegerRange(4, 6), ReadDirection.Forwards, ',', '\n', null, 2, overallFirmwareVersion).ToArray();
                }

                Assert.Equal(new uint[] { 4, 5, 6 }, ReadDirectory().Select(group => group.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier).OrderBy(identifier => identifier));

                numberOfRepliesToGarble = int.MaxValue;
                var exception = Assert.Throws<ArgumentException>(() => ReadDirectory());
                Assert.Contains("Up to 1 UsageLogGroups are still missing.", exception.Message);
            }
        }
    }
}
