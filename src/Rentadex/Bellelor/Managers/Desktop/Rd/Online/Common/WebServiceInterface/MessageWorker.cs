using System;
using System.Threading;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    /// <summary>
    /// Sends a message to users on a background thread, each recipient through
    /// WebServiceInterface.SendMessage: an e-mail through the mail server (the registry's "Mail
    /// Server" value), and the message record with an unread message-to record, which is what the
    /// recipient's message list is read from.
    /// </summary>
    public static class MessageWorker
    {
        /// <summary>
        /// Sends the message from szFrom (on behalf of szUserName) to every address in to; each
        /// e-mail is copied to cc and bcc, which may be null. messageSentCallback (if any) is
        /// called on a background thread once for each recipient with the outcome of its e-mail.
        /// A message record the web service refuses is written to the exception log.
        /// </summary>
        public static void Send(string szUserName, string szFrom, string[] to, string[] cc, string bcc, string szSubject, string szBody, Action<SendProgressState> messageSentCallback)
        {
            string szCc = cc == null ? null : string.Join(",", cc);

            ThreadPool.QueueUserWorkItem(state => SendMessages(szUserName, szFrom, to, szCc, bcc, szSubject, szBody, messageSentCallback));
        }

        private static void SendMessages(string szUserName, string szFrom, string[] to, string szCc, string bcc, string szSubject, string szBody, Action<SendProgressState> messageSentCallback)
        {
            DateTime now = DateTime.Now;

            foreach (string szRecipient in to)
            {
                try
                {
                    string szError = string.Empty;
                    WebServiceInterface webServiceInterface = WebServiceInterface.Instance;

                    // The web service refuses programs other than the manager and the database
                    // administrator; that, like any failure, comes back as WS_ERROR.
                    int nResult = webServiceInterface.SendMessage(szUserName, szFrom, szRecipient, szCc, bcc, now.Day, now.Month, now.Year, now.Hour, now.Minute, now.Second, szSubject, szBody, messageSentCallback, ref szError);
                    webServiceInterface.Dispose();

                    if (nResult == WebServiceInterface.WS_ERROR)
                    {
                        ExceptionLog.ExceptionLog.Instance.Write("MessageWorker.Send", new WebServiceException(nResult, szError));
                    }
                }
                catch (Exception ex)
                {
                    ExceptionLog.ExceptionLog.Instance.Write("MessageWorker.Send", ex);
                }
            }
        }
    }
}
