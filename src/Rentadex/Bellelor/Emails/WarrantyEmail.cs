/*
 * Builds the warranty-extension message the same way as the reset email: a fixed subject, the
 * recipient taken from the context's user name, and an embedded HTML template. Each placeholder is
 * replaced across the whole template in its own StringBuilder pass. Product details are always
 * HTML-encoded. Address parts are encoded only when they hold text and are otherwise dropped.
 */
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;

namespace Rentadex.Bellelor.Emails
{
    public class WarrantyEmail : IEmail
    {
        private WarrantyEmailContext _ctx;
        private string _from;
        private string _fromName;
        private string _subject = "RD Manager™ Online - Product Warranty Extension";

        public WarrantyEmail(string from, string fromName, WarrantyEmailContext ctx)
        {
            _from = from;
            _fromName = fromName;
            _ctx = ctx;
        }

        public string To
        {
            get
            {
                return _ctx.UserName;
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
        /// Matches the resource by case-insensitive name suffix, so only the file name has to
        /// agree. Throws FileNotFoundException if no resource name ends with it.
        /// </summary>
        private string ReadBody(string partialName = "WarrantyEmailBody.html")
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
            // Encodes a non-blank value and appends the suffix, so "Main St" with "," becomes
            // "Main St,". Null, empty or whitespace-only values yield an empty string, so the
            // template shows no stray comma for a missing line.
            string formatVal(string value, string suffix)
            {
                if (!string.IsNullOrWhiteSpace(value)) {
                    return WebUtility.HtmlEncode(value) + suffix;
                }
                return "";
            }

            var labelSerialNumber = "Product Serial Number";
            var labelPurchaseDate = "Purchase Date";
            var labelRegistrationDate = "Registration Date";
            // The label placeholders are replaced with fixed text before their values are filled
            // in. StringBuilder.Replace substitutes every occurrence, so a token repeated in the
            // template is filled each time. The greeting uses the user name up to its first '@'.
            // PostCode gets an empty suffix, so no comma follows it.
            return new StringBuilder(this.ReadBody("WarrantyEmailBody.html"))
#pragma warning disable CA1307 // Specify StringComparison
                        .Replace("{UserName}", WebUtility.HtmlEncode(_ctx.UserName.Split('@')[0]))
#pragma warning restore CA1307 // Specify StringComparison
                        .Replace("{numberOfYears}", WebUtility.HtmlEncode(_ctx.NumberOfYears))
                        .Replace("{Product Serial Number}", labelSerialNumber)
                        .Replace("{szSerialNumber}", WebUtility.HtmlEncode(_ctx.SerialNumber))
                        .Replace("{Purchase Date}", labelPurchaseDate)
                        .Replace("{szPurchaseDate}", WebUtility.HtmlEncode(_ctx.PurchaseDate))
                        .Replace("{Registration Date}", labelRegistrationDate)
                        .Replace("{szRegistrationDate}", WebUtility.HtmlEncode(_ctx.RegistrationDate))
                        .Replace("{Company}", formatVal(_ctx.Company,","))
                        .Replace("{AddressLine1}", formatVal(_ctx.AddressLine1,","))
                        .Replace("{AddressLine2}", formatVal(_ctx.AddressLine2,","))
                        .Replace("{County}", formatVal(_ctx.County,","))
                        .Replace("{Country}", formatVal(_ctx.Country,","))
                        .Replace("{PostCode}", formatVal(_ctx.PostCode,""))
                        .ToString();
        }
    }
}
