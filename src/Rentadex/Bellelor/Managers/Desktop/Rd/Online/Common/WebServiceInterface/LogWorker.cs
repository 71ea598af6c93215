using System;
using System.Threading;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    /// <summary>
    /// Adds a record to the web service's log table on a background thread, so the form that logs
    /// an action (a sent message, a changed user, a cleared log...) does not wait for the service.
    /// </summary>
    public static class LogWorker
    {
        /// <summary>
        /// Logs the text and reports nothing back.
        /// </summary>
        public static void Send(string szText)
        {
            Send(szText, null);
        }

        /// <summary>
        /// Logs the text; when done, logCompletedCallback (if any) gets null on success, or the
        /// exception that stopped the record from being added. It is called on the background
        /// thread.
        /// </summary>
        public static void Send(string szText, Action<Exception> logCompletedCallback)
        {
            ThreadPool.QueueUserWorkItem(state => AddLogRecord(szText, logCompletedCallback));
        }

        private static void AddLogRecord(string szText, Action<Exception> logCompletedCallback)
        {
            Exception exception = null;

            try
            {
                string szError = string.Empty;
                WebServiceInterface webServiceInterface = WebServiceInterface.Instance;

                // AddLogRecord refuses programs other than the manager and the database
                // administrator with WS_ERROR, like any failure of the service itself.
                int nResult = webServiceInterface.AddLogRecord(szText, ref szError);
                webServiceInterface.Dispose();

                if (nResult == WebServiceInterface.WS_ERROR)
                {
                    exception = new WebServiceException(nResult, szError);
                }
            }
            catch (Exception ex)
            {
                exception = ex;
            }

            if (exception != null)
            {
                ExceptionLog.ExceptionLog.Instance.Write("LogWorker.Send", exception);
            }

            logCompletedCallback?.Invoke(exception);
        }
    }
}
