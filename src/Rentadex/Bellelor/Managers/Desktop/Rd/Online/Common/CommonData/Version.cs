using System;
using System.IO;
using System.Reflection;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// A product release: its name, version number, release date and where its installer comes
    /// from. Read from a program's assembly, a Version.xml file or the web service's version
    /// record, and stored in the binary configuration file.
    /// </summary>
    [Serializable]
    public class Version
    {
        public string product;
        public int major;
        public short minor;
        public int? build;
        public int? revision;
        public Date date;
        public string description;
        public string installer;
        public string localDownloadDirectory;
        public string releaseNotes;

        /// <summary>
        /// An empty version, 0.0 with an empty date and no texts.
        /// </summary>
        public Version()
        {
            Clear();
        }

        /// <summary>
        /// A release given part by part, in the order of the web service's version record and
        /// of Version.xml.
        /// </summary>
        public Version(byte day, byte month, short year, int major, short minor, string description, string installer, string localDownloadDirectory, string product, string releaseNotes, int? build, int? revision)
        {
            this.date = new Date(day, month, year);
            this.major = major;
            this.minor = minor;
            this.description = description;
            this.installer = installer;
            this.localDownloadDirectory = localDownloadDirectory;
            this.product = product;
            this.releaseNotes = releaseNotes;
            this.build = build;
            this.revision = revision;
        }

        /// <summary>
        /// An installed program: its file version, product name, description and build date.
        /// </summary>
        public Version(System.Version version, string productName, string description, DateTime utcBuildTimestamp)
            : this((byte)utcBuildTimestamp.Day, (byte)utcBuildTimestamp.Month, (short)utcBuildTimestamp.Year, version.Major, (short)version.Minor, description, string.Empty, string.Empty, productName, string.Empty, version.Build, version.Revision)
        {
        }

        /// <summary>
        /// The version an assembly was built as, named by its product attribute.
        /// </summary>
        public Version(Assembly assembly)
            : this(assembly.GetName().Version, assembly.GetProductName(), assembly.GetDescription(), assembly.GetUtcBuildTimestamp())
        {
        }

        /// <summary>
        /// Reads a product's Version.xml. Its LocalDownloadSubdirectory is taken as relative to
        /// the data directory, so localDownloadDirectory is a full path.
        /// </summary>
        public static Version ReadFromXml(string szFile, string szDataDirectory)
        {
            Version version = ProductVersionInformation.ReadFromXmlAsMrxVersion(szFile);
            version.localDownloadDirectory = Path.Combine(szDataDirectory, version.localDownloadDirectory ?? string.Empty);
            return version;
        }

        public void Clear()
        {
            product = string.Empty;
            major = 0;
            minor = 0;
            build = null;
            revision = null;
            date = new Date();
            description = string.Empty;
            installer = string.Empty;
            localDownloadDirectory = string.Empty;
            releaseNotes = string.Empty;
        }

        /// <summary>
        /// The product, version and date on one line, for the log, for example
        /// "MRXManager 1.4.2 07/03/2021".
        /// </summary>
        public string AsString()
        {
            return string.Format("{0} {1} {2}", product, ToString(), date);
        }

        /// <summary>
        /// The version number, for example "1.4" or "1.4.2.0" when build and revision are known.
        /// </summary>
        public override string ToString()
        {
            return major + "." + minor + (build.HasValue ? "." + build.Value + (revision.HasValue ? "." + revision.Value : string.Empty) : string.Empty);
        }

        /// <summary>
        /// Orders by major, minor, build and revision, a missing build or revision counting as 0.
        /// Any version is greater than none (null).
        /// </summary>
        private static int Compare(Version left, Version right)
        {
            if (left is null || right is null)
            {
                return (left is null ? 0 : 1) - (right is null ? 0 : 1);
            }

            int result = left.major.CompareTo(right.major);
            if (result == 0)
            {
                result = left.minor.CompareTo(right.minor);
            }
            if (result == 0)
            {
                result = (left.build ?? 0).CompareTo(right.build ?? 0);
            }
            if (result == 0)
            {
                result = (left.revision ?? 0).CompareTo(right.revision ?? 0);
            }
            return result;
        }

        public static bool operator >(Version left, Version right)
        {
            return Compare(left, right) > 0;
        }

        public static bool operator <(Version left, Version right)
        {
            return Compare(left, right) < 0;
        }
    }
}
