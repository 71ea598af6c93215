using System;
using System.Threading;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;

using CommonMRXData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData.MRXData;

namespace MRXManager.MRXThread
{
    /// <summary>
    /// Loads the menu and configuration tables from the web service into the configuration file
    /// (the "Configuration Upgrade" the registry asks for), then tells the menu tab through its
    /// mLoadMRXConfigThreadFinished delegate, which rereads the file.
    /// </summary>
    public class MRXConfigLoadThread
    {
        #region Fields

        private readonly ManualResetEvent mEventStop;
        private readonly ManualResetEvent mEventStopped;
        private readonly MenuForm.MenuForm mForm;

        #endregion

        #region Constructor

        public MRXConfigLoadThread(ManualResetEvent eventStop, ManualResetEvent eventStopped, MenuForm.MenuForm form)
        {
            mEventStop = eventStop;
            mEventStopped = eventStopped;
            mForm = form;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Runs the load on the calling thread.
        /// </summary>
        public void Run()
        {
            var systemMessageData = SystemMessageData.SystemMessageData.Instance;
            var language = LanguageData.Instance;

            try
            {
                if (mEventStop.WaitOne(0, true))
                {
                    return;
                }

                systemMessageData.Text(language.GetTagFromName("MRXManager.MenuForm.LoadingConfiguration", "Loading the menu configuration from the web service"), SystemMessageData.SystemMessageData.Message.Information);

                if (CommonMRXData.Instance.ReadConfigDatabase())
                {
                    systemMessageData.Text(language.GetTagFromName("MRXManager.MenuForm.ConfigurationLoaded", "Menu configuration loaded"), SystemMessageData.SystemMessageData.Message.Information);
                    systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Information);
                }
                else
                {
                    systemMessageData.Text(language.GetTagFromName("MRXManager.MenuForm.ErrorLoadingConfiguration", "Error loading the menu configuration; the configuration file is kept"), SystemMessageData.SystemMessageData.Message.Error);
                    systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Error);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXConfigLoadThread.Run", ex);
            }
            finally
            {
                mEventStopped.Set();
                // Closes the tab's wait dialog and rereads the configuration file.
                mForm.Invoke(mForm.mLoadMRXConfigThreadFinished);
            }
        }

        #endregion
    }
}
