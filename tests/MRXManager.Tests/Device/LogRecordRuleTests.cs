using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Math;
using Xunit;

namespace MRXManager.Tests.Device
{
    /// <summary>
    /// The rules the log reads rest on: checksums, replies that end early with $RDEOT, and the index ranges a
    /// read missed.
    /// </summary>
    [Collection("Locator")]
    public class LogRecordRuleTests
    {
        /// <summary>
        /// The reply with the line that starts with lineStart changed, its checksum made anew.
        /// </summary>
        private static string ChangeLine(string responseMessage, string lineStart, Func<string[], IEnumerable<string>> change)
        {
            return Regex.Replace(responseMessage, @"\$(" + Regex.Escape(lineStart) + @"[^*]*)\*[0-9A-F]{2}", match =>
            {
                string body = string.Join(",", change(match.Groups[1].Value.Split(',')));
                return "$" + body + "*" + body.Aggregate(0, (checksum, character) => checksum ^ character).ToString("X2");
            });
        }

        /// <summary>
        /// The locator's replies as MRXManager's threads receive them, but for the first reply that garble changes,
        /// which arrives changed; garbled is then called.
        /// </summary>
        private static Func<string, uint, CommandAsciiResponse> GarblingCommandSender(LocatorSession locator, Func<string, string> garble, Action garbled)
        {
            var isGarbling = true;
            return (command, numberOfLines) =>
            {
                var response = locator.SendCommandAndReceiveAsciiReply(command, numberOfLines);
                var responseMessage = isGarbling ? garble(response.ResponseMessage) : response.ResponseMessage;
                if (responseMessage != response.ResponseMessage)
                {
                    isGarbling = false;
                    garbled();
                }
                return new CommandAsciiResponse(response.CommandResponseCodes, response.ResponseCodes, responseMessage, response.DeviceResponseError);
            };
        }

        /// <summary>
        /// Survey log 2 arrives with a character changed: its checksum fails, so it is left out, and the missed
        /// range 2 to 2 is read again from the locator's pointer at that log.
        /// </summary>
        [Fact]
        public void ASurveyLogLineFailingItsChecksumIsReadAgain()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                var wasGarbled = false;
                var garblingCommandSender = GarblingCommandSender(locator, message => message.Replace("$RDSMLBR,2,15,33000,", "$RDSMLBR,2,15,33001,"), () => wasGarbled = true);

                var surveyMeasurementLogs = garblingCommandSender.ReadSurveyMeasurementLogs(locator.CommandSender, new Unsigned32BitIntegerRange(0, 4), 3, ',', '\n', overallFirmwareVersion, 34).ToArray();

