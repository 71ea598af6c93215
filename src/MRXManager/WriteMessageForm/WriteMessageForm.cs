/*
 * A form for writing a message and sending it through the web service. One constructor starts a
 * blank message and the other starts a reply. Both share the recipient list mszUsers and the
 * sender mUser. Load fills mUser from the registry and checks the account, so it must run before
 * Send, which uses mUser.UserName. The To dialog rewrites the recipient list through
 * MessageToEvent. Send passes the subject, body and recipients to MessageWorker, with
 * MessageCompletedEvent as the status callback.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using MRXManager.ConnectionManager;
using MRXManager.SystemMessageData;
using MRXManager.Event;

namespace MRXManager.WriteMessageForm
{
	public partial class WriteMessageForm : Form
	{
	    /// <summary>
	    /// Used only when Load fetches the user record.
	    /// </summary>
	    private readonly Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService.ClientSoftware software;
		/// <summary>
		/// Recipient names; their array becomes the recipient argument of MessageWorker.Send.
		/// </summary>
		private List<string> mszUsers;
		private User mUser;

		#region windows
		private System.Windows.Forms.Label mSubjectLabel;
		private System.Windows.Forms.RichTextBox mBodyRichTextBox;
		private System.Windows.Forms.RichTextBox mSubjectRichTextBox;
		private RichTextBox mToRichTextBox;
		private Button mSendButton;
		private Button mToButton;
		private Label mToLabel;
		#endregion

		#region constructors
		/// <summary>
		/// Starts a blank message; Send stays disabled until MessageToEvent produces a non-empty
		/// recipient string. An exception is logged and swallowed, so the form can still open half
		/// set up.
		/// </summary>
		public WriteMessageForm(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService.ClientSoftware software)
		{
		    this.software = software;
			try
			{
				InitializeComponent();

				Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.Text", "Message - ") + LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.Untitled", "Untitled");
				// Runs after InitializeComponent so the language texts replace the designer's
				// texts.
				SetLanguages(this, new System.EventArgs());

				mszUsers = new List<string>();
				mUser = new User();
				
				mToButton.Enabled = true;
				mToButton.Visible = true;
				// 142 + 439 ends at 581, leaving room for the To button at x 587.
				mToRichTextBox.Size = new Size(439, 27);
				mSendButton.Enabled = false;
			}
			catch (Exception Ex)
			{
				ExceptionLog.Instance.Write("WriteMessageForm.WriteMessageForm", Ex);
			}
		}

		/// <summary>
		/// Starts a reply with a fixed recipient, so the To button is hidden and Send is enabled at
		/// once. The reply prefix is always added, so a subject "RE: x" becomes "RE: RE: x".
		/// </summary>
		public WriteMessageForm(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService.ClientSoftware software, string szTo, string szSubject, string szBody)
		{
		    this.software = software;
            try
			{
				InitializeComponent();
				Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.Text", "Message - ") + LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.Reply", "RE: ") + szSubject;
				SetLanguages(this, new System.EventArgs());

				mszUsers = new List<string>();
				mUser = new User();
				mToRichTextBox.Text = szTo;
				mszUsers.Add(szTo);
				mSubjectRichTextBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.Reply", "RE: ") + szSubject;
				mBodyRichTextBox.Text = szBody;

				mToButton.Enabled = false;
				mToButton.Visible = false;
				// 142 + 475 ends at 617, the same right edge as the subject box.
				mToRichTextBox.Size = new Size(475, 27);
				mSendButton.Enabled = true;
			}
			catch (Exception Ex)
			{
				ExceptionLog.Instance.Write("WriteMessageForm.WriteMessageForm", Ex);
			}
		}
		#endregion

		#region languages
		/// <summary>
		/// If one lookup throws, the exception is logged and the texts after it keep their earlier
		/// values.
		/// </summary>
		private void SetLanguages(object sender, EventArgs e)
		{
			try
			{
				mSendButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.SendButton.Text", "Send");
				mToLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.ToLabel.Text", "To");
				mSubjectLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.SubjectLabel.Text", "Subject");
			}
			catch (Exception Ex)
			{
				ExceptionLog.Instance.Write("WriteMessageForm.SetLanguages", Ex);
			}
		}
		#endregion

		private void WriteMessageForm_Load(object sender, EventArgs e)
		{
			try
			{
				mUser.ReadFromRegistry();

				bool userExists = false;
				string userMessage = string.Empty;				
			    // A result of -1 shows userMessage as a warning and skips the user record fetch.
			    if (WebServiceInterface.Instance.UserExists(mUser.UserName, mUser.Password, ref userExists, ref userMessage, false) == -1)
				{
					SystemMessageData.SystemMessageData.Instance.Text(userMessage, SystemMessageData.SystemMessageData.Message.Warning);
					return;
				}
                // The version comes from ProductVersion. On failure the warning shows whatever
                // text UserExists left in userMessage.
                if (!mUser.GetUserRecord(software, new Version(ProductVersion)))
                {
                    SystemMessageData.SystemMessageData.Instance.Text(userMessage, SystemMessageData.SystemMessageData.Message.Warning);
                }
			}
			catch (Exception Ex)
			{
				ExceptionLog.Instance.Write("WriteMessageForm.WriteMessageForm_Load", Ex);
			}
		}

		private void mSendButton_Click(object sender, EventArgs e)
		{
			try
			{
                // Either condition ends the method before Close, so the form stays open with its
                // text intact.
                if (ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Offline ||
					ConnectionManager.ConnectionManager.Instance.MyInternetConnectionStatus == ConnectionManager.ConnectionManager.InternetConnectionStatus.Disconnected)
				{
					string SendMessageError = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageForm.ErrorSendingEmail", "Error Sending Email");
					MRXManager.SystemMessageData.SystemMessageData.Instance.Text(SendMessageError, MRXManager.SystemMessageData.SystemMessageData.Message.Error);
					return;
				}

				var subject = mSubjectRichTextBox.Text;
				var content = mBodyRichTextBox.Text;
                // mUser.UserName fills both of the first two parameters.
                MessageWorker.Send(mUser.UserName, mUser.UserName, mszUsers.ToArray(), null, null, subject, content, MessageCompletedEvent);

                if(ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Online)
                {
                    // For a user "u1", subject "Hi" and body "x", this logs "u1 ; Message Hi ; x".
                    LogWorker.Send(string.Format("{0} ; Message {1} ; {2}", mUser.UserName, subject, content), null);
                }
            }
            catch (Exception Ex)
			{
				ExceptionLog.Instance.Write("WriteMessageForm.mSendButton_Click", Ex);
				MRXManager.SystemMessageData.SystemMessageData.Instance.Text(Ex.Message, MRXManager.SystemMessageData.SystemMessageData.Message.Warning);
			}
			// Reached after a send or a caught exception, but not after the offline return above.
			Close();
		}

		private void MessageCompletedEvent(SendProgressState sendProgressState)
		{
			MRXManager.SystemMessageData.SystemMessageData messageData = MRXManager.SystemMessageData.SystemMessageData.Instance;
			// A null Exception is shown as Working and anything else as Error. The divider uses
			// the same type.
			MRXManager.SystemMessageData.SystemMessageData.Message messageType = sendProgressState.Exception == null ? MRXManager.SystemMessageData.SystemMessageData.Message.Working : MRXManager.SystemMessageData.SystemMessageData.Message.Error;
			messageData.Text(sendProgressState.SendingStatus, messageType);
			messageData.Divider(messageType);
		}

		private void mToButton_Click(object sender, EventArgs e)
		{
			try
			{
				// The dialog gets the current list, and the callback is registered before
				// ShowDialog blocks.
				WriteMessageToForm Form = new WriteMessageToForm(mszUsers);
				Form.LoadCallback(MessageToEvent);
				Form.ShowDialog();
			}
			catch (Exception Ex)
			{
				ExceptionLog.Instance.Write("WriteMessageForm.mToButton_Click", Ex);
			}
		}

		/// <summary>
		/// Replaces the whole recipient list and joins it with ';', so ["a", "b"] becomes "a;b".
		/// Send is enabled only if that string is not empty.
		/// </summary>
		private void MessageToEvent(object source, MessageToEventArgs e)
		{
			try
			{
				mszUsers.Clear();
				mszUsers.AddRange(e.mszUsers);
				string szAllUsers = string.Empty;
				foreach (string szUser in mszUsers)
				{
					if (!string.IsNullOrEmpty(szAllUsers))
					{
						szAllUsers += ";";
					}
					szAllUsers += szUser;
				}
				mSendButton.Enabled = !string.IsNullOrEmpty(szAllUsers);
				mToRichTextBox.Text = szAllUsers;
			}
			catch (Exception Ex)
			{
				ExceptionLog.Instance.Write("WriteMessageForm.MessageToEvent", Ex);
			}
		}
	}
}
