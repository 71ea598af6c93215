namespace MRXManager.MRXData
{
    /// <summary>
    /// The outcome of the last firmware write (FirmwareWriteThread), read by the firmware tab.
    /// </summary>
    public class SoftwareData
    {
        #region Properties

        /// <summary>
        /// The one instance the firmware tab and its write thread share.
        /// </summary>
        public static SoftwareData Instance { get; } = new SoftwareData();

        /// <summary>
        /// False when the last write stopped before updating the locator.
        /// </summary>
        public bool Status { get; set; }

        #endregion

        #region Constructor

        private SoftwareData()
        {
        }

        #endregion
    }
}
