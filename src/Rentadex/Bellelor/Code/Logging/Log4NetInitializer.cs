using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Rentadex.Bellelor.Code.Logging
{
    /// <summary>
    /// Sets up log4net to write every level of message to a file per day under a log folder.
    /// </summary>
    public static class Log4NetInitializer
    {
        /// <summary>
        /// Adds a file appender to the root logger and returns the logger of the root type. The
        /// file's path is the log folder joined with fileNameFormat, whose {0} is the day
        /// (yyyy-MM-dd), plus ".log".
        /// </summary>
        public static ILog Create(string assemblyName, Type rootAssemblyType, string logFolderPath, string fileNameFormat)
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository(rootAssemblyType.Assembly);

            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();

            var appender = new FileAppender
            {
                Name = assemblyName,
                File = Path.Combine(logFolderPath, string.Format(fileNameFormat, System.DateTime.Now.ToString("yyyy-MM-dd")) + ".log"),
                AppendToFile = true,
                LockingModel = new FileAppender.MinimalLock(),
                Layout = layout
            };
            appender.ActivateOptions();

            hierarchy.Root.AddAppender(appender);
            hierarchy.Root.Level = log4net.Core.Level.All;
            hierarchy.Configured = true;

            return LogManager.GetLogger(rootAssemblyType);
        }
    }
}
