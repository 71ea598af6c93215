using System.Collections.Generic;
using System.IO;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager
{
    /// <summary>
    /// Finds the version XML files (Settings.VersionXmlFileName) that describe the products kept
    /// in a data directory.
    /// </summary>
    public static class VersionXmlFinder
    {
        /// <summary>
        /// Full paths of every version XML file in the directory, and in all its subdirectories
        /// when recursive is true. Throws DirectoryNotFoundException when the directory is missing.
        /// </summary>
        public static IEnumerable<string> EnumerateVersionXmlFiles(string directory, bool recursive)
        {
            return Directory.EnumerateFiles(directory, Settings.Default.VersionXmlFileName, recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly);
        }
    }
}
