using System;
using System.Threading;
using MRXManager;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

namespace MRXManager.ConnectionManager
{
	/// <summary>
	/// This class manages the connection being present between the application and the web service.
	/// </summary>
    public class InternetConnectionThread
    {
        /// <summary>
        /// This attribute is a ManualResetEvent which informs the internet connection thread as when to stop.
        /// </summary>
        private ManualResetEvent mEventStop;

        /// <summary>
        /// This attribute is a ManualResetEvent which informs the UI thread as to when the internet connection thread has stopped.
        /// </summary>
        private ManualResetEvent mEventStopped;

        /// <summary>
        /// This attribute holds the internet connection status.
        /// </summary>
        private ConnectionManager.InternetConnectionStatus mInternetConnectionStatus;
        
        /// <summary>
        /// This member is used to store the MainForm instance.
        /// </summary>
        private MRXManagerForm mForm;

        /// <summary>
        /// This construtor instantiates a new object instance of this class.
        /// </summary>
        /// <param name="eventStop">This parameter is a ManualResetEvent which informs the internet connection thread as when to stop.</param>
        /// <param name="eventStopped">This parameter is a ManualResetEvent which informs the UI thread as to when the internet connection thread has stopped.</param>
        public InternetConnectionThread(ManualResetEvent eventStop,
            ManualResetEvent eventStopped, MRXManagerForm form)
        {
            // Starting as Disconnected means a first successful test counts as a change only if
            // the shared status was not already Connected.
            mEventStop = eventStop;
            mEventStopped = eventStopped;
            mForm = form;
            mInternetConnectionStatus = ConnectionManager.InternetConnectionStatus.Disconnected;
        }
        /// <summary>
        /// This method is executed as a separate thread.
        /// The purpose of this method is to determine when the connection status for the application changes.
        /// </summary>
        public void Run()
        {
            try
            {
                while (!IsThreadCancelled())
                {
                    string errorMessage = String.Empty;

                    //  Record connection status on entry of this loop to determine if its changed...
                    ConnectionManager.InternetConnectionStatus oldInternetConnectionStatus = ConnectionManager.Instance.MyInternetConnectionStatus;

                    //  Then try a connection and use the result to update application status...
                    if (WebServiceInterface.Instance.TestInternetConnection(ref errorMessage))
                    {
                        mInternetConnectionStatus = ConnectionManager.InternetConnectionStatus.Connected;
                        // The form is updated only on a change, which keeps a steady connection
                        // from posting a UI call every five seconds.
                        if (oldInternetConnectionStatus != mInternetConnectionStatus)
                        {
                            ConnectionManager.Instance.MyInternetConnectionStatus = ConnectionManager.InternetConnectionStatus.Connected;
                            // Invoke blocks this thread until the UI thread has run the update, so
                            // the loop cannot move ahead of the form.
                            mForm.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                            {
                                mForm.UpdateInternetConnectionStatus();
                            }));
                        }
                    }
                    else
                    {
                        mInternetConnectionStatus = ConnectionManager.InternetConnectionStatus.Disconnected;
                        if (oldInternetConnectionStatus != mInternetConnectionStatus)
                        {
                            ConnectionManager.Instance.MyInternetConnectionStatus = ConnectionManager.InternetConnectionStatus.Disconnected;
                            mForm.Invoke(new System.Windows.Forms.MethodInvoker(() =>
                            {
                                mForm.UpdateInternetConnectionStatus();
                            }));
                        }
                    }
                    //  Sleep...
                    Thread.Sleep(5000);
                }
            }
            catch (Exception e)
            {
                // Any exception, including one from Invoke on a closed form, ends the loop for
                // good after being logged.
                ExceptionLog.Instance.Write("InternetConnectionThread.Run", e);
            }
        }
        /// <summary>
        /// This method determines if the internet connection thread has been cancelled.
        /// </summary>
        /// <returns>The method returns a value of true if the internet connection thread has been cancelled.</returns>
        private bool IsThreadCancelled()
        {
            try
            {
                //  Did someone signal the thread to terminate?...
                if (mEventStop.WaitOne(0, true))
                {
                    //  Yes. Signal the parent that we are stopping...
                    mEventStopped.Set();
                    return true;
                }
                return false;
            }
            catch (Exception e)
            {
                ExceptionLog.Instance.Write("InternetConnectionThread.IsThreadCancelled", e);
                // A failure while checking is treated as not cancelled, so the caller keeps
                // running.
                return false;
            }
        }
    }
}
