using System.Reflection;

using log4net;

namespace MRXManager.SystemMessageLog
{
    /// <summary>
    /// Keeps a record of every line shown on the message pad, in the program's log (log4net), so
    /// that what the user was told can be read back after the window is closed.
    /// </summary>
    public class SystemMessageLog
    {
        #region Fields

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        #endregion

        #region Properties

        /// <summary>
        /// The one instance SystemMessageData writes through.
        /// </summary>
        public static SystemMessageLog Instance { get; } = new SystemMessageLog();

        #endregion

        #region Constructor

        private SystemMessageLog()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Records one message pad line.
        /// </summary>
        public void Write(string text)
        {
            log.Info(text);
        }

        #endregion
    }
}
