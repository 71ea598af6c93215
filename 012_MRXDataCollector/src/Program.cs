using System;
using System.Windows.Forms;

namespace MRXDataCollector
{
    /// <summary>
    /// The Data Collector program, which MRXManager's usage-log tab starts with the paths of the
    /// selected usage-log JSON files as its arguments.
    /// </summary>
    internal static class Program
    {
        /// <summary>
        /// Shows the main window with the usage-log files named on the command line.
        /// </summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new DataCollectorForm(args));
        }
    }
}
