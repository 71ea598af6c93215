namespace MRXManager.MRXData
{
    /// <summary>
    /// The outcome of the last CALSafe write (SetupWriteThread), read by the setup tab when the
    /// write completes.
    /// </summary>
    public class SetupData
    {
        #region Properties

        /// <summary>
        /// The one instance the setup tab and its write thread share.
        /// </summary>
        public static SetupData Instance { get; } = new SetupData();

        /// <summary>
        /// True when the locator took the new dates.
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// What was written, as sent to the web service's activity log.
        /// </summary>
        public string Log { get; set; } = string.Empty;

        #endregion

        #region Constructor

        private SetupData()
        {
        }

        #endregion
    }
}
