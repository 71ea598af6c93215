using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using MRXManager.FirmwareUpdates;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using Rentadex.Bellelor.Math;
using Xunit;

namespace MRXManager.Tests.Device
{
    /// <summary>
    /// The device jobs, through 014's command classes over the locator stand-in, which starts each test with
    /// its first-use state: five survey logs, usage logs in directories 0 (logs 0-3) and 1 (logs 4-6).
    /// </summary>
    [Collection("Locator")]
    public class DeviceJobsTests
    {
        [Fact]
        public void ReadsTheFirmwareVersionsAndTheSerialNumber()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = VersionCommands.ParseOverallFirmwareVersion(locator.CommandSender.GetOverallFirmwareVersion());
                var firmwareModuleVersions = locator.CommandSender.GetFirmwareModuleVersions(overallFirmwareVersion);

                Assert.Equal(new Version(3, 2, 4), overallFirmwareVersion);
                Assert.Equal(new FirmwareModuleVersions(3002004, 3002001, 1204, 31045, 102034, 1305, 31002, 2024), firmwareModuleVersions);
                Assert.Equal("82MRXSG", DeviceAttributeCommands.GetDeviceAttribute(locator.CommandSender, DeviceAttributes.ProductType, overallFirmwareVersion));
                Assert.Equal("10/82MRXSG-US-120034", IdentificationCommands.GetIntegratedFinancialSystemsSerialNumber(locator.CommandSender, overallFirmwareVersion));
            }
        }

        [Fact]
        public void WritesTheCustomFrequenciesAndReadsThemBack()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                var customFrequencies = new[]
                {
                    new CustomFrequency(512, true, LocateMode.Line),
                    new CustomFrequency(8192, true, LocateMode.Line, true),
                    new CustomFrequency(33000, false, LocateMode.Sonde),
                    new CustomFrequency(65536, true, LocateMode.Line),
                    new CustomFrequency(131000, false, LocateMode.Line)
                };

                Assert.Equal(5, FrequencyCommands.GetCustomFrequencies(locator.CommandSender, overallFirmwareVersion).Count());
                Assert.Equal(DeviceAttributeResponseError.Ok, FrequencyCommands.SetCustomFrequencies(locator.CommandSender, overallFirmwareVersion, customFrequencies));
                locator.Open();

                Assert.Equal(customFrequencies, FrequencyCommands.GetCustomFrequencies(locator.CommandSender, overallFirmwareVersion).ToArray());
                Assert.Contains("customfreq=1,8192,2", File.ReadAllLines(locator.StateFile));
            }
        }

        [Fact]
        public void ReadsTheSurveyMeasurementLogsAndClearsThem()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                var numberOfSurveyMeasurementLogs = locator.CommandSender.GetLastSurveyMeasurementLogIndex(overallFirmwareVersion);

                var surveyMeasurementLogs = locator.MultipleLineCommandSender.ReadSurveyMeasurementLogs(locator.CommandSender, new Unsigned32BitIntegerRange(0, numberOfSurveyMeasurementLogs - 1), 3, ',', '\n', overallFirmwareVersion, 34, null, 2).ToArray();

                Assert.Equal(new uint[] { 0, 1, 2, 3, 4 }, surveyMeasurementLogs.Select(log => log.Value.LogRecordIdentifier).OrderBy(identifier => identifier));
                var firstSurveyMeasurementLog = surveyMeasurementLogs.Single(log => log.Value.LogRecordIdentifier == 0);
                Assert.Equal(new DateTime(2024, 5, 14, 9, 0, 0), firstSurveyMeasurementLog.RealTimeClockDateTime);
                Assert.Equal(0.85f, firstSurveyMeasurementLog.Value.Depth);
                Assert.Equal(51.3852, firstSurveyMeasurementLog.Value.Latitude);
                Assert.Null(surveyMeasurementLogs.Single(log => log.Value.LogRecordIdentifier == 4).Value.Latitude);

                Assert.True(locator.CommandSender.DeleteSurveyMeasurementLogs(overallFirmwareVersion));
                Assert.Equal(0u, locator.CommandSender.GetLastSurveyMeasurementLogIndex(overallFirmwareVersion));
            }
        }

        [Fact]
        public void ReadsTheUsageLogDirectoriesAndGroupsAndClearsThem()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                var capacity = locator.CommandSender.GetCapacityInformation(overallFirmwareVersion);
                var directories = locator.CommandSender.ChangeDirectories(0, capacity.MaximumNumberOfDirectories, overallFirmwareVersion, 1).ToArray();

                Assert.All(directories, directory => Assert.True(directory.WasObjectParsedSuccessfully));
                Assert.Equal(new[] { new Unsigned32BitIntegerRange(0, 3), new Unsigned32BitIntegerRange(4, 6) }, directories.Select(directory => directory.ParsedObject.LogRecordIndexRange));
                Assert.Equal(new DateTime(2024, 5, 15, 10, 0, 4), directories[1].ParsedObject.DirectoryDateTime);

                // As UsageLogTransferThread.GetUsageLogGroups reads a directory backwards.
                Assert.Single(locator.CommandSender.ChangeDirectories(1, 1, overallFirmwareVersion));
                UsageLogGroupCommands.SetUsageLogGroupPointer(locator.CommandSender, 6, overallFirmwareVersion);
                var usageLogGroups = locator.MultipleLineCommandSender.ReadUsageLogGroups(directories[1].ParsedObject.LogRecordIndexRange, ReadDirection.Backwards, ',', '\n', null, 3, overallFirmwareVersion, readBatchSize: 2).ToArray();

                Assert.Equal(new uint[] { 4, 5, 6 }, usageLogGroups.Select(group => group.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier).OrderBy(identifier => identifier));
                Assert.All(usageLogGroups, group => Assert.Equal(25, group.HighResolutionUsageLogs.Count()));
                Assert.Equal(new DateTime(2024, 5, 15, 10, 0, 6), usageLogGroups.Single(group => group.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier == 6).LowResolutionUsageLog.RealTimeClockDateTime);

                UsageLogGroupCommands.DeleteUsageLogs(locator.CommandSender, overallFirmwareVersion);
                Assert.Empty(locator.CommandSender.ChangeDirectories(0, capacity.MaximumNumberOfDirectories, overallFirmwareVersion, 1));
            }
        }

        /// <summary>
        /// The commands are those UpdateRunner.GenerateCommands makes from the package's pcversions.txt (a start
        /// line, then a start line, 136-byte packets and an end line per file, then the activation line); they
        /// are sent as UpdateStateMachine sends them.
        /// </summary>
        [Fact]
        public void AcceptsAFirmwareUpdateEndToEnd()
        {
            using (var locator = new LocatorSession())
            {
                File.WriteAllLines(Path.Combine(locator.Folder, "82MRXSG_pcversions.txt"), new[] { "3003001,1,release", "11,1,loc_prd1.bin", "12,2,loc_usb.bin", "REBOOT" });
                File.WriteAllBytes(Path.Combine(locator.Folder, "loc_prd1.bin"), Enumerable.Range(0, 256).Select(value => (byte)value).ToArray());
                File.WriteAllBytes(Path.Combine(locator.Folder, "loc_usb.bin"), Enumerable.Range(0, 384).Select(value => (byte)(value * 7)).ToArray());
                var installationSet = new FirmwareUpdate(locator.Folder).InstallationSets.Single();
                var files = installationSet.Files;

                var replies = new List<string> { Send(locator, $"$RDFUGC,{installationSet.Version}{string.Concat(files.Select(file => $",{file.fileType},{file.id},{file.fileSize}"))}\n") };
                foreach (var file in files)
                {
                    replies.Add(Send(locator, $"$RDFUSC,{file.fileType},{file.id},{file.fileSize}\n"));
                    replies.AddRange(SendFile(locator, file.absolutePath));
                    replies.Add(Send(locator, $"$RDFUEC,{int.Parse(file.fileType)}\n"));
                }
                replies.Add(Send(locator, $"$RDFUAC,{installationSet.Version},2,{string.Join(",", files.Select(file => $"{file.fileType},{file.id}"))}\n"));

                Assert.Equal(2 + 2 * files.Count + (256 + 384) / 128, replies.Count);
                Assert.All(replies, reply => Assert.True(reply.Contains("RDFU") && reply.Contains("OK") && reply.IsCheckSumCorrectForData(), reply));
                Assert.False(USBInterface.GetConnected());
                Assert.True(USBInterface.GetConnected());
                Assert.Equal(3003001u, locator.CommandSender.GetOverallFirmwareVersion());
            }
        }

        private static string Send(LocatorSession locator, string command)
        {
            return locator.SendCommandAndReceiveAsciiReply(command, 1).ResponseMessage;
        }

        private static string[] SendFile(LocatorSession locator, string path)
        {
            var file = File.ReadAllBytes(path);
            return Enumerable.Range(0, file.Length / 128).Select(packetIndex =>
            {
                var packet = new byte[136];
                packet[0] = 0xB1;
                packet[1] = 0xB1;
                packet[2] = 0x80;
                Array.Copy(file, packetIndex * 128, packet, 8, 128);
                USBInterface.WriteBytesToDevice(packet, (uint)packet.Length);
                var reply = new byte[USBInterface.USB_MAX_BULK_PACKET_SIZE_BYTES];
                USBInterface.ReadBytesFromTheDevice(ref reply, (uint)reply.Length, 1000);
                return Encoding.ASCII.GetString(reply);
            }).ToArray();
        }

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
