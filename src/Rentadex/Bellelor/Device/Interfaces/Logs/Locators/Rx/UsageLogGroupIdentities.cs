namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;



    /// <summary>
    /// Presents details identifying a single, serialized <see cref="UsageLogGroup"/> without reading
    /// it whole: its log record identifier, where it sits in its file, and the real-time clock
    /// date-times of its high resolution usage logs.
    /// </summary>
    public sealed class UsageLogGroupIdentities
    {
        [DisplayName("Log Record Identifier")]
        public uint LogRecordIdentifier { get; }

        /// <summary>
        /// The JSON path of the <see cref="UsageLogGroup"/> within its file, e.g. "[3]" for the
        /// fourth group of the root array.
        /// </summary>
        [DisplayName("Serialization Path")]
        public string LogRecordSerializationPath { get; }

        /// <summary>
        /// The real-time clock date-times of the group's high resolution usage logs, in file order.
        /// </summary>
        [DisplayName("High Resolution Log Date-Times")]
        public IEnumerable<DateTime> HighResolutionLogDateTimes { get; }



        public UsageLogGroupIdentities(uint logRecordIdentifier, string logRecordSerializationPath, IEnumerable<DateTime> highResolutionLogDateTimes)
            => (LogRecordIdentifier, LogRecordSerializationPath, HighResolutionLogDateTimes)
                = (logRecordIdentifier, logRecordSerializationPath, highResolutionLogDateTimes);
    }
}
