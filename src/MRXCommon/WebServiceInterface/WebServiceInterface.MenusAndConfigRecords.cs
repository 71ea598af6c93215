using System;
using System.Data;
using System.Diagnostics;
using System.Web.Services.Protocols;
using MRXCommon.AccessProtection;
using MRXCommon.ExceptionLog;
using MRXCommon.MrxWebService;
using MRXCommon.Properties;
using Rentadex.Bellelor.Data.Security;

namespace MRXCommon.WebServiceInterface
{
    /// <summary>
    /// Web service interface to system state information.
    /// </summary>
    public partial class WebServiceInterface : IDisposable
    {
        #region MenuPage

        #region int AddMenuPageRecord(string szPage, int nValue, string szDefaultText, string szLanguageTag, ref string szError)

        /// <summary>
        /// Add a row to the MENUPAGES table. 
        /// </summary>
        /// <param name="szPage">Menu Page Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szDefaultText">Default Text</param>
        /// <param name="szLanguageTag">Language Tag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: ID on new record inserted.
        /// Error: -1.
        /// </returns>
        public int AddMenuPageRecord(string szPage, int nValue, string szDefaultText, string szLanguageTag, ref string szError)
        {
            // Adding a menu page is open to the manager role as well as the database
            // administrator. Edit, delete and name lookup below need the administrator alone.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && 
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                // szError is written only on failure paths. On success it keeps whatever the
                // caller passed in, so a stale message can remain after a good call.
                szError = "Illegal Access";
                // Refusal returns the same -1 as a validation or communication failure. Only the
                // text in szError tells the three apart.
                return -1;
            }

            // A null or empty page name is rejected here without contacting the service, so the
            // connection stays open for later calls.
            if (string.IsNullOrEmpty(szPage))
            {
                szError = "Illegal Menu Page Record";
                return -1;
            }

            // This starting value is always overwritten when the call returns normally. It is
            // never returned on its own.
            var nRes = 0;

            try
            {
                // The service result goes back unchanged. On success that is the new record ID,
                // and any other code the service sends passes through untouched.
                nRes = mWebService.AddMenuPageRecord(szPage, nValue, szDefaultText, szLanguageTag);
            }
            catch (Exception exception)
            {
                // The exception is logged before the message is built and the object disposed, so
                // the log entry survives even if disposal throws. The method name is a literal and
                // does not follow a rename.
                ExceptionLog.Instance.Write("WebServiceInterface.AddMenuPageRecord", exception);

                // The message is built from three arguments in order: product name, a line break
                // and the exception text. A change to the resource format string has to keep those
                // three placeholders in step with this call.
                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Any exception from the service call disposes this whole instance, not just this
                // request, so the caller must treat the object as finished after a -1 that carries
                // the communication message.
                Dispose();

                return -1;
            }
            // Reached only when the service call returned without throwing.
            return nRes;
        }
        #endregion

        #region int DeleteMenuPageRecord(int nID, string szPage, int nValue, string szDefaultText, string szLanguageTag, ref string szError)

        /// <summary>
        /// Delete the specified row from the MENUPAGES table.
        /// </summary>
        /// <param name="nID">Menu Page Record ID</param>
        /// <param name="szPage">Menu Page Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szDefaultText">Default Text</param>
        /// <param name="szLanguageTag">Language Tag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int DeleteMenuPageRecord(int nID, string szPage, int nValue, string szDefaultText, string szLanguageTag, ref string szError)
        {
            // Deleting a menu page needs the database administrator. The manager role that may add
            // pages is refused here.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // A negative ID is refused, but zero is let through to the service. An empty page name
            // is refused together with it.
            if (nID < 0 || string.IsNullOrEmpty(szPage))
            {
                szError = "Illegal Menu Page Record";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The full set of field values is sent alongside the ID, as the service signature
                // requires, not the ID alone.
                nRes = mWebService.DeleteMenuPageRecord(nID, szPage, nValue, szDefaultText, szLanguageTag);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteMenuPageRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // After this the instance is disposed, so a follow-up call on the same object
                // cannot be assumed to work.
                Dispose();

                return -1;
            }
            // The service result is returned as is. The documented success value is 0.
            return nRes;
        }
        #endregion

        #region int EditMenuPageRecord(int nID, string szPage, int nValue, string szDefaultText, string szLanguageTag, ref string szError)

        /// <summary>
        /// Edit the specified row from the MENUPAGES table.
        /// </summary>
        /// <param name="nID">Menu Page Record ID</param>
        /// <param name="szPage">Menu Page Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szDefaultText">Default Text</param>
        /// <param name="szLanguageTag">Language Tag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int EditMenuPageRecord(int nID, string szPage, int nValue, string szDefaultText, string szLanguageTag, ref string szError)
        {
            // Editing a menu page is limited to the database administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // The same rule as delete applies: the ID must be zero or more and the page name
            // non-empty.
            if (nID < 0 || string.IsNullOrEmpty(szPage))
            {
                szError = "Illegal Menu Page Record";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The record named by nID is replaced with the values given here.
                nRes = mWebService.EditMenuPageRecord(nID, szPage, nValue, szDefaultText, szLanguageTag);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditMenuPageRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the whole instance after any failure of the edit call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetAllMenuPageRecords(ref DataTable dataTable, ref string szError)

        /// <summary>
        /// Return all rows in the MENUPAGES table.
        /// </summary>
        /// <param name="dataTable">Data Table with the results.</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: Number of records in the database.
        /// Error: -1.
        /// </returns>
        public int GetAllMenuPageRecords(ref DataTable dataTable, ref string szError)
        {
            // Listing is the widest permission in this class: manager, online updater or database
            // administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && 
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && 
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The service fills the caller's table through the ref parameter, and the returned
                // count comes from the service.
                nRes = mWebService.GetAllMenuPageRecords(ref dataTable);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllMenuPageRecords", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed listing also disposes the instance, so a reader role loses the
                // connection just as an editor would.
                Dispose();

                return -1;
            }
            // On success this is the row count reported by the service.
            return nRes;
        }
        #endregion

        #region int GetMenuPageIDFromName(string szPage, ref int nId, ref string szError)

        /// <summary>
        /// Return the ID associated with the specified MenuPage Name.
        /// </summary>
        /// <param name="szPage">Menu Page Name.</param>
        /// <param name="nId">The ID</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int GetMenuPageIDFromName(string szPage, ref int nId, ref string szError)
        {
            // Looking up an ID by name needs the database administrator, even though listing the
            // same table does not.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // There is no name check before this lookup. A null or empty name goes straight to
                // the service, and the service fills nId through the ref parameter.
                nRes = mWebService.GetMenuPageIDFromName(szPage, ref nId);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetMenuPageIDFromName", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed lookup disposes the instance and leaves the returned code at -1.
                Dispose();

                return -1;
            }
            // The service's code is passed through. The documented success value is 0.
            return nRes;
        }

