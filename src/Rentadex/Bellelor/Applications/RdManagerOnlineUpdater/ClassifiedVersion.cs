using Version = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Version;

namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    /// <summary>
    /// A product's local version together with where it was found.
    /// </summary>
    internal struct ClassifiedVersion
    {
        internal ClassifiedVersion(VersionType versionType, Version version)
        {
            VersionType = versionType;
            Version = version;
        }

        internal VersionType VersionType { get; }

        internal Version Version { get; }
    }
}
