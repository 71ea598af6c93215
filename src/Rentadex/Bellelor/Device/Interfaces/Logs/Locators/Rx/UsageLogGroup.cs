using Rentadex.Bellelor.Reflection;
using Rentadex.Bellelor.Text;
using System.Linq;
using System.Collections.Generic;
using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.Properties;
using Newtonsoft.Json;

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
    /// <summary>
    /// Represents a single maximum resolution log of a Bellelor Rx and it's related but unbundled higher resolution associated logs using their shared attributes to connect to each other.
    /// Having higher resolution logs being separate entities to the lowest resolution log is designed for efficiency and speed at downloading or serializing (upload), due to the low resolution log consisting of less data which need to be sync on receipt or writing. 
    /// Likewise higher resolution logs are needed to only be synced when required and/or or written (to the locator) separately such as at the end of a locate session.
    /// </summary>
    public struct UsageLogGroup
    {
        public static int SizeOnLocator { get; } = 194;

        private const int millisecondsPerSecond = 1000;

        /// <summary>
        /// Gets the single low resolution log which contains an array of log properties of value types or strings.
        /// </summary>
        [IgnorableReference]
        public ChronoDynamicLog<LowResolutionUsageLogData> LowResolutionUsageLog { get; }

        /// <summary>
        /// Gets an enumeration of five (or zero) medium resolution logs, they are recorded or downloaded at a rate of five per second.
        /// Indicating this enumeration has no entries implies a low resolution log has been received from the downloaded log data block, but there was no corresponding medium resolution associated log with the same ID in the same data block. 
        /// </summary>
        [IgnorableReference]
        public IEnumerable<ChronoDynamicLog<MediumResolutionUsageLogData>> MediumResolutionUsageLogs { get; }

        /// <summary>
        /// Gets an enumeration of zero or more high resolution usage logs, they are recorded or downloaded at a rate of twenty five per second.
        /// Find the time-stamp, combined log time and calculated time accuracy on the high resolution log and the medium resolution log using LINQ, determine equality (or proximity of time) enabling any combination of the attributes together (voltage from low res with cable current from high res for a depth reading).
        /// </summary>
        [IgnorableReference]
        public IEnumerable<TaggableChronoDynamicLog<HighResolutionUsageLogData>> HighResolutionUsageLogs { get; }

        [JsonConstructor]
        public UsageLogGroup(ChronoDynamicLog<LowResolutionUsageLogData> lowResolutionUsageLog, IEnumerable<ChronoDynamicLog<MediumResolutionUsageLogData>> mediumResolutionUsageLogs, IEnumerable<TaggableChronoDynamicLog<HighResolutionUsageLogData>> highResolutionUsageLogs)
        {
            LowResolutionUsageLog = lowResolutionUsageLog;
            MediumResolutionUsageLogs = mediumResolutionUsageLogs;
            HighResolutionUsageLogs = highResolutionUsageLogs;
        }

        /// <summary>
        /// Joins each high resolution log to the medium resolution log whose millisecond equals the
        /// start of its slot; with the default rate of 5 the slot is 200 ms, so a high log at 437
        /// ms keys to 400. A rate of zero throws a divide-by-zero, and a rate above 1000 makes the
        /// slot zero and also throws.
        /// </summary>
        public IEnumerable<string> ToRows(int mediumResolutionDataFrameRate = 5)
        {
            // Low resolution data is listed once and appended to every row, since one low
            // resolution log covers the whole group.
            IEnumerable<object> lowResolutionLogRawData = DataLister.EnumerateDataProperties(LowResolutionUsageLog.Value, includeUnknownData: false);

            // Ordering happens before the join, and the join keeps the outer order, so rows come
            // out in high resolution clock order. High logs with no medium log at the matching
            // millisecond produce no row.
            return HighResolutionUsageLogs
                    .OrderBy(highResolutionLog => highResolutionLog.RealTimeClockDateTime)
                    .Join(
                        MediumResolutionUsageLogs.Select(mediumResolutionLog => new {
                            mediumResolutionLog,
                            PrimitiveProperties = DataLister.EnumerateDataProperties(mediumResolutionLog.Value, includeUnknownData: false),
                        }),
                        highResolutionLog => highResolutionLog.RealTimeClockDateTime.Millisecond - (highResolutionLog.RealTimeClockDateTime.Millisecond % (millisecondsPerSecond / mediumResolutionDataFrameRate)),
                        mediumResolutionLogWithRawData => mediumResolutionLogWithRawData.mediumResolutionLog.RealTimeClockDateTime.Millisecond, 
                        (highResolutionLog, mediumResolutionLogWithRawData) => string.Join(",", new object[] { highResolutionLog.RealTimeClockDateTime }.Concat(DataLister.EnumerateDataProperties(highResolutionLog.Value, includeUnknownData: false))
                                                                                                                                                   .Concat(mediumResolutionLogWithRawData.PrimitiveProperties)
                                                                                                                                                   .Concat(lowResolutionLogRawData))
                    );
        }

        /// <summary>
        /// Unlike ToRows, medium keys here are offsets from the earliest medium millisecond, so
        /// medium logs at 50, 250 and 450 ms key to 0, 200 and 400 and line up with the high log
        /// slots.
        /// </summary>
        public IEnumerable<TaggableChronoDynamicLog<CompositeUsageLogData>> ToCompositeUsageLogs(int mediumResolutionDataFrameRate = 5)
        {
            // Copied to a local because lambdas inside a struct member cannot capture this.
            var lowResolutionUsageLog = LowResolutionUsageLog;
            // Min throws InvalidOperationException when there are no medium resolution logs, and
            // that happens on the call, not on enumeration.
            int minimumMediumResolutionLogMillisecond = MediumResolutionUsageLogs.Select(mediumResolutionLog => mediumResolutionLog.RealTimeClockDateTime.Millisecond).Min();
            return HighResolutionUsageLogs
                    .Join(
                        MediumResolutionUsageLogs,
                        highResolutionLog => highResolutionLog.RealTimeClockDateTime.Millisecond - (highResolutionLog.RealTimeClockDateTime.Millisecond % (millisecondsPerSecond / mediumResolutionDataFrameRate)),
                        mediumResolutionLog => mediumResolutionLog.RealTimeClockDateTime.Millisecond - minimumMediumResolutionLogMillisecond,
                        (highResolutionUsageLog, mediumResolutionUsageLog) =>
                            new TaggableChronoDynamicLog<CompositeUsageLogData>(highResolutionUsageLog.RealTimeClockDateTime,
                                                                                new CompositeUsageLogData(  lowResolutionUsageLog.Value,
                                                                                                            mediumResolutionUsageLog.Value,
                                                                                                            highResolutionUsageLog.Value),
                                                                                highResolutionUsageLog.RealTimeClockDateTime == lowResolutionUsageLog.RealTimeClockDateTime
                                                                                    ? lowResolutionUsageLog.WasRealTimeClockDateTimeCalculated
                                                                                    : highResolutionUsageLog.RealTimeClockDateTime == mediumResolutionUsageLog.RealTimeClockDateTime
                                                                                        ? mediumResolutionUsageLog.WasRealTimeClockDateTimeCalculated
                                                                                        : highResolutionUsageLog.WasRealTimeClockDateTimeCalculated,
                                                                                highResolutionUsageLog.Reference) // Optionally specify the output log-tags, for the ChronoDynamicLog.
                    );
        }

        /// <summary>
        /// Latitude and longitude are shown only when there is a GPS fix; high resolution values
        /// show their bargraph point plus the reference in brackets when one is set.
        /// </summary>
        public override string ToString()
            => string.Format("Base Time: {0:d/M/yyyy h:mm:ss.fff tt}\r\n" +
                                "ID: {1}\r\n" +
                                "Session ID: {2}\r\n" +
                                "Co-Ordinates: {3}\r\n" +
                                "High-Res Values: {4}",
                                LowResolutionUsageLog.RealTimeClockDateTime,
                                LowResolutionUsageLog.Value.Settings.LogRecordIdentifier,
                                LowResolutionUsageLog.Value.Settings.SessionReference,
                                LowResolutionUsageLog.Value.GpsFix == GpsFix.None
                                    ? "No GPS Fix"
                                    : string.Format("{0}, {1}", LowResolutionUsageLog.Value.Latitude,
                                                                LowResolutionUsageLog.Value.Longitude),
                                string.Join(", ", HighResolutionUsageLogs.Select(highResolutionUsageLog =>
                                    string.Format("{0}{1}",  highResolutionUsageLog.Value.BargraphPoint,
                                                            highResolutionUsageLog.Reference == null
                                                                ? null
                                                                : " (" + highResolutionUsageLog.Reference + ")"))));
    }
}
