using System;
using System.IO;
using System.Windows.Forms;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Logging;

namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater
{
    /// <summary>
    /// The start of the updater ("Update Manager™", RdManagerOnlineUpdater).
    /// </summary>
    static class Program
    {
        /// <summary>
        /// Makes the program's own folder the current directory, sets up the log and shows the
        /// update manager window until it closes.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // The updater is installed next to MRXManager: the window loads the MRXManager
            // executable from the current directory and looks there for the programs it must close
            // before an installation, so the current directory is the program's own folder, as
            // when the installer's shortcut starts it.
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);

            var log = Log4NetInitializer.Create(typeof(Program).Assembly.GetName().Name, typeof(Program));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new UpdateManagerForm(log));
        }
    }
}
