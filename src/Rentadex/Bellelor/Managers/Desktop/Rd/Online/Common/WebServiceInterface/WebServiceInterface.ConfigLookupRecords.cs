/*
 * Wraps the web service's add, edit, delete, list and name-to-ID calls for several configuration
 * lookup tables (FIR bandwidth, signal path, waveform, transform, alphanumeric, sound), all
 * following one int-returning pattern. Each method first checks role flags on the AccessProtection
 * singleton. Add, edit and delete then check their arguments before anything reaches the shared
 * webService proxy, whose result is returned unchanged. Adding needs MRXManager or
 * MRXDBAdmistrator, listing also accepts RdManagerOnlineUpdater, and edit, delete and name lookup
 * need MRXDBAdmistrator alone. Failures found locally or thrown by the proxy return WS_ERROR with
 * text in szError. A thrown exception is also logged and followed by a call to this object's own
 * Dispose.
 */
using System;
using System.Data;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AccessProtection;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    public partial class WebServiceInterface : IDisposable
    {
        #region
        /// <summary>
        /// Asks the service to delete one FIR bandwidth row given by ID, name and value. The result
        /// is whatever int the service returns, or WS_ERROR when the role check, the argument check
        /// or the call itself fails.
        /// </summary>
        public int DeleteConfigFIRBandwidthRecord(int nID, string szBandwidth, int nValue, ref string szError)
        {
            // Access is checked before the arguments, so a caller without the role gets "Illegal
            // Access" even when its arguments are also bad.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            // ID 0 is accepted and only negative IDs are refused. Null and empty names are
            // refused, and nValue is not checked at all. For example, (-1, "A", 3) and (4, "", 3)
            // both return WS_ERROR with the record message, while (0, "A", 3) reaches the service.
            if (nID < 0 || string.IsNullOrEmpty(szBandwidth))
            {
                szError = "Illegal Config FIR Bandwidth Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // Nothing is sent to the service unless both checks above passed, so a refused
                // call costs no round trip.
                nRet = webService.DeleteConfigFIRBandwidthRecord(nID, szBandwidth, nValue);
            }
            catch (Exception ex)
            {
                // The log entry carries the class-qualified method name, so entries from these
                // near-identical wrappers can be told apart.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigFIRBandwidthRecord", ex);
                // The resource format string receives the product name, a line break and the
                // proxy's exception message, in that order, as its three arguments.
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                // Dispose runs on this same object after any exception from the proxy. A caller
                // that gets WS_ERROR with the communication message must allow for that before
                // calling again.
                Dispose();
                return WS_ERROR;
            }

            // szError is written only on the three failure paths. On this path it keeps whatever
            // the caller passed in, whatever value nRet has.
            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Sends a new name and value for the FIR bandwidth row with the given ID. It uses the same
        /// single role, the same ID and name rules and the same exception handling as the delete
        /// wrapper above.
        /// </summary>
        public int EditConfigFIRBandwidthRecord(int nID, string szBandwidth, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            // Same rule as delete: an ID below zero or a null or empty name returns WS_ERROR,
            // while nValue goes through as given.
            if (nID < 0 || string.IsNullOrEmpty(szBandwidth))
            {
                szError = "Illegal Config FIR Bandwidth Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.EditConfigFIRBandwidthRecord(nID, szBandwidth, nValue);
            }
            catch (Exception ex)
            {
                // After logging, the catch block builds the message, calls Dispose and returns
                // WS_ERROR, so a proxy failure never propagates as an exception to the caller.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigFIRBandwidthRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Has the proxy fill the caller's DataTable with all FIR bandwidth rows. Its role check is
        /// the widest in the file: any one of MRXManager, RdManagerOnlineUpdater or
        /// MRXDBAdmistrator is enough.
        /// </summary>
        public int GetAllConfigFIRBandwidthRecords(ref DataTable dataTable, ref string szError)
        {
            // The three flags are joined with &&, so access is refused only when every one of them
            // is false.
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // dataTable is passed on by ref, so whatever the proxy assigns is what the caller
                // sees. When access is refused, the caller's table is left as it was.
                nRet = webService.GetAllConfigFIRBandwidthRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigFIRBandwidthRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Looks up the ID for a bandwidth name. The ID comes back through nId and the call's
        /// status through the return value.
        /// </summary>
        public int GetConfigFIRBandwidthIDFromName(string szBandwidth, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // The name goes to the service with no null or empty check, so any rejection of it
                // is up to the service. nId is forwarded by ref and is left untouched when access
                // is refused.
                nRet = webService.GetConfigFIRBandwidthIDFromName(szBandwidth, ref nId);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigFIRBandwidthIDFromName", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Adds a signal path entry from a name and a value. There is no ID argument, so unlike
        /// edit and delete there is no ID check, and MRXManager may add as well as
        /// MRXDBAdmistrator.
        /// </summary>
        public int AddConfigSignalPathRecord(string szSignal, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            // Only the name is validated; nValue may be any int, including zero or a negative
            // number.
            if (string.IsNullOrEmpty(szSignal))
            {
                szError = "Illegal Config Signal Path Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // The new entry's outcome is reported only through the returned int. szError stays
                // as the caller passed it whenever the proxy returns normally.
                nRet = webService.AddConfigSignalPathRecord(szSignal, nValue);
            }
            catch (Exception ex)
            {
                // The exception handling matches every other wrapper in this class: log, format
                // the communication message, Dispose, then return WS_ERROR.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigSignalPathRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Deletes a signal path row by ID, name and value. Only MRXDBAdmistrator may do this,
        /// which is stricter than the add wrapper just above.
        /// </summary>
        public int DeleteConfigSignalPathRecord(int nID, string szSignal, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            // For example, (2, null, 0) is refused with "Illegal Config Signal Path Record" before
            // any service call, and so is (-5, "Main", 0).
            if (nID < 0 || string.IsNullOrEmpty(szSignal))
            {
                szError = "Illegal Config Signal Path Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // All three arguments are forwarded, so the service receives the name and value
                // along with the ID. How it uses them is up to the service.
                nRet = webService.DeleteConfigSignalPathRecord(nID, szSignal, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigSignalPathRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Updates the signal path row with the given ID to the given name and value, using the
        /// admin-only role and the same argument rules as delete.
        /// </summary>
        public int EditConfigSignalPathRecord(int nID, string szSignal, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (nID < 0 || string.IsNullOrEmpty(szSignal))
            {
                szError = "Illegal Config Signal Path Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // Dispose is called if this throws, so one failed edit affects later calls through
                // the same instance.
                nRet = webService.EditConfigSignalPathRecord(nID, szSignal, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigSignalPathRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Lists all signal path rows into the caller's DataTable. It accepts the same three roles
        /// as the other list wrappers, so RdManagerOnlineUpdater can read the table without being
        /// able to change it.
        /// </summary>
        public int GetAllConfigSignalPathRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // There is no argument check here, so a null table reference is handed to the
                // proxy as is, and filling it is left to the proxy.
                nRet = webService.GetAllConfigSignalPathRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigSignalPathRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Resolves a signal path name to its ID through nId. It is restricted to MRXDBAdmistrator,
        /// even though the list wrapper above lets more roles read the same table.
        /// </summary>
        public int GetConfigSignalPathIDFromName(string szSignal, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // The return value is the service's status, and nId carries the answer. A caller
                // should read nId only after checking that the return was not WS_ERROR.
                nRet = webService.GetConfigSignalPathIDFromName(szSignal, ref nId);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigSignalPathIDFromName", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Adds a waveform entry. It accepts MRXManager or MRXDBAdmistrator, checks that the name
        /// is not null or empty, and returns the service's int or WS_ERROR.
        /// </summary>
        public int AddConfigWaveformRecord(string szWaveform, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            // An empty name is refused here the same as null, so "" never reaches the service.
            if (string.IsNullOrEmpty(szWaveform))
            {
                szError = "Illegal Config Waveform Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.AddConfigWaveformRecord(szWaveform, nValue);
            }
            catch (Exception ex)
            {
                // The logged method name must be kept in step with the wrapper's name if the
                // method is renamed, since it is a literal string.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigWaveformRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Deletes a waveform row by ID, name and value. Only MRXDBAdmistrator may call it.
        /// </summary>
        public int DeleteConfigWaveformRecord(int nID, string szWaveform, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            // The ID bound is inclusive of zero: -1 fails, 0 and above pass. A name of whitespace
            // such as " " is not empty, so it passes this check.
            if (nID < 0 || string.IsNullOrEmpty(szWaveform))
            {
                szError = "Illegal Config Waveform Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.DeleteConfigWaveformRecord(nID, szWaveform, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigWaveformRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Updates a waveform row. The access, argument and failure rules are the same as in the
        /// delete wrapper above.
        /// </summary>
        public int EditConfigWaveformRecord(int nID, string szWaveform, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (nID < 0 || string.IsNullOrEmpty(szWaveform))
            {
                szError = "Illegal Config Waveform Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // Reached only when the role and both argument checks pass. The service's int is
                // returned to the caller without interpretation.
                nRet = webService.EditConfigWaveformRecord(nID, szWaveform, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigWaveformRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Fills the caller's DataTable with all waveform rows for any of the three reading roles.
        /// </summary>
        public int GetAllConfigWaveformRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // On a proxy exception the method returns WS_ERROR, but nothing here resets
                // dataTable, so the caller should not rely on its contents after that.
                nRet = webService.GetAllConfigWaveformRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigWaveformRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Gets the ID for a waveform name into nId. It checks only the admin role and does not
        /// check the name.
        /// </summary>
        public int GetConfigWaveformIDFromName(string szWaveform, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.GetConfigWaveformIDFromName(szWaveform, ref nId);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigWaveformIDFromName", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Adds a transform entry. MRXManager or MRXDBAdmistrator may call it, and a null or empty
        /// name is refused before any service call.
        /// </summary>
        public int AddConfigTransformRecord(string szTransform, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (string.IsNullOrEmpty(szTransform))
            {
                szError = "Illegal Config Transform Record";
                // The same message text is shared by the add, edit and delete wrappers for
                // transforms, so it does not say which check failed.
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.AddConfigTransformRecord(szTransform, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigTransformRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Deletes a transform row by ID, name and value. Only MRXDBAdmistrator may call it, and a
        /// negative ID or an empty name is refused locally.
        /// </summary>
        public int DeleteConfigTransformRecord(int nID, string szTransform, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (nID < 0 || string.IsNullOrEmpty(szTransform))
            {
                szError = "Illegal Config Transform Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // Only this line can throw into the catch block below; both checks above return
                // normally.
                nRet = webService.DeleteConfigTransformRecord(nID, szTransform, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigTransformRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Updates the transform row with the given ID. It keeps the admin-only rule and the
        /// ID-at-least-zero and non-empty-name rules.
        /// </summary>
        public int EditConfigTransformRecord(int nID, string szTransform, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (nID < 0 || string.IsNullOrEmpty(szTransform))
            {
                szError = "Illegal Config Transform Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.EditConfigTransformRecord(nID, szTransform, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigTransformRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Lists all transform rows for MRXManager, RdManagerOnlineUpdater or MRXDBAdmistrator.
        /// </summary>
        public int GetAllConfigTransformRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // The DataTable goes to the proxy by ref, so the proxy may replace the caller's
                // instance rather than fill the one passed in.
                nRet = webService.GetAllConfigTransformRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigTransformRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Resolves a transform name to an ID through nId, for MRXDBAdmistrator only.
        /// </summary>
        public int GetConfigTransformIDFromName(string szTransform, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // On a thrown exception, nId may hold whatever it held before the call. Only a
                // return other than WS_ERROR is a signal to read it.
                nRet = webService.GetConfigTransformIDFromName(szTransform, ref nId);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigTransformIDFromName", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Adds an alphanumeric entry with the same role rule as the other add wrappers: either
        /// MRXManager or MRXDBAdmistrator.
        /// </summary>
        public int AddConfigAlphanumericRecord(string szAlphanumeric, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            // For example, ("", 7) returns WS_ERROR with "Illegal Config Alphanumeric Record",
            // while ("X", -7) is sent on, because nValue has no range check.
            if (string.IsNullOrEmpty(szAlphanumeric))
            {
                szError = "Illegal Config Alphanumeric Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.AddConfigAlphanumericRecord(szAlphanumeric, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigAlphanumericRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Deletes an alphanumeric row by ID, name and value. Only MRXDBAdmistrator may call it.
        /// </summary>
        public int DeleteConfigAlphanumericRecord(int nID, string szAlphanumeric, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (nID < 0 || string.IsNullOrEmpty(szAlphanumeric))
            {
                szError = "Illegal Config Alphanumeric Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // The service's result is returned as is, so any code it uses for "not found" or
                // "in use" reaches the caller unchanged.
                nRet = webService.DeleteConfigAlphanumericRecord(nID, szAlphanumeric, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigAlphanumericRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Updates an alphanumeric row. Access is restricted to MRXDBAdmistrator, and a negative ID
        /// or null or empty name is refused before the call.
        /// </summary>
        public int EditConfigAlphanumericRecord(int nID, string szAlphanumeric, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (nID < 0 || string.IsNullOrEmpty(szAlphanumeric))
            {
                szError = "Illegal Config Alphanumeric Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.EditConfigAlphanumericRecord(nID, szAlphanumeric, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigAlphanumericRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Lists all alphanumeric rows for any of the three reading roles. There is no argument
        /// check, so the role check is the only local refusal.
        /// </summary>
        public int GetAllConfigAlphanumericRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.GetAllConfigAlphanumericRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigAlphanumericRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Gets the ID for an alphanumeric name into nId. It is admin-only and does not check the
        /// name.
        /// </summary>
        public int GetConfigAlphanumericIDFromName(string szAlphanumeric, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.GetConfigAlphanumericIDFromName(szAlphanumeric, ref nId);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigAlphanumericIDFromName", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Adds a sound entry. MRXManager or MRXDBAdmistrator may call it, and an empty or null
        /// name is refused.
        /// </summary>
        public int AddConfigSoundRecord(string szSound, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (string.IsNullOrEmpty(szSound))
            {
                szError = "Illegal Config Sound Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                // Only the name and value are sent; the service chooses the new row's ID, and this
                // wrapper does not report it.
                nRet = webService.AddConfigSoundRecord(szSound, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigSoundRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Deletes a sound row by ID, name and value, for MRXDBAdmistrator only.
        /// </summary>
        public int DeleteConfigSoundRecord(int nID, string szSound, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            // Same bounds as the other delete wrappers: the ID must be zero or more and the name
            // must be neither null nor empty.
            if (nID < 0 || string.IsNullOrEmpty(szSound))
            {
                szError = "Illegal Config Sound Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.DeleteConfigSoundRecord(nID, szSound, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigSoundRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Updates a sound row with the admin-only role and the same argument and exception rules
        /// as the other edit wrappers.
        /// </summary>
        public int EditConfigSoundRecord(int nID, string szSound, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }
            if (nID < 0 || string.IsNullOrEmpty(szSound))
            {
                szError = "Illegal Config Sound Record";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.EditConfigSoundRecord(nID, szSound, nValue);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigSoundRecord", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion
        #region
        /// <summary>
        /// Lists all sound rows into the caller's DataTable for MRXManager, RdManagerOnlineUpdater
        /// or MRXDBAdmistrator.
        /// </summary>
        public int GetAllConfigSoundRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nRet = 0;
            try
            {
                nRet = webService.GetAllConfigSoundRecords(ref dataTable);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigSoundRecords", ex);
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, ex.Message);
                // As elsewhere in this class, the communication failure also calls Dispose, so a
                // failed list call affects later calls on this instance too.
                Dispose();
                return WS_ERROR;
            }

            return nRet;
        }
        #endregion

    }
}
