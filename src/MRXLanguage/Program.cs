using System;
using System.Reflection;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Logging;

namespace MRXLanguage
{
    /// <summary>
    /// The start of the language editor.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: logging (where the editor's ExceptionLog
        /// entries go), then the editor. The first argument, "Application.Form" (for example
        /// "MRXManager.MenuForm"), picks the filters the editor opens with.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Log4NetInitializer.Create(Assembly.GetExecutingAssembly().GetName().Name, typeof(Program));

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LanguageForm.LanguageForm(args));
        }
    }
}
