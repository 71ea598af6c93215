using System;
using System.IO;
using System.Reflection;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager
{
    /// <summary>
    /// Reads the identity an assembly was built with: its product, company and description
    /// attributes and the time its file was written.
    /// </summary>
    public static class AssemblyExtensions
    {
        /// <summary>
        /// Appended to the registry root path, so a debug build keeps its preferences apart from
        /// those of the released program. Empty in a release build.
        /// </summary>
#if DEBUG
        public static string BuildNameSuffix { get; } = " (Debug)";
#else
        public static string BuildNameSuffix { get; } = string.Empty;
#endif

        /// <summary>
        /// The AssemblyProduct attribute, for example "MRXManager"; null when the assembly has none.
        /// </summary>
        public static string GetProductName(this Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
        }

        /// <summary>
        /// The AssemblyCompany attribute; null when the assembly has none.
        /// </summary>
        public static string GetCompanyName(this Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;
        }

        /// <summary>
        /// The AssemblyDescription attribute; null when the assembly has none.
        /// </summary>
        public static string GetDescription(this Assembly assembly)
        {
            return assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;
        }

        /// <summary>
        /// When the assembly's file was last written, in UTC. Deterministic builds leave no real
        /// time in the PE header, so the file's own time stands for the build time.
        /// </summary>
        public static DateTime GetUtcBuildTimestamp(this Assembly assembly)
        {
            return File.GetLastWriteTimeUtc(assembly.Location);
        }
    }
}
