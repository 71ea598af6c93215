/*
 * Sends any IEmail through SendGrid. SendAsync builds a single-recipient message with an HTML body
 * from the email's members. The two synchronous wrappers run SendAsync on a task.
 */
using System;
using System.Threading.Tasks;
using SendGrid;
using SendGrid.Helpers.Mail;

namespace Rentadex.Bellelor.Emails
{
    public static class Email
    {
        public static void FireAndForget(string apiKey, IEmail email)
        {
            Task.Factory.StartNew(() => SendAsync(apiKey, email));
        }

        public static int Send(string apiKey, IEmail email)
        {
            var task = Task.Factory.StartNew(() => SendAsync(apiKey, email).Result);
            // Blocks until SendGrid responds, then casts the HttpStatusCode enum to its number, so
            // Accepted becomes 202.
            return (int)task.Result.StatusCode;
        }

        public static async Task<Response> SendAsync(string apiKey, IEmail email)
        {
            var message = new SendGridMessage()
            {
                From = new EmailAddress(email.From, email.FromName),
                Subject = email.Subject,
                HtmlContent = email.Body()
            };
            message.AddTo(email.To);

            var client = new SendGridClient(apiKey);
            return await client.SendEmailAsync(message);
        }
    }
}
