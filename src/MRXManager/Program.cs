using System;
using System.Reflection;
using System.Windows.Forms;

using log4net;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Logging;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;

namespace MRXManager
{
    /// <summary>
    /// The start of MRXManager.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// The main entry point for the application: logging, the registry keys and data folders,
        /// the user's language, then the licence and privacy agreements, which the user must
        /// accept before the main window opens.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            ILog log = Log4NetInitializer.Create(Assembly.GetExecutingAssembly().GetName().Name, typeof(Program));

            try
            {
                log.Info("MRXManager starting");

                // Creates the registry keys and brings the program's data (languages, firmware
                // packages) into the user's data folder.
                MRXRegistry.Instance.Create();

                // Reads the language chosen last time (Languages\Control.xml).
                log.Info("Language: " + LanguageData.Instance.CurrentLanguage);

                // Each prompt shows its agreement until the user accepts it; declining ends the
                // program.
                if (!AgreementManager.IsAgreementAccepted(AgreementManager.AgreementType.EndUserLicenseAgreement))
                {
                    log.Info("End user licence agreement declined");
                    return;
                }
                if (!AgreementManager.IsAgreementAccepted(AgreementManager.AgreementType.PrivacyPolicy))
                {
                    log.Info("Privacy policy declined");
                    return;
                }

                Application.Run(new MRXManagerForm());
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("Program.Main", ex);
            }
        }
    }
}
