using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using MRXManager.Event;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

namespace MRXManager
{
    /// <summary>
    /// The main window's online account: the account tab, signing in and out, the deletion of the
    /// account and the message menu.
    /// </summary>
    public partial class MRXManagerForm
    {
        #region Account Fields

        private UserAccountForm.UserAccountForm mUserAccountForm;

        #endregion

        #region Account Tab
        /// <summary>
        /// The account tab; the account form shows the unread message count in the message menu.
        /// </summary>
        private void CreateAccountTab()
        {
            try
            {
                mUserAccountForm = new UserAccountForm.UserAccountForm(mMenuForm, ClientSoftware.MRXManager) { Dock = DockStyle.Fill };
                mUserAccountForm.MailMessageToolStripMenuItem = mMessagesToolStripMenuItem;
                mUserAccountForm.DeletionRequested += UserAccountForm_DeletionRequested;
                mUserAccountForm.SetEvents(new UpdateUserEventHandler(UserAccountForm_UpdateUser));
                mAccountTabPage.Controls.Add(mUserAccountForm);

                // The message menu's recovery reads the message list on a worker thread that reports
                // back to the account tab through Invoke, which needs the tab's window even when the
                // tab has not been shown yet.
                IntPtr accountTabHandle = mUserAccountForm.Handle;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.CreateAccountTab", ex);
            }
        }

        private void SetAccountLanguages(object sender, EventArgs e)
        {
            var language = LanguageData.Instance;
            mAccountToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.AccountToolStripMenuItem.Text", "&Account");
            mSignInToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.SignInToolStripMenuItem.Text", "Sign &In...");
            mSignOutToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.SignOutToolStripMenuItem.Text", "Sign &Out");
            mMessagesToolStripMenuItem.Text = language.GetTagFromName("MRXManager.UserAccountForm.MailMessageToolStripMenuItem.Text", "&Messages");
            mNewMessageToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.NewMessageToolStripMenuItem.Text", "&New Message...");
            mServiceRequestToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.ServiceRequestToolStripMenuItem.Text", "&Service Request...");
            mCustomerSupportToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.CustomerSupportToolStripMenuItem.Text", "&Customer Support...");
            mRecoverMessagesToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.RecoverMessagesToolStripMenuItem.Text", "&Recover Deleted Messages");
            mAccountTabPage.Text = language.GetTagFromName("MRXManager.MRXManagerForm.AccountTabPage.Text", "Account");

            mUserAccountForm?.SetLanguages(sender, e);
        }
        #endregion

