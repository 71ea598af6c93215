using System;
using System.Linq;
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
        /// Survey log 2 arrives with a character changed: its checksum fails, so it is left out, and the missed
        /// range 2 to 2 is read again from the locator's pointer at that log.
        /// </summary>
        [Fact]
        public void ASurveyLogLineFailingItsChecksumIsReadAgain()
        {
            using (var locator = new LocatorSession())
            {
                var overallFirmwareVersion = new Version(3, 2, 4);
                var isGarbling = true;
                Func<string, uint, CommandAsciiResponse> garblingCommandSender = (command, numberOfLines) =>
                {
                    var response = locator.SendCommandAndReceiveAsciiReply(command, numberOfLines);
                    var responseMessage = isGarbling ? response.ResponseMessage.Replace("$RDSMLBR,2,15,33000,", "$RDSMLBR,2,15,33001,") : response.ResponseMessage;
                    isGarbling &= responseMessage == response.ResponseMessage;
                    return new CommandAsciiResponse(response.CommandResponseCodes, response.ResponseCodes, responseMessage, response.DeviceResponseError);
                };

                var surveyMeasurementLogs = garblingCommandSender.ReadSurveyMeasurementLogs(locator.CommandSender, new Unsigned32BitIntegerRange(0, 4), 3, ',', '\n', overallFirmwareVersion, 34).ToArray();

                Assert.False(isGarbling);
                Assert.Equal(new uint[] { 0, 1, 2, 3, 4 }, surveyMeasurementLogs.Select(log => log.Value.LogRecordIdentifier).OrderBy(identifier => identifier));
                Assert.Equal(33000f, surveyMeasurementLogs.Single(log => log.Value.LogRecordIdentifier == 2).Value.Frequency);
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
