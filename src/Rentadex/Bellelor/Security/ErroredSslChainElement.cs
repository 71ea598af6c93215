using System.Linq;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace Rentadex.Bellelor.Security
{
    /// <summary>
    /// A certificate of a server's chain that failed validation, with what was wrong with it.
    /// </summary>
    public class ErroredSslChainElement
    {
        public ErroredSslChainElement(X509ChainElement chainElement)
        {
            Subject = chainElement.Certificate?.Subject;
            Statuses = chainElement.ChainElementStatus.Select(status => status.StatusInformation?.Trim()).ToArray();
        }

        /// <summary>
        /// The certificate's subject.
        /// </summary>
        public string Subject { get; }

        /// <summary>
        /// The validation errors of the certificate.
        /// </summary>
        public string[] Statuses { get; }

        public override string ToString()
        {
            return Subject + ": " + string.Join("; ", Statuses);
        }
    }
}
