/*
 * Sets up logging for one assembly. It first calls Code.Logging.Log4NetInitializer with the
 * error-log folder and a path made of a literal "{0}" segment plus the assembly name. It then
 * applies the log4net configuration file whose name comes from a settings format string. Finally
 * it returns the logger for rootAssemblyType.
 */
namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Logging
{
    using log4net;
    using log4net.Config;
    using System;
    using System.IO;

    public static class Log4NetInitializer
    {
        public static ILog Create(string assemblyName, Type rootAssemblyType)
        {
            Properties.Settings settings = Properties.Settings.Default;

            Code.Logging.Log4NetInitializer.Create(assemblyName, rootAssemblyType, FileManagement.GetFolderPath(FileManagement.FolderType.ErrorLogs), Path.Combine("{0}", assemblyName));
            // The settings format string is filled with assemblyName to name the config file,
            // which XmlConfigurator applies after the delegated setup.
            FileInfo fileToBeConfigured = new FileInfo(string.Format(settings.Log4NetConfigFileNameFormatString, assemblyName));
            XmlConfigurator.Configure(fileToBeConfigured);

            return LogManager.GetLogger(rootAssemblyType);
        }
    }
}
