namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    /// <summary>
    /// Where a product's local version was found.
    /// </summary>
    internal enum VersionType
    {
        /// <summary>In the data folder: a downloaded setup program or a Version.xml file.</summary>
        Downloaded,

        /// <summary>The installed program.</summary>
        Installed
    }
}