        #endregion

        #endregion

        #region MenuOption

        #region int AddMenuOptionRecord(string szOption, int nValue, string szText, string szTag, string szOptionsText, string szOptionsTag, string szDisclaimerText, string szDisclaimerTag, ref string szError)

        /// <summary>
        /// Add a row to the MENUOPTIONS table. 
        /// </summary>
        /// <param name="szOption">Menu Option Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szText">Text</param>
        /// <param name="szTag">Language Tag</param>
        /// <param name="szOptionsText">Options Text</param>
        /// <param name="szOptionsTag">Options Language Tag</param>
        /// <param name="szDisclaimerText">Disclaimer Text</param>
        /// <param name="szDisclaimerTag">Disclaimer Language Tag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: ID on new record inserted.
        /// Error: -1.
        /// </returns>
        public int AddMenuOptionRecord(string szOption, 
                                       int nValue, 
                                       string szText, 
                                       string szTag, 
                                       string szOptionsText, 
                                       string szOptionsTag, 
                                       string szDisclaimerText, 
                                       string szDisclaimerTag, 
                                       ref string szError)
        {
            // As with menu pages, adding an option is allowed to the manager or the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // Only the option name is required. Every text and tag argument may be null or empty
            // and is sent as given.
            if (string.IsNullOrEmpty(szOption))
            {
                szError = "Illegal Menu Option Record";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The argument order must match the service signature exactly. The text and tag
                // pairs are all strings, so a swap would not be caught at compile time.
                nRes = mWebService.AddMenuOptionRecord(szOption, nValue, szText, szTag, szOptionsText, szOptionsTag, szDisclaimerText, szDisclaimerTag);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.AddMenuOptionRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the add call.
                Dispose();

                return -1;
            }

            return nRes;
        }
        #endregion

        #region int DeleteMenuOptionRecord(int nID, string szOption, int nValue, string szText, string szTag, string szOptionsText, string szOptionsTag, string szDisclaimerText, string szDisclaimerTag, ref string szError)

