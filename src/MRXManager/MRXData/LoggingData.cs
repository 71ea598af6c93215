namespace MRXManager.MRXData
{
    /// <summary>
    /// What the usage-log tab and its transfer and clear threads share: the transfer choice, the
    /// outcome of the last transfer or clear and the serial number whose files are shown.
    /// </summary>
    public class LoggingData
    {
        #region Properties

        /// <summary>
        /// The one instance the usage-log tab and its threads share.
        /// </summary>
        public static LoggingData Instance { get; } = new LoggingData();

        /// <summary>
        /// Which directories to transfer, and how.
        /// </summary>
        public DataLog DataLog { get; } = new DataLog();

        /// <summary>
        /// True when the last transfer or clear worked.
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// The serial number selected in the tab's list of local files; null with none selected.
        /// </summary>
        public string DisplaySerialNumber { get; set; }

        /// <summary>
        /// The activity-log entry for a clear of the connected locator's usage logs.
        /// </summary>
        public string ClearLog
        {
            get
            {
                return "Usage Logs Cleared ; " + ConnectionManager.ConnectionManager.Instance.UnitHeader.IntegratedFinancialSystemsSerialNumber;
            }
        }

        #endregion

        #region Constructor

        private LoggingData()
        {
        }

        #endregion
    }
}
