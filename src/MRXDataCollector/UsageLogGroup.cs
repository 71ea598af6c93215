namespace MRXDataCollector {
    /// <summary>
    /// A grouping of Usage Log data!
    /// </summary>
    public class UsageLogGroup {

        /// <summary>
        /// Gets or sets the <see cref="MRXDataCollector.LowResolutionUsageLog"/> to use.
        /// </summary>
        public LowResolutionUsageLog LowResolutionUsageLog { get; set; }

        /// <summary>
        /// Gets or sets the file path of the Usage Log this data came from.
        /// </summary>
        public string FilePath { get; set; }

        /// <summary>
        /// Gets or sets the <see cref="Mediumresolutionusagelog"/> instances to use.
        /// </summary>
        public Mediumresolutionusagelog[] MediumResolutionUsageLogs { get; set; }
    }
}
