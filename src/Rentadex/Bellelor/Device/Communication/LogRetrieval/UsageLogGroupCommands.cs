/*
 * Reads usage log groups from a locator over an ASCII command link and decodes each delimited
 * response line into a UsageLogGroup made of one low-resolution record plus medium- and
 * high-resolution sample sequences. ReadUsageLogGroups fetches the raw lines, the line converters
 * drop lines with the wrong field count, all-empty values or NAN, and each remaining line is
 * decoded by field position. If fewer full-width lines arrive than the requested index range
 * holds, ReattemptLogGroupRetrieval moves the log group pointer to each missed range and reads it
 * again recursively with a smaller reattempt budget. A sub-ticket counter and the previous ticket
 * GUID are passed by reference through the decoding of one batch of lines. The class also parses
 * directory listings, reads capacity figures and deletes stored logs, checking each response
 * against a pattern or against response codes.
 */
using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Device.Communication.Properties;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.Device.Interfaces.Settings;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.Device.Interfaces.Settings.Transmitters.Tx.Properties;
using Rentadex.Bellelor.Binary;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.DateTime;
using Rentadex.Bellelor.ExceptionManagement.Exceptions;
using Rentadex.Bellelor.Linq;
using Rentadex.Bellelor.Math;
using Rentadex.Bellelor.Processing;
using Rentadex.Bellelor.Recursion;
using Rentadex.Bellelor.Text;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using static Rentadex.Bellelor.Device.Communication.LogRetrieval.LogRecordCommands;

namespace Rentadex.Bellelor.Device.Communication.LogRetrieval
{
    /// <summary>
    /// Methods for executing commands related to the functionality of the USB communication protocol.
    /// </summary>
    public static class UsageLogGroupCommands
    {
        /// <summary>
        /// Multiplies the raw byte by the scale factor, so with the default of 0.02 a reading of
        /// 200 becomes 4.00 volts and 255 becomes 5.10 volts.
        /// </summary>
        private static decimal ConvertScaledMilliVoltsToVolts(this byte scaledMilliVolts, decimal scaleFactor = 0.02M)
        {
            return scaledMilliVolts * scaleFactor;
        }

        /// <summary>
        /// Decodes one already-split line of field strings by fixed position. subTicketReferenceId
        /// and previousRxTicketingReferenceNumber are shared with the caller so that consecutive
        /// lines of one batch can see the ticket state left by the line before. When the ticket
        /// GUID in field 17 differs from the previous one, the counter is reset to 0 before it is
        /// stored in the settings.
        /// </summary>
        private static UsageLogGroup ConvertUsageLogGroupDataComponentsIntoUsageLogGroup(IEnumerable<string> usageLogGroupDataComponents, ref ushort subTicketReferenceId, ref Guid previousRxTicketingReferenceNumber, int millisecondsPerSecond = 1000, int fiveFramesPerSecond = 5, int twentyFiveFramesPerSecond = 25, int expectedFieldCount = 102)
        {
            // High-resolution samples take fields 18 onward, one per frame, so with 25 frames the
            // five-frames-per-second block starts at 18 + 25 = 43.
            int fiveFramesPerSecondDataOffset = 18 + twentyFiveFramesPerSecond;
            // The medium-resolution block holds 6 quantities with 5 samples each, so the
            // low-resolution block starts at 43 + 30 = 73. Its last field used is 73 + 28 = 101,
            // which matches the default of 102 fields.
            int oneFramePerSecondLogDataOffset = fiveFramesPerSecondDataOffset + (6 * fiveFramesPerSecond);

            // Fields 7 to 12 and 16 are bit-packed settings bytes, stored in settingsBytes[0] to
            // settingsBytes[6] in that order. Fields 13, 14 and 15 are read directly further down.
            byte[] settingsBytes = new int[] { 7, 8, 9, 10, 11, 12, 16 }.Select(settingsBitGroup => usageLogGroupDataComponents.ParseByte(settingsBitGroup)).ToArray();

            // With the default offset these are fields 84 and 91, the two bit-packed flag bytes of
            // the low-resolution record.
            byte[] oneFramePerSecondBytes = new int[] { 11, 18 }.Select(oneFramePerSecondBitGroupIndex => usageLogGroupDataComponents.ParseByte(oneFramePerSecondBitGroupIndex + oneFramePerSecondLogDataOffset)).ToArray();

            // The timestamp comes from fields 98 and 99. The medium- and high-resolution samples
            // are timed as offsets from it.
            System.DateTime mainLogDateTime = MessageInterpretter.ParseLocatorDateTimeWithDenaryTime(usageLogGroupDataComponents.ParseUint(oneFramePerSecondLogDataOffset + 25), usageLogGroupDataComponents.ParseUint(oneFramePerSecondLogDataOffset + 26, false));

            // Field 17 holds the ticket GUID. Comparing it with the value left by the previous
            // line resets the sub-ticket counter at each ticket boundary. The caller starts the
            // comparison from Guid.Empty.
            Guid rxTicketingReferenceNumber = usageLogGroupDataComponents.ParseGuid(17);
            if (rxTicketingReferenceNumber != previousRxTicketingReferenceNumber)
            {
                subTicketReferenceId = 0;
                previousRxTicketingReferenceNumber = rxTicketingReferenceNumber;
            }

            // A raw value of zero counts as no fix. In that case every GPS-derived value below
            // (altitude, seconds, latitude, longitude, heading and ground speed) is passed as
            // null, while the fix value itself and the satellite count are still passed.
            GpsFix gpsFix = (GpsFix)usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 19);
            bool hasGpsFix = (uint)gpsFix > 0;
            // Supplies GpsHeadingScaling and GpsGroundSpeedScaling, which turn the raw heading and
            // ground speed fields into decimal values.
            var settings = Communication.Properties.Settings.Default;

