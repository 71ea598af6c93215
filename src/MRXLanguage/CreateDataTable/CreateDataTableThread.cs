using System;
using System.Threading;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace MRXLanguage.CreateDataTable
{
    /// <summary>
    /// Builds the language editor's table of tags and texts on a worker thread, while the editor
    /// shows its please-wait form.
    /// </summary>
    public class CreateDataTableThread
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
        /// The application the tags are filtered by, or "ALL".
        /// </summary>
        private readonly String mszLevel1Filter;

        /// <summary>
        /// The form the tags are filtered by, or "ALL".
        /// </summary>
        private readonly String mszLevel2Filter;

        /// <summary>
        /// Initializes a new instance of the <see cref="CreateDataTableThread"/> class.
        /// </summary>
        /// <param name="eventStop">The event stop.</param>
        /// <param name="eventStopped">The event stopped.</param>
        /// <param name="form">The language editor.</param>
        /// <param name="szLevel1Filter">The application filter.</param>
        /// <param name="szLevel2Filter">The form filter.</param>
        public CreateDataTableThread(ManualResetEvent eventStop, ManualResetEvent eventStopped, LanguageForm.LanguageForm form, String szLevel1Filter, String szLevel2Filter)
        {
            mEventStop = eventStop;
            mEventStopped = eventStopped;
            mForm = form;
            mszLevel1Filter = szLevel1Filter;
            mszLevel2Filter = szLevel2Filter;
        }

        /// <summary>
        /// Builds the table, then has the editor show it on its own thread
        /// (mCreateDataTableThreadFinished), which also closes the please-wait form.
        /// </summary>
        public void Run()
        {
            try
            {
                mForm.CreateDataTable(mszLevel1Filter, mszLevel2Filter);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("CreateDataTableThread.Run", ex);
            }
            finally
            {
                // The editor is told even when the build failed, or its please-wait form would
                // stay open. A stopped thread tells it nothing.
                if (!IsThreadCancelled())
                {
                    // Posted and waited for rather than Invoke'd: while the editor is still
                    // loading, Mono reports no invoke required and Invoke would run the delegate
                    // here, on the worker thread.
                    mForm.EndInvoke(mForm.BeginInvoke(mForm.mCreateDataTableThreadFinished));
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
