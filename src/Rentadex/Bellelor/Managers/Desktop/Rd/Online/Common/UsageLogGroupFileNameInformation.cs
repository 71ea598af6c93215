using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common
{
    /// <summary>
    /// Equality covers the path, the serial number and the date together, so two log files with the
    /// same serial number and date but different paths are distinct.
    /// </summary>
    public readonly struct UsageLogGroupFileNameInformation : IEquatable<UsageLogGroupFileNameInformation>
    {

        #region operators

        /// <summary>Determines where operands are equal.</summary>
        /// <param name="left">
        ///   The value on the left of the operator.
        /// </param>
        /// <param name="right">
        ///   The value on the right of the operator.
        /// </param>
        /// <returns>
        ///   True if the left operand is equal to the right operand.
        /// </returns>
        public static bool operator ==(UsageLogGroupFileNameInformation left, UsageLogGroupFileNameInformation right) => left.Equals(right);

        /// <summary>Determines where operands are not equal.</summary>
        /// <param name="left">
        ///   The value on the left of the operator.
        /// </param>
        /// <param name="right">
        ///   The value on the right of the operator.
        /// </param>
        /// <returns>
        ///   True if the left operand is not equal to the right operand.
        /// </returns>
        public static bool operator !=(UsageLogGroupFileNameInformation left, UsageLogGroupFileNameInformation right) => !left.Equals(right);

        #endregion operators

        #region properties
        /// <summary>
        /// Display names are read by components that show property labels, such as a property grid
        /// or data binding.
        /// </summary>
        [DisplayName("File Path")]
        public string FilePath { get; }

        [DisplayName("Integrated Financial Systems Serial Number")]
        public string IntegratedFinancialSystemsSerialNumber { get; }

        [DisplayName("File Name Date")]
        public DateTime? FileNameDate { get; }
        #endregion properties

        #region constructors
        /// <summary>
        /// Newtonsoft.Json builds instances through this constructor, matching JSON property names
        /// to its parameter names, because the properties have no setters.
        /// </summary>
        [JsonConstructor]
        internal UsageLogGroupFileNameInformation(string filePath, string integratedFinancialSystemsSerialNumber, DateTime? fileNameDate)
        {
            FilePath = filePath;
            IntegratedFinancialSystemsSerialNumber = integratedFinancialSystemsSerialNumber;
            FileNameDate = fileNameDate;
        }
        #endregion constructors

        #region methods

        /// <summary>Determines whether the specified object is equal to this instance.</summary>
        /// <param name="other">The object to compare with the current instance.</param>
        /// <returns><c>true</c> if the specified object is equal to this instance; otherwise, <c>false</c>.</returns>
        public bool Equals(UsageLogGroupFileNameInformation other)
        {
            if (FilePath is null)
            {
                if (other.FilePath is not null)
                {
                    return false;
                }
            }
            else
            {
                // string.Equals here is ordinal and case-sensitive, so paths differing only in
                // letter case count as different files.
                if (!FilePath.Equals(other.FilePath))
                {
                    return false;
                }
            }
            if (IntegratedFinancialSystemsSerialNumber is null)
            {
                if (other.IntegratedFinancialSystemsSerialNumber is not null)
                {
                    return false;
                }
            }
            else
            {
                if (!IntegratedFinancialSystemsSerialNumber.Equals(other.IntegratedFinancialSystemsSerialNumber))
                {
                    return false;
                }
            }
            // Nullable equality treats two missing dates as equal and a missing date as unequal to
            // any real date.
            if (!FileNameDate.Equals(other.FileNameDate))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Determines whether the specified <see cref="object"/> is equal to this instance.
        /// </summary>
        /// <param name="obj">The <see cref="object"/> to compare with this instance.</param>
        /// <returns><c>true</c> if the specified <see cref="object"/> is equal to this instance; otherwise, <c>false</c>.</returns>
        public override bool Equals(object obj)
        {
            return obj is UsageLogGroupFileNameInformation value
                ? Equals(value)
                : base.Equals(obj);
        }

        /// <summary>
        /// Returns a hash code for this instance.
        /// </summary>
        /// <returns>
        /// A hash code for this instance, suitable for use in hashing algorithms and data structures like a hash table.
        /// </returns>
        public override int GetHashCode()
        {
            // The ?? operator binds looser than ^, so this yields the path hash whenever the path
            // is set, else the serial number hash, else only the date hash. Equal values still
            // hash alike because equality requires all three fields to match.
            var returnVal = FilePath?.GetHashCode() ??
                IntegratedFinancialSystemsSerialNumber?.GetHashCode() ??
                0 ^ FileNameDate.GetHashCode()
                ;

            return returnVal;
        }

        #endregion methods
    }

}
