/*
 * Runs the survey-grid population of a SurveyMeasurementLogsForm on a worker thread. Whether
 * population succeeds or throws, it posts a completion status line and divider and then signals
 * the form on its UI thread through the form's finished delegate. The stop and stopped events are
 * shared with the starting code: a set stop event means cancel, and this class sets the stopped
 * event to acknowledge it.
 */
using MRXManager.LogRecordControls;
using MRXManager.SystemMessageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using System;
using System.Threading;

namespace MRXManager.MRXThread
{
    public class SurveyPopulateThread
    {
        private ManualResetEvent mEventStop;
        private ManualResetEvent mEventStopped;
        private SurveyMeasurementLogsForm mForm;

        public SurveyPopulateThread(ManualResetEvent eventStop, ManualResetEvent eventStopped, SurveyMeasurementLogsForm form)
        {
            mEventStop = eventStop;
            mEventStopped = eventStopped;
            mForm = form;
        }

        /// <summary>
        /// Exceptions from population are logged and swallowed, so the finally block always reports
        /// completion even after a failure.
        /// </summary>
        public void Run()
        {
            try
            {
                mForm.PopulateSurveyMeasurementsGrid();
            }
            catch (Exception e)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SurveyPopulateThread.Run", e);
            }
            finally
            {
                // The second argument is passed alongside the tag name, so the status text does
                // not depend on that tag being present.
                string statusMessage = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.SurveyPopulateThread.PopulatingSurveysComplete", "Populating Survey Data Complete");
                SystemMessageData.SystemMessageData.Instance.Text(statusMessage, SystemMessageData.SystemMessageData.Message.Information);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);
                
                if (mForm != null)
                {
                    // Control.Invoke needs a window handle, so the notification is skipped if the
                    // form was never shown or has been closed. Invoke is synchronous, so this
                    // thread waits until the UI thread has run the delegate.
                    if (mForm.IsHandleCreated)
                    {
                        mForm.Invoke(mForm.mPopulateSurveyThreadFinished, null);
                    }
                }
            }
        }

        /// <summary>
        /// Polls the stop event without blocking. On cancellation it sets the stopped event before
        /// returning true, so a thread waiting on mEventStopped is released. Any exception is
        /// logged and treated as not cancelled.
        /// </summary>
        private bool IsThreadCancelled()
        {
            try
            {
                if (mEventStop.WaitOne(0, true))
                {
                    // Indicate that the thread has stopped
                    mEventStopped.Set();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SurveyPopulateThread.IsThreadCancelled", e);
                return false;
            }
        }
    }
}
