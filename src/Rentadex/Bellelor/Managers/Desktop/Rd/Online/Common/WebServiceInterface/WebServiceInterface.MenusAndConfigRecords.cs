/*
 * Each public method wraps one call on the webService proxy for six record kinds: menu pages, menu
 * options, menu widgets, config records, config marker links and config modes. Every method runs
 * the same steps in order: check role flags on the AccessProtection singleton, in some cases check
 * the ID and name, call the proxy, and return its status without interpreting it. On any exception
 * the method logs it under its own qualified name, builds szError from a resource format string,
 * calls Dispose on this instance and returns WS_ERROR. The read-all methods admit MRXManager,
 * RdManagerOnlineUpdater or MRXDBAdmistrator. Adding a menu option or widget admits MRXManager or
 * MRXDBAdmistrator, and every other method requires MRXDBAdmistrator.
 */
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AccessProtection;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using System;
using System.Data;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    public partial class WebServiceInterface : IDisposable
    {
        /// <summary>
        /// Sends an edit of one menu page record to the service and returns the service's status as
        /// it is. szError is written only when a guard fails or an exception is caught, so after a
        /// successful call it still holds whatever the caller passed in.
        /// </summary>
        public int EditMenuPageRecord(int nID, string szPage, int nValue, string szDefaultText, string szLanguageTag,
            ref string szError)
        {
            // Editing requires MRXDBAdmistrator alone. Holding MRXManager is not enough here,
            // although it is enough for GetAllMenuPageRecords.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Zero is an accepted ID and only negative IDs fail. For example, nID 0 with szPage
            // "A" passes, while nID -1, or a null or empty page name, returns WS_ERROR without
            // calling the service. A name made only of whitespace passes this check.
            if ((nID < 0) || string.IsNullOrEmpty(szPage))
            {
                szError = "Illegal Menu Page Record";
                return WS_ERROR;
            }

            // The starting 0 is never returned. Either the try block replaces it with the service
            // status, or the catch block returns WS_ERROR.
            var nStatus = 0;

            try
            {
                nStatus = webService.EditMenuPageRecord(nID, szPage, nValue, szDefaultText, szLanguageTag);
            }
            catch (Exception e)
            {
                // Exceptions of every type land here, not only communication faults. The log entry
                // uses the wrapper's qualified name, so each entry can be traced to the method
                // that failed.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMenuPageRecord", e);

                // The format string gets three arguments in this order: productName, a newline,
                // then the exception message. Any change to the placeholders in the resource must
                // keep that order.
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                // Dispose runs on this same instance before WS_ERROR is returned, so one failed
                // call affects every later call made through this object.
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Reads all menu page records through the service. dataTable is passed by ref straight
        /// through, so the caller receives whatever the proxy assigns to it.
        /// </summary>
        public int GetAllMenuPageRecords(ref DataTable dataTable, ref string szError)
        {
            // The three negated role checks are joined with AND, so the call is denied only when
            // all three roles are missing. Holding any one of them is enough to read.
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                // When access is denied, dataTable is left exactly as the caller passed it.
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetAllMenuPageRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMenuPageRecords", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Looks up a menu page ID by its name, and the proxy fills nId through its ref parameter.
        /// Unlike the edit method, this one does not check the name, so a null or empty szPage is
        /// sent to the service.
        /// </summary>
        public int GetMenuPageIDFromName(string szPage, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                // A denied lookup leaves nId unchanged, so callers must test the returned status
                // before they rely on nId.
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetMenuPageIDFromName(szPage, ref nId);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetMenuPageIDFromName", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Takes only field values and no ID, so there is no negative-ID check, only the option
        /// name check below. The eight values are forwarded in the order they are declared.
        /// </summary>
        public int AddMenuOptionRecord(string szOption, int nValue, string szText, string szTag, string szOptionsText,
            string szOptionsTag, string szDisclaimerText, string szDisclaimerTag, ref string szError)
        {
            // Adding an option also admits MRXManager, whereas deleting or editing an option
            // requires MRXDBAdmistrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Only szOption is checked. The text, tag, options and disclaimer strings are sent to
            // the service even when they are null or empty.
            if (string.IsNullOrEmpty(szOption))
            {
                szError = "Illegal Menu Option Record";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.AddMenuOptionRecord(szOption, nValue, szText, szTag, szOptionsText, szOptionsTag,
                    szDisclaimerText, szDisclaimerTag);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMenuOptionRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Sends every field of the record along with nID, not just the ID. The service receives
        /// them in the same positional order as this signature.
        /// </summary>
        public int DeleteMenuOptionRecord(int nID, string szOption, int nValue, string szText, string szTag,
            string szOptionsText, string szOptionsTag, string szDisclaimerText, string szDisclaimerTag,
            ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Uses the same guard as the edit method: nID must be 0 or more and the option name
            // must not be empty.
            if ((nID < 0) || string.IsNullOrEmpty(szOption))
            {
                szError = "Illegal Menu Option Record";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                // The positional argument list must line up with the proxy's parameters. Several
                // neighbouring parameters are strings, so swapping two of them would still compile
                // but would send text to the wrong fields.
                nStatus = webService.DeleteMenuOptionRecord(nID, szOption, nValue, szText, szTag, szOptionsText,
                    szOptionsTag, szDisclaimerText, szDisclaimerTag);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMenuOptionRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Has the same signature and guards as DeleteMenuOptionRecord. The two differ only in
        /// which proxy method receives the arguments.
        /// </summary>
        public int EditMenuOptionRecord(int nID, string szOption, int nValue, string szText, string szTag,
            string szOptionsText, string szOptionsTag, string szDisclaimerText, string szDisclaimerTag,
            ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if ((nID < 0) || string.IsNullOrEmpty(szOption))
            {
                szError = "Illegal Menu Option Record";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.EditMenuOptionRecord(nID, szOption, nValue, szText, szTag, szOptionsText,
                    szOptionsTag, szDisclaimerText, szDisclaimerTag);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMenuOptionRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Reads all menu option records and uses the same three-role rule as
        /// GetAllMenuPageRecords. A denial leaves dataTable unchanged.
        /// </summary>
        public int GetAllMenuOptionRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetAllMenuOptionRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMenuOptionRecords", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Looks up a menu option ID by name. Like the page lookup, it does not check szOption, and
        /// it leaves nId unchanged when access is denied.
        /// </summary>
        public int GetMenuOptionIDFromName(string szOption, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetMenuOptionIDFromName(szOption, ref nId);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetMenuOptionIDFromName", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Adds a widget record made of a name and an integer value. Like adding an option, it is
        /// open to MRXManager as well as MRXDBAdmistrator.
        /// </summary>
        public int AddMenuWidgetRecord(string szWidget, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // A null or empty widget name is refused before the service is called. The integer
            // value is not range-checked.
            if (string.IsNullOrEmpty(szWidget))
            {
                szError = "Illegal Menu Widget Record";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.AddMenuWidgetRecord(szWidget, nValue);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddMenuWidgetRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Deletes a widget record. The name and value are sent along with the ID, in that order
        /// after nID.
        /// </summary>
        public int DeleteMenuWidgetRecord(int nID, string szWidget, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // For example, nID 5 with an empty szWidget fails here with "Illegal Menu Widget
            // Record", and the service is never called.
            if ((nID < 0) || string.IsNullOrEmpty(szWidget))
            {
                szError = "Illegal Menu Widget Record";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.DeleteMenuWidgetRecord(nID, szWidget, nValue);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteMenuWidgetRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Edits a widget record. It requires MRXDBAdmistrator and uses the same ID and name guard
        /// as the delete method.
        /// </summary>
        public int EditMenuWidgetRecord(int nID, string szWidget, int nValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if ((nID < 0) || string.IsNullOrEmpty(szWidget))
            {
                szError = "Illegal Menu Widget Record";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.EditMenuWidgetRecord(nID, szWidget, nValue);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditMenuWidgetRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Reads all widget records and admits the same three roles as the other read-all methods.
        /// </summary>
        public int GetAllMenuWidgetRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetAllMenuWidgetRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllMenuWidgetRecords", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Looks up a widget ID by name. The name is not checked, and nId is unchanged when access
        /// is denied.
        /// </summary>
        public int GetMenuWidgetIDFromName(string szWidget, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetMenuWidgetIDFromName(szWidget, ref nId);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetMenuWidgetIDFromName", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Adds a configuration record made of an integer code, three strings and fifteen integer
        /// settings, and requires MRXDBAdmistrator. No value is checked in this wrapper, so empty
        /// strings and any integer reach the service as given.
        /// </summary>
        public int AddConfigRecord(int nCode, string szProduct, string szModeID, string szRDMDisplay,
            int nBluetootheEnabled, int nIlocEnabled, int nPowerDepth, int nActivityTimeout, int nMMCSDHardware,
            int nCDStethoscope, int nGuidanceMode, int nCalSafe, int nRedMarker, int nGPS, int nDisplayDepthCurrent,
            int nAFrame, int nLogMenu, int nAntennaNullMenu, int nAntennaSingleMenu, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                // All nineteen arguments are positional and most of them are int, so any
                // reordering here would still compile but would put values into the wrong fields.
                nStatus = webService.AddConfigRecord(nCode, szProduct, szModeID, szRDMDisplay, nBluetootheEnabled,
                    nIlocEnabled, nPowerDepth, nActivityTimeout, nMMCSDHardware, nCDStethoscope, nGuidanceMode,
                    nCalSafe, nRedMarker, nGPS, nDisplayDepthCurrent, nAFrame, nLogMenu, nAntennaNullMenu,
                    nAntennaSingleMenu);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Unlike the menu deletes, this method has no negative-ID or empty-product guard, so nID
        /// -1 or a null szProduct is forwarded to the service.
        /// </summary>
        public int DeleteConfigRecord(int nID, int nCode, string szProduct, string szModeID, string szRDMDisplay,
            int nBluetootheEnabled, int nIlocEnabled, int nPowerDepth, int nActivityTimeout, int nMMCSDHardware,
            int nCDStethoscope, int nGuidanceMode, int nCalSafe, int nRedMarker, int nGPS, int nDisplayDepthCurrent,
            int nAFrame, int nLogMenu, int nAntennaNullMenu, int nAntennaSingleMenu, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                // nID comes first and is followed by the same nineteen values, in the same order
                // as in AddConfigRecord.
                nStatus = webService.DeleteConfigRecord(nID, nCode, szProduct, szModeID, szRDMDisplay,
                    nBluetootheEnabled, nIlocEnabled, nPowerDepth, nActivityTimeout, nMMCSDHardware, nCDStethoscope,
                    nGuidanceMode, nCalSafe, nRedMarker, nGPS, nDisplayDepthCurrent, nAFrame, nLogMenu,
                    nAntennaNullMenu, nAntennaSingleMenu);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Edits a configuration record. Its signature and checks match DeleteConfigRecord, and
        /// only the proxy method it calls differs.
        /// </summary>
        public int EditConfigRecord(int nID, int nCode, string szProduct, string szModeID, string szRDMDisplay,
            int nBluetootheEnabled, int nIlocEnabled, int nPowerDepth, int nActivityTimeout, int nMMCSDHardware,
            int nCDStethoscope, int nGuidanceMode, int nCalSafe, int nRedMarker, int nGPS, int nDisplayDepthCurrent,
            int nAFrame, int nLogMenu, int nAntennaNullMenu, int nAntennaSingleMenu, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.EditConfigRecord(nID, nCode, szProduct, szModeID, szRDMDisplay,
                    nBluetootheEnabled, nIlocEnabled, nPowerDepth, nActivityTimeout, nMMCSDHardware, nCDStethoscope,
                    nGuidanceMode, nCalSafe, nRedMarker, nGPS, nDisplayDepthCurrent, nAFrame, nLogMenu,
                    nAntennaNullMenu, nAntennaSingleMenu);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Reads all configuration records and uses the same three-role rule as the menu read-all
        /// methods.
        /// </summary>
        public int GetAllConfigRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetAllConfigRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigRecords", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Looks up a configuration ID by product string instead of by name. szProduct is not
        /// checked, and nId is unchanged on denial.
        /// </summary>
        public int GetConfigIDFromProduct(string szProduct, ref int nId, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetConfigIDFromProduct(szProduct, ref nId);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetConfigIDFromProduct", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Adds a link between a configuration ID and a marker ID with two integer flags. None of
        /// the four values is checked here, and MRXDBAdmistrator is required.
        /// </summary>
        public int AddConfigMarkerLinkRecord(int nConfigID, int nMarkerID, int nAvailable, int nEnabled,
            ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                // The order of the arguments is configuration ID, marker ID, available, enabled.
                // They are all int, so a swap would not be caught at compile time.
                nStatus = webService.AddConfigMarkerLinkRecord(nConfigID, nMarkerID, nAvailable, nEnabled);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigMarkerLinkRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Deletes a marker link. nID is sent together with the link's four values, and no guard
        /// rejects a negative ID.
        /// </summary>
        public int DeleteConfigMarkerLinkRecord(int nID, int nConfigID, int nMarkerID, int nAvailable, int nEnabled,
            ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.DeleteConfigMarkerLinkRecord(nID, nConfigID, nMarkerID, nAvailable, nEnabled);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigMarkerLinkRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Edits a marker link. Its shape and checks match the delete method.
        /// </summary>
        public int EditConfigMarkerLinkRecord(int nID, int nConfigID, int nMarkerID, int nAvailable, int nEnabled,
            ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.EditConfigMarkerLinkRecord(nID, nConfigID, nMarkerID, nAvailable, nEnabled);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.EditConfigMarkerLinkRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Reads all marker links and admits MRXManager, RdManagerOnlineUpdater or
        /// MRXDBAdmistrator.
        /// </summary>
        public int GetAllConfigMarkerLinkRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                nStatus = webService.GetAllConfigMarkerLinkRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigMarkerLinkRecords", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Adds a configuration mode record of twenty-one integers, three doubles (dK1,
        /// dActiveFrequency, dCDRatio) and a description, and requires MRXDBAdmistrator. No value
        /// is checked before it is sent.
        /// </summary>
        public int AddConfigModeRecord(int nDspFunctionID, int nPassiveFunctionID, int nModeIcons,
            int nCalibrationFrequencyIndexID, int nSignalUnitsID, int nGradientMethodID, double dK1,
            int nPowerSwitchID, int nDepthSwitchID, double dActiveFrequency, int nCDEnabled, double dCDRatio,
            int nDecimation, int nActiveSincOrder, int nFIRBandwidth, int nLOTracking, int nSignalPathID,
            int nIntermediateFrequency, int nFPGAPreScalar, int nWaveformID, int nTransformID,
            int nAlphanumericIndicatorID, int nSoundID, int nMenuOptionID, string szDescription, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                // The doubles sit between integers in the argument list. An int can be converted
                // implicitly to double, so moving an int into a double position would still
                // compile but would send the wrong value.
                nStatus = webService.AddConfigModeRecord(nDspFunctionID, nPassiveFunctionID, nModeIcons,
                    nCalibrationFrequencyIndexID, nSignalUnitsID, nGradientMethodID, dK1, nPowerSwitchID,
                    nDepthSwitchID, dActiveFrequency, nCDEnabled, dCDRatio, nDecimation, nActiveSincOrder,
                    nFIRBandwidth, nLOTracking, nSignalPathID, nIntermediateFrequency, nFPGAPreScalar, nWaveformID,
                    nTransformID, nAlphanumericIndicatorID, nSoundID, nMenuOptionID, szDescription);
            }
            catch (Exception e)
            {
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.AddConfigModeRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }

        /// <summary>
        /// Deletes a configuration mode record. nID is sent ahead of all twenty-five field values,
        /// and there is no negative-ID guard, unlike the menu deletes.
        /// </summary>
        public int DeleteConfigModeRecord(int nID, int nDspFunctionID, int nPassiveFunctionID, int nModeIcons,
            int nCalibrationFrequencyIndexID, int nSignalUnitsID, int nGradientMethodID, double dK1,
            int nPowerSwitchID, int nDepthSwitchID, double dActiveFrequency, int nCDEnabled, double dCDRatio,
            int nDecimation, int nActiveSincOrder, int nFIRBandwidth, int nLOTracking, int nSignalPathID,
            int nIntermediateFrequency, int nFPGAPreScalar, int nWaveformID, int nTransformID,
            int nAlphanumericIndicatorID, int nSoundID, int nMenuOptionID, string szDescription, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            var nStatus = 0;

            try
            {
                // The argument order must match AddConfigModeRecord, with nID placed first, for
                // the service to receive each field in the right position.
                nStatus = webService.DeleteConfigModeRecord(nID, nDspFunctionID, nPassiveFunctionID, nModeIcons,
                    nCalibrationFrequencyIndexID, nSignalUnitsID, nGradientMethodID, dK1, nPowerSwitchID,
                    nDepthSwitchID, dActiveFrequency, nCDEnabled, dCDRatio, nDecimation, nActiveSincOrder,
                    nFIRBandwidth, nLOTracking, nSignalPathID, nIntermediateFrequency, nFPGAPreScalar, nWaveformID,
                    nTransformID, nAlphanumericIndicatorID, nSoundID, nMenuOptionID, szDescription);
            }
            catch (Exception e)
            {
                // Like every wrapper here, this logs the exception, sets szError, disposes this
                // instance and returns WS_ERROR.
                ExceptionLog.ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigModeRecord", e);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                    productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }

            return nStatus;
        }
    }
}
