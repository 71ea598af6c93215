/*
 * Holds a product name, a firmware version and a release date as an immutable value that can be
 * equality-tested and ordered. Equality, hashing and ordering use only the version and release
 * date, and every operator delegates to Equals or CompareTo.
 */
using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common
{
    public readonly struct FirmwarePackageInformation : IEquatable<FirmwarePackageInformation>, IComparable<FirmwarePackageInformation>
    {

        #region operators

        public static bool operator ==(FirmwarePackageInformation left, FirmwarePackageInformation right) => left.Equals(right);

        public static bool operator !=(FirmwarePackageInformation left, FirmwarePackageInformation right) => !left.Equals(right);

        public static bool operator >(FirmwarePackageInformation left, FirmwarePackageInformation right) => left.CompareTo(right) > 0;

        public static bool operator <(FirmwarePackageInformation left, FirmwarePackageInformation right) => left.CompareTo(right) < 0;

        public static bool operator >=(FirmwarePackageInformation left, FirmwarePackageInformation right) => left.CompareTo(right) >= 0;

        public static bool operator <=(FirmwarePackageInformation left, FirmwarePackageInformation right) => left.CompareTo(right) <= 0;

        #endregion operators

        #region properties

        /// <summary>
        /// Not used by Equals, GetHashCode or CompareTo, so two packages for different products
        /// with the same version and date are equal.
        /// </summary>
        internal string ProductName { get; }

        internal Version OverallFirmwareVersion { get; }

        internal DateTime ReleaseDate { get; }

        #endregion properties

        #region constructors

        /// <summary>
        /// Stores the arguments as given; null names and versions are accepted.
        /// </summary>
        public FirmwarePackageInformation(string productName, Version overallFirmwareVersion, DateTime releaseDate)
        {
            ProductName = productName;
            OverallFirmwareVersion = overallFirmwareVersion;
            ReleaseDate = releaseDate;
        }

        #endregion constructors



        /// <summary>
        /// A null version matches only another null version; otherwise the versions and release
        /// dates must both be value-equal.
        /// </summary>
        public bool Equals(FirmwarePackageInformation other)
        {
            if (OverallFirmwareVersion is null)
            {
                if (other.OverallFirmwareVersion is not null)
                {
                    return false;
                }
            }
            else
            {
                if (!OverallFirmwareVersion.Equals(other.OverallFirmwareVersion))
                {
                    return false;
                }
            }
            if (!ReleaseDate.Equals(other.ReleaseDate))
            {
                return false;
            }
            return true;
        }

        public override bool Equals(object obj)
        {
            return obj is FirmwarePackageInformation value
                ? Equals(value)
                : base.Equals(obj);
        }

        public override int GetHashCode()
        {
            // Because ?? binds looser than ^, this is the version's hash when a version is set,
            // and the release date's hash only when the version is null.
            return OverallFirmwareVersion?.GetHashCode() ?? 0 ^ ReleaseDate.GetHashCode();
        }

        public int CompareTo(FirmwarePackageInformation other)
        {
            if (OverallFirmwareVersion != other.OverallFirmwareVersion)
            {
                // A null version is compared as 0.0, so null against 1.0 is negative; components
                // compare numerically, so 1.2 against 1.10 is also negative.
                return (OverallFirmwareVersion ?? new Version()).CompareTo(other.OverallFirmwareVersion ?? new Version());
            }
            // Equal versions fall through to ordering by release date.
            if (ReleaseDate.CompareTo(other.ReleaseDate) != 0)
                return ReleaseDate.CompareTo(other.ReleaseDate);
            return 0;
        }
    }
}
