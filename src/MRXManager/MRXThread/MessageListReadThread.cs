/*
 * Reads the current user's message list from the web service on a worker thread and rebuilds the
 * shared MessageListData from it. Run posts start and completion messages to SystemMessageData
 * around ReadMessageList. In its finally block it invokes the form's
 * mReadMessageListThreadFinished delegate on the UI thread, so a form that exists and has a window
 * handle is notified even when reading fails. ReadMessageList clears the shared list and fetches
 * the user's message-to rows. It flags closed rows through FilesToRecover and fetches every other
 * row's message details into a MessageListRecord. Errors met while reading are written to
 * ExceptionLog instead of being thrown to the caller.
 */
using System;
using System.Threading;

using log4net;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using MRXManager.SystemMessageData;

namespace MRXManager.MRXThread
{
    /// <summary>
    /// The message list read thread.
    /// </summary>
    public class MessageListReadThread
    {
        /// <summary>
        /// The m event stop.
        /// </summary>
        private readonly ManualResetEvent mEventStop;

        /// <summary>
        /// The m event stopped.
        /// </summary>
        private readonly ManualResetEvent mEventStopped;

        /// <summary>
        /// The User Account m form.
        /// </summary>
        private readonly MRXManager.UserAccountForm.UserAccountForm mForm;

        /// <summary>
        /// Initializes a new instance of the <see cref="MessageListReadThread"/> class.
        /// </summary>
        /// <param name="eventStop">
        /// The event stop.
        /// </param>
        /// <param name="eventStopped">
        /// The event stopped.
        /// </param>
        /// <param name="form">
        /// The User Account form.
        /// </param>
        public MessageListReadThread(ManualResetEvent eventStop, ManualResetEvent eventStopped, MRXManager.UserAccountForm.UserAccountForm form)
        {
            // The form may be null, which Run checks before calling back into it.
            this.mEventStop = eventStop;
            this.mEventStopped = eventStopped;
            this.mForm = form;
        }

        /// <summary>
        /// The run.
        /// </summary>
        public void Run()
        {
            // The start message is inside the try, so a failure while looking up or posting it is
            // logged and the finally block still runs.
            try
            {
                string tag = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MessageListReadStarted", "MessageList Read Started");
                SystemMessageData.SystemMessageData.Instance.Text(tag, SystemMessageData.SystemMessageData.Message.Information);

                // ReadMessageList catches and logs its own exceptions, so a failed read does not
                // reach the catch below.
                this.ReadMessageList();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MessageListReadThread.Run", exception);
            }
            finally
            {
                // Runs on every path out of the try, so the completion message, the divider and
                // the form callback follow each start attempt.
                string tag = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MessageListReadComplete", "MessageList Read Complete");
                SystemMessageData.SystemMessageData.Instance.Text(tag, SystemMessageData.SystemMessageData.Message.Information);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);

                // Get the form to enable it's buttons
                if (this.mForm != null)
                {
                    // Control.Invoke needs a window handle, and this check skips a form whose
                    // handle is not created or already destroyed. Invoke blocks this worker thread
                    // until the delegate has run on the UI thread.
                    if (this.mForm.IsHandleCreated)
                    {
                        this.mForm.Invoke(this.mForm.mReadMessageListThreadFinished);
                    }
                }
            }
        }

        /// <summary>
        /// The read message list.
        /// </summary>
        private void ReadMessageList()
        {
            try
            {
                // The shared list is emptied first, so each read rebuilds it rather than appending
                // to the result of an earlier read.
                MRXData.MessageListData.Instance.Clear();

                // Read User from the Registry
                User user = new User();
                user.ReadFromRegistry();

                // Reset before the loop; it becomes true only if at least one row below has the
                // status CLOSED.
                MRXData.MessageListData.Instance.FilesToRecover = false;

                string lastError = string.Empty;

                // The table is passed by ref below, so the web service call can fill it or replace
                // it.
                System.Data.DataTable tMessageTo = new System.Data.DataTable();
                tMessageTo.TableName = "T_MESSAGETO";
                WebServiceInterface.Instance.GetAllMessageToRecordsForUser(user.UserName, ref tMessageTo, ref lastError);

                // Read once and reused for the date string of every row.
                DateFormat dateFormat = MRXRegistry.Instance.GetDateFormat();

                foreach (System.Data.DataRow row in tMessageTo.Rows)
                {
                    // Column 3 holds the status. The comparison is case-sensitive, so only the
                    // exact text CLOSED marks files to recover, and such rows are left out of the
                    // list.
                    if (string.Compare(row[3].ToString(), "CLOSED") == 0)
                    {
                        MRXData.MessageListData.Instance.FilesToRecover = true;
                    }
                    else
                    {
                        // Column 1 is the message ID used to fetch the message, while column 0
                        // becomes the record ID below. A value that cannot be converted throws,
                        // which ends the whole loop in the catch below and keeps the records added
                        // so far.
                        int messageID = Convert.ToInt32(row[1]);

                        // Now read message records for this message
                        string userName = string.Empty, subject = string.Empty;
                        int day = 0, month = 0, year = 0, hour = 0, minute = 0, seconds = 0;
                        string from = string.Empty, body = string.Empty;

                        // All details come back through ref parameters, which is why each one is
                        // initialised above, as C# requires for ref arguments.
                        WebServiceInterface.Instance.GetMessageRecordForID(messageID, ref userName, ref from, ref day, ref month, ref year, ref hour, ref minute, ref seconds, ref subject, ref body, ref lastError);

                        MRXData.MessageListRecord listRecord = new MRXData.MessageListRecord();
                        listRecord.From = from;
                        listRecord.Subject = subject;
                        // The casts narrow the values, so a day, month or year outside the byte or
                        // short range is cut down without any error.
                        Date date = new Date((byte)day, (byte)month, (short)year);
                        // The date is first formatted with the registry date format, then passed
                        // to Date.GetLocalTimeShortDate for display.
                        string shortTime = Date.GetLocalTimeShortDate(date.ConvertDateToString(dateFormat));
                        // D2 pads each part to two digits: hour 9, minute 7 and seconds 4 give
                        // 09:07:04, while values of 100 or more keep all their digits.
                        string longTime = string.Format("{0}:{1}:{2}", hour.ToString("D2"), minute.ToString("D2"), seconds.ToString("D2"));
                        listRecord.DateTimeStamp = shortTime + " " + longTime;
                        listRecord.Status = row[3].ToString();
                        listRecord.ID = Convert.ToInt32(row[0]);
                        listRecord.MessageID = messageID;
                        listRecord.Body = body;
                        // Records are added in the order the service returned the rows.
                        MRXData.MessageListData.Instance.MessageList.Add(listRecord);
                    }
                }

                tMessageTo.Clear();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.PopulateMessageList", exception);
            }
        }

        /// <summary>
        /// The is thread cancelled.
        /// </summary>
        /// <returns>
        /// The is thread cancelled.
        /// </returns>
        private bool IsThreadCancelled()
        {
            try
            {
                if (this.mEventStop.WaitOne(0, true))
                {
                    this.mEventStopped.Set();
                    return true;
                }

                return false;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("MessageListReadThread.IsThreadCancelled", exception);
                return false;
            }
        }
    }
}
