using System;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;

namespace MRXManager.MRXMessage
{
    /// <summary>
    /// This is a container class used to send messages about the locator's eMMC memory, the store
    /// that holds the usage logs.
    /// </summary>
    public class EmmcMessage
    {
        #region Public Methods

        /// <summary>
        /// Readies the USB message buffers for the eMMC commands that follow, as every message to
        /// the locator starts.
        /// </summary>
        /// <returns>0 success, 55 failure.</returns>
        public int Initialise()
        {
            try
            {
                USBInterface.ResetMessageBuffers();
                USBInterface.InitCommandMessage();
                USBInterface.InitResponseMessage();
                return 0;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("EmmcMessage.Initialise", ex);
                return 55;
            }
        }

        #endregion
    }
}
