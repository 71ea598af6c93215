namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    using Linq;
    using ExceptionLog;
    using ExceptionManagement;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Linq;
    using System.Net;
    using System.Net.Security;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Security.Authentication;
    using System.Web.Services.Protocols;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email;
    using Rentadex.Bellelor.Security;
    using Bellelor.Reflection;
    using System.Security.Cryptography.X509Certificates;

    ///<summary> The aim of the web service interface is to communicate with all the web services. </summary>
    public partial class WebServiceInterface : IDisposable
    {
        #region Fields

        /// <summary>The error response of the web service calls.</summary>
        public const int WS_ERROR = -1;

        /// <summary> Gets the productName. </summary>
        /// <value> The productName. </value>
        private static readonly string productName;

        /// <summary> Gets or sets the m instance. </summary>
        /// <value> The m instance. </value>
        private static WebServiceInterface mInstance;

        /// <summary>
        /// Lock object used to serialise web service calls.
        /// </summary>
        private static readonly object mLock;

        /// <summary> Gets or sets information describing the ssl policy).</summary>
        /// <value> Information describing the ssl policy.</value>
        private static SslPolicyErrorsInformation lastCallSslPolicyErrorsInformation;

        /// <summary> Gets or sets the web service. </summary>
        /// <value> The web service. </value>
        private MrxWebService.MrxWebService webService;

        #endregion

        /// <summary> </summary>
        static WebServiceInterface()
        {
            // GetEntryAssembly is read once, when the type is first touched. The product name then
            // fills the user-facing error text for every call made afterwards.
            productName = ((AssemblyProductAttribute)Attribute.GetCustomAttribute(Assembly.GetEntryAssembly(), typeof(AssemblyProductAttribute), false)).Product;
            mLock = new object();
            // This starts with no policy errors and an empty chain. A failure raised before any
            // TLS validation has run is therefore never rewrapped as an SSL policy failure.
            lastCallSslPolicyErrorsInformation = new SslPolicyErrorsInformation(SslPolicyErrors.None, new ErroredSslChainElement[0]);

            // This callback is process-wide, so every HTTPS request in the application domain
            // passes through it, not only calls made by this class. It records the outcome of the
            // latest validation and accepts a certificate only when no policy error was reported.
            ServicePointManager.ServerCertificateValidationCallback =
                          (sender, certificate, chain, sslPolicyErrors) =>
                          {
                              // Only chain elements with at least one status other than NoError
                              // are kept. A chain with no element in error therefore yields an
                              // empty array rather than null.
                              lastCallSslPolicyErrorsInformation = new SslPolicyErrorsInformation(
                                  sslPolicyErrors,
                                  chain
                                      .ChainElements
                                      .Cast<X509ChainElement>()
                                      .Where(chainElement => chainElement
                                                                 .ChainElementStatus
                                                                 .Any(chainElementStatus => chainElementStatus.Status != X509ChainStatusFlags.NoError))
                                      .Select(chainElement => new ErroredSslChainElement(chainElement)).ToArray());
                              // Returning false makes the framework abort the handshake. The
                              // failure then reaches callers as a WebException whose inner
                              // exception is an AuthenticationException, which
                              // CallWebServiceSafely looks for.
                              return sslPolicyErrors == SslPolicyErrors.None;
                          };
        }

        #region SingletonDispose

        /// <summary> Gets the instance. </summary>
        /// <value> The instance. </value>
        /// <remarks>
        /// <para>Each time instance is called, new instance of Web Service Interface object is created that sets all the
        /// fields ready to be used. </para>
        /// <para>There is no actual instance..</para>
        /// </remarks>
        public static WebServiceInterface Instance
        {
            get
            {
                // Every read builds a new object and a new service proxy, overwriting the shared
                // field. Two reads therefore never return the same object, and disposing one
                // object only clears the field if no later read has replaced it.
                mInstance = new WebServiceInterface();
                return mInstance;
            }
        }

        #endregion

        #region Web Service Call Safety

        /// <summary> Call web service safely. </summary>
        /// <typeparam name="TResult">
        /// Type of the result of web service call.
        /// </typeparam>
        /// <param name="webServiceCall"> The webServiceCall. </param>
        /// <returns> A WebServiceCallResult. </returns>
        /// <remarks>
        /// If any errors occur then the error is logged and a user error message is built. Importantly we return a result of the type.
        /// </remarks>
        private static WebServiceCallResult<TResult> CallWebServiceSafely<TResult>(Func<TResult> webServiceCall, string moduleName = null, string userErrorMessageOverride = null)
        {
            // On failure the result stays at the default for TResult, for example 0 for int or
            // null for a reference type. Callers must check WasCallSuccessful before trusting
            // CallResult.
            TResult result = default(TResult);

            bool wasCallSuccessful = true;
            var exception = default(Exception);
            string userErrorMessage = null;

            try
            {
                // Every exception is caught here, so this method never throws. Failure is reported
                // only through the returned result.
                result = webServiceCall.Invoke();
            }
            catch (Exception ex)
            {
                wasCallSuccessful = false;

                // The SSL details are read from the static field written by the validation
                // callback. It holds the most recent validation in the process, so it describes
                // this call only when no other HTTPS validation ran in between.
                if (ex is WebException webException
                    && webException.InnerException is AuthenticationException
                    && lastCallSslPolicyErrorsInformation.PolicyErrors != SslPolicyErrors.None)
                {
                    // The original WebException is kept inside the SslPolicyException, so the log
                    // and the user message carry the certificate errors as well as the transport
                    // failure.
                    ex = new SslPolicyException(lastCallSslPolicyErrorsInformation, webException);
                }

                var exceptionLog = ExceptionLog.Instance;

                // A null module name means the exception is logged without a module label.
                if (moduleName == null)
                    exceptionLog.Write(ex);
                else
                    exceptionLog.Write(moduleName, ex);

                // A caller-supplied message replaces the formatted text entirely. The formatted
                // text passes the product name, a newline and the full exception message, in that
                // order, to the resource format string.
                userErrorMessage = userErrorMessageOverride ??
                    string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                            productName, Environment.NewLine, Rentadex.Bellelor.ExceptionManagement.ExceptionMessageExtracter.GetFullExceptionMessage(ex, false));

                exception = ex;
            }


            // The result, flag, exception and message are returned together. On success the
            // exception and the message are both null.
            return new WebServiceCallResult<TResult>(result, wasCallSuccessful, exception, userErrorMessage);
        }

        #endregion

        #region Register Web Service Settings

        /// <summary>Checks the internet connection.</summary>
        /// <param name="flags">The flags.</param>
        /// <param name="dwReserved">The dw reserved.</param>
        /// <returns>Is there a connection to the internet.?</returns>
        [DllImport("wininet.dll", CharSet = CharSet.Auto)]
        private static extern bool InternetGetConnectedState(ref InternetConnectionState_e flags, int dwReserved);

        #endregion

        /// <summary> Initializes a new instance of the WebServiceInterface class.</summary>
        private WebServiceInterface()
        {
            // The proxy is created once per object. After Dispose the field is null, and later
            // calls on the same object are not reconnected here.
            Connect();
        }

        /// <summary> Test internet connection. </summary>
        /// <param name="szError">User suppled. </param>
        /// <returns> true if it succeeds, false if it fails. </returns>
        /// <remarks>
        /// Cannot check access privilege since you can be a manager but the company block access to upgrade the manager.
        /// Server has to deny upgrade.
        /// </remarks>
        public bool TestInternetConnection(ref string szError)
        {
            try
            {
                // The role check comes first, so a user without the manager or
                // database-administrator role gets "Illegal Access" even when there is no
                // connection.
                if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                    !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
                {
                    szError = "Illegal Access";
                    return false;
                }

                InternetConnectionState_e flags = 0;
                // The wininet check reports only the local connection state. It never contacts the
                // web service.
                if (!InternetGetConnectedState(ref flags, 0))
                {
                    szError = "Internet Test Failed\n\nNo connection with Internet";
                    return false;
                }
            }
            catch (WebException e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.TestInternetConnection1", e);
                szError = "Internet Test Failed\n\nNo connection with RD Manager web Service";
                return false;
            }
            return true;
        }

        /// <summary> Connects this object. </summary>
        private void Connect()
        {
            try
            {
                // The proxy is created only when none exists. Any failure while creating it is
                // logged and swallowed, which leaves the field null.
                if (webService == null)
                {
                    webService = new MrxWebService.MrxWebService();
                }
            }
            catch (Exception ex)
            {
                // This log label names TestInternetConnection although the failure comes from
                // Connect.
                ExceptionLog.Instance.Write("WebServiceInterface.TestInternetConnection2", ex);
            }
        }

        #region Private Methods

        #region Miscellaneous

        /// <summary> Pings the web service.</summary>
        /// <param name="dateTimeStamp">[in,out] The date time stamp.</param>
        /// <param name="szError">      [in,out] The error.</param>
        /// <returns> true if the ping succeeded, otherwise false.</returns>
        public bool Ping(ref DateTime dateTimeStamp, ref string szError)
        {
            // Ping is open to any of three roles: manager, online updater or database
            // administrator.
            if (AccessProtection.AccessProtection.Instance.MRXManager ||
                AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater ||
                AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                var pingResult = CallWebServiceSafely(
                    () =>
                    {
                        // The service writes its timestamp through the ref argument. It is
                        // returned together with the flag because a lambda cannot assign to the
                        // caller's ref parameter.
                        var dt = default(DateTime);
                        // Convert.ToBoolean maps the service's return value to a flag. For a
                        // numeric value, zero gives false and anything else gives true.
                        return new { WasPingSuccessful = Convert.ToBoolean(webService.Ping(ref dt)), dateTime = dt };
                    },
                    "WebServiceInterface.Ping");

                if (pingResult.WasCallSuccessful)
                {
                    var callResult = pingResult.CallResult;

                    var wasPingSuccessful = callResult.WasPingSuccessful;

                    // The timestamp is copied out whenever the call itself succeeded, even when
                    // the ping reports failure.
                    dateTimeStamp = callResult.dateTime;

                    // A failed ping releases the proxy, so this object cannot make further service
                    // calls.
                    if (!wasPingSuccessful)
                        Dispose();

                    return wasPingSuccessful;
                }
                else
                {
                    // On a transport failure the timestamp is left unchanged and only the error
                    // text is set.
                    szError = pingResult.UserErrorMessage;
                    return false;
                }
            }
            else
            {
                szError = "Illegal Access";
                return false;
            }
        }

        #endregion
        #region Log Table

        /// <summary> Adds a log record.</summary>
        /// <param name="description">[in,out] Information describing the log record.</param>
        /// <param name="errorMessage">[in,out] The error message.</param>
        /// <returns> -1 if it fails, else the user Id.</returns>
        public int AddLogRecord(string description, ref string errorMessage)
        {
            // Adding a log record is allowed for managers and database administrators. Editing,
            // deleting and listing log records require the database-administrator role.
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                errorMessage = "Illegal Access";
                return WS_ERROR;
            }

            if (string.IsNullOrEmpty(description))
            {
                errorMessage = "Illegal Log Record";
                return WS_ERROR;
            }
            var logId = default(int);

            // The shared lock makes concurrent log additions from every instance go to the service
            // one at a time.
            lock (mLock)
            {
                // The return value is passed through unchanged, so a -1 from the service looks the
                // same as WS_ERROR.
                try
                {
                    logId = webService.AddLogRecord(description);
                }
                catch (Exception e)
                {
                    ExceptionLog.Instance.Write("WebServiceInterface.AddLogRecord", e);
                    errorMessage = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                            productName, Environment.NewLine, e.Message);
                    Dispose();
                    return WS_ERROR;
                }
            }

            return logId;
        }

        /// <summary> Delete log record.</summary>
        /// <param name="nID">        User supplied.</param>
        /// <param name="szDescription">User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of deletion attempts.</returns>
        public int DeleteLogRecord(int nID, string szDescription, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Zero is a valid ID here. Only negative IDs and an empty or null description are
            // rejected.
            if (nID < 0 || string.IsNullOrEmpty(szDescription))
            {
                szError = "Illegal Log Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // When the proxy has already been released, the call is skipped and 0 is returned
                // with no error text set.
                if (webService != null)
                {
                    nCount = webService.DeleteLogRecord(nID, szDescription);
                }
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteLogRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                // Every failed service call in this class releases the proxy, so later calls on
                // the same object need a new instance from Instance.
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Edit log record.</summary>
        /// <param name="nID">        User supplied.</param>
        /// <param name="szDescription">User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of editing attempts.</returns>
        public int EditLogRecord(int nID, string szDescription, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0 || string.IsNullOrEmpty(szDescription))
            {
                szError = "Illegal Log Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                if (webService != null)
                {
                    nCount = webService.EditLogRecord(nID, szDescription);
                }
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditLogRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all log records.</summary>
        /// <param name="dataTable">[in,out] User supplied.</param>
        /// <param name="szError"> [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of log records.</returns>
        public int GetAllLogRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // This call does not check for a null proxy, so using an object after Dispose
                // raises an exception here. The catch block turns it into WS_ERROR.
                nCount = webService.GetAllLogRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllLogRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        #endregion

        #region Product Table

        /// <summary> Adds a product record.</summary>
        /// <param name="szName">   User supplied.</param>
        /// <param name="szError">[in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the user Id..</returns>
        public int AddProductRecord(string szName, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (string.IsNullOrEmpty(szName))
            {
                szError = "Illegal Product Record";
                return WS_ERROR;
            }

            int nNewId = 0;
            try
            {
                // A new record's ID comes straight from the service. Any non-negative value counts
                // as success.
                nNewId = webService.AddProductRecord(szName);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.AddProductRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nNewId;
        }

        /// <summary> Delete product record.</summary>
        /// <param name="nID">        User supplied..</param>
        /// <param name="szName">     User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of deletion attempts.</returns>
        public int DeleteProductRecord(int nID, string szName, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0 || string.IsNullOrEmpty(szName))
            {
                szError = "Illegal Product Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.DeleteProductRecord(nID, szName);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteProductRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> EditProductRecord.</summary>
        /// <param name="nID">        User supplied.</param>
        /// <param name="szName">     User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of editing attempts.</returns>
        public int EditProductRecord(int nID, string szName, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0 || string.IsNullOrEmpty(szName))
            {
                szError = "Illegal Product Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.EditProductRecord(nID, szName);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditProductRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all product records.</summary>
        /// <param name="dataTable">[in,out] User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of product records.</returns>
        public int GetAllProductRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.GetAllProductRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllProductRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Product exists.</summary>
        /// <param name="szName">     User supplied.</param>
        /// <param name="bExists">  [in,out] User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of products matching szName.</returns>
        public int ProductExists(string szName, ref bool bExists, ref string szError)
        {
            // Checking whether a product exists is allowed for the same three roles as Ping.
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (string.IsNullOrEmpty(szName))
            {
                szError = "Illegal Product Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The service sets bExists through the ref argument. The return value is the
                // number of products whose name matches.
                nCount = webService.ProductExists(szName, ref bExists);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.ProductExists", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                // bExists is reset so that callers never see a value left over from before the
                // failed call.
                bExists = false;
                return WS_ERROR;
            }
            return nCount;
        }

        #endregion

        #region System Table

        /// <summary> Adds a system record.</summary>
        /// <param name="szName"> User supplied.</param>
        /// <param name="szValue">User supplied.</param>
        /// <param name="szError">[in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the  user ID.</returns>
        public int AddSystemRecord(string szName, string szValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Both name and value must be non-empty. A system setting cannot be stored with an
            // empty value.
            if (string.IsNullOrEmpty(szName) || string.IsNullOrEmpty(szValue))
            {
                szError = "Illegal System Record";
                return WS_ERROR;
            }

            int nNewId = 0;
            try
            {
                nNewId = webService.AddSystemRecord(szName, szValue);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.AddSystemRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nNewId;
        }

        /// <summary> Delete system record.</summary>
        /// <param name="nID">        User supplied.</param>
        /// <param name="szName">     User supplied.</param>
        /// <param name="szValue">    User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of deletion attempts.</returns>
        public int DeleteSystemRecord(int nID, string szName, string szValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Deleting a system record needs the ID, the name and the value all to be valid.
            if (nID < 0 || string.IsNullOrEmpty(szName) || string.IsNullOrEmpty(szValue))
            {
                szError = "Illegal System Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.DeleteSystemRecord(nID, szName, szValue);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteSystemRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Edit system record.</summary>
        /// <param name="nID">        User supplied.</param>
        /// <param name="szName">     User supplied.</param>
        /// <param name="szValue">    User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of editing attempts.</returns>
        public int EditSystemRecord(int nID, string szName, string szValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0 || string.IsNullOrEmpty(szName) || string.IsNullOrEmpty(szValue))
            {
                szError = "Illegal System Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.EditSystemRecord(nID, szName, szValue);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditSystemRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary>
        /// Unlike the public methods, this helper checks no role and no input, and it catches no
        /// exceptions. It does not release the proxy on failure either.
        /// </summary>
        private int SetSystemRecordValue(string name, string value, out string errorMessage)
        {
            // The service sets the error text through the out argument.
            return webService.SetSystemRecordValue(name, value, out errorMessage);
        }

        /// <summary> Gets a system record.</summary>
        /// <param name="szName">[in,out] User supplied.</param>
        /// <param name="szValue">[in,out] User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of matching SystemRecords.</returns>
        public int GetSystemRecord(string szName, ref string szValue, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXManager &&
                !AccessProtection.AccessProtection.Instance.MRXDBAdmistrator &&
                !AccessProtection.AccessProtection.Instance.RdManagerOnlineUpdater)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (string.IsNullOrEmpty(szName))
            {
                szError = "Illegal System Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The value is written through the ref argument. The count says how many system
                // records matched the name.
                nCount = webService.GetSystemRecord(szName, ref szValue);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetSystemRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                // On failure the value is cleared, so a stale value is never read together with
                // WS_ERROR.
                szValue = string.Empty;
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all system records.</summary>
        /// <param name="dataTable">[in,out] User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of product records.</returns>
        public int GetAllSystemRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.GetAllSystemRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllSystemRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }
        
        /// <summary>
        /// The lookup key is the AmbientValue attribute text on the enum field, not the enum
        /// member's name. Renaming a member does not change the key, but changing the attribute
        /// does.
        /// </summary>
        public string GetSystemEmailAddress(SystemEmailAddress systemEmailAddress)
        {
            var value = default(string);
            var szError = default(string);

            var result = GetSystemRecord(systemEmailAddress.GetEnumFieldAttributeString((AmbientValueAttribute ambientValueAttribute) => (string)ambientValueAttribute.Value), ref value, ref szError);

            // A -1 from the role check, the input check or the service is turned into a
            // WebServiceException that carries the error text.
            if (result != WS_ERROR)
                return value;
            else
                throw new WebServiceException(result, szError);
        }

        /// <summary>
        /// This goes through SetSystemRecordValue, so it checks no role before writing the address.
        /// </summary>
        public void SetSystemEmailAddress(SystemEmailAddress systemEmailAddress, string emailAddress)
        {
            var result = SetSystemRecordValue(systemEmailAddress.GetEnumFieldAttributeString((AmbientValueAttribute ambientValueAttribute) => (string)ambientValueAttribute.Value), emailAddress, out string szError);

            // Only WS_ERROR raises an exception. Any other return value is treated as success.
            if (result == WS_ERROR)
            {
                throw new WebServiceException(result, szError);
            }
        }

        #endregion

        #region Upgrade Table

        /// <summary> Adds a upgrade record.</summary>
        /// <param name="szSerialNumber">User supplied.</param>
        /// <param name="nOldConfiguration">User supplied.</param>
        /// <param name="nNewConfiguration">User supplied.</param>
        /// <param name="szComment">Comment describing the. record</param>
        /// <param name="szError">[in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the row id.</returns>
        public int AddUpgradeRecord(string szSerialNumber, int nOldConfiguration, int nNewConfiguration, string szComment, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            // Configurations must be positive, so zero is rejected even though a record ID of zero
            // is accepted elsewhere.
            if (string.IsNullOrEmpty(szSerialNumber) || nOldConfiguration <= 0 || nNewConfiguration <= 0)
            {
                szError = "Illegal Upgrade Record";
                return WS_ERROR;
            }

            int nNewId = 0;
            try
            {
                nNewId = webService.AddUpgradeRecord(szSerialNumber, nOldConfiguration, nNewConfiguration, szComment);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.AddUpgradeRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nNewId;
        }

        /// <summary> Delete upgrade record.</summary>
        /// <param name="nID">        User supplied.</param>
        /// <param name="szSerialNumber">User supplied.</param>
        /// <param name="nOldConfiguration">User supplied.</param>
        /// <param name="nNewConfiguration">User supplied.</param>
        /// <param name="szComment">Comment describing the. record</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of deletion attempts.</returns>
        public int DeleteUpgradeRecord(int nID, string szSerialNumber, int nOldConfiguration, int nNewConfiguration, string szComment, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0 || string.IsNullOrEmpty(szSerialNumber) || nOldConfiguration <= 0 || nNewConfiguration <= 0)
            {
                szError = "Illegal Upgrade Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.DeleteUpgradeRecord(nID, szSerialNumber, nOldConfiguration, nNewConfiguration, szComment);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.DeleteUpgradeRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Edit upgrade record.</summary>
        /// <param name="nID">        User supplied.</param>
        /// <param name="szSerialNumber">User supplied.</param>
        /// <param name="nOldConfiguration">User supplied.</param>
        /// <param name="nNewConfiguration">User supplied.</param>
        /// <param name="szComment">Comment describing the. record</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of editing attempts.</returns>
        public int EditUpgradeRecord(int nID, string szSerialNumber, int nOldConfiguration, int nNewConfiguration, string szComment, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (nID < 0 || string.IsNullOrEmpty(szSerialNumber) || nOldConfiguration <= 0 || nNewConfiguration <= 0)
            {
                szError = "Illegal Upgrade Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.EditUpgradeRecord(nID, szSerialNumber, nOldConfiguration, nNewConfiguration, szComment);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.EditUpgradeRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets a upgrade record.</summary>
        /// <param name="szSerialNumber">User supplied.</param>
        /// <param name="nOldConfiguration">[in,out] User supplied.</param>
        /// <param name="nNewConfiguration">[in,out] User supplied.</param>
        /// <param name="szComment">[in,out] User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of editing attempts.</returns>
        public int GetUpgradeRecord(string szSerialNumber, ref int nOldConfiguration, ref int nNewConfiguration, ref string szComment, ref string szError)
        {
            // Reading an upgrade record requires the manager role alone. Every other operation on
            // upgrade records requires the database administrator.
            if (!AccessProtection.AccessProtection.Instance.MRXManager)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            if (string.IsNullOrEmpty(szSerialNumber))
            {
                szError = "Illegal Upgrade Record";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                // The configurations and the comment are written through the ref arguments.
                nCount = webService.GetUpgradeRecord(szSerialNumber, ref nOldConfiguration, ref nNewConfiguration, ref szComment);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetUpgradeRecord", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                // Both configurations are set to -1 on failure. Because valid configurations are
                // always positive, -1 marks them as missing.
                nOldConfiguration = -1;
                nNewConfiguration = -1;
                return WS_ERROR;
            }
            return nCount;
        }

        /// <summary> Gets all upgrade records.</summary>
        /// <param name="dataTable">[in,out] User supplied.</param>
        /// <param name="szError">    [in,out] User supplied.</param>
        /// <returns> -1 if it fails, else the number of upgrade records.</returns>
        public int GetAllUpgradeRecords(ref DataTable dataTable, ref string szError)
        {
            if (!AccessProtection.AccessProtection.Instance.MRXDBAdmistrator)
            {
                szError = "Illegal Access";
                return WS_ERROR;
            }

            int nCount = 0;
            try
            {
                nCount = webService.GetAllUpgradeRecords(ref dataTable);
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("WebServiceInterface.GetAllUpgradeRecords", e);
                szError = string.Format(Properties.Resources.UnableToCommunicateWithWebServiceErrorMessageFormatString,
                        productName, Environment.NewLine, e.Message);
                Dispose();
                return WS_ERROR;
            }
            return nCount;
        }

        #endregion

        #endregion

        /// <summary>
        /// Dispose clears the shared instance field even when it points to a different object, and
        /// it forces a full garbage collection on every call.
        /// </summary>
        public void Dispose()
        {
            // Calling Dispose twice is harmless, because the proxy is released only while it is
            // non-null.
            if (webService != null)
            {
                webService.Dispose();
                webService = null;
            }
            mInstance = null;
            GC.Collect();
        }
    }
}
