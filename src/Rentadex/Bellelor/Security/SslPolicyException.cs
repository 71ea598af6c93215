/*
 * Turns a refused server certificate into an exception whose message names the policy errors and
 * lists each errored chain element, while keeping the full validation details and the original
 * WebException.
 */
using System;
using System.Linq;
using System.Net;

namespace Rentadex.Bellelor.Security
{
    /// <summary>
    /// A web request that failed because the server's certificate did not pass validation.
    /// </summary>
    public class SslPolicyException : Exception
    {
        /// <summary>
        /// The message puts the policy errors in parentheses, then one new line per errored
        /// element, as written by its ToString: "Subject: status; status".
        /// </summary>
        public SslPolicyException(SslPolicyErrorsInformation sslPolicyErrorsInformation, WebException innerException)
            : base(string.Format("The server's certificate was refused ({0}).{1}", sslPolicyErrorsInformation.PolicyErrors,
                string.Concat(sslPolicyErrorsInformation.ErroredChainElements.Select(element => Environment.NewLine + element))), innerException)
        {
            SslPolicyErrorsInformation = sslPolicyErrorsInformation;
        }

        public SslPolicyErrorsInformation SslPolicyErrorsInformation { get; }
    }
}