                Assert.True(wasGarbled);
                Assert.Equal(new uint[] { 0, 1, 2, 3, 4 }, surveyMeasurementLogs.Select(log => log.Value.LogRecordIdentifier).OrderBy(identifier => identifier));
                Assert.Equal(33000f, surveyMeasurementLogs.Single(log => log.Value.LogRecordIdentifier == 2).Value.Frequency);
            }
        }

        /// <summary>
        /// A differential fix's time (field 24) counts units of 1000 ticks; 5,000,000 units (500 seconds) do not
        /// wrap at 32 bits.
        /// </summary>
        [Fact]
        public void ADifferentialGpsTimeIsReadInFull()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                var differentialCommandSender = GarblingCommandSender(locator, message => ChangeLine(message, "RDSMLBR,1,", fields => fields.Select((field, index) => index == 1 + 24 ? "5000000" : index == 1 + 27 ? "2" : field)), () => { });

                var surveyMeasurementLogs = differentialCommandSender.ReadSurveyMeasurementLogs(locator.CommandSender, new Unsigned32BitIntegerRange(0, 4), 3, ',', '\n', overallFirmwareVersion, 34).ToArray();

                Assert.Equal(5000000L * 1000, surveyMeasurementLogs.Single(log => log.Value.LogRecordIdentifier == 1).Value.DifferentialGpsDateTime.Value.Ticks);
            }
        }

        /// <summary>
        /// Survey log 3 arrives with a field too few (its checksum right): it is left out and read again.
        /// </summary>
        [Fact]
        public void ASurveyLogLineWithTooFewFieldsIsReadAgain()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                var wasGarbled = false;
                var garblingCommandSender = GarblingCommandSender(locator, message => ChangeLine(message, "RDSMLBR,3,", fields => fields.Take(fields.Length - 1)), () => wasGarbled = true);

                var surveyMeasurementLogs = garblingCommandSender.ReadSurveyMeasurementLogs(locator.CommandSender, new Unsigned32BitIntegerRange(0, 4), 3, ',', '\n', overallFirmwareVersion, 34).ToArray();

                Assert.True(wasGarbled);
                Assert.Equal(new uint[] { 0, 1, 2, 3, 4 }, surveyMeasurementLogs.Select(log => log.Value.LogRecordIdentifier).OrderBy(identifier => identifier));
            }
        }

        /// <summary>
        /// Usage log group 5 arrives with a field too few (its checksum right): it is left out and read again.
        /// </summary>
        [Fact]
        public void AUsageLogGroupLineWithTooFewFieldsIsReadAgain()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                locator.CommandSender.ChangeDirectories(1, 1, overallFirmwareVersion).ToArray();
                UsageLogGroupCommands.SetUsageLogGroupPointer(locator.CommandSender, 4, overallFirmwareVersion);
                var wasGarbled = false;
                var garblingCommandSender = GarblingCommandSender(locator, message => ChangeLine(message, "RDLFR,2,5,", fields => fields.Take(fields.Length - 1)), () => wasGarbled = true);

                var usageLogGroups = garblingCommandSender.ReadUsageLogGroups(new Unsigned32BitIntegerRange(4, 6), ReadDirection.Forwards, ',', '\n', null, 3, overallFirmwareVersion).ToArray();

                Assert.True(wasGarbled);
                Assert.Equal(new uint[] { 4, 5, 6 }, usageLogGroups.Select(group => group.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier).OrderBy(identifier => identifier));
            }
        }

        /// <summary>
        /// Asked for more usage log groups than directory 1 holds (4 to 6), the locator ends the reply with
        /// $RDEOT after group 6: only the three group lines are read, and the missing group 7 is refused when
        /// the pointer is set to it.
        /// </summary>
        [Fact]
        public void AReplyEndedEarlyByEndOfTransmissionGivesOnlyItsRecordLines()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                locator.CommandSender.ChangeDirectories(1, 1, overallFirmwareVersion).ToArray();
                UsageLogGroupCommands.SetUsageLogGroupPointer(locator.CommandSender, 4, overallFirmwareVersion);

                var lines = locator.MultipleLineCommandSender.ReadLogRecordLines(CommandType.ReadUsageLogGroupsForwards, ReadDirection.Forwards, 4, 0, '\n', null, overallFirmwareVersion).ToArray();

                Assert.Equal(new[] { "$RDLFR,2,4,", "$RDLFR,2,5,", "$RDLFR,2,6," }, lines.Select(line => line.Substring(0, 11)));

                UsageLogGroupCommands.SetUsageLogGroupPointer(locator.CommandSender, 4, overallFirmwareVersion);
                var exception = Assert.Throws<UnexpectedResponseException>(() => locator.MultipleLineCommandSender.ReadUsageLogGroups(new Unsigned32BitIntegerRange(4, 7), ReadDirection.Forwards, ',', '\n', null, 3, overallFirmwareVersion).ToArray());
                Assert.Equal(DeviceResponseError.BadParameter, exception.CommandResponse.DeviceResponseError);
                Assert.Contains("Ensure that ChangeDirectories has returned a DirectoryInformation", exception.Message);
            }
        }

        [Fact]
        public void TheMissedIndexRangesAreTheRunsNotRetrieved()
        {
            Assert.Equal(new[] { new Unsigned32BitIntegerRange(3, 4), new Unsigned32BitIntegerRange(7, 8) }, LogRecordCommands.GetMissedIndexRanges(new Unsigned32BitIntegerRange(0, 9), new uint[] { 9, 0, 1, 2, 2, 5, 6, 12 }));
            Assert.Equal(new[] { new Unsigned32BitIntegerRange(5, 7) }, LogRecordCommands.GetMissedIndexRanges(new Unsigned32BitIntegerRange(5, 7), new uint[0]));
            Assert.Empty(LogRecordCommands.GetMissedIndexRanges(new Unsigned32BitIntegerRange(5, 7), new uint[] { 7, 6, 5 }));
        }
    }
}
