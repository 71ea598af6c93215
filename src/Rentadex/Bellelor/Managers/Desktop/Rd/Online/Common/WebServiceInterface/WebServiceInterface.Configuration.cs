using System;
using System.Data;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    /// <summary>
    /// The configuration tables that the configuration file is built from (MRXData and the
    /// updater's DownloadThread read them by column position). Listing them is open to the manager,
    /// the online updater and the database administrator; any other program gets "Illegal Access".
    /// </summary>
    public partial class WebServiceInterface : IDisposable
    {
        #region Configuration Tables

        /// <summary> Gets all configuration modes (the T_CONFIG_MODE table).</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigModeRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigModeRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigModeRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all links between configurations and their modes.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigModeLinkRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigModeLinkRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigModeLinkRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all links between configurations and their menu features.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigFeatureLinkRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigFeatureLinkRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigFeatureLinkRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all antenna modes.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigAntennaModeRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigAntennaModeRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigAntennaModeRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all calibration frequency indexes.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigCalibrationFrequencyIndexRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigCalibrationFrequencyIndexRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigCalibrationFrequencyIndexRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all depth switch settings.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigDepthSwitchRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigDepthSwitchRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigDepthSwitchRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all DSP functions.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigDspFunctionRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigDspFunctionRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigDspFunctionRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all gradient methods.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigGradientMethodRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigGradientMethodRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigGradientMethodRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all passive functions.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigPassiveFunctionRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigPassiveFunctionRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigPassiveFunctionRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all power switch settings.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigPowerSwitchRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigPowerSwitchRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigPowerSwitchRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all signal units.</summary>
        /// <param name="dataTable">[in,out] Filled with the records by the web service.</param>
        /// <param name="szError">  [in,out] The error message.</param>
        /// <returns> -1 if it fails, else the number of records.</returns>
        public int GetAllConfigSignalUnitsRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service replaces the caller's table through the ref argument.
                nCount = webService.GetAllConfigSignalUnitsRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigSignalUnitsRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        #endregion Configuration Tables
    }
}
