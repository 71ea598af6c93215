using System;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

namespace MRXManager.ServiceRequestForm
{
    using SystemMessageData = MRXManager.SystemMessageData.SystemMessageData;

    /// <summary>
    /// Dialog for asking customer support to service a unit: the unit's serial number (the
    /// connected locator's when one is plugged in) and a description go to the support address
    /// read from the online service. It sends only when online and logs the request to the service.
    /// </summary>
    public partial class ServiceRequestForm : Form
    {
        #region Data Members
        private readonly ClientSoftware software;
        private User mUser;
        private string mszSupport;
        #endregion

        #region Construction
        /// <summary>
        /// The software value is kept for fetching the user record at load time.
        /// </summary>
        public ServiceRequestForm(ClientSoftware software)
        {
            // Used only when the user record is fetched at load.
            this.software = software;
            InitializeComponent();
        }
        #endregion

        /// <summary>
        /// A failed step is reported to the message panel and does not stop the dialog from
        /// opening.
        /// </summary>
        private void ServiceRequestForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs first, so the localised subject replaces the designer default before the
                // user can edit it.
                SetLanguages(this, null);

                // The unit to service is the connected locator's, when there is one.
                ConnectionManager.ConnectionManager connectionManager = ConnectionManager.ConnectionManager.Instance;
                // With no locator connected, the serial number box stays empty for the user to
                // fill in.
                if (connectionManager.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Connected)
                {
                    mSerialNumberTextBox.Text = connectionManager.UnitHeader.IntegratedFinancialSystemsSerialNumber;
                }

                //Get login details
                mUser = new User();
                mUser.ReadFromRegistry();

                //User login
                bool userExists = false;
                string szError = string.Empty;
                // A -1 result means the check itself failed. Returning here skips reading the
                // support address, so mszSupport stays unset and sending is refused as if offline.
                if (WebServiceInterface.Instance.UserExists(mUser.UserName, mUser.Password, ref userExists, ref szError, false) == -1)
                {
                    SystemMessageData.Instance.Text(szError, SystemMessageData.Message.Error);
                    SystemMessageData.Instance.Divider(SystemMessageData.Message.Error);
                    return;
                }

                //Fetch login record
                if (!mUser.GetUserRecord(software, new Version(ProductVersion)))
                {
                    SystemMessageData.Instance.Text(szError, SystemMessageData.Message.Error);
                    SystemMessageData.Instance.Divider(SystemMessageData.Message.Error);
                }

                //Get the address
                mszSupport = string.Empty;
                // The support address comes from the service's system record, not from settings.
                // On failure, the label stays blank.
                if (WebServiceInterface.Instance.GetSystemRecord("SUPPORTEMAIL", ref mszSupport, ref szError) == -1)
                {
                    SystemMessageData.Instance.Text(szError, SystemMessageData.Message.Error);
                    SystemMessageData.Instance.Divider(SystemMessageData.Message.Error);
                }
                else
                {
                    mAddressLabel.Text = mszSupport;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("ServiceRequestForm.ServiceRequestForm_Load", ex);
            }
        }

        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                Text = LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.Text", "Service Request...");

                mSubjectRichTextBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.SubjectRichTextBox.Text", "Service Request");
                mSendButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.SendButton.Text", "Send");
                mToLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.ToLabel.Text", "To");
                mSerialNumberLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.SerialNumberLabel.Text", "Serial Number");
                mSubjectLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.SubjectLabel.Text", "Subject");

                mToolTip.SetToolTip(mSerialNumberTextBox, LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.SerialNumberTextBox.ToolTipText", "Serial Number of the Unit to Service"));
                mToolTip.SetToolTip(mMessageRichTextBox, LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.MessageRichTextBox.ToolTipText", "Describe the Service Required Here"));
                mToolTip.SetToolTip(mSendButton, LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.SendButton.ToolTipText", "Send Service Request"));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("ServiceRequestForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// Sends the request from the signed-in user to support, the serial number at the head of
        /// the message. Offline, the dialog stays open with the text intact.
        /// </summary>
        private void mSendButton_Click(object sender, EventArgs e)
        {
            try
            {
                //Check connection status
                if (ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Offline ||
                    ConnectionManager.ConnectionManager.Instance.MyInternetConnectionStatus == ConnectionManager.ConnectionManager.InternetConnectionStatus.Disconnected ||
                    string.IsNullOrEmpty(mszSupport))
                {
                    string szErrorMessage = LanguageData.Instance.GetTagFromName("MRXManager.ServiceRequestForm.ErrorSendingEmail", "Error Sending Email");
                    SystemMessageData.Instance.Text(szErrorMessage, SystemMessageData.Message.Error);
                    SystemMessageData.Instance.Divider(SystemMessageData.Message.Error);
                    return;
                }

                string szSerialNumber = mSerialNumberTextBox.Text;
                string szSubject = mSubjectRichTextBox.Text;
                string szMessage = mMessageRichTextBox.Text;
                // The label text is localised. For serial 12345 the body is "Serial Number :
                // 12345", a blank line, then the message.
                string szBody = mSerialNumberLabel.Text + " : " + szSerialNumber + Environment.NewLine + Environment.NewLine + szMessage;

                // MessageCompletedEvent reports the outcome later. This call does not report
                // success.
                MessageWorker.Send(mUser.UserName, mUser.UserName, new string[] { mszSupport }, null, null, szSubject, szBody, MessageCompletedEvent);

                //Log the request
                if (ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Online)
                    LogWorker.Send(mUser.UserName + " ; " + "Service Request " + szSerialNumber + " ; " + szSubject + " ; " + szMessage, null);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("ServiceRequestForm.mSendButton_Click", ex);
                SystemMessageData.Instance.Text(ex.Message, SystemMessageData.Message.Error);
                SystemMessageData.Instance.Divider(SystemMessageData.Message.Error);
            }
            // Reached after a send or after a logged exception, so in both cases the dialog
            // closes.
            Close();
        }

        /// <summary>
        /// Completion callback for MessageWorker.Send, once for each recipient.
        /// </summary>
        private void MessageCompletedEvent(SendProgressState sendProgressState)
        {
            // Any exception in the progress state marks the status as an error. Otherwise the
            // status is shown as information.
            SystemMessageData.Message messageType = sendProgressState.Exception == null ? SystemMessageData.Message.Information : SystemMessageData.Message.Error;
            SystemMessageData.Instance.Text(sendProgressState.SendingStatus, messageType);
            SystemMessageData.Instance.Divider(messageType);
        }
    }
}
