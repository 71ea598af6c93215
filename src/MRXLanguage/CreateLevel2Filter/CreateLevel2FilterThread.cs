using System;
using System.Threading;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace MRXLanguage.CreateLevel2Filter
{
    /// <summary>
    /// Lists the forms of the application chosen in the language editor's level 1 filter on a
    /// worker thread, while the editor shows its please-wait form.
    /// </summary>
    public class CreateLevel2FilterThread
    {
        /// <summary>
        /// Set by the editor to stop the thread.
        /// </summary>
        private readonly ManualResetEvent mEventStop;

        /// <summary>
        /// Set here once a stop request has been seen.
        /// </summary>
        private readonly ManualResetEvent mEventStopped;

        /// <summary>
        /// The language editor.
        /// </summary>
        private readonly LanguageForm.LanguageForm mForm;

        /// <summary>
        /// The application whose forms are listed.
        /// </summary>
        private readonly String mszLevel1Filter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateLevel2FilterThread"/> class.
        /// </summary>
        /// <param name="eventStop">The event stop.</param>
        /// <param name="eventStopped">The event stopped.</param>
        /// <param name="form">The language editor.</param>
        /// <param name="szLevel1Filter">The application filter.</param>
        public CreateLevel2FilterThread(ManualResetEvent eventStop, ManualResetEvent eventStopped, LanguageForm.LanguageForm form, String szLevel1Filter)
        {
            mEventStop = eventStop;
            mEventStopped = eventStopped;
            mForm = form;
            mszLevel1Filter = szLevel1Filter;
        }

        /// <summary>
        /// Lists the forms, then has the editor fill its level 2 filter on its own thread
        /// (mCreateLevel2FilterThreadFinished), which also closes the please-wait form.
        /// </summary>
        public void Run()
        {
            try
            {
                mForm.CreateLevel2Filter(mszLevel1Filter);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("CreateLevel2FilterThread.Run", ex);
            }
            finally
            {
                // The editor is told even when the listing failed, or its please-wait form would
                // stay open. A stopped thread tells it nothing.
                if (!IsThreadCancelled())
                {
                    // Posted and waited for rather than Invoke'd: while the editor is still
                    // loading, Mono reports no invoke required and Invoke would run the delegate
                    // here, on the worker thread.
                    mForm.EndInvoke(mForm.BeginInvoke(mForm.mCreateLevel2FilterThreadFinished));
                }
            }
        }

        /// <summary>
        /// A zero timeout polls without blocking. A seen stop request is confirmed by setting
        /// mEventStopped before true is returned.
        /// </summary>
        /// <returns>True if the editor asked the thread to stop.</returns>
        private Boolean IsThreadCancelled()
        {
            if (mEventStop.WaitOne(0, true))
            {
                mEventStopped.Set();
                return true;
            }

            return false;
        }
    }
}
