/*
 * Builds the password-reset message. Sender details come from the constructor, and the recipient
 * address is the context's user name. The HTML body is an embedded resource template whose
 * placeholders are filled with HTML-encoded values from the context.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;

namespace Rentadex.Bellelor.Emails.ResetPasswordEmail
{
    public class ResetPasswordEmail : IEmail
    {
        private ResetPasswordEmailContext _ctx;
        private string _from;
        private string _fromName;
        private string _subject = "RD Manager™ Online - Password Reset";

        public ResetPasswordEmail(string from, string fromName, ResetPasswordEmailContext ctx)
        {
            _from = from;
            _fromName = fromName;
            _ctx = ctx;
        }

        public string To
        {
            get
            {
                return _ctx.CustomerUserName;
            }
        }

        public string From
        {
            get
            {
                return _from;
            }
        }
        
        public string FromName
        {
            get
            {
                return _fromName;
            }
        }

        public string Subject
        {
            get
            {
                return _subject;
            }
        }

        /// <summary>
        /// Takes the first embedded resource whose name ends with partialName, ignoring case, so
        /// the namespace prefix of the resource name need not be known. Throws
        /// FileNotFoundException when no name matches.
        /// </summary>
        private string ReadBody(string partialName = "ResetPasswordEmailBody.html")
        {
            Assembly assembly = Assembly.GetExecutingAssembly();
            string resourceName = assembly.GetManifestResourceNames().FirstOrDefault(name => name.EndsWith(partialName, System.StringComparison.OrdinalIgnoreCase));
            if (resourceName == null)
            {
                throw new FileNotFoundException($"Resource ending with '{partialName}' not found.");
            }

            using (Stream stream = assembly.GetManifestResourceStream(resourceName))
            {
                using (StreamReader reader = new StreamReader(stream))
                {
                    string body = reader.ReadToEnd();
                    return body;
                }
            }
        }

        public string Body()
        {
            // The greeting name is the part of the user name before the first '@', so
            // "name@domain" gives "name"; a user name without '@' is used whole. Every value is
            // HTML-encoded, so markup inside it shows as text rather than changing the page.
            return new StringBuilder(this.ReadBody("ResetPasswordEmailBody.html"))
#pragma warning disable CA1307 // Specify StringComparison
                        .Replace("{customerName}", WebUtility.HtmlEncode(_ctx.CustomerUserName.Split('@')[0]))
#pragma warning restore CA1307 // Specify StringComparison
                        .Replace("{customerUserName}", WebUtility.HtmlEncode(_ctx.CustomerUserName))
                        .Replace("{newPassword}", WebUtility.HtmlEncode(_ctx.NewPassword))
                        .ToString();
        }
    }
}
