using Rentadex.Bellelor.Data.Security.Ciphering;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace Rentadex.Bellelor.Device.Interfaces.ElectronicCertification
{
    /// <summary>
    /// Represents an electronic certification for some sort of process executed at one point in time.
    /// </summary>
    public readonly struct Certificate : IEquatable<Certificate>
    {
        /// <summary>
        /// This reads back a name written by FromResult. Only the file name without its extension
        /// is deciphered; the extension is appended unchanged. The regex must then supply the named
        /// groups Year, Month, Day, Hour, Minute, Second, Millisecond and CertificateStatus.
        /// </summary>
        public static Certificate FromFile(string filePath, VigenereCipherer fileNameCipherer, 
            CertificateType certificateType,
            Regex certificateFileNameComponentsExtractionRegex)
        {
            string deciphered = fileNameCipherer.Decipher(Path.GetFileNameWithoutExtension(filePath)) + Path.GetExtension(filePath);

            // A deciphered name that does not match falls through to the ArgumentException below.
            if (certificateFileNameComponentsExtractionRegex.IsMatch(deciphered))
            {
                var matchGroups = certificateFileNameComponentsExtractionRegex.Match(deciphered).Groups;
                // int.Parse throws FormatException when a group is absent or not numeric. The
                // DateTime constructor throws ArgumentOutOfRangeException for an impossible date,
                // such as a thirteenth month.
                int GetIntGroupValue(string groupName) => int.Parse(matchGroups[groupName].Value);
                // The rebuilt DateTime has Kind Unspecified. Enum.Parse is case-sensitive here,
                // and it also accepts numeric text.
                return new Certificate(filePath, certificateType, new DateTime(
                    GetIntGroupValue("Year"), 
                    GetIntGroupValue("Month"),
                    GetIntGroupValue("Day"),
                    GetIntGroupValue("Hour"),
                    GetIntGroupValue("Minute"),
                    GetIntGroupValue("Second"),
                    GetIntGroupValue("Millisecond")),
                    (CertificateStatus)Enum.Parse(typeof(CertificateStatus), matchGroups["CertificateStatus"].Value));
            }

            throw new ArgumentException($"The {nameof(filePath)} of \"{filePath}\" " +
                $"has a deciphered file name of \"{deciphered}\" which did not match against the REGEX string of: " +
                $"\"{certificateFileNameComponentsExtractionRegex}\".  The file name " +
                $"must contain an enciphered  {nameof(DateTime)} and {nameof(CertificateStatus)} " +
                $"in this form in order " +
                $"to create a {nameof(Certificate)} from it.", nameof(filePath));
        }

        /// <summary>
        /// The enciphered name is the serial number, the issue time in parentheses and the status
        /// name in brackets. Month, day and hour are unpadded, minutes and seconds take two digits,
        /// and milliseconds take three. Ticks below one millisecond are dropped from the name, so
        /// FromFile yields the same time only to millisecond precision.
        /// </summary>
        public static Certificate FromResult(string outputDirectory,
            string declassifiedIntegratedFinancialSystemsSerialNumber,
            CertificateStatus certificateStatus, DateTime issueDateTime,
            CertificateType certificateType, VigenereCipherer fileNameCipherer, string electronicCertificateFileExtension) => new Certificate(
            Path.Combine(outputDirectory,
                fileNameCipherer.Encipher(string.Format("{0} ({1:yyyy-M-d H-mm-ss.fff}) [{2}]",
                declassifiedIntegratedFinancialSystemsSerialNumber, issueDateTime,
                Enum.GetName(typeof(CertificateStatus), certificateStatus))) +
            "." + electronicCertificateFileExtension), certificateType, issueDateTime, certificateStatus);

        /// <summary>
        /// The certificate passes only when every status equals "PASS", ignoring case. An empty
        /// sequence counts as passed, because All is true for no elements.
        /// </summary>
        public static Certificate FromResult(string outputDirectory,
            string declassifiedIntegratedFinancialSystemsSerialNumber,
            System.Collections.Generic.IEnumerable<string> stati,
            DateTime issueDateTime, CertificateType certificateType,
            VigenereCipherer fileNameCipherer, string electronicCertificateFileExtension) => FromResult(outputDirectory,
                declassifiedIntegratedFinancialSystemsSerialNumber, stati.All(
                    status => string.Equals(status, "PASS", System.StringComparison.OrdinalIgnoreCase)) ? CertificateStatus.Pass :
                    CertificateStatus.Fail, issueDateTime, certificateType, fileNameCipherer, electronicCertificateFileExtension);

        public static bool operator ==(Certificate left, Certificate right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(Certificate left, Certificate right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gets the file path of this <see cref="Certificate"/>.
        /// </summary>
        [DisplayName("File Path")]
        public string FilePath { get; }

        /// <summary>
        /// Gets the <see cref="CertificateType"/> of this <see cref="Certificate"/>.
        /// </summary>
        /// <value>The <see cref="CertificateType"/> of this <see cref="Certificate"/>.</value>
        public CertificateType Type { get; }

        /// <summary>
        /// Gets the issue <see cref="DateTime"/> of this <see cref="Certificate"/>.
        /// </summary>
        [DisplayName("Issue Date Time")]
        public DateTime IssueDateTime { get; }

        /// <summary>
        /// Gets the <see cref="CertificateStatus"/> state of this <see cref="Certificate"/>.
        /// </summary>
        public CertificateStatus Status { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="Certificate"/> struct.
        /// </summary>
        /// <param name="filePath">The file path of this <see cref="Certificate"/>.</param>
        /// <param name="type">The <see cref="CertificateType"/> of this <see cref="Certificate"/>.</param>
        /// <param name="issueDateTime">The issue <see cref="DateTime"/> of this <see cref="Certificate"/> .</param>
        /// <param name="status">The <see cref="CertificateStatus"/> state of this <see cref="Certificate"/>.</param>
        [Newtonsoft.Json.JsonConstructor]
        public Certificate(string filePath, CertificateType type, DateTime issueDateTime, CertificateStatus status)
        {
            FilePath = filePath;
            Type = type;
            IssueDateTime = issueDateTime;
            Status = status;
        }

        /// <summary>
        /// Determines if this <see cref="Certificate"/> is equal to the <paramref name="other"/>
        /// <see cref="Certificate"/>.
        /// </summary>
        /// <param name="other">The <paramref name="other"/> <see cref="Certificate"/> to compare to.</param>
        /// <returns><see langword="true"/> if the two instances of
        /// <see cref="Certificate"/> are equal; <see langword="false"/> otherwise.</returns>
        public bool Equals(Certificate other)
        {
            // FilePath is compared ordinally and case-sensitively, and two null paths are equal.
            // The issue time is compared by ticks, so the same instant with different precision
            // compares unequal.
            return (this.FilePath?.Equals(other.FilePath) ?? other.FilePath == null) && this.Type.Equals(other.Type) &&
                this.IssueDateTime.Equals(other.IssueDateTime) && this.Status.Equals(other.Status);
        }

        /// <summary>
        /// Determines if this <see cref="Certificate"/> and the <paramref name="obj">
        /// object</paramref> are equal.
        /// </summary>
        /// <param name="obj">The <paramref name="obj">object</paramref> to compare
        /// to this <see cref="Certificate"/>.</param>
        /// <returns><see langword="true" /> if the <see cref="Certificate"/> test
        /// and the <paramref name="obj">object</paramref> are equal;
        /// <see langword="false" /> otherwise.
        /// </returns>
        public override bool Equals(object obj)
        {
            if (!(obj is Certificate certificate)) return base.Equals(obj);
            return Equals(certificate);
        }

        public override int GetHashCode()
        {
            return this.FilePath?.GetHashCode() ?? 0 ^ this.Type.GetHashCode() ^
                this.IssueDateTime.GetHashCode() ^ this.Status.GetHashCode();
        }
    }
}
