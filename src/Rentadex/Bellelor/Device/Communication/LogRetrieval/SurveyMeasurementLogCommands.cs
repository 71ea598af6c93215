/*
 * Reads a range of survey measurement log records from a locator through caller-supplied command
 * delegates, parses each returned line into a SurveyMeasurementLogData wrapped with its
 * real-time-clock date-time, and also reads the last log index or deletes the logs. Lines are read
 * backwards across the inclusive index range, with a pointer-setting callback for repositioning.
 * Lines that fail the field regex or have the wrong field count are dropped. If fewer full lines
 * arrive than the range holds, the missed sub-ranges are re-read recursively, each level spending
 * one reattempt, and the merged result is ordered by clock time. Once the reattempts run out, an
 * exception is raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Rentadex.Bellelor.Binary;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Device.Interfaces;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
using Rentadex.Bellelor.Math;
using Rentadex.Bellelor.Processing;
using LocatorSurveyMeasurementLogData=Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.TaggableLog<Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.SurveyMeasurementLogData>;

namespace Rentadex.Bellelor.Device.Communication.LogRetrieval
{
    /// <summary>
    /// Stateless extension methods; the only shared value is the checksum pattern read from
    /// settings at type initialization.
    /// </summary>
    public static class SurveyMeasurementLogCommands
    {
        /// <summary>
        /// Used as a lookahead in GetLastSurveyMeasurementLogIndex so the captured digits stop
        /// where the checksum starts.
        /// </summary>
        private static readonly string checkSumRegexString=Properties.Settings.Default.CheckSumRegexString;

        /// <summary>
        /// Reads the appropriate number of survey measurement log record lines.
        /// </summary>
        private static IEnumerable<string> ReadSurveyMeasurementLogLines(this Func<string,uint,CommandAsciiResponse> commandSender,Func<string,CommandAsciiResponse> setLogPointerCommandSender,Unsigned32BitIntegerRange surveyMeasurementLogIndexRange,char lineSeparationCharacter,Action<Progress> progressReporter,Version overallFirmwareVersion,uint? readBatchSize=null) =>
            commandSender.ReadLogRecordLines(CommandType.ReadSurveyMesasurementLogsBackwards,ReadDirection.Backwards,surveyMeasurementLogIndexRange.End+1-surveyMeasurementLogIndexRange.Start,(int)surveyMeasurementLogIndexRange.Start+1,lineSeparationCharacter,progressReporter,overallFirmwareVersion,readBatchSize,pointerIndex=>SetSurveyMeasurementLogPointer(setLogPointerCommandSender,pointerIndex,overallFirmwareVersion));

        /// <summary>
        /// Reads survey measurement log records at the appropriate pointer index
        /// in order to obtain device positional information.
        /// </summary>
        /// <returns>
        /// An list whose values are the requested survey measurement log
        /// records.  Note that it is possible for the survey measurement log
        /// associated with the requested index to be retrieved multiple
        /// times.  This list reflects that potential fact.
        /// </returns>
        public static IEnumerable<LocatorSurveyMeasurementLogData> ReadSurveyMeasurementLogs(this Func<string,uint,CommandAsciiResponse> commandSender,Func<string,CommandAsciiResponse> setLogPointerCommandSender,Unsigned32BitIntegerRange expectedIndexRange,int maximumNumberOfLogRetrievalReattempts,char fieldSeparationCharacter,char lineSeparationCharacter,Version overallFirmwareVersion,int expectedFieldCount,Action<Progress>? progressReporter=null,uint? readBatchSize=null) =>
            ConvertSurveyMeasurementLogLinesIntoSurveyMeasurementLogs(commandSender,setLogPointerCommandSender,commandSender.ReadSurveyMeasurementLogLines(setLogPointerCommandSender,expectedIndexRange,lineSeparationCharacter,progressReporter,overallFirmwareVersion,readBatchSize),MessageInterpretter.CreateCommandResponseFieldsCaptureRegex(fieldSeparationCharacter,lineSeparationCharacter),expectedIndexRange,maximumNumberOfLogRetrievalReattempts,overallFirmwareVersion,fieldSeparationCharacter,lineSeparationCharacter,expectedFieldCount,readBatchSize);

        /// <summary>
        /// Parses the lines and checks that every index in the inclusive range produced a full
        /// line, handing off to ReattemptLogRetrieval otherwise. The returned sequence is deferred,
        /// so field parsing, and any parse exception, happens only when the caller enumerates it.
        /// </summary>
        private static IEnumerable<LocatorSurveyMeasurementLogData> ConvertSurveyMeasurementLogLinesIntoSurveyMeasurementLogs(Func<string,uint,CommandAsciiResponse> commandSender,Func<string,CommandAsciiResponse> setLogPointerCommandSender,IEnumerable<string> surveyMeasurementLogLines,Regex logFieldDataRegex,Unsigned32BitIntegerRange expectedIndexRange,int maximumNumberOfLogRetrievalReattempts,Version overallFirmwareVersion,char fieldSeparationCharacter,char lineSeparationCharacter,int expectedFieldCount,uint? readBatchSize=null)
        {
            // Materialized once so the projection below and the completeness count both work from
            // the same lines without re-enumerating the source.
            string[] retrievedSurveyMeasurementLogLines=surveyMeasurementLogLines.Where(surveyMeasurementLogLine=>
                logFieldDataRegex.IsMatch(surveyMeasurementLogLine)
            ).ToArray();
            // Each line becomes its sequence of regex match values. Lines whose match count
            // differs from expectedFieldCount are silently skipped here and also excluded from the
            // completeness count.
            IEnumerable<LocatorSurveyMeasurementLogData> retrievedSurveyMeasurementLogs=retrievedSurveyMeasurementLogLines.Select(matchedSurveyMeasurementLogLine=>
                logFieldDataRegex.Matches(matchedSurveyMeasurementLogLine).Cast<Match>().Select(match=>
                    match.Value
                )
            ).Where(unparsedFieldValues=>
                unparsedFieldValues.Count()==expectedFieldCount
            ).Select(unparsedFieldValues=>
            {
                // Field 0 carries the log record identifier, which ReattemptLogRetrieval uses to
                // work out which indices are missing.
                const int indexFieldIndex=0;
                // Field 4 is a packed status word; the bit ranges below are inclusive, so (29,31)
                // yields three bits and a value of 0-7.
                uint indexStatus=unparsedFieldValues.ParseUint(4,false);
                // The fix type decides which GPS fields are read: any fix other than None enables
                // the autonomous fields, and only Differential enables the differential time.
                GpsFix gpsFix=(GpsFix)unparsedFieldValues.ParseUint(27,false);
                bool autonomousGpsFixReceived=gpsFix!=GpsFix.None;
                // The clock date-time comes from field 16 (date) and field 17 (time). The time is
                // parsed as hexadecimal, unlike the decimal time used for the GPS date-time.
                DateTime realTimeClockDateTime=MessageInterpretter.ParseLocatorDateTimeWithHexadecimalTime(unparsedFieldValues.ParseUint(16,false),unparsedFieldValues.ParseUint(17,false),false,false);
                uint logRecordIdentifier=unparsedFieldValues.ParseUint(indexFieldIndex,false);
                byte operatingModeValue=unparsedFieldValues.ParseByte(1,false);
                float frequencyValue=unparsedFieldValues.ParseFloat(2);
                // Field 3 is a number holding four ASCII bytes. On a little-endian host GetBytes
                // puts the low byte first, so the reversal restores high-byte-first order;
                // 0x41424344 becomes "ABCD" before ParseDisplayText sees it.
                string displayTextValue=MessageInterpretter.ParseDisplayText(Encoding.ASCII.GetString(BitConverter.GetBytes(unparsedFieldValues.ParseUint(3,false)).AsEnumerable().Reverse().ToArray()));
                // Bits 29-31 of the status word give the protocol value, 0-7.
                uint communicationProtocolValue=indexStatus.GetBits(new Signed32BitIntegerRange(29,31));
                // Nine bits (20-28), so the compass angle ranges 0-511.
                ushort compassAngleValue=(ushort)indexStatus.GetBits(new Signed32BitIntegerRange(20,28));
                // Four bits (16-19), so 0-15 before the enum cast.
                uint horizontalCableLocationValue=indexStatus.GetBits(new Signed32BitIntegerRange(16,19));
                byte currentAntennaModeValue=(byte)indexStatus.GetBits(new Signed32BitIntegerRange(12,15));
                byte accessoryValue=(byte)indexStatus.GetBits(new Signed32BitIntegerRange(8,11));
                // A single bit (7), so locate mode is 0 or 1.
                byte locateModeValue=(byte)indexStatus.GetBits(new Signed32BitIntegerRange(7,7));
                // Three bits (4-6), so 0-7.
                byte batteryStateValue=(byte)indexStatus.GetBits(new Signed32BitIntegerRange(4,6));
                // Volume is split in the status word: bit 0 becomes the high bit and bits 2-3 the
                // low two bits. With bit 0 set and bits 2-3 equal to 2, the result is (1<<2)|2 =
                // 6.
                byte volumeLevelValue=(byte)(((indexStatus & 0x01) << 2) | indexStatus.GetBits(new Signed32BitIntegerRange(2,3)));
                // Bit 1 is the overload flag; any non-zero value is true.
                bool isOverloadedValue=Convert.ToBoolean(indexStatus.GetBits(new Signed32BitIntegerRange(1,1)));
                float depthValue=unparsedFieldValues.ParseFloat(5);
                float activeFaultFindingSignalValue=unparsedFieldValues.ParseFloat(6);
                float currentValue=unparsedFieldValues.ParseFloat(7);
                float currentDirectionPhaseValue=unparsedFieldValues.ParseFloat(8);
                float signalStrengthValue=unparsedFieldValues.ParseFloat(9);
                float gainValue=unparsedFieldValues.ParseFloat(10);
                uint gpsModeValue=unparsedFieldValues.ParseUint(11,false);
                Utility utilityValue=new Utility(unparsedFieldValues.ParseByte(12,false));
                float markerDepthValue=unparsedFieldValues.ParseFloat(13);
                float markerSignalStrengthValue=unparsedFieldValues.ParseFloat(14);
                float markerGainValue=unparsedFieldValues.ParseFloat(15);
                // Field 18 is non-zero when the clock time was updated.
                bool wasRealTimeClockTimeUpdatedValue=Convert.ToBoolean(unparsedFieldValues.ParseUint(18,false));
                // Field 19 is the date and field 20 a decimal time. A parse failure here surfaces,
                // with the raw values, only when the sequence is enumerated.
                DateTime? autonomousGpsDateTime=autonomousGpsFixReceived ? (DateTime?)ParseAutonomousGpsDateTime(unparsedFieldValues.ParseUint(19,false),unparsedFieldValues.ParseFloat(20)) : null;
                // Only for a differential fix. Each unit of field 24 is 1000 ticks (100 µs), so 5
                // gives 5000 ticks = 0.5 ms.
                DateTime? differentialGpsDateTime=gpsFix==GpsFix.Differential ? (DateTime?)new DateTime(unparsedFieldValues.ParseUint(24,false)*1000L) : null;
                // Fields 21-26 and 30-31 become null without a fix, so their raw text is not
                // parsed at all in that case.
                uint? differentialGpsIdentityValue=autonomousGpsFixReceived ? (uint?)unparsedFieldValues.ParseUint(25,false) : null;
                float? horizontalDilutionOfPrecisionValue=autonomousGpsFixReceived ? (float?)unparsedFieldValues.ParseFloat(21) : null;
                float? altitudeValue=autonomousGpsFixReceived ? (float?)unparsedFieldValues.ParseFloat(22) : null;
                float? geoidHeightValue=autonomousGpsFixReceived ? (float?)unparsedFieldValues.ParseFloat(23) : null;
                GeoidUnits? ggaGeoidUnitsValue=autonomousGpsFixReceived ? (GeoidUnits?)unparsedFieldValues.ParseUint(26,false) : null;
                // Satellite count and altitude units (fields 28 and 29) are parsed whether or not
                // there is a fix.
                uint numberOfSatellitesValue=unparsedFieldValues.ParseUint(28,false);
                uint gpsAltitudeUnitsValue=unparsedFieldValues.ParseUint(29,false);
                // Longitude is field 31 and latitude field 30, the reverse of their order in the
                // record.
                double? ggaLongitudeValue=autonomousGpsFixReceived ? (double?)unparsedFieldValues.ParseDouble(31) : null;
                double? ggaLatitudeValue=autonomousGpsFixReceived ? (double?)unparsedFieldValues.ParseDouble(30) : null;

                // Arguments are positional and must follow the constructor's parameter order. The
                // final one is raw field 32, passed without a named local.
                SurveyMeasurementLogData surveyMeasurementLogData=new
                (
                    logRecordIdentifier,
                    (OperatingMode)operatingModeValue,
                    frequencyValue,
                    displayTextValue,
                    (CommunicationProtocol)communicationProtocolValue,
                    compassAngleValue,
                    (HorizontalCableLocation)horizontalCableLocationValue,
                    (AntennaMode)currentAntennaModeValue,
                    (Accessory)accessoryValue,
                    (LocateMode)locateModeValue,
                    (BatteryState)batteryStateValue,
                    (VolumeLevel)volumeLevelValue,
                    isOverloadedValue,
                    depthValue,
                    activeFaultFindingSignalValue,
                    currentValue,
                    currentDirectionPhaseValue,
                    signalStrengthValue,
                    gainValue,
                    (GpsMode)gpsModeValue,
                    utilityValue,
                    markerDepthValue,
                    markerSignalStrengthValue,
                    markerGainValue,
                    wasRealTimeClockTimeUpdatedValue,
                    autonomousGpsDateTime,
                    differentialGpsDateTime,
                    differentialGpsIdentityValue,
                    horizontalDilutionOfPrecisionValue,
                    altitudeValue,
                    geoidHeightValue,
                    ggaGeoidUnitsValue,
                    gpsFix,
                    numberOfSatellitesValue,
                    (AltitudeUnits)gpsAltitudeUnitsValue,
                    ggaLongitudeValue,
                    ggaLatitudeValue,
                    unparsedFieldValues.ParseUint(32,false)
                );
                // The third argument of the taggable wrapper is null, so freshly read records
                // carry no tag.
                return new LocatorSurveyMeasurementLogData(realTimeClockDateTime,surveyMeasurementLogData,null);
            });
            // The range is inclusive, so 10..19 expects 10 lines. The count is of the lines that
            // become records, and any shortfall triggers a reattempt.
            return retrievedSurveyMeasurementLogLines.Count(retrievedSurveyMeasurementLogLine=>logFieldDataRegex.Matches(retrievedSurveyMeasurementLogLine).Count==expectedFieldCount)==expectedIndexRange.End+1-expectedIndexRange.Start ? retrievedSurveyMeasurementLogs : ReattemptLogRetrieval(commandSender,setLogPointerCommandSender,retrievedSurveyMeasurementLogs,expectedIndexRange,maximumNumberOfLogRetrievalReattempts,overallFirmwareVersion,fieldSeparationCharacter,lineSeparationCharacter,expectedFieldCount,readBatchSize);
        }

        #pragma warning disable CA1508 // This problem (not being smart enough) is being tracked by Microsoft in https://github.com/dotnet/roslyn-analyzers/issues/5690

        /// <summary>
        /// With reattempts left, appends re-read records for each gap that GetMissedIndexRanges
        /// finds between the expected range and the identifiers already held. The merged set is
        /// sorted by clock time, and a record may appear more than once. With none left, it throws,
        /// so a limit of 0 turns any shortfall into an exception. The sequence is deferred and is
        /// enumerated again by the gap search, Concat and the error message's Count, re-running the
        /// parsing each time.
        /// </summary>
        private static IEnumerable<LocatorSurveyMeasurementLogData> ReattemptLogRetrieval(Func<string,uint,CommandAsciiResponse> commandSender,Func<string,CommandAsciiResponse> setLogPointerCommandSender,IEnumerable<LocatorSurveyMeasurementLogData> retrievedSurveyMeasurementLogs,Unsigned32BitIntegerRange expectedIndexRange,int remainingNumberOfReattempts,Version overallFirmwareVersion,char fieldSeparationCharacter,char lineSeparationCharacter,int expectedFieldCount,uint? readBatchSize=null)=>
            remainingNumberOfReattempts>0 ?
                retrievedSurveyMeasurementLogs.Concat
                (
                    LogRecordCommands.GetMissedIndexRanges
                    (
                        expectedIndexRange,
                        retrievedSurveyMeasurementLogs.Select(retrievedSurveyMeasurementLog=>
                            retrievedSurveyMeasurementLog.Value.LogRecordIdentifier
                        )
                    ).SelectMany
                    (
                        missingSurveyMeasurementLogIndexRange=>
                        {
                            // Positions the pointer at the end of the missed range before reading
                            // it. The main sender is used with a second argument of 1 rather than
                            // setLogPointerCommandSender. The recursive read then gets one fewer
                            // reattempt and no progress reporter.
                            SetSurveyMeasurementLogPointer(commandSender: command=>commandSender(command,1),missingSurveyMeasurementLogIndexRange.End,overallFirmwareVersion);
                            return ReadSurveyMeasurementLogs(commandSender,setLogPointerCommandSender,missingSurveyMeasurementLogIndexRange,remainingNumberOfReattempts-1,fieldSeparationCharacter,lineSeparationCharacter,overallFirmwareVersion,expectedFieldCount,null,readBatchSize);
                        }
                    )
                ).
                OrderBy(surveyMeasurementLog=>surveyMeasurementLog.RealTimeClockDateTime) :
                throw new ArgumentException($"{nameof(remainingNumberOfReattempts)} is {remainingNumberOfReattempts}.  Up to {expectedIndexRange.End+1-expectedIndexRange.Start-retrievedSurveyMeasurementLogs.Count()} {nameof(TaggableLog<SurveyMeasurementLogData>)}s are still missing.",nameof(remainingNumberOfReattempts));

        #pragma warning restore CA1508

        /// <summary>
        /// Rethrows an InvalidDataException that keeps the original as its inner exception and adds
        /// the raw date and time values, so a bad GPS field can be traced to its record.
        /// </summary>
        private static DateTime ParseAutonomousGpsDateTime(uint date,float time)
        {
            try
            {
                return MessageInterpretter.ParseLocatorDateTimeWithDenaryTime(date,time,false,true);
            }
            catch(InvalidDataException invalidDataException)
            {
                throw new InvalidDataException($"Failed to parse Autonomous GPS Date-Time values of {date} ({nameof(date)}) and {time} ({nameof(time)}).",invalidDataException);
            }
        }

        /// <summary>
        /// Thin wrapper that fixes the survey-measurement command and response types for the shared
        /// pointer-setting routine and returns its integer result unchanged.
        /// </summary>
        public static int SetSurveyMeasurementLogPointer(Func<string,CommandAsciiResponse> commandSender,uint index,Version overallFirmwareVersion)=>
            commandSender.SetLogRecordPointer(index,CommandType.SurveyMeasurementLogPointer,ResponseType.SurveyMeasurementLogPointer,overallFirmwareVersion,null);

        /// <summary>
        /// Sends the get-last-index command and extracts the decimal digits that sit between the
        /// response identifier plus a comma and the checksum pattern.
        /// </summary>
        public static uint GetLastSurveyMeasurementLogIndex(this Func<string,CommandAsciiResponse> commandSender,Version overallFirmwareVersion)
        {
            string commandMessage=MessageGenerator.GenerateCommandMessage(CommandType.GetLastSurveyMeasurementLogIndex);
            CommandAsciiResponse commandResponse=commandSender.Invoke(commandMessage);
            // The lookbehind and lookahead keep the identifier and checksum out of the match
            // value, leaving only the digits for uint.Parse.
            Match lastSurveyMeasurementLogIndexMatch=new Regex($"(?<=\\{MessageGenerator.GenerateResponseIdentifier(ResponseType.LastSurveyMeasurementLogIndex,overallFirmwareVersion)},)\\d+(?={checkSumRegexString})").Match(commandResponse.ResponseMessage);
            // A response without that shape, including an error reply, raises
            // UnexpectedResponseException carrying both the command and the response.
            if(!lastSurveyMeasurementLogIndexMatch.Success)throw new UnexpectedResponseException(commandMessage,commandResponse);
            // Digits beyond the uint range make uint.Parse throw OverflowException.
            return uint.Parse(lastSurveyMeasurementLogIndexMatch.Value);
        }

        /// <summary>
        /// The deletion key is sent inside the command message.
        /// </summary>
        public static bool DeleteSurveyMeasurementLogs(this Func<string,CommandAsciiResponse> commandSender,Version overallFirmwareVersion,int deletionKey=7384)
        {
            string commandMessage=MessageGenerator.GenerateCommandMessage(CommandType.DeleteSurveyMeasurementLogs,deletionKey);
            CommandAsciiResponse commandResponse=commandSender.Invoke(commandMessage);
            // With no device error, the result is true only when the reply starts with the
            // deleted-logs identifier followed by ",OK"; any other reply gives false. A device
            // error goes to the throw below.
            if(!commandResponse.DeviceResponseError.HasValue)return commandResponse.ResponseMessage.StartsWith($"{MessageGenerator.GenerateResponseIdentifier(ResponseType.SurveyMeasurementLogsDeleted,overallFirmwareVersion)},{"OK"}");
            throw new UnexpectedResponseException(commandMessage,commandResponse);   
        }
    }
}
