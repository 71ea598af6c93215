/*
 * Shows a dialog where the signed-in user writes an email to a support address. On load it builds
 * mUser through ReadFromRegistry, checks the login with the web service, fetches the user record
 * and then the SUPPORTEMAIL system record, and applies localized text. The send handler reads
 * mUser and mszSupport from that load. It refuses to send when offline or when no address was
 * loaded; otherwise it hands the subject and body to MessageWorker, logs the message if the web
 * service is online, and closes the form. Ctrl+F2 and Ctrl+F3 act on the form's Tag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using MRXManager.ConnectionManager;
using MRXManager.SystemMessageData;

namespace MRXManager.CustomerSupportForm
{
    public class CustomerSupportForm : Form
    {
        #region Data Members
        /// <summary>
        /// Kept only to pass to GetUserRecord during load.
        /// </summary>
        private readonly ClientSoftware software;
        /// <summary>
        /// Created at the start of load, so it is set even when the login check fails; the send
        /// handler uses its UserName in two sender arguments and in the log line.
        /// </summary>
        private User mUser;
        /// <summary>
        /// Stays null if load returns after a failed login check or throws before the system record
        /// step; the IsNullOrEmpty test in the send handler then blocks sending.
        /// </summary>
        private string mszSupport;

        private IContainer components;
        private RichTextBox mSubjectRichTextBox;
        private RichTextBox mMessageRichTextBox;
        private Button mSendButton;
        private Label mSubjectLabel;
        private Label mToLabel;
        private Label mAddressLabel;
        private ToolTip mToolTip;
        #endregion

        #region Construction
        public CustomerSupportForm(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService.ClientSoftware software)
        {
            this.software = software;
            // Also wires the Load and KeyDown handlers, so the load sequence runs only when the
            // form is first shown.
            InitializeComponent();
        }
        #endregion

        private void CustomerSupportForm_Load(object sender, EventArgs e)
        {
            try
            {
                //Get login details
                mUser = new User();
                mUser.ReadFromRegistry();

                //User login
                bool blDefaultUser = false;
                string pszError = string.Empty;
                // A return of -1 means failure, with the reason written into pszError through the
                // ref argument; load then stops before the address is fetched and before text is
                // localized.
                if (WebServiceInterface.Instance.UserExists(mUser.UserName, mUser.Password, ref blDefaultUser, ref pszError, false) == -1)
                {
                    SystemMessageData.SystemMessageData.Instance.Text(pszError, SystemMessageData.SystemMessageData.Message.Error);
                    SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
                    return;
                }

                //Fetch login record
                if (!mUser.GetUserRecord(software, new Version(ProductVersion)))
                {
                    // A failed record fetch is reported but does not stop the load.
                    SystemMessageData.SystemMessageData.Instance.Text(pszError, SystemMessageData.SystemMessageData.Message.Error);
                    SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
                }

                //Get the address
                mszSupport = string.Empty;
                // A return of -1 means failure; the address label then keeps its designer text.
                if (WebServiceInterface.Instance.GetSystemRecord("SUPPORTEMAIL", ref mszSupport, ref pszError)==-1)
                {
                    SystemMessageData.SystemMessageData.Instance.Text(pszError, SystemMessageData.SystemMessageData.Message.Error);
                    SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
                }
                else
                {
                    // Shows the address that the send handler will use as the only recipient.
                    mAddressLabel.Text = mszSupport;
                }
               
                //Set language
                SetLanguages(this, null);
            }
            catch (Exception Ex)
            {
                // Exceptions are only logged, so the form still opens, with its designer defaults.
                ExceptionLog.Instance.Write("CustomerSupportForm.CustomerSupportForm_Load", Ex);
            }
        }

        /// <summary>
        /// Has the EventHandler signature but is called directly from load with a null argument.
        /// Each lookup key is the form's Tag followed by the control and property name.
        /// </summary>
        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                //Form Text
                Text = LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.Text", "Contact Customer Support...");

                //Controls
                mSubjectRichTextBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.SubjectRichTextBox.Text", "Customer Support");
                // The subject box text is also replaced here, so a subject typed before load would
                // be lost.
                mSendButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.SendButton.Text", "Send");
                {
                    // The braces only group these two statements; they add no condition.
                    mSubjectLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.SubjectLabel.Text", "Subject");
                    mToLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.ToLabel.Text", "To");
                }

                //ToolTips
                mToolTip.SetToolTip(mSubjectRichTextBox, LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.SubjectRichTextBox.ToolTipText", "Enter Subject Here"));
                // Tooltips need the ToolTip component created in InitializeComponent, which is why
                // this runs after construction.
                mToolTip.SetToolTip(mMessageRichTextBox, LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.MessageRichTextBox.ToolTipText", "Enter Your Message Here"));
                mToolTip.SetToolTip(mSendButton, LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.SendButton.ToolTipText", "Send Email"));
            }
            catch (Exception Ex)
            {
                ExceptionLog.Instance.Write("CustomerSupportForm.SetLanguages", Ex);
            }
        }

        /// <summary>
        /// Any one of three conditions blocks the send: the web service is offline, the internet is
        /// disconnected, or no address was loaded.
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
                    string szErrorMessage = LanguageData.Instance.GetTagFromName("MRXManager.CustomerSupportForm.ErrorSendingEmail", "Error Sending Email");
                    SystemMessageData.SystemMessageData.Instance.Text(szErrorMessage, SystemMessageData.SystemMessageData.Message.Error);
                    SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
                    // Returning here skips the Close at the end, so the form stays open and the
                    // user keeps the typed message.
                    return;
                }

                //First send email
                string szSubject = mSubjectRichTextBox.Text;
                // Both boxes are read as plain text; the outcome of the send is reported through
                // MessageCompletedEvent rather than here.
                string szMessage = mMessageRichTextBox.Text;

                //New email module
                MessageWorker.Send
                   (mUser.UserName, mUser.UserName, new string[] { mszSupport }, null, null, szSubject, szMessage, MessageCompletedEvent);

                //Log Email
                if (ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Online) 
                    LogWorker.Send(mUser.UserName + " ; " + "Customer Support " + szSubject + " ; " + szMessage, null);
            }
            catch (Exception Ex)
            {
                // The error is both logged and shown, and the form still closes afterwards.
                ExceptionLog.Instance.Write("CustomerSupportForm.mSendButton_Click", Ex);
                SystemMessageData.SystemMessageData.Instance.Text(Ex.Message, SystemMessageData.SystemMessageData.Message.Error);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
            }
            // Reached after the message is handed off or after an exception, but not after the
            // connection check fails.
            Close();
        }

        /// <summary>
        /// Reports SendingStatus as an error when the state carries an exception, and as
        /// information otherwise.
        /// </summary>
        private void MessageCompletedEvent(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email.SendProgressState sendProgressState)
        {
            if (sendProgressState.Exception != null)
            {
                SystemMessageData.SystemMessageData.Instance.Text(sendProgressState.SendingStatus, SystemMessageData.SystemMessageData.Message.Error);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
            }
            else
            {
                SystemMessageData.SystemMessageData.Instance.Text(sendProgressState.SendingStatus, SystemMessageData.SystemMessageData.Message.Information);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);
            }
        }

        /// <summary>
        /// KeyPreview is set in the designer, so the form sees these keys before the focused
        /// control does.
        /// </summary>
        private void CustomerSupportForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    if (e.KeyCode == Keys.F2)
                    {
                        // The form's Tag selects the help topic.
                        Utilities.LaunchHelp(Tag.ToString());
                        // Marking the key as handled keeps it from reaching the focused control.
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.F3)
                    {
                        // Shows the Tag itself in the message area.
                        SystemMessageData.SystemMessageData.Instance.Text(Tag.ToString(), SystemMessageData.SystemMessageData.Message.Information);
                        SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception Ex)
            {
                ExceptionLog.Instance.Write("CustomerSupportForm.CustomerSupportForm_KeyDown", Ex);
            }
        }

        #region Designer
        protected override void Dispose(bool disposing)
        {
            // components owns the ToolTip, so disposing it releases the tooltips as well.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Most text set here is replaced by SetLanguages at load, and the address label is
        /// replaced once the SUPPORTEMAIL record is fetched.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CustomerSupportForm));
            mSubjectRichTextBox = new RichTextBox();
            mMessageRichTextBox = new RichTextBox();
            mSendButton = new Button();
            mSubjectLabel = new Label();
            mToLabel = new Label();
            mAddressLabel = new Label();
            mToolTip = new ToolTip(components);
            SuspendLayout();
            //
            // mSubjectRichTextBox
            //
            mSubjectRichTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            mSubjectRichTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            mSubjectRichTextBox.Location = new Point(153, 43);
            mSubjectRichTextBox.Multiline = false;
            mSubjectRichTextBox.Name = "mSubjectRichTextBox";
            mSubjectRichTextBox.Size = new Size(448, 26);
            mSubjectRichTextBox.TabIndex = 2;
            mSubjectRichTextBox.Text = "Customer Support";
            //
            // mMessageRichTextBox
            //
            mMessageRichTextBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mMessageRichTextBox.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            mMessageRichTextBox.Location = new Point(12, 86);
            mMessageRichTextBox.Name = "mMessageRichTextBox";
            mMessageRichTextBox.Size = new Size(589, 209);
            mMessageRichTextBox.TabIndex = 3;
            mMessageRichTextBox.Text = "";
            //
            // mSendButton
            //
            mSendButton.BackColor = Color.Transparent;
            mSendButton.BackgroundImageLayout = ImageLayout.Center;
            mSendButton.Image = Properties.Resources.Send;
            mSendButton.Location = new Point(12, 12);
            mSendButton.Name = "mSendButton";
            mSendButton.Size = new Size(51, 58);
            mSendButton.TabIndex = 1;
            mSendButton.Text = "Send";
            mSendButton.TextImageRelation = TextImageRelation.ImageAboveText;
            mSendButton.UseVisualStyleBackColor = false;
            mSendButton.Click += new EventHandler(mSendButton_Click);
            //
            // mSubjectLabel
            //
            mSubjectLabel.AutoSize = true;
            mSubjectLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            mSubjectLabel.ForeColor = Color.White;
            mSubjectLabel.Location = new Point(84, 46);
            mSubjectLabel.Name = "mSubjectLabel";
            mSubjectLabel.Size = new Size(48, 15);
            mSubjectLabel.TabIndex = 0;
            mSubjectLabel.Text = "Subject";
            //
            // mToLabel
            //
            mToLabel.AutoSize = true;
            mToLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            mToLabel.ForeColor = Color.White;
            mToLabel.Location = new Point(84, 15);
            mToLabel.Name = "mToLabel";
            mToLabel.Size = new Size(25, 16);
            mToLabel.TabIndex = 0;
            mToLabel.Text = "To";
            //
            // mAddressLabel
            //
            mAddressLabel.AutoSize = true;
            mAddressLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            mAddressLabel.ForeColor = Color.White;
            mAddressLabel.Location = new Point(153, 15);
            mAddressLabel.Name = "mAddressLabel";
            mAddressLabel.Size = new Size(133, 15);
            mAddressLabel.TabIndex = 0;
            mAddressLabel.Text = "support@vendor.example";
            //
            // CustomerSupportForm
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.FromArgb(152, 180, 194);
            ClientSize = new Size(613, 308);
            Controls.Add(mAddressLabel);
            Controls.Add(mSubjectLabel);
            Controls.Add(mToLabel);
            Controls.Add(mSendButton);
            Controls.Add(mMessageRichTextBox);
            Controls.Add(mSubjectRichTextBox);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MinimumSize = new Size(500, 300);
            Name = "CustomerSupportForm";
            StartPosition = FormStartPosition.CenterParent;
            Tag = "MRXManager.CustomerSupportForm";
            Text = "Contact Customer Support ...";
            Load += new EventHandler(CustomerSupportForm_Load);
            KeyDown += new KeyEventHandler(CustomerSupportForm_KeyDown);
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
