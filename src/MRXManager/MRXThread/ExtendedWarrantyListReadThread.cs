/*
 * Reads the extended warranty records from the web service on a worker thread and stores the
 * current user's rows in the shared ExtendedWarrantyListData singleton. Run posts a start message,
 * calls ReadExtendedWarrantyList, and in its finally block posts a completion message and divider.
 * It then invokes the form's finished delegate on the UI thread. Both methods log their own
 * exceptions instead of rethrowing them, so the completion message is still written when the read
 * fails. IsThreadCancelled polls the stop event passed to the constructor and answers it by
 * setting the stopped event.
 */
using System;
using System.Data;
using System.Threading;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using MRXManager.MRXData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

namespace MRXManager.MRXThread
{
    public class ExtendedWarrantyListReadThread
    {
        /// <summary>
        /// This object is used to signal the thread to stop
        /// </summary>
        private ManualResetEvent _eventStop;

        /// <summary>
        /// This object is used to signal that the thread has stopped
        /// </summary>
        private ManualResetEvent _eventStopped;

        /// <summary>
        /// The User Account Form
        /// </summary>
        private UserAccountForm.UserAccountForm _form;

        #region Constructor

        /// <summary>
        /// The two events belong to whoever starts this thread: that side sets the stop event to
        /// ask for cancellation, and IsThreadCancelled sets the stopped event in reply.
        /// </summary>
        public ExtendedWarrantyListReadThread(ManualResetEvent eventStop, ManualResetEvent eventStopped,
            UserAccountForm.UserAccountForm form)
        {
            _eventStop = eventStop;
            _eventStopped = eventStopped;
            _form = form;
        }

        #endregion

        #region Public methods

        /// <summary>
        /// This is the main processing routine for the Extended Warranty List Read
        /// </summary>
        public void Run()
        {
            try
            {
                // Indicate that the extended warranty list has started
                string startedText = LanguageData.Instance.GetTagFromName(
                    "MRXManager.UserAccountForm.ExtendedWarrantyListReadStarted", "Extended Warranty List Read Started");
                SystemMessageData.SystemMessageData.Instance.Text(startedText, SystemMessageData.SystemMessageData.Message.Information);

                // Read in the extended warranty list
                ReadExtendedWarrantyList();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("ExtendedWarrantyListReadThread.Run", exception);
            }
            finally
            {
                // Flag that the extended warranty list read has completed
                string completeText = LanguageData.Instance.GetTagFromName(
                    "MRXManager.UserAccountForm.ExtendedWarrantyListReadComplete", "Extended Warranty List Read Complete");
                SystemMessageData.SystemMessageData.Instance.Text(completeText, SystemMessageData.SystemMessageData.Message.Information);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);

                // Invoke needs a window handle, so the notification is skipped when the form has
                // none. Invoke is synchronous and waits until the UI thread has run the delegate.
                if (_form != null && _form.IsHandleCreated)
                {
                    // Notify the form on its own thread that the read has finished
                    _form.Invoke(_form.mReadExtendedWarrantyListThreadFinished);
                }
            }
        }

        #endregion

        #region Private methods

        private void ReadExtendedWarrantyList()
        {
            try
            {
                // The shared list is emptied first, so a repeat read replaces the earlier results
                // instead of appending to them. If the read fails, the list keeps only the rows
                // added before the failure.
                ExtendedWarrantyListData.Instance.Clear();

                User user = new User();
                // The user name loaded here is the only filter applied to the rows returned by the
                // web service.
                user.ReadFromRegistry();

                string errorMsg = string.Empty;

                // The rows are read by column position below: 0 is the ID, 1 the user, 2 the
                // serial number, 3 the purchase date and 4 the registration date.
                DataTable extendedWarrantyListDataTable = new DataTable();
                extendedWarrantyListDataTable.TableName = "T_EXTENDED_WARRANTY";

                WebServiceInterface.Instance.GetAllExtendedWarrantyRecords(ref extendedWarrantyListDataTable, ref errorMsg);

                MRXRegistry.Instance.GetDateFormat();

                foreach (DataRow dataRow in extendedWarrantyListDataTable.Rows)
                {
                    // The third argument makes the comparison case-insensitive, so a row for
                    // "ADMIN" matches a registry user "admin".
                    if (string.Compare(dataRow[1].ToString(), user.UserName, true) == 0)
                    {
                        ExtendedWarrantyListRecord record = new ExtendedWarrantyListRecord();
                        // Convert.ToInt32 and DateTime.Parse throw on malformed text. The catch
                        // below then ends the loop, and any records already added stay in the
                        // list.
                        record.ID = Convert.ToInt32(dataRow[0].ToString());
                        record.User = dataRow[1].ToString();
                        record.SerialNumber = dataRow[2].ToString();
                        record.PurchaseDate = DateTime.Parse(dataRow[3].ToString());
                        record.RegistrationDate = DateTime.Parse(dataRow[4].ToString());
                        ExtendedWarrantyListData.Instance.ExtendedWarrantyList.Add(record);
                    }
                }

                extendedWarrantyListDataTable.Clear();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("ExtendedWarrantyListReadThread.ReadExtendedWarrantyList", exception);
            }
        }

        private bool IsThreadCancelled()
        {
            try
            {
                // A timeout of zero only polls the event and never blocks. A signalled stop is
                // answered by setting the stopped event before the method returns true.
                if (_eventStop.WaitOne(0, true))
                {
                    _eventStopped.Set();
                    return true;
                }
                else
                    return false;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("ExtendedWarrantyListReadThread.IsThreadCancelled", exception);
                // On an error the thread is treated as not cancelled, so the caller keeps running.
                return false;
            }
        }

        #endregion
    }
}
