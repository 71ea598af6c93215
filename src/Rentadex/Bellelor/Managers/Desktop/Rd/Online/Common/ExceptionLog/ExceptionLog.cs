/*
 * Writes error reports in two ways: it appends plain text to a log file, or it passes formatted
 * exception text to log4net. One shared instance is created on first use through Instance. That
 * instance resolves its file path once, when it is constructed, and creates the file with a header
 * line if the file is absent. The Exception overloads build their text with the recursive
 * GetExceptionLogMessages, which walks inner exceptions, and they log through log4net rather than
 * FilePath.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog
{
    public class ExceptionLog
    {
        #region Static Declarations

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Builds the report recursively from the type name, the message with each line
        /// re-indented, the stack trace, and then any inner exceptions. An AggregateException with
        /// inner exceptions formats each of them one level deeper and joins them with blank lines.
        /// Otherwise a single InnerException is appended. With neither, the trailing null adds
        /// nothing. Example: indentLevel 1 and message "a\nb" give indent "\t" and the lines "\ta"
        /// and "\tb".
        /// </summary>
        static string GetExceptionLogMessages(Exception exception, int indentLevel = 0)
        {
            string indent = new string('\t', indentLevel);
            return
                indent + "An exception of type " + exception.GetType().Name + " occurred.\r\n" +
                indent + "Message:\r\n" +
                indent + exception.Message?.Replace("\n", "\n" + indent) + "\r\n\r\n" +
                indent + "StackTrace:\r\n" +
                indent + exception.StackTrace +
                (
                exception is AggregateException aggregateException && aggregateException.InnerExceptions.Count > 0 ?
                    "\r\n\r\n" + indent + "Inner Exceptions:\r\n" + string.Join(string.Format("{0}{0}", Environment.NewLine), aggregateException.InnerExceptions.Select((innerException) => GetExceptionLogMessages(innerException, indentLevel + 1))) :
                    exception.InnerException != null ?
                        "\r\n\r\n" + indent + "Inner Exception:\r\n" + GetExceptionLogMessages(exception.InnerException) :
                        null
                );
        }

        /// <summary>
        /// Returns the full path in the error-logs folder, first creating the file with a
        /// timestamped header line if it does not exist. It returns null when creation fails, so
        /// FilePath can be null.
        /// </summary>
        static string CreateOrFindLogFilePath(string fileName)
        {
            string logFilepath = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.ErrorLogs), fileName);

            if (!File.Exists(logFilepath))
            {
                try
                {
                    using (StreamWriter streamWriter = File.CreateText(logFilepath))
                    {
                        streamWriter.WriteLine($"Exception Log (created on: {DateTime.Now})");
                        streamWriter.Close();
                    }
                }
                catch
                {
                    return null;
                }
            }

            return logFilepath;
        }

        #endregion

        #region Properties and Constructors

        static ExceptionLog instance = null;
        /// <summary>
        /// Created on the first get and reused on every later get.
        /// </summary>
        public static ExceptionLog Instance
        {
            get { return instance = instance ?? new ExceptionLog(); }
        }

        /// <summary>
        /// Represents the FilePath property
        /// </summary>
        public string FilePath { get; } = CreateOrFindLogFilePath(Properties.Settings.Default.ExceptionLogFileName);

        #endregion

        #region Methods

        void Write(string exceptionMessage, StreamWriter streamWriter)
        {
            streamWriter.WriteLine("{0} {1}", DateTime.Now.ToLongTimeString(), DateTime.Now.ToLongDateString());
            streamWriter.WriteLine(exceptionMessage);
        }

        /// <summary>
        /// Writes exception message to file
        /// </summary>
        /// <param name="exceptionMessage"></param>
        public void Write(string exceptionMessage)
        {
            // Every failure is swallowed, including a null FilePath, so this overload never throws
            // to its caller.
            try
            {
                using (StreamWriter streamWriter = File.AppendText(FilePath))
                {
                    Write(exceptionMessage, streamWriter);

                    streamWriter.Flush();
                    streamWriter.Close();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sends one log4net error entry that joins a timestamp, the module name and the formatted
        /// exception text, and it also passes the exception object.
        /// </summary>
        public void Write(string moduleName, Exception exception)
        {
            log.Error(DateTime.Now.ToLongTimeString() + " " + DateTime.Now.ToLongDateString() + "\r\n" + moduleName + "\r\n" + GetExceptionLogMessages(exception), exception);
        }

        /// <summary>
        /// Gets exception message and adds it to Exceptionlog file
        /// </summary>
        /// <param name="exception"></param>
        public void Write(Exception exception)
        {
            // Logs the timestamp and the formatted text as two separate log4net entries.
            log.Error(DateTime.Now.ToString());
            log.Error(GetExceptionLogMessages(exception));
        }
        #endregion
    }
}
