using System;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;

namespace MRXManager.SignInForm
{
    /// <summary>
    /// Asks for the credentials of the online account when none are stored: the user name
    /// (e-mail address) and password, or a new account registered from here. The main window
    /// signs in with what the dialog returns.
    /// </summary>
    public partial class SignInForm : Form
    {
        #region Data Members
        private readonly ClientSoftware software;
        #endregion

        #region Construction
        /// <summary>
        /// The user name box starts with userName (the one stored last), which may be null.
        /// </summary>
        public SignInForm(ClientSoftware software, string userName)
        {
            this.software = software;
            InitializeComponent();

            mUsernameTextBox.Text = userName;
        }
        #endregion

        #region Properties
        /// <summary>
        /// The user name as typed, or of the account registered from the dialog.
        /// </summary>
        internal string UserName { get; private set; }

        /// <summary>
        /// The password as typed, or of the account registered from the dialog.
        /// </summary>
        internal string Password { get; private set; }
        #endregion

        private void SignInForm_Load(object sender, EventArgs e)
        {
            try
            {
                SetLanguages(this, e);

                // The password is what is missing when the dialog opens with a stored user name.
                if (!string.IsNullOrEmpty(mUsernameTextBox.Text))
                {
                    ActiveControl = mPasswordTextBox;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SignInForm.SignInForm_Load", ex);
            }
        }

        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                Text = LanguageData.Instance.GetTagFromName("MRXManager.SignInForm.Text", "Sign In");

                mUsernameLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.SignInForm.UsernameLabel.Text", "Username (e-mail address)");
                mPasswordLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.SignInForm.PasswordLabel.Text", "Password");
                mSignInButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.SignInForm.SignInButton.Text", "Sign In");
                mRegisterButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.SignInForm.RegisterButton.Text", "Register...");
                mCancelButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.SignInForm.CancelButton.Text", "Cancel");

                mToolTip.SetToolTip(mSignInButton, LanguageData.Instance.GetTagFromName("MRXManager.SignInForm.SignInButton.ToolTipText", "Sign In to Your Account"));
                mToolTip.SetToolTip(mRegisterButton, LanguageData.Instance.GetTagFromName("MRXManager.SignInForm.RegisterButton.ToolTipText", "Register a New Account"));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SignInForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// Returns OK with the typed credentials; they are checked by the sign-in.
        /// </summary>
        private void mSignInButton_Click(object sender, EventArgs e)
        {
            UserName = mUsernameTextBox.Text;
            Password = mPasswordTextBox.Text;
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Registers a new account in the account details window; once it is saved, the dialog
        /// returns OK with its credentials.
        /// </summary>
        private void mRegisterButton_Click(object sender, EventArgs e)
        {
            try
            {
                using (UserDetailsForm.UserDetailsForm userDetailsForm = new UserDetailsForm.UserDetailsForm(software, mUsernameTextBox.Text))
                {
                    if (userDetailsForm.ShowDialog(this) == DialogResult.OK)
                    {
                        UserName = userDetailsForm.User.UserName;
                        Password = userDetailsForm.User.Password;
                        DialogResult = DialogResult.OK;
                        Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("SignInForm.mRegisterButton_Click", ex);
            }
        }
    }
}
