using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Newtonsoft.Json;
using Rentadex.Bellelor.Data.DataGridView;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups;
using Rentadex.Bellelor.Device.Interfaces.Settings;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
using Rentadex.Bellelor.Device.Interfaces.Settings.Transmitters.Tx.Properties;
using Rentadex.Bellelor.Device.TemporalDistorter;
using Rentadex.Bellelor.InputOutput;
using Rentadex.Bellelor.Processing;
using Xunit;
using RxSettings = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Settings;
using RxUtility = Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups.Utility;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// Usage log groups: reading their JSON in two passes (Data.DataGridView), re-timing them by dated session
    /// (Device.TemporalDistorter), and their CSV rows (Device.Interfaces), which rest on the DataLister rules.
    /// </summary>
    public class UsageLogTests
    {
        /// <summary>
        /// Only the session reference, log record identifier and clock update flag vary, because
        /// those three decide how groups are split into sessions and re-timed. Every other setting
        /// is fixed.
        /// </summary>
        private static RxSettings CreateSettings(ushort sessionReference, uint logRecordIdentifier, bool wasRealTimeClockTimeUpdated)
        {
            return new RxSettings(sessionReference, logRecordIdentifier, Language.English, 8192f, OperatingMode.Power, AntennaMode.Peak,
                                  Accessory.None, GpsMode.Internal, wasRealTimeClockTimeUpdated, BluetoothMode.Off, AsciiFormat.Type1,
                                  BluetoothMode.Off, AsciiFormat.Type1, BatteryType.Alkaline, VolumeLevel.Medium, Output.StandBy,
                                  PowerMode.FiftyHertz, LocateMode.Line, HorizontalCableLocationType.Null, Status.NotApplicable, true,
                                  Alerts.None, false, true, false, false, false, MarkerType.Disabled, new RxUtility(0x83), 0, false,
                                  Guid.Empty, 0);
        }

        /// <summary>
        /// One group as a locator records it: a low resolution log, five medium resolution logs
        /// 200 ms apart and twenty five high resolution logs 40 ms apart, the first one tagged.
        /// </summary>
        private static UsageLogGroup CreateUsageLogGroup(System.DateTime realTimeClockDateTime, ushort sessionReference, uint logRecordIdentifier, bool wasRealTimeClockTimeUpdated = false, string tag = "Start")
        {
            // Each low resolution value is distinct, so a value in the wrong CSV column shows up.
            // 1.5, 0.5 and 12 open the row checked below, and -1.5, 52.25, 180.5 and 3.2 close its
            // GPS part.
            var lowResolutionUsageLogData = new LowResolutionUsageLogData(1.5f, 0.5f, 12, new SignalStrengthsGroup(1, 2, 3, 4, 5), 10, 11,
                                                                          false, false, false, new CompassDirectionsGroup(90, 91), KeypadButtonEvents.None,
                                                                          new[] { new DepletableBatteryInformation(BatteryTargets.Main, 6.2m, BatteryState.High), new BatteryInformation(BatteryTargets.RealTimeClock, 3.0m) },
                                                                          25, false, false, false, false, false, false, false, GpsFix.Autonomous, 7,
                                                                          50, 1, -1.5, 52.25, 180.5m, 3.2m,
                                                                          CreateSettings(sessionReference, logRecordIdentifier, wasRealTimeClockTimeUpdated));

            // High resolution log i gets value i and time start + 40·i ms. For example, log 3 sits
            // at 120 ms with value 3, which is the row checked in the CSV test.
            return new UsageLogGroup(new ChronoDynamicLog<LowResolutionUsageLogData>(realTimeClockDateTime, lowResolutionUsageLogData, false),
                                     Enumerable.Range(0, 5).Select(index => new ChronoDynamicLog<MediumResolutionUsageLogData>(
                                         realTimeClockDateTime.AddMilliseconds(200 * index),
                                         new MediumResolutionUsageLogData(new DirectionsGroup(HorizontalCableLocation.Center, ElectricalDirection.Forwards, ElectricalDirection.None),
                                                                          (byte)(10 + index),
                                                                          new AlertsAndWarningsGroup(false, false, false, false, false, false, false),
                                                                          300,
                                                                          new TiltAnglesGroup(1, 2)),
                                         false)).ToArray(),
                                     Enumerable.Range(0, 25).Select(index => new TaggableChronoDynamicLog<HighResolutionUsageLogData>(
                                         realTimeClockDateTime.AddMilliseconds(40 * index),
                                         new HighResolutionUsageLogData((byte)index),
                                         false,
                                         index == 0 ? tag : null)).ToArray());
        }

        [Fact]
        public void UsageLogJsonIsReadInTwoPasses()
        {
            var start = new System.DateTime(2021, 3, 4, 10, 0, 5);
            var usageLogGroups = new[] { CreateUsageLogGroup(start, 1, 100), CreateUsageLogGroup(start.AddSeconds(1), 1, 101), CreateUsageLogGroup(start.AddSeconds(2), 1, 102) };
            // GetTempFileName creates an empty file. The finally deletes it even when an assertion
            // fails.
            string jsonFilePath = Path.GetTempFileName();
            var reports = new List<Progress>();

            try
            {
                // The groups are written as a JSON array, so each group's serialization path is
                // its index: "[0]", "[1]", "[2]".
                File.WriteAllText(jsonFilePath, JsonConvert.SerializeObject(usageLogGroups));

                // First pass: only the identities.
                FileAssociatedObject<IEnumerable<UsageLogGroupIdentities>> identities =
                    UsageLogGroupDeserializer.ReadHighResolutionUsageLogIdentitiesFromDisk(jsonFilePath, (sender, e) => reports.Add(e.Progress));

                Assert.Equal(new uint[] { 100, 101, 102 }, identities.Object.Select(identity => identity.LogRecordIdentifier));
                Assert.Equal(new[] { "[0]", "[1]", "[2]" }, identities.Object.Select(identity => identity.LogRecordSerializationPath));
                Assert.Equal(usageLogGroups[1].HighResolutionUsageLogs.Select(log => log.RealTimeClockDateTime), identities.Object.ElementAt(1).HighResolutionLogDateTimes);
                // Progress is counted in bytes. The last report reaching the file length and its
                // own total shows the first pass read to the end.
                Assert.Equal(new FileInfo(jsonFilePath).Length, reports.Last().CurrentProgress);
                Assert.Equal(reports.Last().TotalProgress, reports.Last().CurrentProgress);

                // Second pass: only the chosen groups, in file order.
                var chosen = new FileAssociatedObject<IEnumerable<UsageLogGroupIdentities>>(identities.FilePath, identities.Object.Where(identity => identity.LogRecordIdentifier != 101).Reverse().ToArray());
                // The chosen identities leave out 101 and are reversed, yet the groups come back
                // as 100 then 102: the second pass reads in file order, not in the order given.
                UsageLogGroup[] readGroups = UsageLogGroupDeserializer.DeserializeUsageLogGroups(new[] { chosen }).Single().Object.ToArray();

                Assert.Equal(new uint[] { 100, 102 }, readGroups.Select(group => group.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier));
                Assert.Equal(usageLogGroups[2].LowResolutionUsageLog.RealTimeClockDateTime, readGroups[1].LowResolutionUsageLog.RealTimeClockDateTime);
                Assert.Equal(usageLogGroups[2].LowResolutionUsageLog.Value, readGroups[1].LowResolutionUsageLog.Value);
                Assert.Equal(usageLogGroups[2].MediumResolutionUsageLogs.Select(log => log.Value), readGroups[1].MediumResolutionUsageLogs.Select(log => log.Value));
                // Anonymous types compare by member values, so each high resolution log is checked
                // by time, value and tag together.
                Assert.Equal(usageLogGroups[2].HighResolutionUsageLogs.Select(log => new { log.RealTimeClockDateTime, log.Value, log.Reference }),
                             readGroups[1].HighResolutionUsageLogs.Select(log => new { log.RealTimeClockDateTime, log.Value, log.Reference }));
            }
            finally
            {
                File.Delete(jsonFilePath);
            }
        }

        [Fact]
        public void UsageLogJsonIsReadBackUnderADecimalCommaCultureWithAQuotedTag()
        {
            // The tag holds a backslash and double quotes, which JSON has to escape, so reading it
            // back checks the escaping both ways.
            const string tag = @"C:\logs\""A""";
            var usageLogGroup = CreateUsageLogGroup(new System.DateTime(2021, 3, 4, 10, 0, 5), 1, 100, tag: tag);
            string jsonFilePath = Path.GetTempFileName();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Under de-DE the decimal separator is a comma. The float, double and decimal values
            // must still read back equal.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");

            try
            {
                File.WriteAllText(jsonFilePath, JsonConvert.SerializeObject(new[] { usageLogGroup }));
                var identities = UsageLogGroupDeserializer.ReadHighResolutionUsageLogIdentitiesFromDisk(jsonFilePath, (sender, e) => { });
                UsageLogGroup readGroup = UsageLogGroupDeserializer.DeserializeUsageLogGroups(new[] { identities }).Single().Object.Single();

                Assert.Equal(usageLogGroup.LowResolutionUsageLog.Value, readGroup.LowResolutionUsageLog.Value);
                Assert.Equal(tag, readGroup.HighResolutionUsageLogs.First().Reference);
            }
            finally
            {
                // The culture belongs to the thread, so it is put back for whatever runs on this
                // thread next.
                Thread.CurrentThread.CurrentCulture = culture;
                File.Delete(jsonFilePath);
            }
        }

        [Fact]
        public void UsageLogGroupsAreRetimedByDatedSession()
        {
            var unreliable = new System.DateTime(2021, 3, 4, 10, 0, 5);
            var updated = new System.DateTime(2021, 3, 4, 10, 0, 20);
            // The groups come mixed and out of order. Session 1 holds IDs 1, 2 and 3, with ID 2's
            // clock updated at 10:00:20. Session 2 holds IDs 4 and 5 with no update, and ID 4 was
            // recorded 30 s early, at 09:59:35.
            var usageLogGroups = new[]
            {
                CreateUsageLogGroup(unreliable, 2, 5),
                CreateUsageLogGroup(unreliable, 1, 3),
                CreateUsageLogGroup(updated, 1, 2, wasRealTimeClockTimeUpdated: true),
                CreateUsageLogGroup(unreliable, 1, 1),
                CreateUsageLogGroup(unreliable.AddSeconds(-30), 2, 4)
            };

            UsageLogGroup[][] sessions = usageLogGroups.CorrectUsageLogDateTimesByDatedSession().Select(session => session.ToArray()).ToArray();

            // Session 1 is anchored on its updated group (ID 2), session 2 on its last group (ID 5);
            // every other group is one second per position away from its anchor.
            Assert.Equal(new[] { new uint[] { 1, 2, 3 }, new uint[] { 4, 5 } },
                         sessions.Select(session => session.Select(group => group.LowResolutionUsageLog.Value.Settings.LogRecordIdentifier).ToArray()));
            // Anchored on ID 2 at 10:00:20, ID 1 becomes 10:00:19 and ID 3 becomes 10:00:21.
            Assert.Equal(new[] { updated.AddSeconds(-1), updated, updated.AddSeconds(1) }, sessions[0].Select(group => group.LowResolutionUsageLog.RealTimeClockDateTime));
            // With no updated group, ID 5 keeps 10:00:05 and ID 4 moves from 09:59:35 to 10:00:04.
            Assert.Equal(new[] { unreliable.AddSeconds(-1), unreliable }, sessions[1].Select(group => group.LowResolutionUsageLog.RealTimeClockDateTime));
            // Only the anchor's time is left marked as not calculated.
            Assert.Equal(new[] { true, false, true }, sessions[0].Select(group => group.LowResolutionUsageLog.WasRealTimeClockDateTimeCalculated));

            UsageLogGroup lastGroup = sessions[0][2];
            // The medium and high resolution logs move with their group and keep their 200 ms and
            // 40 ms steps.
            Assert.Equal(Enumerable.Range(0, 5).Select(index => updated.AddSeconds(1).AddMilliseconds(200 * index)), lastGroup.MediumResolutionUsageLogs.Select(log => log.RealTimeClockDateTime));
            Assert.Equal(Enumerable.Range(0, 25).Select(index => updated.AddSeconds(1).AddMilliseconds(40 * index)), lastGroup.HighResolutionUsageLogs.Select(log => log.RealTimeClockDateTime));
            // Re-timing keeps the tag of the first high resolution log.
            Assert.Equal("Start", lastGroup.HighResolutionUsageLogs.First().Reference);
        }

        [Fact]
        public void CsvRowsLeaveIgnorableDataOut()
        {
            var start = new System.DateTime(2021, 3, 4, 10, 0, 5);
            UsageLogGroup usageLogGroup = CreateUsageLogGroup(start, 1, 100);
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // The invariant culture fixes the date and number format. The expected row's date is
            // formatted by the same culture, so both sides agree.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;

            try
            {
                // There is one row for each high resolution log.
                string[] rows = usageLogGroup.ToRows().ToArray();

                // High: bargraph point. Medium: nothing, all of it is ignorable. Low: the measurements
                // and GPS data, then the settings that are not ignorable, flattened from the nested
                // Settings: log ID, clock update flag, the three unreported flags and ticket state.
                Assert.Equal(25, rows.Length);
                // Row 3 is the high resolution log at 120 ms with value 3.
                Assert.Equal(start.AddMilliseconds(120) + ",3,1.5,0.5,12,Autonomous,-1.5,52.25,180.5,3.2,100,False,,,,Stopped", rows[3]);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
