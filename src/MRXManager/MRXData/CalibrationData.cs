using System;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData;

namespace MRXManager.MRXData
{
    /// <summary>
    /// The calibration data read from the connected locator's flash for its electronic calibration
    /// certificate, and the outcome of that read.
    /// </summary>
    public class CalibrationData
    {
        #region Properties

        /// <summary>
        /// The one instance the certificate thread and the firmware and usage-log threads share.
        /// </summary>
        public static CalibrationData Instance { get; } = new CalibrationData();

        /// <summary>
        /// True when the last read of the locator's calibration data worked.
        /// </summary>
        public bool Status { get; set; }

        /// <summary>
        /// The locator's calibration: its flash values, markers and the customer it is issued to.
        /// </summary>
        public UnitCalibrationData UnitCalibrationData { get; } = new UnitCalibrationData();

        /// <summary>
        /// The locator's validation (self-test) data; its flash data names the unit's serial number.
        /// </summary>
        public UnitValidationData UnitValidationData { get; } = new UnitValidationData();

        #endregion

        #region Constructor

        private CalibrationData()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Forgets the data of the last read.
        /// </summary>
        public void Clear()
        {
            try
            {
                Status = false;
                UnitCalibrationData.Clear();
                UnitValidationData.Clear();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("CalibrationData.Clear", ex);
            }
        }

        #endregion
    }
}
