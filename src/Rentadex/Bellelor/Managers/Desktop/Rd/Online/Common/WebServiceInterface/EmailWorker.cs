using System;
using System.Net.Mail;
using System.Threading;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface
{
    /// <summary>
    /// Sends an e-mail through the SMTP mail server (the registry's "Mail Server" value) on a
    /// background thread.
    /// </summary>
    public static class EmailWorker
    {
        /// <summary>
        /// Sends the mail; szTo, cc and bcc may each hold several addresses separated by commas, and
        /// cc and bcc may be null or empty. emailSentCallback (if any) is called on the background
        /// thread with the outcome: no exception when the server took the mail.
        /// </summary>
        public static void Send(string mailServer, string szFrom, string szTo, string cc, string bcc, string szSubject, string szBody, Action<SendProgressState> emailSentCallback)
        {
            EmailObject emailObject = new EmailObject(mailServer, szTo, szFrom, szSubject, szBody, string.Empty);

            ThreadPool.QueueUserWorkItem(state => SendEmail(emailObject, cc, bcc, emailSentCallback));
        }

        private static void SendEmail(EmailObject emailObject, string cc, string bcc, Action<SendProgressState> emailSentCallback)
        {
            Exception exception = null;

            try
            {
                using (MailMessage mailMessage = new MailMessage(emailObject.From, emailObject.To, emailObject.Subject, emailObject.Body))
                using (SmtpClient smtpClient = new SmtpClient(emailObject.MailServer))
                {
                    if (!string.IsNullOrEmpty(cc))
                    {
                        mailMessage.CC.Add(cc);
                    }

                    if (!string.IsNullOrEmpty(bcc))
                    {
                        mailMessage.Bcc.Add(bcc);
                    }

                    smtpClient.Send(mailMessage);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("EmailWorker.Send", ex);
                exception = ex;
            }

            emailSentCallback?.Invoke(new SendProgressState(emailObject, exception));
        }
    }
}