            // Fields 0 to 17 build the settings object and fields 73 to 101 build the
            // measurements. Each multi-bit group is masked out of its settings byte and cast to
            // its enum, for example GpsMode from the low three bits of settingsBytes[0].
            var lowResolutionUsageLog = new ChronoDynamicLog<LowResolutionUsageLogData>(mainLogDateTime, new LowResolutionUsageLogData(
                usageLogGroupDataComponents.ParseFloat(oneFramePerSecondLogDataOffset), // receiverCurrentDepth
                usageLogGroupDataComponents.ParseFloat(oneFramePerSecondLogDataOffset + 1), // transmitterPowerLevel
                usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 2),
                new SignalStrengthsGroup(usageLogGroupDataComponents.ParseFloat(oneFramePerSecondLogDataOffset + 3),
                usageLogGroupDataComponents.ParseFloat(oneFramePerSecondLogDataOffset + 4),
                usageLogGroupDataComponents.ParseFloat(oneFramePerSecondLogDataOffset + 5),
                usageLogGroupDataComponents.ParseFloat(oneFramePerSecondLogDataOffset + 6),
                usageLogGroupDataComponents.ParseFloat(oneFramePerSecondLogDataOffset + 10)), // locatorNullSignalStrength
                usageLogGroupDataComponents.ParseUshort(oneFramePerSecondLogDataOffset + 8), // transmitterVoltage
                usageLogGroupDataComponents.ParseUshort(oneFramePerSecondLogDataOffset + 9), // transmitter8kHzVoltage
                System.Convert.ToBoolean(oneFramePerSecondBytes[0].GetBits(Bits.FirstNumberedBit)), // shouldISwitchToPeakHold
                System.Convert.ToBoolean(oneFramePerSecondBytes[0].GetBits(Bits.SecondNumberedBit)), // isTransmitterSleepCancelled
                System.Convert.ToBoolean(oneFramePerSecondBytes[0].GetBits(Bits.ThirdNumberedBit)), // shouldShowNumericDepth
                new CompassDirectionsGroup(usageLogGroupDataComponents.ParseUshort(oneFramePerSecondLogDataOffset + 7),
                usageLogGroupDataComponents.ParseUshort(oneFramePerSecondLogDataOffset + 12)),
                (KeypadButtonEvents)usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 13),
                new BatteryInformation[]
                {
                    new DepletableBatteryInformation(BatteryTargets.Main,
                    usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 16).ConvertScaledMilliVoltsToVolts(), // 20 mV
                    (BatteryState)usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 14)),
                    new BatteryInformation(BatteryTargets.Transmitter,
                    usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 17).ConvertScaledMilliVoltsToVolts()) // 20 mV
                },
                usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 15), // quantizedTemperature (celsius as byte)
                System.Convert.ToBoolean(oneFramePerSecondBytes[1].GetBits(Bits.FirstNumberedBit)), // isExternalAntennaConnected
                System.Convert.ToBoolean(oneFramePerSecondBytes[1].GetBits(Bits.SecondNumberedBit)), // isLocatorInUndergroundMode
                System.Convert.ToBoolean(oneFramePerSecondBytes[1].GetBits(Bits.ThirdNumberedBit)), // isLocatorScanning
                System.Convert.ToBoolean(oneFramePerSecondBytes[1].GetBits(Bits.FourthNumberedBit)), // isTrackingMeasurementSignalStrongestAndRetainingAttention
                System.Convert.ToBoolean(oneFramePerSecondBytes[1].GetBits(Bits.FifthNumberedBit)), // isTransmitterInDeepSleepMode
                System.Convert.ToBoolean(oneFramePerSecondBytes[1].GetBits(Bits.SixthNumberedBit)), // isInNeutralAlertState
                System.Convert.ToBoolean(oneFramePerSecondBytes[1].GetBits(Bits.SeventhNumberedBit)), // isIn2kHzInterferenceConditionWarning
                gpsFix,  // there is no null checking intentionally. this will be Unknown if no fix available.
                usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 20), // numberOfSatellitesSeen
                hasGpsFix ? new Nullable<short>(usageLogGroupDataComponents.ParseShort(oneFramePerSecondLogDataOffset + 21)) : null, // locatorAltitude
                hasGpsFix ? new Nullable<byte>(usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 22)) : null, // locatorGpsSeconds
                hasGpsFix ? new Nullable<double>(usageLogGroupDataComponents.ParseDouble(oneFramePerSecondLogDataOffset + 24)) : null, // latitude
                hasGpsFix ? new Nullable<double>(usageLogGroupDataComponents.ParseDouble(oneFramePerSecondLogDataOffset + 23)) : null, // longitude
                hasGpsFix ? new Nullable<decimal>(usageLogGroupDataComponents.ParseUshort(oneFramePerSecondLogDataOffset + 27) * settings.GpsHeadingScaling) : null, // locatorGpsHeading
                hasGpsFix ? new Nullable<decimal>(usageLogGroupDataComponents.ParseByte(oneFramePerSecondLogDataOffset + 28) * settings.GpsGroundSpeedScaling) : null, // locatorGpsGroundSpeed

                new Interfaces.Settings.Locators.Rx.Settings(
                    usageLogGroupDataComponents.ParseUshort(0),
                    usageLogGroupDataComponents.ParseUint(1),
                    (Language)usageLogGroupDataComponents.ParseInt(2),
                    usageLogGroupDataComponents.ParseFloat(3),
                    (OperatingMode)usageLogGroupDataComponents.ParseByte(4),
                    (AntennaMode)usageLogGroupDataComponents.ParseByte(5),
                    (Accessory)usageLogGroupDataComponents.ParseByte(6),
                    (GpsMode)settingsBytes[0].GetBits(Bits.FirstNumberedBit | Bits.SecondNumberedBit | Bits.ThirdNumberedBit),
                    System.Convert.ToBoolean(settingsBytes[0].GetBits(Bits.FourthNumberedBit)), // shouldDisplayGroundSpeedIn10thMpHUnitsOrAsIs
                    (BluetoothMode)settingsBytes[1].GetBits(Bits.FirstNumberedBit | Bits.SecondNumberedBit | Bits.ThirdNumberedBit | Bits.FourthNumberedBit),
                    (AsciiFormat)settingsBytes[1].GetBits(Bits.FifthNumberedBit | Bits.SixthNumberedBit | Bits.SeventhNumberedBit),
                    // Baudrate baudrate is set by the device as it only works at the rate it is set through the hardware settings
                    (BluetoothMode)settingsBytes[2].GetBits(Bits.FirstNumberedBit | Bits.SecondNumberedBit | Bits.ThirdNumberedBit | Bits.FourthNumberedBit),
                    (AsciiFormat)settingsBytes[2].GetBits(Bits.FifthNumberedBit | Bits.SixthNumberedBit | Bits.SeventhNumberedBit),
                    (BatteryType)settingsBytes[3].GetBits(Bits.FirstNumberedBit | Bits.SecondNumberedBit),
                    (VolumeLevel)settingsBytes[3].GetBits(Bits.ThirdNumberedBit | Bits.FourthNumberedBit | Bits.FifthNumberedBit),
                    (Output)settingsBytes[3].GetBits(Bits.SixthNumberedBit | Bits.SeventhNumberedBit | Bits.EighthNumberedBit),
                    (PowerMode)settingsBytes[4].GetBits(Bits.FirstNumberedBit),
                    (LocateMode)settingsBytes[4].GetBits(Bits.SecondNumberedBit),
                    (HorizontalCableLocationType)settingsBytes[4].GetBits(Bits.ThirdNumberedBit),
                    (Status)settingsBytes[4].GetBits(Bits.FifthNumberedBit | Bits.SixthNumberedBit),
                    System.Convert.ToBoolean(settingsBytes[5].GetBits(Bits.FirstNumberedBit)),
                    (Alerts)settingsBytes[5].GetBits(Bits.SecondNumberedBit | Bits.ThirdNumberedBit),
                    System.Convert.ToBoolean(settingsBytes[5].GetBits(Bits.FourthNumberedBit)),
                    System.Convert.ToBoolean(settingsBytes[5].GetBits(Bits.FifthNumberedBit)),
                    System.Convert.ToBoolean(settingsBytes[5].GetBits(Bits.SixthNumberedBit)),
                    System.Convert.ToBoolean(settingsBytes[5].GetBits(Bits.SeventhNumberedBit)),
                    System.Convert.ToBoolean(settingsBytes[5].GetBits(Bits.EighthNumberedBit)),
                    (MarkerType)usageLogGroupDataComponents.ParseByte(13),
                    new Utility(usageLogGroupDataComponents.ParseByte(14)),
                    usageLogGroupDataComponents.ParseUshort(15),
                    System.Convert.ToBoolean(settingsBytes[6].GetBits(Bits.FourthNumberedBit)),
                    rxTicketingReferenceNumber,
                    subTicketReferenceId, // defaults to 0
                    new Nullable<bool>(System.Convert.ToBoolean(settingsBytes[0].GetBits(Bits.FifthNumberedBit))),
                    new Nullable<bool>(System.Convert.ToBoolean(settingsBytes[6].GetBits(Bits.SixthNumberedBit))),
                    new Nullable<bool>(System.Convert.ToBoolean(settingsBytes[6].GetBits(Bits.FifthNumberedBit))),
                    (TicketState)settingsBytes[6].GetBits(Bits.SeventhNumberedBit | Bits.EighthNumberedBit))),
                false
                );

            // Builds the medium-resolution samples. For each index it reads every quantity from
            // its 5-field run inside the block that starts at field 43.
            var mediumResolutionLogs = NumericRecursionFunctions.RecurseForwardOnIndex((int index) =>
            {
                // The quantities are laid out one after another, each with one field per sample,
                // so for index 2 the quantity in group 3 is field 43 + 5 × 3 + 2 = 60.
                Func<int, int> getFieldIndex = (bitGroupIndex) => fiveFramesPerSecondDataOffset + (fiveFramesPerSecond * bitGroupIndex) + index;
                // Groups 0 and 2 are bit-packed: group 0 holds the direction nibble and two 2-bit
                // electrical directions, and group 2 holds the alert flags.
                byte[] fiveFramesPerSecondBytes = new int[] { 0, 2 }.Select(fiveFramesPerSecondBitGroupIndex => usageLogGroupDataComponents.ParseByte(getFieldIndex(fiveFramesPerSecondBitGroupIndex))).ToArray();

                // The samples are spaced 1000 / 5 = 200 ms apart from the main timestamp. The
                // integer division truncates when the rate does not divide 1000, so 3 frames per
                // second would give 333 ms.
                return new ChronoDynamicLog<MediumResolutionUsageLogData>(mainLogDateTime.AddMilliseconds(millisecondsPerSecond / fiveFramesPerSecond * index),
                    new MediumResolutionUsageLogData(new DirectionsGroup(
                        (HorizontalCableLocation)fiveFramesPerSecondBytes[0].GetBits(Bits.FirstNumberedBit | Bits.SecondNumberedBit | Bits.ThirdNumberedBit | Bits.FourthNumberedBit),
                        (ElectricalDirection)fiveFramesPerSecondBytes[0].GetBits(Bits.FifthNumberedBit | Bits.SixthNumberedBit),
                        (ElectricalDirection)fiveFramesPerSecondBytes[0].GetBits(Bits.SeventhNumberedBit | Bits.EighthNumberedBit)), // Direction
                    usageLogGroupDataComponents.ParseByte(getFieldIndex(1)), // volumeLevel
                    new AlertsAndWarningsGroup(
                            System.Convert.ToBoolean(fiveFramesPerSecondBytes[1].GetBits(Bits.FirstNumberedBit)), // isInBreakLockConditionAlert
                            System.Convert.ToBoolean(fiveFramesPerSecondBytes[1].GetBits(Bits.SecondNumberedBit)), // isIn2kHzInterferenceConditionWarning
                            System.Convert.ToBoolean(fiveFramesPerSecondBytes[1].GetBits(Bits.ThirdNumberedBit)), // isNeutralAlert
                            System.Convert.ToBoolean(fiveFramesPerSecondBytes[1].GetBits(Bits.FourthNumberedBit)), // isDepthUnknownAlert
                            System.Convert.ToBoolean(fiveFramesPerSecondBytes[1].GetBits(Bits.FifthNumberedBit)), // areRxAndTxFrequenciesToClose
                            System.Convert.ToBoolean(fiveFramesPerSecondBytes[1].GetBits(Bits.SixthNumberedBit)), // isLocatingAndTransmitting8kHzNotSaturationLevel/areThe4kHzAnd8kHzSignalsAreTheSamamplitude
                            System.Convert.ToBoolean(fiveFramesPerSecondBytes[1].GetBits(Bits.SeventhNumberedBit))), // isLocatingAndTransmitting875HzNotSaturationLevel/areThe8kHzAnd875SignalsAreTheSamamplitude
                    usageLogGroupDataComponents.ParseUshort(getFieldIndex(3)), // batteryCapacityPercentage
                    new TiltAnglesGroup(usageLogGroupDataComponents.ParseShort(getFieldIndex(4)), usageLogGroupDataComponents.ParseShort(getFieldIndex(5)))), true);
            }, fiveFramesPerSecond, 0);

            // High-resolution sample index i reads field 18 + i and is stamped 1000 / 25 = 40 ms ×
            // i after the main timestamp.
            var highResolutionLogs = NumericRecursionFunctions.RecurseForwardOnIndex((int index) => new TaggableChronoDynamicLog<HighResolutionUsageLogData>(mainLogDateTime.AddMilliseconds(millisecondsPerSecond / twentyFiveFramesPerSecond * index),
                    new HighResolutionUsageLogData(usageLogGroupDataComponents.ParseByte(18 + index)), true, null),
                twentyFiveFramesPerSecond, 0);

            // Combines the single low-resolution record with both sample sequences.
            return new UsageLogGroup(lowResolutionUsageLog, mediumResolutionLogs, highResolutionLogs);
        }

        private static Unsigned32BitIntegerRange? FindFirstMissingLogGroupIdRange(IEnumerable<uint> usageLogGroupIds, uint expectedNumberOfUsageLogGroups)
        {
            uint baseLogGroupId = expectedNumberOfUsageLogGroups > 0 ? usageLogGroupIds.First() : 0;
            int numberOfIterativelyIncrementedIds = usageLogGroupIds.Where((usageLogGroupId, index) => usageLogGroupId == baseLogGroupId + index).Count();
            var idsAfterIterativelyIncrementedIds = usageLogGroupIds.Skip(numberOfIterativelyIncrementedIds);

            return numberOfIterativelyIncrementedIds == expectedNumberOfUsageLogGroups ?
                null :
                new Unsigned32BitIntegerRange(baseLogGroupId + 1, idsAfterIterativelyIncrementedIds.Any() ? idsAfterIterativelyIncrementedIds.First() - 1 : (expectedNumberOfUsageLogGroups + baseLogGroupId));
        }

        /// <summary>
        /// Fills the gaps in a partial read by reading each missed index range again through
        /// ReadUsageLogGroups. That call may come back here, one level deeper for each reattempt.
        /// The result is lazy: the pointer and read commands for the missed ranges are sent when
        /// the returned sequence is enumerated, and again on every further enumeration.
        /// </summary>
        private static IEnumerable<UsageLogGroup> ReattemptLogGroupRetrieval(Func<string, uint, CommandAsciiResponse> commandSender, IEnumerable<UsageLogGroup> retrievedUsageLogGroups, Unsigned32BitIntegerRange expectedIndexRange, int remainingNumberOfReattempts, ReadDirection readDirection, Version overallFirmwareVersion, char fieldSeparationCharacter, char lineSeparationCharacter, int millisecondsPerSecond = 1000, int fiveFramesPerSecond = 5, int twentyFiveFramesPerSecond = 25, int expectedFieldCount = 102, uint? readBatchSize = null)
        {
            // The budget runs out once it reaches zero. The message estimates the gap from the
            // range size minus the groups already held, so for a range 10..19 with 7 groups read
            // it reports up to 3 missing.
            if (remainingNumberOfReattempts <= 0)
            {
                throw new ArgumentException($"{nameof(remainingNumberOfReattempts)} is {remainingNumberOfReattempts}.  Up to {(expectedIndexRange.End + 1 - expectedIndexRange.Start) - retrievedUsageLogGroups.Count()} {"UsageLogGroup"}s are still missing.", nameof(remainingNumberOfReattempts));
            }

            // Missed ranges are worked out from the LogRecordIdentifier stored in each decoded
            // group's settings, not from the order of the lines.
            var missedIndexRanges = GetMissedIndexRanges(expectedIndexRange, retrievedUsageLogGroups.Select(retrievedUsageLogGroup => retrievedUsageLogGroup.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier));
            Func<Unsigned32BitIntegerRange, IEnumerable<UsageLogGroup>> getNewLogGroups = (missingUsageLogGroupIndexRange) =>
            {
                // A forward read starts at the range's first index and a backward read starts at
                // its last, so the pointer is placed where the read command begins. Any other
                // direction throws.
                var index = readDirection == ReadDirection.Forwards ? missingUsageLogGroupIndexRange.Start : readDirection == ReadDirection.Backwards ? missingUsageLogGroupIndexRange.End : throw new EnumValueNotSupportedException(readDirection);
                // Fixes the second argument of the two-argument sender at 1 so it fits the
                // single-argument form SetUsageLogGroupPointer takes.
                SetUsageLogGroupPointer((command) => commandSender(command, 1), index, overallFirmwareVersion);

                // Each nested read gets one reattempt fewer, which limits how deep the recursion
                // can go. Progress is not reported for these nested reads.
                return commandSender.ReadUsageLogGroups(missingUsageLogGroupIndexRange, readDirection, fieldSeparationCharacter, lineSeparationCharacter, progressReporter: null, maximumNumberOfLogGroupRetrievalReattempts: remainingNumberOfReattempts - 1, overallFirmwareVersion, millisecondsPerSecond, fiveFramesPerSecond, twentyFiveFramesPerSecond, expectedFieldCount, readBatchSize);
            };

            // The groups already held come first and the refetched ranges follow. Their order is
            // set by the sort on the next line.
            var populatedLogGroups = retrievedUsageLogGroups.Concat(missedIndexRanges.SelectMany(missingUsageLogGroupIndexRange => getNewLogGroups(missingUsageLogGroupIndexRange)));
            var sortedLogGroups = populatedLogGroups.OrderBy(usageLogGroup => usageLogGroup.LowResolutionUsageLog.RealTimeClockDateTime); // Should realistically be sorting by record index, but there are no other methods by which to sort (or find) log groups without locator interaction anyway, so system date time is being required to ensure sorted data.

            // The result is the sorted lazy sequence itself, not a materialised list.
            return sortedLogGroups;
        }

        /// <summary>
        /// Filters the raw lines, decodes the ones that remain, and decides whether a reattempt is
        /// needed. Both decision steps depend on the same field regex so that the count check and
        /// the decoding agree on what a field is.
        /// </summary>
        private static IEnumerable<UsageLogGroup> ConvertUsageLogGroupLinesIntoUsageLogGroups(Func<string, uint, CommandAsciiResponse> commandSender, IEnumerable<string> usageLogGroupLines, Regex logFieldDataRegex, IEnumerable<string> emptyFieldValues, Unsigned32BitIntegerRange expectedIndexRange, int maximumNumberOfLogGroupRetrievalReattempts, ReadDirection readDirection, Version overallFirmwareVersion, char fieldSeparationCharacter, char lineSeparationCharacter, int millisecondsPerSecond = 1000, int fiveFramesPerSecond = 5, int twentyFiveFramesPerSecond = 25, int expectedFieldCount = 102)
        {
            // The counter and the previous ticket GUID are locals captured by the lambdas below.
            // This lets the filter and the decoder update the same variables line by line.
            ushort subTicketReferenceId = 0;
            var previousRxTicketingReferenceNumber = Guid.Empty;
            // Parse / Convert UsageLogGroup messages only after all of them have been read.  There is no point in parsing them if they aren't available.
            var usageLogGroupDataLineMatches = usageLogGroupLines.Where(usageLogGroupLine => logFieldDataRegex.IsMatch(usageLogGroupLine)).ToArray();
            // Where and Select run element by element and are forced by ToArray, so a counter
            // increment made while filtering one line is already visible when the next accepted
            // line is decoded.
            var usageLogGroups = usageLogGroupDataLineMatches.Select(matchedUsageLogGroupLine => logFieldDataRegex.Matches(matchedUsageLogGroupLine).Cast<Match>().Select(match => match.Value)).Where(unparsedFieldValues =>
                {
                    // Lines that do not have exactly the expected number of fields, 102 by
                    // default, are neither decoded nor counted toward the sub-ticket.
                    if (unparsedFieldValues.Count() != expectedFieldCount)
                    {
                        return false;
                    }
                    // A line whose every field is one of the empty markers is skipped, but it
                    // raises the sub-ticket counter. As a result, the next group of the same
                    // ticket gets the next sub-ticket id, while a group with a new ticket GUID
                    // resets the counter to 0.
                    if (unparsedFieldValues.All(unparsedFieldValue => emptyFieldValues.Any(emptyFieldValue => emptyFieldValue == unparsedFieldValue)))
                    {
                        subTicketReferenceId += 1;
                        return false;
                    }
                    // A line that has the right width but any field equal to the literal NAN is
                    // dropped without touching the counter.
                    return unparsedFieldValues.All(unparsedFieldValue => unparsedFieldValue != "NAN");
                })
                .Select((unparsedFieldValues) => ConvertUsageLogGroupDataComponentsIntoUsageLogGroup(unparsedFieldValues, ref subTicketReferenceId, ref previousRxTicketingReferenceNumber, millisecondsPerSecond, fiveFramesPerSecond, twentyFiveFramesPerSecond, expectedFieldCount)).ToArray();

            // A line with the wrong field count is not read: it is read again below.
            var numberOfLogGroupsRead = usageLogGroupDataLineMatches.Count(usageLogGroupLine => logFieldDataRegex.Matches(usageLogGroupLine).Count == expectedFieldCount);
            // The count compares full-width lines, including empty and NAN ones, with the size of
            // the inclusive range. For example, 10..19 expects 10 lines.
            if (numberOfLogGroupsRead != expectedIndexRange.End + 1 - expectedIndexRange.Start)
            {
                // The groups already decoded are handed over so that only the ranges they do not
                // cover are read again.
                return ReattemptLogGroupRetrieval(commandSender, usageLogGroups, expectedIndexRange, maximumNumberOfLogGroupRetrievalReattempts, readDirection, overallFirmwareVersion, fieldSeparationCharacter, lineSeparationCharacter, millisecondsPerSecond, fiveFramesPerSecond, twentyFiveFramesPerSecond, expectedFieldCount);
            }

            // When the count matches, the decoded array is returned as is, in line order.
            return usageLogGroups;
        }

        /// <summary>
        /// Builds the field-capture regex from the two separator characters and delegates to the
        /// overload above.
        /// </summary>
        private static IEnumerable<UsageLogGroup> ConvertUsageLogGroupLinesIntoUsageLogGroups(Func<string, uint, CommandAsciiResponse> commandSender, IEnumerable<string> usageLogGroupLines, char fieldSeparationCharacter, char lineSeparationCharacter, IEnumerable<string> emptyFieldValues, Unsigned32BitIntegerRange expectedIndexRange, int maximumNumberOfLogGroupRetrievalReattempts, ReadDirection readDirection, Version overallFirmwareVersion, int millisecondsPerSecond = 1000, int fiveFramesPerSecond = 5, int twentyFiveFramesPerSecond = 25, int expectedFieldCount = 102)
        {
            var logFieldDataRegex = MessageInterpretter.CreateCommandResponseFieldsCaptureRegex(fieldSeparationCharacter, lineSeparationCharacter);

            return ConvertUsageLogGroupLinesIntoUsageLogGroups(commandSender, usageLogGroupLines, logFieldDataRegex, emptyFieldValues, expectedIndexRange, maximumNumberOfLogGroupRetrievalReattempts, readDirection, overallFirmwareVersion, fieldSeparationCharacter, lineSeparationCharacter, millisecondsPerSecond, fiveFramesPerSecond, twentyFiveFramesPerSecond, expectedFieldCount);
        }

        /// <summary>
        /// The expected byte count grows linearly: SizeOnLocator × the number of groups.
        /// </summary>
        public static int GetExpectedResponseSize(int numberOfUsageLogGroupsToRead)
        {
            return (UsageLogGroup.SizeOnLocator) * numberOfUsageLogGroupsToRead;
        }

        /// <summary>
        /// Chooses the forward or backward read command from the direction and requests that many
        /// lines from the shared log record reader. Any other direction throws before anything is
        /// sent.
        /// </summary>
        private static IEnumerable<string> ReadUsageLogGroupLines(this Func<string, uint, CommandAsciiResponse> commandSender, uint numberOfUsageLogGroupsToRead, ReadDirection readDirection, char lineSeparationCharacter, Action<Progress> progressReporter, Version overallFirmwareVersion, uint? readBatchSize = null)
        {
            var usageLogGroupLines = commandSender.ReadLogRecordLines(readDirection == ReadDirection.Forwards ? CommandType.ReadUsageLogGroupsForwards : readDirection == ReadDirection.Backwards ? CommandType.ReadUsageLogGroupsBackwards : throw new EnumValueNotSupportedException(readDirection), readDirection, numberOfUsageLogGroupsToRead, 0, lineSeparationCharacter, progressReporter, overallFirmwareVersion, readBatchSize);

            return usageLogGroupLines;
        }

        /// <summary>
        /// Public entry point for a read. The caller must already have placed the usage log group
        /// pointer, either with SetUsageLogGroupPointer or through a reattempt, because this method
        /// sends only the read command.
        /// </summary>
        public static IEnumerable<UsageLogGroup> ReadUsageLogGroups(this Func<string, uint, CommandAsciiResponse> commandSender, Unsigned32BitIntegerRange expectedIndexRange, ReadDirection readDirection, char fieldSeparationCharacter, char lineSeparationCharacter, Action<Progress> progressReporter, int maximumNumberOfLogGroupRetrievalReattempts, Version overallFirmwareVersion, int millisecondsPerSecond = 1000, int fiveFramesPerSecond = 5, int twentyFiveFramesPerSecond = 25, int expectedFieldCount = 102, uint? readBatchSize = null)
        {
            // The range is inclusive at both ends, so the line count is End + 1 - Start. For
            // example, 5..5 requests one line.
            var usageLogGroupLines = commandSender.ReadUsageLogGroupLines((expectedIndexRange.End + 1 - expectedIndexRange.Start), readDirection, lineSeparationCharacter, progressReporter, overallFirmwareVersion, readBatchSize);
            // Parse / Convert UsageLogGroup messages only after all of them have been read.  There is no point in parsing them if they aren't available.
            var emptyFieldValues = new[] { 0.ToString(), "00000000000000000000000000000000" };

            // The empty markers are passed down so that all-empty lines act as sub-ticket
            // separators rather than log groups.
            var usageLogGroups = ConvertUsageLogGroupLinesIntoUsageLogGroups(commandSender, usageLogGroupLines, fieldSeparationCharacter, lineSeparationCharacter, emptyFieldValues, expectedIndexRange, maximumNumberOfLogGroupRetrievalReattempts, readDirection, overallFirmwareVersion, millisecondsPerSecond, fiveFramesPerSecond, twentyFiveFramesPerSecond, expectedFieldCount);

            return usageLogGroups;
        }

        /// <summary>
        /// Moves the device's usage log group pointer to index and returns the result of the shared
        /// log record helper. The hint in the error text says the index must lie inside a Start to
        /// End range reported by ChangeDirectories, so directories are listed before the pointer is
        /// set.
        /// </summary>
        public static int SetUsageLogGroupPointer(Func<string, CommandAsciiResponse> commandSender, uint index, Version overallFirmwareVersion)
        {
            return commandSender.SetLogRecordPointer(index, CommandType.UsageLogGroupPointer, Rentadex.Bellelor.Device.Communication.ResponseType.UsageLogGroupPointer, overallFirmwareVersion, $"Ensure that {nameof(ChangeDirectories)} has returned a {nameof(DirectoryInformation)} with a Start and End {"LogRecordIndexRange"} which contains this number.");
        }

        /// <summary>
        /// Turns each non-terminating response line into a ParseableObject that keeps both the raw
        /// values and, when every value parses, a DirectoryInformation. Lines that do not match the
        /// expected shape still produce an entry, marked as failed. The results are sorted by
        /// directory date, with failed entries after the parsed ones.
        /// </summary>
        public static IEnumerable<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>> ParseChangeDirectoriesResponseMessage(IEnumerable<string> responseMessages, Version overallFirmwareVersion)
        {
            // The lookbehind requires the directory response identifier followed by a comma. The
            // body needs exactly ten comma-separated signed integers, and the lookahead needs the
            // checksum pattern right after them, so the checksum is not captured.
            var validLineRegex = new Regex(@"(?<=\" + ResponseType.DirectoriesSet.GenerateResponseIdentifier(overallFirmwareVersion) + @",)(-?\d+),(-?\d+),(-?\d+),(-?\d+),(-?\d+),(-?\d+),(-?\d+),(-?\d+),(-?\d+),(-?\d+)(?=" + checkSumRegexString + ")");
            // This regex is used only for fallback lines, to recognise and drop a trailing
            // checksum value.
            var checkSumRegex = new Regex(checkSumRegexString);

            // End-of-transmission lines carry no directory, so they are removed before parsing.
            return responseMessages.Where(responseMessage => !responseMessage.IsResponseOfType(Communication.ResponseType.EndOfTransmission, overallFirmwareVersion))
                                   .Select(responseMessage =>
                                   {
                                       var match = validLineRegex.Match(responseMessage);
                                       if (match.Success)
                                       {
                                           // Group 0 is the whole match, so skipping it leaves the
                                           // ten captured values in order.
                                           var matchGroupValues = match.Groups.Cast<Group>().Select(group => group.Value).Skip(1).ToArray();
                                           // Each value is keyed by casting its position to
                                           // DirectoryInformationComponent, so that enum's first
                                           // ten values must follow the field order of the
                                           // response.
                                           var unparsedValuesDictionary = Enumerable.Range(0, matchGroupValues.Length).ToDictionary((index) => (DirectoryInformationComponent)index, (index) => matchGroupValues[index]);
                                           // A collection initializer adds its entries in order,
                                           // so the year to second out variables are already set
                                           // when the final DateTime entry combines them. That
                                           // entry fails if any of them is out of range.
                                           var valueParsingStatusDictionary = new Dictionary<DirectoryInformationComponent, bool>
                                           {
                                               { DirectoryInformationComponent.DirectoryIndex, uint.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.DirectoryIndex], out uint directoryIndex) },
                                               { DirectoryInformationComponent.Year, int.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.Year], out var fourDigitYear) },
                                               { DirectoryInformationComponent.Month, int.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.Month], out var month) },
                                               { DirectoryInformationComponent.Day, int.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.Day], out var day) },
                                               { DirectoryInformationComponent.Hour, int.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.Hour], out var hour) },
                                               { DirectoryInformationComponent.Minute, int.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.Minute], out var minute) },
                                               { DirectoryInformationComponent.Second, int.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.Second], out var seconds) },
                                               { DirectoryInformationComponent.LogStartIndex, uint.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.LogStartIndex], out uint logStartIndex) },
                                               { DirectoryInformationComponent.LogEndIndex, uint.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.LogEndIndex], out uint logEndIndex) },
                                               { DirectoryInformationComponent.NumberOfSessions, uint.TryParse(unparsedValuesDictionary[DirectoryInformationComponent.NumberOfSessions], out uint numberOfSessions) },
                                               { DirectoryInformationComponent.DateTime, DateTimeCreator.TryParseDateTimeComponents(fourDigitYear, month, day, hour, minute, seconds, out var dateTimeValue) },
                                           };
                                           // A single failed entry, including the combined
                                           // DateTime entry, marks the whole line as unparsed.
                                           var wasEverythingParsedSuccessfully = valueParsingStatusDictionary.Values.All(value => value);
                                           // The display text keeps the raw year, month, day and
                                           // hour, but pads minute and second to two digits when
                                           // they parse. For example, a minute of 5 is shown as
                                           // 05.
                                           var unparsedObject = new UnparseableDirectoryInformation(matchGroupValues, unparsedValuesDictionary[DirectoryInformationComponent.Year] + "-" + unparsedValuesDictionary[DirectoryInformationComponent.Month] + "-" + unparsedValuesDictionary[DirectoryInformationComponent.Day] + " " + unparsedValuesDictionary[DirectoryInformationComponent.Hour] + ":" + ((valueParsingStatusDictionary[DirectoryInformationComponent.Minute]) ? minute.ToString("00") : unparsedValuesDictionary[DirectoryInformationComponent.Minute]) + ":" + ((valueParsingStatusDictionary[DirectoryInformationComponent.Second]) ? seconds.ToString("00") : unparsedValuesDictionary[DirectoryInformationComponent.Second]));
                                           // The inclusive log range comes from the start and end
                                           // indexes. When parsing fails, the default value stands
                                           // in, and the success flag tells callers to ignore it.
                                           DirectoryInformation parsedObject = wasEverythingParsedSuccessfully ? new DirectoryInformation(directoryIndex, dateTimeValue, new Unsigned32BitIntegerRange(logStartIndex, logEndIndex), numberOfSessions) : default;
                                           // Collects one message per failed component and
                                           // separates them with blank lines. Date parts are
                                           // reported as signed integers, index and count parts as
                                           // unsigned integers, and a failed DateTime entry lists
                                           // all six raw date parts. Successful entries yield null
                                           // and are filtered out.
                                           string failureReason = wasEverythingParsedSuccessfully ? null : string.Join((Environment.NewLine + Environment.NewLine), valueParsingStatusDictionary.Keys.Select((directoryInformationComponent) => valueParsingStatusDictionary[directoryInformationComponent] ? null : (directoryInformationComponent == DirectoryInformationComponent.Year || directoryInformationComponent == DirectoryInformationComponent.Month || directoryInformationComponent == DirectoryInformationComponent.Day || directoryInformationComponent == DirectoryInformationComponent.Hour || directoryInformationComponent == DirectoryInformationComponent.Minute || directoryInformationComponent == DirectoryInformationComponent.Second) ? $"{nameof(DirectoryInformation.DirectoryDateTime).ToTitleCase()} {directoryInformationComponent} value of \"{unparsedValuesDictionary[directoryInformationComponent]}\" could not be parsed as a signed 32-bit integer." : (directoryInformationComponent == DirectoryInformationComponent.DirectoryIndex || directoryInformationComponent == DirectoryInformationComponent.LogStartIndex || directoryInformationComponent == DirectoryInformationComponent.LogEndIndex || directoryInformationComponent == DirectoryInformationComponent.NumberOfSessions) ? $"{directoryInformationComponent.ToString().ToTitleCase()} value of \"{unparsedValuesDictionary[directoryInformationComponent]}\" could not be parsed as an unsigned 32-bit integer." : directoryInformationComponent == DirectoryInformationComponent.DateTime ? $"The following values could not be composed into a valid {"DateTime".ToTitleCase()}:\r\n" + string.Join(Environment.NewLine, new DirectoryInformationComponent[] { DirectoryInformationComponent.Year, DirectoryInformationComponent.Month, DirectoryInformationComponent.Day, DirectoryInformationComponent.Hour, DirectoryInformationComponent.Minute, DirectoryInformationComponent.Second }.Select(dateTimeComponent => $"{dateTimeComponent}: {unparsedValuesDictionary[dateTimeComponent]}")) : throw new EnumValueNotSupportedException(directoryInformationComponent)).Where(failureMessage => failureMessage != null));
                                           return new ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>(unparsedObject, parsedObject, wasEverythingParsedSuccessfully, failureReason);
                                       }

                                       // Fallback for lines that do not match: the part before the
                                       // first comma is treated as the identifier and dropped.
                                       var splitResponseMessage = responseMessage.Split(new char[] { ',' }).Skip(1).ToArray();
                                       // The last element is removed only when it matches the
                                       // checksum pattern. An empty split gives no values.
                                       var unparsedValues = (splitResponseMessage.Any() ? splitResponseMessage.Take(splitResponseMessage.Length - Convert.ToInt32(checkSumRegex.IsMatch(splitResponseMessage.Last()))) : Enumerable.Empty<string>()).ToArray();

                                       // The raw line is included in the failure reason so the
                                       // unrecognised response can be read as the locator sent it.
                                       return new ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>(new UnparseableDirectoryInformation(unparsedValues, null), default, false, "Unrecognized " + nameof(DirectoryInformation).ToTitleCase() + " returned by locator:\r\n" + responseMessage);
                                   }).OrderBy(directoryInformation => directoryInformation.WasObjectParsedSuccessfully ? directoryInformation.ParsedObject.DirectoryDateTime : System.DateTime.MaxValue);
        }

        /// <summary>
        /// Requests directory information for startDirectoryIndex through startDirectoryIndex +
        /// numberOfDirectories - 1 and parses the replies. When readBatchSize is null, all indexes
        /// go out as one batch.
        /// </summary>
        public static IEnumerable<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>> ChangeDirectories(this Func<string, CommandAsciiResponse> commandSender, uint startDirectoryIndex, uint numberOfDirectories, Version overallFirmwareVersion, uint? readBatchSize = null)
        {
            // A missing sender is rejected before any range is built.
            if (commandSender == null) { throw new ArgumentNullException(nameof(commandSender)); }
            if (startDirectoryIndex < 0) { throw new ArgumentOutOfRangeException(nameof(startDirectoryIndex)); }
            if (numberOfDirectories < 0) { throw new ArgumentOutOfRangeException(nameof(numberOfDirectories)); }

            // The range is inclusive. For example, start 4 with 3 directories covers 4, 5 and 6.
            var directoryIndices = new Unsigned32BitIntegerRange(startDirectoryIndex, startDirectoryIndex + numberOfDirectories - 1).CreateEnumeration();
            // Each batch sends one SetDirectories command carrying its lowest index and its count,
            // and empty replies are discarded. Because Select is lazy, the commands go out when
            // the parsed result is enumerated.
            var responseMessages = directoryIndices.Batchify(readBatchSize ?? numberOfDirectories).Select(batch => commandSender(MessageGenerator.GenerateCommandMessage(CommandType.SetDirectories, batch.Min(), batch.Count())).ResponseMessage).Where(responseMessage => !string.IsNullOrEmpty(responseMessage)); // merging responses into single enumeration prior to checksum / error checking would cause loss of additional responses (empty additional responses may occur if the batch size is too small) if any response is recognized as an error

            // The parser filters, parses and sorts the replies lazily, in the same pass that sends
            // the commands.
            return ParseChangeDirectoriesResponseMessage(responseMessages, overallFirmwareVersion);
        }

        /// <summary>
        /// Sends one capacity query and reads two unsigned counts from its reply: the maximum
        /// number of directories and the maximum number of log records.
        /// </summary>
        public static CapacityInformation GetCapacityInformation(this Func<string, CommandAsciiResponse> commandSender, Version overallFirmwareVersion)
        {
            var message = MessageGenerator.GenerateCommandMessage(CommandType.GetUsageLogGroupDirectoriesAndUsageLogGroupsCapacities);
            var response = commandSender(message);
            // The named groups capture the two unsigned decimal counts between the response
            // identifier and the checksum.
            var validLineRegex = new Regex(@"(?<=\" + ResponseType.UsageLogGroupDirectoriesAndUsageLogGroupsCapacity.GenerateResponseIdentifier(overallFirmwareVersion) + @",)(?<MaximumNumberOfDirectories>\d+),(?<MaximumNumberOfLogRecords>\d+)(?=" + checkSumRegexString + ")");
            var match = validLineRegex.Match(response.ResponseMessage);

            // A reply without that shape throws instead of returning default capacities.
            if (!match.Success) { throw new UnexpectedResponseException(message, response, $"Failed to parse response of \"{response.ResponseMessage}\" into {nameof(CapacityInformation)}."); }

            // Parsing cannot fail on format because the regex admits digits only. A count too
            // large for an unsigned 32-bit integer would still throw.
            return new CapacityInformation(uint.Parse(match.Groups["MaximumNumberOfDirectories"].Value), uint.Parse(match.Groups["MaximumNumberOfLogRecords"].Value));
        }

        /// <summary>
        /// Read once from the application settings when the type is initialised, and shared as the
        /// checksum lookahead by the directory and capacity parsers.
        /// </summary>
        private static readonly string checkSumRegexString = Rentadex.Bellelor.Device.Communication.Properties.Settings.Default.CheckSumRegexString;

        /// <summary>
        /// Clears the usage log group memory contained within an instrument.
        /// </summary>
        /// <param name="commandSender">A <see cref="Func{T, TResult}"/> representing the means to send a command to a receiver or transmitter.</param>
        /// <param name="deletionKey">
        /// The key sent with the <see cref="CommandType.DeleteUsageLogs"/> command to activate the deletion of the usage logs.
        /// </param>
        /// <exception cref="UnexpectedResponseException"> is thrown when an error code or an unexpected response is encountered during sending the command.</exception>
        public static void DeleteUsageLogs(Func<string, CommandAsciiResponse> commandSender, Version overallFirmwareVersion, int deletionKey = 04846, string acceptableResponseValue = "OK")
        {
            // A null sender is rejected before any command is built.
            if (commandSender == null) { throw new ArgumentNullException(nameof(commandSender)); }

            // The deletion key is sent as the command's argument.
            var commandMessage = MessageGenerator.GenerateCommandMessage(CommandType.DeleteUsageLogs, deletionKey);
            var response = commandSender(commandMessage);

            // The checks below run in order: send failure, then any failing response code, then
            // the response type, then the expected value. The first one that fails throws.
            var responseCode = response.CommandResponseCodes;
            // Only entries with a non-zero driver error are kept, so an empty result means every
            // response code succeeded.
            var responseCodes = response.ResponseCodes.Where(receivedResponseCode => (uint)receivedResponseCode.WinDriverErrorCode != 0);
            var responseMessage = response.ResponseMessage;

            // A non-zero driver error on the command itself means the send failed.
            if ((uint)responseCode.WinDriverErrorCode != 0) { throw new UnexpectedResponseException(commandMessage, response, $"{nameof(CommandType.DeleteUsageLogs)} command failed to send ({nameof(WinDriverError)}: {responseCode.WinDriverErrorCode})."); }
            // The message uses the plural form when more than one response code failed and lists
            // every failing code.
            if (responseCodes.Any()) { throw new UnexpectedResponseException(commandMessage, response, $"{nameof(CommandType.DeleteUsageLogs)} command failed to retrieve a valid response ({nameof(WinDriverError)}{(responseCodes.Count() == 1 ? null : "s")}: {string.Join(", ", responseCodes.Select((erroneousResponseCode) => erroneousResponseCode.WinDriverErrorCode))})."); }
            // A reply of any other type is rejected even when no driver error occurred.
            if (!responseMessage.IsResponseOfType(Communication.ResponseType.UsageLogGroupsDeleted, overallFirmwareVersion)) { throw new UnexpectedResponseException(commandMessage, response, $"{nameof(CommandType.DeleteUsageLogs)} responded with the following message (which is not recognized as a {nameof(CommandType.DeleteUsageLogs)} response): \"{responseMessage}\"."); }
            // Deletion counts as confirmed when at least one value after the identifier equals the
            // acceptable value, ignoring case, so both OK and ok pass.
            if (responseMessage.GetValuesAfterResponseTypeIdentifier(Communication.ResponseType.UsageLogGroupsDeleted, overallFirmwareVersion).All((responseValue) => !string.Equals(responseValue, acceptableResponseValue, StringComparison.OrdinalIgnoreCase))) { throw new UnexpectedResponseException(commandMessage, response, $"{nameof(CommandType.DeleteUsageLogs)} responded with the following message (which did not contain the expected value of \"{acceptableResponseValue}\"): \"{responseMessage}\"."); }
        }
    }
}
