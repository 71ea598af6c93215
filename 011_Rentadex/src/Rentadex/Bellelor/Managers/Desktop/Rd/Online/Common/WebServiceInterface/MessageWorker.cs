using System;
using System.Linq;
using System.Threading;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    /// <summary>
    /// Sends a message between users of the web service on a background thread: one message record
    /// for the message and one unread message-to record for each recipient, which is what the
    /// recipients' message lists are read from.
    /// </summary>
    public static class MessageWorker
    {
        /// <summary>
        /// The status a message-to record starts with, as WebServiceInterface.SendMessage writes it.
        /// </summary>
        private const string UnreadStatus = "UNREAD";

        /// <summary>
        /// Sends the message from szFrom (on behalf of szUserName) to every address in to, cc and
        /// bcc; cc and bcc may be null. messageSentCallback (if any) is called on the background
        /// thread once for each recipient, with the exception that stopped that recipient's record,
        /// or with every recipient when the message record itself could not be added.
        /// </summary>
        public static void Send(string szUserName, string szFrom, string[] to, string[] cc, string bcc, string szSubject, string szBody, Action<SendProgressState> messageSentCallback)
        {
            string[] recipients = to
                .Concat(cc ?? new string[0])
                .Concat(new[] { bcc })
                .Where(recipient => !string.IsNullOrEmpty(recipient))
                .ToArray();

            ThreadPool.QueueUserWorkItem(state => AddMessageRecords(szUserName, szFrom, recipients, szSubject, szBody, messageSentCallback));
        }

        private static void AddMessageRecords(string szUserName, string szFrom, string[] recipients, string szSubject, string szBody, Action<SendProgressState> messageSentCallback)
        {
            WebServiceInterface webServiceInterface = null;
            Exception messageException = null;
            int nMessageId = -1;

            try
            {
                webServiceInterface = WebServiceInterface.Instance;

                DateTime now = DateTime.Now;
                string szError = string.Empty;

                // The web service refuses programs other than the manager and the database
                // administrator; that, like any failure, comes back as WS_ERROR.
                if (webServiceInterface.AddMessageRecord(szUserName, szFrom, now.Day, now.Month, now.Year, now.Hour, now.Minute, now.Second, szSubject, szBody, ref nMessageId, ref szError) == WebServiceInterface.WS_ERROR)
                {
                    messageException = new WebServiceException(WebServiceInterface.WS_ERROR, szError);
                }
            }
            catch (Exception ex)
            {
                messageException = ex;
            }

            foreach (string szRecipient in recipients)
            {
                Exception recipientException = messageException;

                if (recipientException == null)
                {
                    try
                    {
                        string szError = string.Empty;

                        if (webServiceInterface.AddMessageToRecord(nMessageId, szRecipient, UnreadStatus, ref szError) == WebServiceInterface.WS_ERROR)
                        {
                            recipientException = new WebServiceException(WebServiceInterface.WS_ERROR, szError);
                        }
                    }
                    catch (Exception ex)
                    {
                        recipientException = ex;
                    }
                }

                if (recipientException != null)
                {
                    ExceptionLog.ExceptionLog.Instance.Write("MessageWorker.Send", recipientException);
                }

                messageSentCallback?.Invoke(new SendProgressState(new EmailObject(string.Empty, szRecipient, szFrom, szSubject, szBody, string.Empty), recipientException));
            }

            webServiceInterface?.Dispose();
        }
    }
}
