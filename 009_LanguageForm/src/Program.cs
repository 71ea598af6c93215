using System;
using System.Windows.Forms;

namespace MRXLanguage
{
    /// <summary>
    /// The start of the language editor.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application. The first argument, "Application.Form" (for
        /// example "MRXManager.MenuForm"), picks the filters the editor opens with.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new LanguageForm.LanguageForm(args));
        }
    }
}
