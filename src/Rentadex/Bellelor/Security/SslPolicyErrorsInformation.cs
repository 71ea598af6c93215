using System.Net.Security;

namespace Rentadex.Bellelor.Security
{
    /// <summary>
    /// The outcome of a server certificate validation: the policy errors and the certificates of
    /// the chain that were in error.
    /// </summary>
    public class SslPolicyErrorsInformation
    {
        public SslPolicyErrorsInformation(SslPolicyErrors policyErrors, ErroredSslChainElement[] erroredChainElements)
        {
            PolicyErrors = policyErrors;
            ErroredChainElements = erroredChainElements;
        }

        public SslPolicyErrors PolicyErrors { get; }

        public ErroredSslChainElement[] ErroredChainElements { get; }
    }
}
