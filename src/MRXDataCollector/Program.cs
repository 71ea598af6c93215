using System;
using System.Reflection;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Logging;

namespace MRXDataCollector
{
    /// <summary>
    /// The Data Collector program, which MRXManager's usage-log tab starts with the paths of the
    /// selected usage-log JSON files as its arguments.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Logging (where the window's ExceptionLog entries go), then the main window with the
        /// usage-log files named on the command line.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Log4NetInitializer.Create(Assembly.GetExecutingAssembly().GetName().Name, typeof(Program));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DataCollectorForm(args));
        }
    }
}