        #region Sign In and Out
        /// <summary>
        /// Signs in on a pool thread: silently with the stored user and password, otherwise with
        /// the credentials the user gives in the sign-in dialog.
        /// </summary>
        private void SignIn()
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    ConnectionManager.WebServiceConnectionThread.SignIn(new ConnectionManager.WebServiceConnectionThread.SignInParameter(
                        WebServiceInterface.Instance,
                        MRXRegistry.Instance,
                        ClientSoftware.MRXManager,
                        Assembly.GetExecutingAssembly().GetName().Version,
                        ProvideUserCredentials,
                        (user, status, exception) => BeginInvoke(new MethodInvoker(() => SignedIn(user, status)))));
                }
                catch (Exception ex)
                {
                    ExceptionLog.Instance.Write("MRXManagerForm.SignIn", ex);
                }
            });
        }

        /// <summary>
        /// Asks for the credentials (on the window's thread) and signs in with them; null when the
        /// user cancels. A refused password throws WebServiceException, which the sign-in reports.
        /// The user signed in is stored, so the next sign-in needs no dialog.
        /// </summary>
        private User ProvideUserCredentials(string userName)
        {
            string szUserName = null;
            string szPassword = null;
            DialogResult result = (DialogResult)Invoke(new Func<DialogResult>(() =>
            {
                using (SignInForm.SignInForm signInForm = new SignInForm.SignInForm(ClientSoftware.MRXManager, userName))
                {
                    DialogResult dialogResult = signInForm.ShowDialog(this);
                    szUserName = signInForm.UserName;
                    szPassword = signInForm.Password;
                    return dialogResult;
                }
            }));

            if (result != DialogResult.OK)
            {
                return null;
            }

            User user = WebServiceInterface.Instance.GetUserByUserCredentials(szUserName, szPassword, ClientSoftware.MRXManager, Assembly.GetExecutingAssembly().GetName().Version);
            user.WriteToRegistry();
            return user;
        }

        /// <summary>
        /// The outcome of a sign-in: the user's screens get the user, or nobody when it failed.
        /// </summary>
        private void SignedIn(User user, ConnectionManager.ConnectionManager.WebServiceConnectionStatus status)
        {
            try
            {
                connectionManager.MyWebServiceConnectionStatus = status;
                if (user != null)
                {
                    if (mUsageLogGroupDirectoriesForm != null)
                    {
                        mUsageLogGroupDirectoriesForm.LoggedInUser = user;
                    }
                    mUserAccountForm?.Open();
                    AddSystemMessage(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.SignedIn", "Signed in as ") + user.UserName, SystemMessageData.SystemMessageData.Message.Information);
                }
                UpdateWebServiceConnectionStatus();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.SignedIn", ex);
            }
        }

        /// <summary>
        /// Nobody is signed in any more (signed out, or the account deleted): the user's screens
        /// are emptied.
        /// </summary>
        private void SignedOut(ConnectionManager.ConnectionManager.WebServiceConnectionStatus status)
        {
            try
            {
                connectionManager.MyWebServiceConnectionStatus = status;
                if (mUsageLogGroupDirectoriesForm != null)
                {
                    mUsageLogGroupDirectoriesForm.LoggedInUser = null;
                }
                if (mUserAccountForm != null)
                {
                    mUserAccountForm.Close();
                    mUserAccountForm.Refresh(new User());
                }
                mMessagesToolStripMenuItem.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MailMessageToolStripMenuItem.Text", "&Messages");
                AddSystemMessage(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.SignedOut", "Signed out"), SystemMessageData.SystemMessageData.Message.Information);
                UpdateWebServiceConnectionStatus();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.SignedOut", ex);
            }
        }

        private void mSignInToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SignIn();
        }

        private void mSignOutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                ConnectionManager.WebServiceConnectionThread.SignOut(new ConnectionManager.WebServiceConnectionThread.SignOutParameter(MRXRegistry.Instance, (status, exception) => SignedOut(status)));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.mSignOutToolStripMenuItem_Click", ex);
            }
        }
        #endregion

        #region Account Events
        /// <summary>
        /// The user has confirmed the deletion of the account on the account tab: its messages and
        /// the account are deleted on a pool thread, and the stored credentials with them.
        /// </summary>
        private void UserAccountForm_DeletionRequested(User user)
        {
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    ConnectionManager.WebServiceConnectionThread.DeleteUserAccount(new ConnectionManager.WebServiceConnectionThread.DeleteUserAccountParameter(
                        user,
                        MRXRegistry.Instance,
                        WebServiceInterface.Instance,
                        exception => BeginInvoke(new MethodInvoker(() => UserAccountDeleted(user, exception)))));
                }
                catch (Exception ex)
                {
                    ExceptionLog.Instance.Write("MRXManagerForm.UserAccountForm_DeletionRequested", ex);
                }
            });
        }

        private void UserAccountDeleted(User user, WebServiceException exception)
        {
            if (exception != null)
            {
                AddSystemMessage(exception, SystemMessageData.SystemMessageData.Message.Error);
                return;
            }

            AddSystemMessage(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.AccountDeleted", "Account deleted: ") + user.UserName, SystemMessageData.SystemMessageData.Message.Information);
            SignedOut(ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Offline);
        }

        /// <summary>
        /// The user's details have been saved (on the account tab, or a new account registered):
        /// the screens that need the user get the new details.
        /// </summary>
        private void UserAccountForm_UpdateUser(object source, UserEventArgs e)
        {
            if (mUsageLogGroupDirectoriesForm != null)
            {
                mUsageLogGroupDirectoriesForm.LoggedInUser = e.mUser;
            }
        }
        #endregion

        #region Message Menu Events
        private void mNewMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mUserAccountForm?.mMailMessageToolStripMenuItem_Click(sender, e);
        }

        private void mServiceRequestToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mUserAccountForm?.mServiceRequestMessageToolStripMenuItem_Click(sender, e);
        }

        private void mCustomerSupportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            mUserAccountForm?.mCustomerSupportMessageToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// Recovers the deleted messages, then counts the messages again.
        /// </summary>
        private void mRecoverMessagesToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (mUserAccountForm != null)
            {
                mUserAccountForm.mMessageRecoverToolStripButton_Click(sender, e);
                mUserAccountForm.Open();
            }
        }
        #endregion
    }
}
