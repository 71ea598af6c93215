/*
 * Registers an extended warranty with the web service and then reloads the current user's warranty
 * records into a shared in-memory list, reporting progress through the system message singleton.
 * Run is the entry point: it calls Registration, then ReadExtendedWarrantyList, and finally
 * marshals a finished notice onto the user account form's thread. No user data is passed between
 * the steps; each one builds its own User from the registry. Both the list and the message log are
 * process-wide singletons, so whatever else reads ExtendedWarrantyListData sees the list being
 * cleared and refilled.
 */
using MRXManager.MRXData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MRXManager.Event;
using MRXManager.PleaseWaitForm;
using MRXManager.UserAccountForm;
using MRXManager.SystemMessageData;

namespace MRXManager.MRXThread
{
    class RegistrationThread
    {
        private PleaseWaitForm.PleaseWaitForm mRegistrationPleaseWaitForm = new PleaseWaitForm.PleaseWaitForm();
        private readonly Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService.ClientSoftware software;
        private readonly UserControl userControl = new UserControl();

        private Thread mReadExtendedWarrantyListThread = null;
        private ManualResetEvent mEventStopReadExtendedWarrantyListThread;
        private ManualResetEvent mEventReadExtendedWarrantyListThreadStopped;
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitReadExtendedWarrantyListForm;


        private ManualResetEvent _eventStop;
        private ManualResetEvent _eventStopped;
        private UserAccountForm.UserAccountForm _form;

        /// <summary>
        /// Stores the stop events and the form. The form is the only target of the finished notice
        /// in Run and may be null, in which case the notice is skipped.
        /// </summary>
        public RegistrationThread(ManualResetEvent eventStop, ManualResetEvent eventStopped, UserAccountForm.UserAccountForm form)
        {
            _eventStop = eventStop;
            _eventStopped = eventStopped;
            _form = form;
        }

        /// <summary>
        /// Registers first and then rereads the list, so the new record appears. Any failure is
        /// logged and skips the rest. Completion messages and the form notification run either way.
        /// </summary>
        public void Run(RegisterEventArgs e)
        {
            try
            {
                User user = new User();
                user.ReadFromRegistry();

                Registration(e);
                string statusMessage = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyListReadStarted", "Extended Warranty List Read Started");
                SystemMessageData.SystemMessageData.Instance.Text(statusMessage, SystemMessageData.SystemMessageData.Message.Information);
                ReadExtendedWarrantyList();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("ExtendedWarrantyListReadThread.Run", exception);
            }
            finally
            {
                // Invoke needs a window handle; without one the finished notice is skipped.
                if (_form != null && _form.IsHandleCreated)
                {
                    // Invoke is synchronous, so this worker waits until the form's own thread has
                    // run the callback before it writes the completion messages below.
                    _form.Invoke(_form.mReadExtendedWarrantyListThreadFinished, null);
                }
                string statusMessage = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyListReadComplete", "Extended Warranty List Read Complete");
                SystemMessageData.SystemMessageData.Instance.Text(statusMessage, SystemMessageData.SystemMessageData.Message.Information);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);
            }
        }


        /// <summary>
        /// Sends one warranty record under the registry user name, then reports success; any
        /// exception from the service call propagates to Run's catch, which skips the list refresh.
        /// </summary>
        private void Registration(RegisterEventArgs e)
        {
            string serialNumber = e.mszSerialNumber;
            // Sortable pattern, for example 2020-01-31 13:05:00Z.
            string registrationDate = e.mszRegistrationDate.ToString(CultureInfo.InvariantCulture.DateTimeFormat.UniversalSortableDateTimePattern);
            // Both dates use the same invariant pattern, so the strings sent to the service do not
            // depend on the machine's regional settings.
            string purchaseDate = e.mszPurchaseDate.ToString(CultureInfo.InvariantCulture.DateTimeFormat.UniversalSortableDateTimePattern);

            User user = new User();
            user.ReadFromRegistry();

            string reason = string.Empty;
            // The reason text is never checked, so success is reported whenever this call does not
            // throw.
            WebServiceInterface.Instance.AddExtendedWarrantyRecord(user.UserName, serialNumber, purchaseDate,
                registrationDate, ref reason);

            string statusMessage = LanguageData.Instance.GetTagFromName("UserAccountForm.RegistrationSuccessful", "Registration Successful");
            SystemMessageData.SystemMessageData instance = SystemMessageData.SystemMessageData.Instance;
            instance.Text(statusMessage, SystemMessageData.SystemMessageData.Message.Information);
            instance.Divider(SystemMessageData.SystemMessageData.Message.Information);
        }

        /// <summary>
        /// Catches its own errors, so a failed read never reaches Run's catch; Run still sends the
        /// finished notice and the completion message. It is public and can also be called on its
        /// own to refresh the list.
        /// </summary>
        public void ReadExtendedWarrantyList()
        {
            try
            {
                // The list is cleared before the fetch, so a failure part way leaves it empty or
                // partial.
                ExtendedWarrantyListData.Instance.Clear();

                User user = new User();
                user.ReadFromRegistry();

                string reason = string.Empty;
                DataTable extendedWarrantyListTable = new DataTable();
                extendedWarrantyListTable.TableName = "T_EXTENDED_WARRANTY";
                // The table goes by ref, so the service may fill this instance or replace it with
                // another; either way the loop reads whatever it holds afterwards.
                WebServiceInterface.Instance.GetAllExtendedWarrantyRecords(ref extendedWarrantyListTable, ref reason);

                DateFormat dateFormat = MRXRegistry.Instance.GetDateFormat();

                // Rows for other users are skipped, so a table with ten rows of which three match
                // leaves exactly three records in the list.
                foreach (DataRow row in extendedWarrantyListTable.Rows)
                {
                    // Column 1 holds the user name, and the comparison ignores case. Columns 0 to
                    // 4 are read as ID, user, serial number, purchase date and registration date.
                    if (string.Compare(row[1].ToString(), user.UserName, true) == 0)
                    {
                        ExtendedWarrantyListRecord record = new ExtendedWarrantyListRecord();
                        // The ID is converted from its text form; a non-numeric or out-of-range
                        // value throws, ending the loop and leaving only the records added so far.
                        record.ID = Convert.ToInt32(row[0].ToString());
                        record.User = row[1].ToString();

                        record.SerialNumber = row[2].ToString();
                        // Parsed with the current culture, not the registry date format fetched
                        // above; a bad value aborts the whole read.
                        record.PurchaseDate = DateTime.Parse(row[3].ToString());
                        record.RegistrationDate = DateTime.Parse(row[4].ToString());

                        // Records are appended to the list cleared at the top, so repeated calls
                        // do not duplicate entries unless two rows match the user.
                        ExtendedWarrantyListData.Instance.ExtendedWarrantyList.Add(record);
                    }
                }
                // The rows have been copied into records by now, so emptying the local table loses
                // nothing from the shared list.
                extendedWarrantyListTable.Clear();
            }
            catch (Exception e)
            {
                // The logged context string is the only trace of a failed read; the user sees no
                // error message here.
                ExceptionLog.Instance.Write("ExtendedWarrantyListReadThread.ReadExtendedWarrantyList", e);
            }
        }
    }
}