        /// <summary>
        /// Delete the specified row from the MENUOPTIONS table.
        /// </summary>
        /// <param name="nID">Menu Option Record ID</param>
        /// <param name="szOption">Menu Option Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szText">Text</param>
        /// <param name="szTag">Language Tag</param>
        /// <param name="szOptionsText">Options Text</param>
        /// <param name="szOptionsTag">Options Language Tag</param>
        /// <param name="szDisclaimerText">Disclaimer Text</param>
        /// <param name="szDisclaimerTag">Disclaimer Language Tag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int DeleteMenuOptionRecord(int nID, 
                                          string szOption, 
                                          int nValue, 
                                          string szText, 
                                          string szTag, 
                                          string szOptionsText, 
                                          string szOptionsTag, 
                                          string szDisclaimerText, 
                                          string szDisclaimerTag, 
                                          ref string szError)
        {
            // Deleting an option needs the database administrator alone.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // A negative ID or an empty option name is refused before the service is contacted. An
            // ID of zero is allowed.
            if (nID < 0 || string.IsNullOrEmpty(szOption))
            {
                szError = "Illegal Menu Option Record";
                return -1;
            }

            var nRes = 0;

            try
            {
                // All field values travel with the ID, in the same order as the add call.
                nRes = mWebService.DeleteMenuOptionRecord(nID, szOption, nValue, szText, szTag, szOptionsText, szOptionsTag, szDisclaimerText, szDisclaimerTag);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteMenuOptionRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the delete call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int EditMenuOptionRecord(int nID, string szOption, int nValue, string szText, string szTag, string szOptionsText, string szOptionsTag, string szDisclaimerText, string szDisclaimerTag, ref string szError)

        /// <summary>
        /// Edit the specified row from the MENUOPTIONS table.
        /// </summary>
        /// <param name="nID">Menu Option Record ID</param>
        /// <param name="szOption">Menu Option Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szText">Text</param>
        /// <param name="szTag">Language Tag</param>
        /// <param name="szOptionsText">Options Text</param>
        /// <param name="szOptionsTag">Options Language Tag</param>
        /// <param name="szDisclaimerText">Disclaimer Text</param>
        /// <param name="szDisclaimerTag">Disclaimer Language Tag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int EditMenuOptionRecord(int nID, 
                                        string szOption, 
                                        int nValue, 
                                        string szText, 
                                        string szTag, 
                                        string szOptionsText, 
                                        string szOptionsTag, 
                                        string szDisclaimerText, 
                                        string szDisclaimerTag, 
                                        ref string szError)
        {
            // Editing an option needs the database administrator alone.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // The validation is the same as for delete: the ID must be zero or more and the name
            // non-empty.
            if (nID < 0 || string.IsNullOrEmpty(szOption))
            {
                szError = "Illegal Menu Option Record";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The string arguments share one type, so their order against the service
                // signature must be kept by hand.
                nRes = mWebService.EditMenuOptionRecord(nID, szOption, nValue, szText, szTag, szOptionsText, szOptionsTag, szDisclaimerText, szDisclaimerTag);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditMenuOptionRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the edit call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetAllMenuOptionRecords(ref DataTable dataTable, ref string szError)

        /// <summary>
        /// Return all rows in the MENUOPTIONS table.
        /// </summary>
        /// <param name="dataTable">Data Table with the results.</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: Number of records in the database.
        /// Error: -1.
        /// </returns>
        public int GetAllMenuOptionRecords(ref DataTable dataTable, ref string szError)
        {
            // Listing options is open to the manager, the online updater or the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && 
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && 
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The caller's table is filled by the service through the ref parameter.
                nRes = mWebService.GetAllMenuOptionRecords(ref dataTable);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllMenuOptionRecords", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed listing disposes the instance.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetMenuOptionIDFromName(string szOption, ref int nId, ref string szError)

        /// <summary>
        /// Return the ID associated with the specified MenuOption Name.
        /// </summary>
        /// <param name="szOption">Menu Option Name.</param>
        /// <param name="nId">The ID</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int GetMenuOptionIDFromName(string szOption, ref int nId, ref string szError)
        {
            // Looking up an option ID needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The name is not checked here. The ID comes back through nId.
                nRes = mWebService.GetMenuOptionIDFromName(szOption, ref nId);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetMenuOptionIDFromName", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed lookup disposes the instance.
                Dispose();

                return -1;
            }
            return nRes;
        }

        #endregion

        #endregion

        #region MenuWidget

        #region int AddMenuWidgetRecord(string szWidget, int nValue, ref string szError)

        /// <summary>
        /// Add a row to the MENUWIDGETS table. 
        /// </summary>
        /// <param name="szWidget">Menu Widget Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: ID on new record inserted.
        /// Error: -1.
        /// </returns>
        public int AddMenuWidgetRecord(string szWidget, int nValue, ref string szError)
        {
            // Adding a widget is allowed to the manager or the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // A widget needs a non-empty name. nValue is not range-checked.
            if (string.IsNullOrEmpty(szWidget))
            {
                szError = "Illegal Menu Widget Record";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The service returns the new record ID on success.
                nRes = mWebService.AddMenuWidgetRecord(szWidget, nValue);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.AddMenuWidgetRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the add call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int DeleteMenuWidgetRecord(int nID, string szWidget, int nValue, ref string szError)

        /// <summary>
        /// Delete the specified row from the MENUWIDGETS table.
        /// </summary>
        /// <param name="nID">Menu Widget Record ID</param>
        /// <param name="szWidget">Menu Widget Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int DeleteMenuWidgetRecord(int nID, string szWidget, int nValue, ref string szError)
        {
            // Deleting a widget needs the administrator alone.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // A negative ID or an empty name is refused. Zero is passed on to the service.
            if (nID < 0 || string.IsNullOrEmpty(szWidget))
            {
                szError = "Illegal Menu Widget Record";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The name and value are sent along with the ID, as the service signature
                // requires.
                nRes = mWebService.DeleteMenuWidgetRecord(nID, szWidget, nValue);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteMenuWidgetRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the delete call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int EditMenuWidgetRecord(int nID, string szWidget, int nValue, ref string szError)

        /// <summary>
        /// Edit the specified row from the MENUWIDGETS table.
        /// </summary>
        /// <param name="nID">Menu Widget Record ID</param>
        /// <param name="szWidget">Menu Widget Name.</param>
        /// <param name="nValue">The value</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int EditMenuWidgetRecord(int nID, string szWidget, int nValue, ref string szError)
        {
            // Editing a widget needs the administrator alone.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // The validation is the same as for delete.
            if (nID < 0 || string.IsNullOrEmpty(szWidget))
            {
                szError = "Illegal Menu Widget Record";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The widget with this ID is updated to the given name and value.
                nRes = mWebService.EditMenuWidgetRecord(nID, szWidget, nValue);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditMenuWidgetRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the edit call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetAllMenuWidgetRecords(ref DataTable dataTable, ref string szError)

        /// <summary>
        /// Return all rows in the MENUWIDGETS table.
        /// </summary>
        /// <param name="dataTable">Data Table with the results.</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: Number of records in the database.
        /// Error: -1.
        /// </returns>
        public int GetAllMenuWidgetRecords(ref DataTable dataTable, ref string szError)
        {
            // Listing widgets is open to the manager, the online updater or the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && 
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && 
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The service fills the caller's table through the ref parameter.
                nRes = mWebService.GetAllMenuWidgetRecords(ref dataTable);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllMenuWidgetRecords", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed listing disposes the instance.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetMenuWidgetIDFromName(string szWidget, ref int nId, ref string szError)

        /// <summary>
        /// Return the ID associated with the specified MenuWidget Name.
        /// </summary>
        /// <param name="szWidget">Menu Widget Name.</param>
        /// <param name="nId">The ID</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int GetMenuWidgetIDFromName(string szWidget, ref int nId, ref string szError)
        {
            // Looking up a widget ID needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The name is not checked before the lookup. The result comes back through nId.
                nRes = mWebService.GetMenuWidgetIDFromName(szWidget, ref nId);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetMenuWidgetIDFromName", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed lookup disposes the instance.
                Dispose();

                return -1;
            }
            return nRes;
        }

        #endregion

        #endregion

        #region Config

        #region int AddConfigRecord(int nCode, string szProduct, string szModeID, string szRDMDisplay, int nBluetootheEnabled, int nIlocEnabled, int nPowerDepth, int nActivityTimeout, int nMMCSDHardware, int nCDStethoscope, int nGuidanceMode, int nCalSafe, int nRedMarker, int nGPS, int nDisplayDepthCurrent, int nAFrame, int nLogMenu, int nAntennaNullMenu, int nAntennaSingleMenu, ref string szError)

        /// <summary>
        /// Add a row to the CONFIGURATION table. 
        /// </summary>
        /// <param name="nCode">Code</param>
        /// <param name="szProduct">Product</param>
        /// <param name="szModeID">ModeId</param>
        /// <param name="szRDMDisplay">rdm display</param>
        /// <param name="nBluetootheEnabled">Bluetooth Enabled Flag</param>
        /// <param name="nIlocEnabled">Iloc Enabled Flag</param>
        /// <param name="nPowerDepth">Power Depth</param>
        /// <param name="nActivityTimeout">Activity Timeout</param>
        /// <param name="nMMCSDHardware">MMCSD Hardware Flag</param>
        /// <param name="nCDStethoscope">CD Stethoscope Flag</param>
        /// <param name="nGuidanceMode">Guidance Mode</param>
        /// <param name="nCalSafe">Cal Safe Flag</param>
        /// <param name="nRedMarker">Red Marker flag</param>
        /// <param name="nGPS">GPS Mode</param>
        /// <param name="nDisplayDepthCurrent">Display Current</param>
        /// <param name="nAFrame">A Frame Flag</param>
        /// <param name="nLogMenu">Log Menu Flag</param>
        /// <param name="nAntennaNullMenu">Antenna Null Menu flag</param>
        /// <param name="nAntennaSingleMenu">Antenna Single Menu</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: ID on new record inserted.
        /// Error: -1.
        /// </returns>
        public int AddConfigRecord(int nCode, 
                                   string szProduct, 
                                   string szModeID, 
                                   string szRDMDisplay, 
                                   int nBluetootheEnabled, 
                                   int nIlocEnabled, 
                                   int nPowerDepth, 
                                   int nActivityTimeout, 
                                   int nMMCSDHardware, 
                                   int nCDStethoscope, 
                                   int nGuidanceMode, 
                                   int nCalSafe, 
                                   int nRedMarker, 
                                   int nGPS, 
                                   int nDisplayDepthCurrent, 
                                   int nAFrame, 
                                   int nLogMenu, 
                                   int nAntennaNullMenu, 
                                   int nAntennaSingleMenu, 
                                   ref string szError)
        {
            // Unlike the menu tables, adding a configuration is open only to the administrator.
            // The manager role is refused.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // No argument is checked on the configuration paths. Null strings and any integer
            // values are sent to the service as given.
            var nRes = 0;

            try
            {
                // Nineteen positional values follow the service signature. Most are integers, so a
                // swapped pair still compiles, and the order here must match the service exactly.
                nRes = mWebService.AddConfigRecord(nCode, szProduct, szModeID, szRDMDisplay, nBluetootheEnabled, nIlocEnabled, nPowerDepth,
                                                   nActivityTimeout, nMMCSDHardware, nCDStethoscope, nGuidanceMode, nCalSafe, nRedMarker, nGPS,
                                                   nDisplayDepthCurrent, nAFrame, nLogMenu, nAntennaNullMenu, nAntennaSingleMenu);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.AddConfigRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the add call.
                Dispose();

                return -1;
            }

            return nRes;
        }
        #endregion

        #region int DeleteConfigRecord(int nID, int nCode, string szProduct, string szModeID, string szRDMDisplay, int nBluetootheEnabled, int nIlocEnabled, int nPowerDepth, int nActivityTimeout, int nMMCSDHardware, int nCDStethoscope, int nGuidanceMode, int nCalSafe, int nRedMarker, int nGPS, int nDisplayDepthCurrent, int nAFrame, int nLogMenu, int nAntennaNullMenu, int nAntennaSingleMenu, ref string szError)

        /// <summary>
        /// Delete the specified row from the CONFIGURATION table.
        /// </summary>
        /// <param name="nID">Record ID</param>
        /// <param name="nCode">Code</param>
        /// <param name="szProduct">Product</param>
        /// <param name="szModeID">ModeId</param>
        /// <param name="szRDMDisplay">rdm display</param>
        /// <param name="nBluetootheEnabled">Bluetooth Enabled Flag</param>
        /// <param name="nIlocEnabled">Iloc Enabled Flag</param>
        /// <param name="nPowerDepth">Power Depth</param>
        /// <param name="nActivityTimeout">Activity Timeout</param>
        /// <param name="nMMCSDHardware">MMCSD Hardware Flag</param>
        /// <param name="nCDStethoscope">CD Stethoscope Flag</param>
        /// <param name="nGuidanceMode">Guidance Mode</param>
        /// <param name="nCalSafe">Cal Safe Flag</param>
        /// <param name="nRedMarker">Red Marker flag</param>
        /// <param name="nGPS">GPS Mode</param>
        /// <param name="nDisplayDepthCurrent">Display Current</param>
        /// <param name="nAFrame">A Frame Flag</param>
        /// <param name="nLogMenu">Log Menu Flag</param>
        /// <param name="nAntennaNullMenu">Antenna Null Menu flag</param>
        /// <param name="nAntennaSingleMenu">Antenna Single Menu</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int DeleteConfigRecord(int nID, 
                                      int nCode, 
                                      string szProduct, 
                                      string szModeID, 
                                      string szRDMDisplay, 
                                      int nBluetootheEnabled, 
                                      int nIlocEnabled, 
                                      int nPowerDepth, 
                                      int nActivityTimeout, 
                                      int nMMCSDHardware, 
                                      int nCDStethoscope, 
                                      int nGuidanceMode, 
                                      int nCalSafe, 
                                      int nRedMarker, 
                                      int nGPS, 
                                      int nDisplayDepthCurrent, 
                                      int nAFrame, 
                                      int nLogMenu, 
                                      int nAntennaNullMenu, 
                                      int nAntennaSingleMenu, 
                                      ref string szError)
        {
            // Deleting a configuration needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // There is no ID check here, unlike the menu tables. A negative ID reaches the
            // service.
            var nRes = 0;

            try
            {
                // The ID comes first, followed by the same nineteen values in the same order as
                // the add call.
                nRes = mWebService.DeleteConfigRecord(nID, nCode, szProduct, szModeID, szRDMDisplay, nBluetootheEnabled, nIlocEnabled, nPowerDepth,
                                                      nActivityTimeout, nMMCSDHardware, nCDStethoscope, nGuidanceMode, nCalSafe, nRedMarker, nGPS,
                                                      nDisplayDepthCurrent, nAFrame, nLogMenu, nAntennaNullMenu, nAntennaSingleMenu);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the delete call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int EditConfigRecord(int nID, int nCode, string szProduct, string szModeID, string szRDMDisplay, int nBluetootheEnabled, int nIlocEnabled, int nPowerDepth, int nActivityTimeout, int nMMCSDHardware, int nCDStethoscope, int nGuidanceMode, int nCalSafe, int nRedMarker, int nGPS, int nDisplayDepthCurrent, int nAFrame, int nLogMenu, int nAntennaNullMenu, int nAntennaSingleMenu, ref string szError)

        /// <summary>
        /// Edit the specified row from the CONFIGURATION table.
        /// </summary>
        /// <param name="nID">Record ID</param>
        /// <param name="nCode">Code</param>
        /// <param name="szProduct">Product</param>
        /// <param name="szModeID">ModeId</param>
        /// <param name="szRDMDisplay">rdm display</param>
        /// <param name="nBluetootheEnabled">Bluetooth Enabled Flag</param>
        /// <param name="nIlocEnabled">Iloc Enabled Flag</param>
        /// <param name="nPowerDepth">Power Depth</param>
        /// <param name="nActivityTimeout">Activity Timeout</param>
        /// <param name="nMMCSDHardware">MMCSD Hardware Flag</param>
        /// <param name="nCDStethoscope">CD Stethoscope Flag</param>
        /// <param name="nGuidanceMode">Guidance Mode</param>
        /// <param name="nCalSafe">Cal Safe Flag</param>
        /// <param name="nRedMarker">Red Marker flag</param>
        /// <param name="nGPS">GPS Mode</param>
        /// <param name="nDisplayDepthCurrent">Display Current</param>
        /// <param name="nAFrame">A Frame Flag</param>
        /// <param name="nLogMenu">Log Menu Flag</param>
        /// <param name="nAntennaNullMenu">Antenna Null Menu flag</param>
        /// <param name="nAntennaSingleMenu">Antenna Single Menu</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int EditConfigRecord(int nID, 
                                    int nCode, 
                                    string szProduct, 
                                    string szModeID, 
                                    string szRDMDisplay, 
                                    int nBluetootheEnabled, 
                                    int nIlocEnabled, 
                                    int nPowerDepth, 
                                    int nActivityTimeout, 
                                    int nMMCSDHardware, 
                                    int nCDStethoscope, 
                                    int nGuidanceMode, 
                                    int nCalSafe, 
                                    int nRedMarker, 
                                    int nGPS, 
                                    int nDisplayDepthCurrent, 
                                    int nAFrame, 
                                    int nLogMenu, 
                                    int nAntennaNullMenu, 
                                    int nAntennaSingleMenu, 
                                    ref string szError)
        {
            // Editing a configuration needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // Neither the ID nor the field values are checked before the call.
            var nRes = 0;

            try
            {
                // The argument order must match the service signature exactly, as in the add call.
                nRes = mWebService.EditConfigRecord(nID, nCode, szProduct, szModeID, szRDMDisplay, nBluetootheEnabled, nIlocEnabled, nPowerDepth,
                                                    nActivityTimeout, nMMCSDHardware, nCDStethoscope, nGuidanceMode, nCalSafe, nRedMarker, nGPS,
                                                    nDisplayDepthCurrent, nAFrame, nLogMenu, nAntennaNullMenu, nAntennaSingleMenu);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditConfigRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the edit call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetAllConfigRecords(ref DataTable dataTable, ref string szError)

        /// <summary>
        /// Return all rows in the CONFIGURATION table.
        /// </summary>
        /// <param name="dataTable">Data Table with the results.</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: Number of records in the database.
        /// Error: -1.
        /// </returns>
        public int GetAllConfigRecords(ref DataTable dataTable, ref string szError)
        {
            // Listing configurations is open to the manager, the online updater or the
            // administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && 
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && 
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The service fills the caller's table through the ref parameter.
                nRes = mWebService.GetAllConfigRecords(ref dataTable);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigRecords", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed listing disposes the instance.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetConfigIDFromProduct(string szProduct, ref int nId, ref string szError)

        /// <summary>
        /// Return the ID associated with the specified Product.
        /// </summary>
        /// <param name="szProduct">Product</param>
        /// <param name="nId">The ID</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int GetConfigIDFromProduct(string szProduct, ref int nId, ref string szError)
        {
            // Looking up a configuration by product needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The product string is not checked. The ID comes back through nId.
                nRes = mWebService.GetConfigIDFromProduct(szProduct, ref nId);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetConfigIDFromProduct", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed lookup disposes the instance.
                Dispose();

                return -1;
            }
            return nRes;
        }

        #endregion

        #endregion

        #region ConfigMarkerLink

        #region int AddConfigMarkerLinkRecord(int nConfigID, int nMarkerID, int nAvailable, int nEnabled, ref string szError)

        /// <summary>
        /// Add a row to the CONFIGMARKERLINK table. 
        /// </summary>
        /// <param name="nConfigID">Configuration ID</param>
        /// <param name="nMarkerID">Marker ID</param>
        /// <param name="nAvailable">Available Flag</param>
        /// <param name="nEnabled">Enabled Flag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: ID on new record inserted.
        /// Error: -1.
        /// </returns>
        public int AddConfigMarkerLinkRecord(int nConfigID, int nMarkerID, int nAvailable, int nEnabled, ref string szError)
        {
            // Adding a marker link needs the administrator alone.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // The configuration ID, the marker ID and both flags are sent unchecked.
            var nRes = 0;

            try
            {
                // The two IDs and the two flags are all integers, so keeping their order against
                // the service signature depends on this call alone.
                nRes = mWebService.AddConfigMarkerLinkRecord(nConfigID, nMarkerID, nAvailable, nEnabled);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.AddConfigMarkerLinkRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the add call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int DeleteConfigMarkerLinkRecord(int nID, int nConfigID, int nMarkerID, int nAvailable, int nEnabled, ref string szError)

        /// <summary>
        /// Delete the specified row from the CONFIGMARKERLINK table.
        /// </summary>
        /// <param name="nID">Record ID</param>
        /// <param name="nConfigID">Configuration ID</param>
        /// <param name="nMarkerID">Marker ID</param>
        /// <param name="nAvailable">Available Flag</param>
        /// <param name="nEnabled">Enabled Flag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int DeleteConfigMarkerLinkRecord(int nID, int nConfigID, int nMarkerID, int nAvailable, int nEnabled, ref string szError)
        {
            // Deleting a marker link needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // There is no ID check, so a negative ID reaches the service.
            var nRes = 0;

            try
            {
                // The link fields travel with the ID, in the same order as the add call.
                nRes = mWebService.DeleteConfigMarkerLinkRecord(nID, nConfigID, nMarkerID, nAvailable, nEnabled);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigMarkerLinkRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the delete call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int EditConfigMarkerLinkRecord(int nID, int nConfigID, int nMarkerID, int nAvailable, int nEnabled, ref string szError)

        /// <summary>
        /// Edit the specified row from the CONFIGMARKERLINK table.
        /// </summary>
        /// <param name="nID">Record ID</param>
        /// <param name="nConfigID">Configuration ID</param>
        /// <param name="nMarkerID">Marker ID</param>
        /// <param name="nAvailable">Available Flag</param>
        /// <param name="nEnabled">Enabled Flag</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int EditConfigMarkerLinkRecord(int nID, int nConfigID, int nMarkerID, int nAvailable, int nEnabled, ref string szError)
        {
            // Editing a marker link needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // The ID and the fields go to the service unchecked.
            var nRes = 0;

            try
            {
                // Every argument is an integer, so a swap here would compile without warning.
                nRes = mWebService.EditConfigMarkerLinkRecord(nID, nConfigID, nMarkerID, nAvailable, nEnabled);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditConfigMarkerLinkRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the edit call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetAllConfigMarkerLinkRecords(ref DataTable dataTable, ref string szError)

        /// <summary>
        /// Return all rows in the CONFIGMARKERLINK table.
        /// </summary>
        /// <param name="dataTable">Data Table with the results.</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: Number of records in the database.
        /// Error: -1.
        /// </returns>
        public int GetAllConfigMarkerLinkRecords(ref DataTable dataTable, ref string szError)
        {
            // Listing marker links is open to the manager, the online updater or the
            // administrator. This table has no lookup method.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && 
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && 
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The service fills the caller's table through the ref parameter.
                nRes = mWebService.GetAllConfigMarkerLinkRecords(ref dataTable);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigMarkerLinkRecords", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed listing disposes the instance.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #endregion

        #region ConfigMode

        #region int AddConfigModeRecord(int nDspFunctionID, int nPassiveFunctionID, int nModeIcons, int nCalibrationFrequencyIndexID, int nSignalUnitsID, int nGradientMethodID, double dK1, int nPowerSwitchID, int nDepthSwitchID, double dActiveFrequency, int nCDEnabled, double dCDRatio, int nDecimation, int nActiveSincOrder, int nFIRBandwidth, int nLOTracking, int nSignalPathID, int nIntermediateFrequency, int nFPGAPreScalar, int nWaveformID, int nTransformID, int nAlphanumericIndicatorID, int nSoundID, int nMenuOptionID, string szDescription, ref string szError)

        /// <summary>
        /// Add a row to the CONFIGMODE table. 
        /// </summary>
        /// <param name="nDspFunctionID">DSP Function ID</param>
        /// <param name="nPassiveFunctionID">Passive Function ID</param>
        /// <param name="nModeIcons">Mode Icons</param>
        /// <param name="nCalibrationFrequencyIndexID">Calibration Frequency Index ID</param>
        /// <param name="nSignalUnitsID">Signal Units ID</param>
        /// <param name="nGradientMethodID">Gradient Method ID</param>
        /// <param name="dK1">K1</param>
        /// <param name="nPowerSwitchID">Power Switch</param>
        /// <param name="nDepthSwitchID">Depth Switch</param>
        /// <param name="dActiveFrequency">Active Frequency</param>
        /// <param name="nCDEnabled">CD Enabled Flag</param>
        /// <param name="dCDRatio">Cd Ratio</param>
        /// <param name="nDecimation">Decimation</param>
        /// <param name="nActiveSincOrder">Active SINC order</param>
        /// <param name="nFIRBandwidth">FIR bandwidth</param>
        /// <param name="nLOTracking">LO Tracking</param>
        /// <param name="nSignalPathID">Signal path</param>
        /// <param name="nIntermediateFrequency">IF</param>
        /// <param name="nFPGAPreScalar">FPGA Pre Scalar</param>
        /// <param name="nWaveformID">Waveform ID</param>
        /// <param name="nTransformID">Transform ID</param>
        /// <param name="nAlphanumericIndicatorID">Alphanumeric ID</param>
        /// <param name="nSoundID">Sound ID</param>
        /// <param name="nMenuOptionID">Menu Option ID</param>
        /// <param name="szDescription">Description</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: ID on new record inserted.
        /// Error: -1.
        /// </returns>
        public int AddConfigModeRecord(int nDspFunctionID, 
                                       int nPassiveFunctionID, 
                                       int nModeIcons,
                                       int nCalibrationFrequencyIndexID,
                                       int nSignalUnitsID,
                                       int nGradientMethodID, 
                                       double dK1,
                                       int nPowerSwitchID, 
                                       int nDepthSwitchID,
                                       double dActiveFrequency,
                                       int nCDEnabled,
                                       double dCDRatio, 
                                       int nDecimation,
                                       int nActiveSincOrder,
                                       int nFIRBandwidth,
                                       int nLOTracking,
                                       int nSignalPathID,
                                       int nIntermediateFrequency,
                                       int nFPGAPreScalar, 
                                       int nWaveformID, 
                                       int nTransformID,
                                       int nAlphanumericIndicatorID,
                                       int nSoundID, 
                                       int nMenuOptionID, 
                                       string szDescription,
                                       ref string szError)
        {
            // Adding a configuration mode needs the administrator alone.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // None of the mode values is checked, including the doubles, so NaN or a negative
            // frequency goes to the service as given.
            var nRes = 0;

            try
            {
                // Twenty-five positional values, with doubles in the 7th, 10th and 12th places and
                // the description last. An int placed in a double slot would compile through
                // implicit widening, so the order must match the service exactly.
                nRes = mWebService.AddConfigModeRecord(nDspFunctionID, nPassiveFunctionID, nModeIcons, nCalibrationFrequencyIndexID, nSignalUnitsID, 
                                                       nGradientMethodID, dK1, nPowerSwitchID, nDepthSwitchID, dActiveFrequency, nCDEnabled, dCDRatio, 
                                                       nDecimation, nActiveSincOrder, nFIRBandwidth, nLOTracking, nSignalPathID, nIntermediateFrequency, 
                                                       nFPGAPreScalar, nWaveformID, nTransformID, nAlphanumericIndicatorID, nSoundID, nMenuOptionID, szDescription);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.AddConfigModeRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the add call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int DeleteConfigModeRecord(int nID, int nDspFunctionID, int nPassiveFunctionID, int nModeIcons, int nCalibrationFrequencyIndexID, int nSignalUnitsID, int nGradientMethodID, double dK1, int nPowerSwitchID, int nDepthSwitchID, double dActiveFrequency, int nCDEnabled, double dCDRatio, int nDecimation, int nActiveSincOrder, int nFIRBandwidth, int nLOTracking, int nSignalPathID, int nIntermediateFrequency, int nFPGAPreScalar, int nWaveformID, int nTransformID, int nAlphanumericIndicatorID, int nSoundID, int nMenuOptionID, string szDescription, ref string szError)

        /// <summary>
        /// Delete the specified row from the CONFIGMODE table.
        /// </summary>
        /// <param name="nID">Record ID</param>
        /// <param name="nDspFunctionID">DSP Function ID</param>
        /// <param name="nPassiveFunctionID">Passive Function ID</param>
        /// <param name="nModeIcons">Mode Icons</param>
        /// <param name="nCalibrationFrequencyIndexID">Calibration Frequency Index ID</param>
        /// <param name="nSignalUnitsID">Signal Units ID</param>
        /// <param name="nGradientMethodID">Gradient Method ID</param>
        /// <param name="dK1">K1</param>
        /// <param name="nPowerSwitchID">Power Switch</param>
        /// <param name="nDepthSwitchID">Depth Switch</param>
        /// <param name="dActiveFrequency">Active Frequency</param>
        /// <param name="nCDEnabled">CD Enabled Flag</param>
        /// <param name="dCDRatio">Cd Ratio</param>
        /// <param name="nDecimation">Decimation</param>
        /// <param name="nActiveSincOrder">Active SINC order</param>
        /// <param name="nFIRBandwidth">FIR bandwidth</param>
        /// <param name="nLOTracking">LO Tracking</param>
        /// <param name="nSignalPathID">Signal path</param>
        /// <param name="nIntermediateFrequency">IF</param>
        /// <param name="nFPGAPreScalar">FPGA Pre Scalar</param>
        /// <param name="nWaveformID">Waveform ID</param>
        /// <param name="nTransformID">Transform ID</param>
        /// <param name="nAlphanumericIndicatorID">Alphanumeric ID</param>
        /// <param name="nSoundID">Sound ID</param>
        /// <param name="nMenuOptionID">Menu Option ID</param>
        /// <param name="szDescription">Description</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int DeleteConfigModeRecord(int nID, 
                                          int nDspFunctionID, 
                                          int nPassiveFunctionID, 
                                          int nModeIcons, 
                                          int nCalibrationFrequencyIndexID, 
                                          int nSignalUnitsID, 
                                          int nGradientMethodID, 
                                          double dK1,
                                          int nPowerSwitchID, 
                                          int nDepthSwitchID, 
                                          double dActiveFrequency, 
                                          int nCDEnabled, 
                                          double dCDRatio, 
                                          int nDecimation, 
                                          int nActiveSincOrder, 
                                          int nFIRBandwidth, 
                                          int nLOTracking, 
                                          int nSignalPathID, 
                                          int nIntermediateFrequency, 
                                          int nFPGAPreScalar, 
                                          int nWaveformID, 
                                          int nTransformID, 
                                          int nAlphanumericIndicatorID, 
                                          int nSoundID, 
                                          int nMenuOptionID, 
                                          string szDescription, 
                                          ref string szError)
        {
            // Deleting a configuration mode needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // The ID is not checked before the call.
            var nRes = 0;

            try
            {
                // The ID comes first, then the same twenty-five values in the same order as the
                // add call.
                nRes = mWebService.DeleteConfigModeRecord(nID, nDspFunctionID, nPassiveFunctionID, nModeIcons, nCalibrationFrequencyIndexID, nSignalUnitsID, 
                                                          nGradientMethodID, dK1, nPowerSwitchID, nDepthSwitchID, dActiveFrequency, nCDEnabled, dCDRatio, 
                                                          nDecimation, nActiveSincOrder, nFIRBandwidth, nLOTracking, nSignalPathID, nIntermediateFrequency, 
                                                          nFPGAPreScalar, nWaveformID, nTransformID, nAlphanumericIndicatorID, nSoundID, nMenuOptionID, szDescription);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteConfigModeRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the delete call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int EditConfigModeRecord(int nID, int nDspFunctionID, int nPassiveFunctionID, int nModeIcons, int nCalibrationFrequencyIndexID, int nSignalUnitsID, int nGradientMethodID, double dK1, int nPowerSwitchID, int nDepthSwitchID, double dActiveFrequency, int nCDEnabled, double dCDRatio, int nDecimation, int nActiveSincOrder, int nFIRBandwidth, int nLOTracking, int nSignalPathID, int nIntermediateFrequency, int nFPGAPreScalar, int nWaveformID, int nTransformID, int nAlphanumericIndicatorID, int nSoundID, int nMenuOptionID, string szDescription, ref string szError)

        /// <summary>
        /// Edit the specified row from the CONFIGMODE table.
        /// </summary>
        /// <param name="nID">Record ID</param>
        /// <param name="nDspFunctionID">DSP Function ID</param>
        /// <param name="nPassiveFunctionID">Passive Function ID</param>
        /// <param name="nModeIcons">Mode Icons</param>
        /// <param name="nCalibrationFrequencyIndexID">Calibration Frequency Index ID</param>
        /// <param name="nSignalUnitsID">Signal Units ID</param>
        /// <param name="nGradientMethodID">Gradient Method ID</param>
        /// <param name="dK1">K1</param>
        /// <param name="nPowerSwitchID">Power Switch</param>
        /// <param name="nDepthSwitchID">Depth Switch</param>
        /// <param name="dActiveFrequency">Active Frequency</param>
        /// <param name="nCDEnabled">CD Enabled Flag</param>
        /// <param name="dCDRatio">Cd Ratio</param>
        /// <param name="nDecimation">Decimation</param>
        /// <param name="nActiveSincOrder">Active SINC order</param>
        /// <param name="nFIRBandwidth">FIR bandwidth</param>
        /// <param name="nLOTracking">LO Tracking</param>
        /// <param name="nSignalPathID">Signal path</param>
        /// <param name="nIntermediateFrequency">IF</param>
        /// <param name="nFPGAPreScalar">FPGA Pre Scalar</param>
        /// <param name="nWaveformID">Waveform ID</param>
        /// <param name="nTransformID">Transform ID</param>
        /// <param name="nAlphanumericIndicatorID">Alphanumeric ID</param>
        /// <param name="nSoundID">Sound ID</param>
        /// <param name="nMenuOptionID">Menu Option ID</param>
        /// <param name="szDescription">Description</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int EditConfigModeRecord(int nID, 
                                        int nDspFunctionID, 
                                        int nPassiveFunctionID, 
                                        int nModeIcons, 
                                        int nCalibrationFrequencyIndexID, 
                                        int nSignalUnitsID, 
                                        int nGradientMethodID, 
                                        double dK1,
                                        int nPowerSwitchID, 
                                        int nDepthSwitchID, 
                                        double dActiveFrequency, 
                                        int nCDEnabled, 
                                        double dCDRatio, 
                                        int nDecimation, 
                                        int nActiveSincOrder, 
                                        int nFIRBandwidth, 
                                        int nLOTracking, 
                                        int nSignalPathID, 
                                        int nIntermediateFrequency, 
                                        int nFPGAPreScalar, 
                                        int nWaveformID, 
                                        int nTransformID, 
                                        int nAlphanumericIndicatorID, 
                                        int nSoundID, 
                                        int nMenuOptionID, 
                                        string szDescription, 
                                        ref string szError)
        {
            // Editing a configuration mode needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            // Neither the ID nor the values are checked before the call.
            var nRes = 0;

            try
            {
                // The order must match the add call and the service signature exactly, because
                // widening from int to double hides a swap.
                nRes = mWebService.EditConfigModeRecord(nID, nDspFunctionID, nPassiveFunctionID, nModeIcons, nCalibrationFrequencyIndexID, nSignalUnitsID, 
                                                        nGradientMethodID, dK1, nPowerSwitchID, nDepthSwitchID, dActiveFrequency, nCDEnabled, dCDRatio, 
                                                        nDecimation, nActiveSincOrder, nFIRBandwidth, nLOTracking, nSignalPathID, nIntermediateFrequency, 
                                                        nFPGAPreScalar, nWaveformID, nTransformID, nAlphanumericIndicatorID, nSoundID, nMenuOptionID, szDescription);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditConfigModeRecord", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // Disposes the instance after any failure of the edit call.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetAllConfigModeRecords(ref DataTable dataTable, ref string szError)

        /// <summary>
        /// Return all rows in the CONFIGMODE table.
        /// </summary>
        /// <param name="dataTable">Data Table with the results.</param>
        /// <param name="szError">error string.</param>
        /// <returns>
        /// Success: Number of records in the database.
        /// Error: -1.
        /// </returns>
        public int GetAllConfigModeRecords(ref DataTable dataTable, ref string szError)
        {
            // Listing modes is open to the manager, the online updater or the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager && 
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater && 
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The service fills the caller's table through the ref parameter.
                nRes = mWebService.GetAllConfigModeRecords(ref dataTable);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllConfigModeRecords", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed listing disposes the instance.
                Dispose();

                return -1;
            }
            return nRes;
        }
        #endregion

        #region int GetModeIDFromDescription(string szDescription, ref int nId, ref string szError)

        /// <summary>
        /// Return the ID associated with the specified ConfigMode Description.
        /// </summary>
        /// <param name="szDescription">Config Mode Description.</param>
        /// <param name="nId">The ID for the specified description.</param>
        /// <param name="szError">Error string.</param>
        /// <returns>
        /// Success: 0.
        /// Error: -1.
        /// </returns>
        public int GetModeIDFromDescription(string szDescription, ref int nId, ref string szError)
        {
            // Looking up a mode by description needs the administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return -1;
            }

            var nRes = 0;

            try
            {
                // The description is not checked. The ID comes back through nId.
                nRes = mWebService.GetModeIDFromDescription(szDescription, ref nId);
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetModeIDFromDescription", exception);

                szError = string.Format(Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString, productName, Environment.NewLine, exception.Message);

                // A failed lookup disposes the instance.
                Dispose();

                return -1;
            }
            // The service's code is passed through. The documented success value is 0.
            return nRes;
        }

        #endregion

        #endregion
    }
}
