/*
 * Drives a modal dialog for creating or editing an online account. The constructor reads stored
 * credentials from the registry and asks the web service whether they match an existing account;
 * if they do, it loads that record into the fields and switches to edit mode. The Load handler
 * then replaces the texts with localised labels and tooltips. Saving validates the fields, then
 * either edits the old record, found by the credentials captured at load, or registers a new one;
 * on success it writes the user to the registry, raises the optional update callback, exposes the
 * result through User and closes with DialogResult.OK.
 */
using System;
using System.Windows.Forms;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using MRXManager.SystemMessageData;
using MRXManager.Event;

namespace MRXManager.UserDetailsForm
{
    using SystemMessageData = MRXManager.SystemMessageData.SystemMessageData;
    using LanguageData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
    using DataValidation = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.DataValidation;

    public partial class UserDetailsForm : Form
    {
        // --- Private properties ---

        private readonly ClientSoftware software;

        /// <summary>
        /// Credentials as loaded from the stored account, and empty for a new user. Save passes
        /// this pair to UserExists and EditUserRecord to find the record to change, so they must
        /// keep the pre-edit values even after the user types new ones.
        /// </summary>
        private String mszUsername;
        private String mszPassword;
        /// <summary>
        /// mszAccess, mszEcertCount and mszPrivilege start with new-user defaults; SetUser replaces
        /// them with stored values, and Save copies them into the saved user unchanged because the
        /// form has no fields for them.
        /// </summary>
        private String mszAccess;
        private String mszEcertCount;
        private String mszPrivilege;
        /// <summary>
        /// Holds the loaded notification settings; Save builds its notification values from the
        /// check boxes instead.
        /// </summary>
        private String mszNotification;
        private String mszMarketingNotification;

        /// <summary>
        /// Set by SetUpdateUserEvent; Save raises mUpdateUserEvent only when this is true, so a
        /// form with no subscriber never invokes an empty event.
        /// </summary>
        private Boolean mbCallback;
        /// <summary>
        /// Stays true unless the constructor finds and loads an existing account; while true, Save
        /// first rejects a username that the server already has.
        /// </summary>
        private Boolean mNewUser;

        #region Events

        /// <summary>
        /// Receives the handler passed to SetUpdateUserEvent and is raised with the saved user
        /// after a successful save.
        /// </summary>
        private event UpdateUserEventHandler mUpdateUserEvent;

        /// <summary>
        /// Declared without an access modifier, so private; the constructor subscribes handlers
        /// that copy the new value into the matching text box.
        /// </summary>
        event Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<string>.PropertyChangedEvent UserNameChanged;
        event Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<string>.PropertyChangedEvent PasswordChanged;

        #endregion

        #region loginData

        string userName;

        /// <summary>
        /// Raises UserNameChanged on every set, even when the value is unchanged, passing both the
        /// old and the new value.
        /// </summary>
        internal String UserName
        {
            get { return userName; }
            set
            {
                var previous = userName;

                userName = value;

                UserNameChanged?.Invoke(this, new Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<string>(previous, value));
            }
        }

        // ---

        string password;

        /// <summary>
        /// Same pattern as UserName; its change handler updates only the password box and leaves
        /// the confirmation box as it was.
        /// </summary>
        internal String Password
        {
            get { return password; }
            set
            {
                var previous = password;

                password = value;

                PasswordChanged?.Invoke(this, new Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<string>(previous, value));
            }
        }

        #endregion

        #region user

        /// <summary>
        /// Holds the saved user only after a successful Save; it stays null if the dialog is
        /// cancelled or any check fails, so callers should check DialogResult first.
        /// </summary>
        internal Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User User
        {
            get;
            private set;
        }

        #endregion

        // --- Public Methods ---

        public UserDetailsForm(ClientSoftware software, String userName = null)
        {
            this.software = software;

            // Must run before UserName is assigned below, because the change handler writes into
            // mUsernameRichTextBox, which InitializeComponent creates.
            InitializeComponent();

            // ---

            UserNameChanged += UserDetailsForm_UserNameChanged;
            // Both subscriptions come before the UserName assignment so that the initial value
            // reaches the text box.
            PasswordChanged += UserDetailsForm_PasswordChanged;

            // ---

            UserName = userName;

            // ---

            try
            {
                // Resets to new-user defaults; SetUser overwrites these when an existing account
                // is found.
                mszUsername = String.Empty;
                mszPassword = String.Empty;
                mszAccess = "STANDARD";
                mszEcertCount = "0";
                mszPrivilege = "DISABLED";
                mszNotification = "ENABLED";
                mszMarketingNotification = "ENABLED";

                // ---

                mbCallback = false;
                mNewUser = true;

                // ---

                mMarketingNotificationsCheckBox.Checked = true;
                // Both boxes start ticked for a new user; the designer ticks only the technical
                // one.
                mNotificationsCheckBox.Checked = true;

                // ---

                mPasswordTextBox.UseSystemPasswordChar = true;
                mConfirmPasswordTextBox.UseSystemPasswordChar = true;

                // ---

                var user = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User();

                // Loads the last saved credentials; the next call checks these against the server,
                // not the name passed to the constructor.
                user.ReadFromRegistry();

                Boolean userExists = false;

                String error = String.Empty;

                // userExists and error are filled through ref; userExists decides between edit
                // mode and new-user mode.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface.WebServiceInterface.Instance.UserExists(user.UserName, user.Password, ref userExists, ref error, false);

                if (userExists)
                {
                    error = String.Empty;

                    // Fetches the full record for this software and the running product version;
                    // on failure the form keeps the new-user defaults set above and SetUser is not
                    // called.
                    if (!user.GetUserRecord(software, new Version(ProductVersion)))
                    {
                        MRXManager.SystemMessageData.SystemMessageData.Instance.Text(error, SystemMessageData.Message.Warning);
                        return;
                    }

                    mNewUser = false;

                    // Overwrites the username box filled from the constructor argument, so a
                    // stored account takes precedence over that argument.
                    SetUser(ref user);
                }
            }
            catch (Exception ex)
            {
                // Any failure here, including in the web service calls, is logged, and the form
                // still opens with whatever state was set before the exception.
                ExceptionLog.Instance.Write(@"UserDetailsForm.UserDetailsForm", ex);
            }
        }

        void UserDetailsForm_UserNameChanged(object sender, Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<string> e)
        {
            // Reads the property rather than the event's new value; the two are equal because the
            // setter stores the value before raising the event.
            mUsernameRichTextBox.Text = UserName;
        }

        void UserDetailsForm_PasswordChanged(object sender, Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<string> e)
        {
            // Only the password box is updated; the confirmation box keeps its current text.
            mPasswordTextBox.Text = Password;
        }

        private void UserDetailsForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Localised texts are applied on Load, after the constructor, so they replace the
                // designer's texts, including the window title.
                SetLanguages(this, new EventArgs());
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(@"UserDetailsForm.UserDetailsForm_Load", ex);
            }
        }

        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                // Each GetTagFromName call takes a tag key and an English default. All assignments
                // share one try block, so an exception stops the remaining labels and tooltips
                // from being set, and those controls keep their designer text.
                Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.Text", @"Account Details");

                mExitButton.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.ExitButton.Text", @"Quit");
                mRegisterButton.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.RegisterButton.Text", @"Save");

                mUsernameLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.UsernameLabel.Text", @"*Username (email address)");
                mPasswordLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.PasswordLabel.Text", @"*Password");
                mConfirmPasswordLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.ConfirmPasswordLabel.Text", @"*Confirm Password");
                mCountryRegionLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CountryRegionLabel.Text", @"*Country/Region");
                mCountyStateLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CountyStateLabel.Text", @"*County/State");
                mPostZipLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.PostZipLabel.Text", @"*Post Code/Zip Code");
                mAddressLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.AddressLabel.Text", @"*Address");
                mCompanyLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CompanyLabel.Text", @"*Company");

                mCompulsoryLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CompulsoryLabel.Text", @"* denotes compulsory fields");

                mNotificationsCheckBox.Text =
                    LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.NotificationsCheckBox.Text", @"Do you wish to receive technical notifications from Contoso Instruments?");

                mMarketingNotificationsCheckBox.Text =
                    LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.MarketingNotificationsCheckBox.Text", @"Do you wish to receive marketing notifications from Contoso Instruments?");

                mPrivacyStatementLinkLabel.Text =
                    LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.PrivacyStatementLinkLabel.Text", @"Privacy Statement (PDF)");

                #region ToolTip Text

                // Tooltips are attached through the single mToolTip component, which the designer
                // registered with components, so it is disposed together with the form.
                var toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.UsernameRichTextBox.ToolTipText", @"Enter Username (Your Email Address)");
                mToolTip.SetToolTip(mUsernameRichTextBox, toolTipText);

                toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.PasswordTextBox.ToolTipText", @"Enter Password");
                mToolTip.SetToolTip(mPasswordTextBox, toolTipText);

                toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.ConfirmPasswordTextBox.ToolTipText", @"Enter Password Again");
                mToolTip.SetToolTip(mConfirmPasswordTextBox, toolTipText);

                toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CompanyRichTextBox.ToolTipText", @"Enter Company Name");
                mToolTip.SetToolTip(mCompanyRichTextBox, toolTipText);

                toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.AddressLine1RichTextBox.ToolTipText", @"Enter First Line of Address");
                mToolTip.SetToolTip(mAddressLine1RichTextBox, toolTipText);

                toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.AddressLine2RichTextBox.ToolTipText", @"Enter Second Line of Address");
                mToolTip.SetToolTip(mAddressLine2RichTextBox, toolTipText);

                toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.PostCodeRichTextBox.ToolTipText", @"Enter Post Code / Zip Code");
                mToolTip.SetToolTip(mPostCodeRichTextBox, toolTipText);

                toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CountyRichTextBox.ToolTipText", @"Enter County / State");
                mToolTip.SetToolTip(mCountyRichTextBox, toolTipText);

                toolTipText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CountryRichTextBox.ToolTipText", @"Enter Country / Region");
                mToolTip.SetToolTip(mCountryRichTextBox, toolTipText);

                toolTipText =
                    LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.PrivacyStatementLinkLabel.ToolTipText", @"View Customer Privacy Policy");
                mToolTip.SetToolTip(mPrivacyStatementLinkLabel, toolTipText);

                var toolTip_infoText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.RegisterButton.ToolTipText", @"Close Window and Save Changes");
                mToolTip.SetToolTip(mRegisterButton, toolTip_infoText);

                toolTip_infoText = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.ExitButton.ToolTipText", @"Close Window and Discard Changes");
                mToolTip.SetToolTip(mExitButton, toolTip_infoText);

                #endregion
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(@"UserDetailsForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// Copies a stored user into the captured credentials and the fields. The password goes
        /// into both boxes, so the confirmation check on Save passes without retyping.
        /// </summary>
        public void SetUser(ref Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User user)
        {
            try
            {
                mszUsername = user.UserName;
                mszPassword = user.Password;
                mszAccess = user.Access;

                mUsernameRichTextBox.Text = user.UserName;
                mPasswordTextBox.Text = user.Password;
                mConfirmPasswordTextBox.Text = user.Password;

                mCompanyRichTextBox.Text = user.Company;
                mAddressLine1RichTextBox.Text = user.AddressLine1;
                mAddressLine2RichTextBox.Text = user.AddressLine2;
                mPostCodeRichTextBox.Text = user.PostCode;
                mCountyRichTextBox.Text = user.County;
                mCountryRichTextBox.Text = user.Country;

                // Case-insensitive match: "enabled" ticks the box, and any other value, null
                // included, clears it.
                if (String.Compare(user.Notification, "ENABLED", true) == 0)
                {
                    mNotificationsCheckBox.Checked = true;
                }
                else
                {
                    mNotificationsCheckBox.Checked = false;
                }

                if (String.Compare(user.MarketingNotification, "ENABLED", true) == 0)
                {
                    mMarketingNotificationsCheckBox.Checked = true;
                }
                else
                {
                    mMarketingNotificationsCheckBox.Checked = false;
                }

                mszEcertCount = user.EcertCount;
                mszPrivilege = user.Privilege;
                mszNotification = user.Notification;
                mszMarketingNotification = user.MarketingNotification;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(@"UserDetailsForm.SetUser", ex);
            }
        }

        /// <summary>
        /// Each call adds another handler, and every added handler runs on Save; mbCallback is set
        /// before the subscription.
        /// </summary>
        public void SetUpdateUserEvent(UpdateUserEventHandler updateUserEvent)
        {
            try
            {
                mbCallback = true;
                mUpdateUserEvent += updateUserEvent.Invoke;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(@"UserDetailsForm.SetUpdateUserEvent", ex);
            }
        }

        private void mExitButton_Click(object sender, EventArgs e)
        {
            // Closes without saving; the designer also sets this button as CancelButton with
            // DialogResult.Cancel.
            Close();
        }

        private void mRegisterButton_Click(object sender, EventArgs e)
        {
            // Save does nothing unless the protected-data agreement is accepted, and no message is
            // shown in that case.
            if (AgreementManager.IsAgreementAccepted(AgreementManager.AgreementType.ProtectedData))
            {
                try
                {
                    // --- Data Validation

                    var user = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User();

                    if (!DataValidation.DataValidation.IsUsernameValid(mUsernameRichTextBox.Text))
                    {
                        var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.UsernameNotSpecified", @"Username Not Specified");
                        MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                        return;
                    }

                    // Password problems are shown in a MessageBox, while the other checks report
                    // to the system message panel.
                    if (!DataValidation.DataValidation.IsPasswordValid(mPasswordTextBox.Text) || mPasswordTextBox.Text == string.Empty)
                    {
                        MessageBox.Show(LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.MessageBox.PasswordRequiredvalidator", @"Please enter a password without characters"), @"Password Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (!DataValidation.DataValidation.IsPasswordValid(mConfirmPasswordTextBox.Text) || mConfirmPasswordTextBox.Text == string.Empty)
                    {
                        MessageBox.Show(LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.MessageBox.ConfirmPasswordRequiredvalidator", @"Please enter confirm password without characters"), @"Password Required", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // Case-sensitive comparison, so "Abc" against "abc" is rejected as a mismatch.
                    if (String.Compare(mPasswordTextBox.Text, mConfirmPasswordTextBox.Text, false) != 0)
                    {
                        var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.PasswordConfirmationNotMatch", @"Password Confirmation Does Not Match");
                        MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                        return;
                    }

                    if (String.IsNullOrEmpty(mCompanyRichTextBox.Text))
                    {
                        var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CompanyNotSpecified", @"Company Not Specified");
                        MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                        return;
                    }
                    if (String.IsNullOrEmpty(mAddressLine1RichTextBox.Text))
                    {
                        var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.AddressLine1NotSpecified", @"Address Not Specifed");
                        MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                        return;
                    }
                    if (String.IsNullOrEmpty(mPostCodeRichTextBox.Text))
                    {
                        var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.PostCodeNotSpecified", @"Post Code/Zip Code Not Specified");
                        MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                        return;
                    }
                    if (String.IsNullOrEmpty(mCountyRichTextBox.Text))
                    {
                        var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CountyNotSpecified", @"County Not Specified");
                        MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                        return;
                    }
                    if (String.IsNullOrEmpty(mCountryRichTextBox.Text))
                    {
                        var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.CountryNotSpecified", @"Country Not Specified");
                        MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                        return;
                    }

                    // --- Data Validation ok ...

                    user.UserName = mUsernameRichTextBox.Text;
                    // Access, count and privilege come from the loaded or default values; the
                    // notification strings are rebuilt from the check boxes.
                    user.Password = mPasswordTextBox.Text;
                    user.Access = mszAccess;
                    user.Company = mCompanyRichTextBox.Text;
                    user.AddressLine1 = mAddressLine1RichTextBox.Text;
                    user.AddressLine2 = mAddressLine2RichTextBox.Text;
                    user.PostCode = mPostCodeRichTextBox.Text;
                    user.County = mCountyRichTextBox.Text;
                    user.Country = mCountryRichTextBox.Text;
                    user.EcertCount = mszEcertCount;
                    user.Privilege = mszPrivilege;

                    if (mNotificationsCheckBox.Checked)
                    {
                        user.Notification = "ENABLED";
                    }
                    else
                    {
                        user.Notification = "DISABLED";
                    }

                    if (mMarketingNotificationsCheckBox.Checked)
                    {
                        user.MarketingNotification = "ENABLED";
                    }
                    else
                    {
                        user.MarketingNotification = "DISABLED";
                    }

                    // result is shared by three web service calls, and each call refills it before
                    // it is read.
                    var result = false;
                    var szError = String.Empty;

                    // For a new account, stop if the chosen username is already registered.
                    if (mNewUser)
                    {
                        WebServiceInterface.Instance.UserNameExists(user.UserName, ref result);

                        if (result)
                        {
                            var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.EmailAddressExists", @"Email Address Already Exists in Database");
                            MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                            return;
                        }
                    }

                    // Have to check whether username and password are valid so we know whether or not to create a new user

                    WebServiceInterface.Instance.UserExists(mszUsername, mszPassword, ref result, ref szError, false);

                    // Chooses between editing and registering by whether the loaded credentials
                    // match an account; the typed username and password play no part in this
                    // choice.
                    if (result)
                    {
                        // User exists already. Updating name?

                        if (String.Compare(user.UserName, mszUsername) != 0)
                        {
                            // Runs only when the username was changed, and stops a rename onto an
                            // address that is already registered.
                            WebServiceInterface.Instance.UserNameExists(user.UserName, ref result);

                            if (result)
                            {
                                var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.EmailAddressExists", @"Email Address Already Exists in Database");
                                MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Warning);
                                return;
                            }
                        }

                        // Update user info

                        szError = String.Empty;

                        // UpdateNewUser returns -1 on failure, with szError filled by the service;
                        // the message is shown and nothing is written to the registry.
                        if (UpdateNewUser(user, ref szError) == -1)
                        {
                            MRXManager.SystemMessageData.SystemMessageData.Instance.Text(szError, SystemMessageData.Message.Warning);
                            return;
                        }
                        else
                        {
                            // The log line starts with the old username, followed by the user's
                            // Log text.
                            LogWorker.Send(String.Format(@"{0} ; Update User {1}", mszUsername, user.Log));
                        }
                    }
                    else
                    {
                        // Register new user

                        szError = String.Empty;

                        // Same failure handling as the update branch, but for creating the record.
                        if (RegisterNewUser(user, ref szError) == -1)
                        {
                            MRXManager.SystemMessageData.SystemMessageData.Instance.Text(szError, SystemMessageData.Message.Warning);
                            return;
                        }
                        else
                        {
                            LogWorker.Send(String.Format(@"New User {0}", user.Log));
                        }
                    }

                    // --- Store user info in the registry

                    user.WriteToRegistry();

                    // Subscribers receive the saved user after the registry write and before User
                    // is set and the dialog closes.
                    if (mbCallback)
                    {
                        UserEventArgs userEventArgs = new UserEventArgs(user);
                        mUpdateUserEvent(this, userEventArgs);
                    }

                    User = user;

                    // Setting DialogResult to OK ends a modal ShowDialog with that result, after
                    // which callers can read User.
                    DialogResult = DialogResult.OK;
                    Close();
                }
                catch (Exception ex)
                {
                    // Exceptions are only logged; the user sees no message and the dialog stays
                    // open.
                    ExceptionLog.Instance.Write(@"UserDetailsForm.mRegisterButton_Click", ex);
                }
            }
        }

        /// <summary>
        /// Maps the service's return value to 0 on success and -1 on failure: a return of 7 becomes
        /// 0, and -1 stays -1. RealName, Telephone and Mobile are sent with whatever values the new
        /// User holds, because the form never sets them.
        /// </summary>
        private int RegisterNewUser(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User user, ref string szError)
        {
            int retValue = -1;

            retValue = WebServiceInterface.Instance.AddUserRecord(user.UserName, user.Password, user.RealName, user.Access, user.Company,
                                                user.AddressLine1, user.AddressLine2, user.PostCode, user.County,
                                                user.Country, user.Telephone, user.Mobile, user.EcertCount,
                                                user.Privilege, user.Notification, user.MarketingNotification, ref szError);

            if (retValue != -1)
            {
                return 0;
            }
            return retValue;
        }

        private int UpdateNewUser(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User user, ref string szError)
        {
            int retValue = -1;

            // The old credentials identify the record, and the new username and password follow
            // them, so a rename or a password change is done in one call.
            retValue = WebServiceInterface.Instance.EditUserRecord(mszUsername, mszPassword, user.UserName, user.Password,
                                                user.RealName, user.Access, user.Company, user.AddressLine1,
                                                user.AddressLine2, user.PostCode, user.County, user.Country,
                                                user.Telephone, user.Mobile, user.EcertCount, user.Privilege, user.Notification,
                                                user.MarketingNotification, ref szError);

            // Same mapping as RegisterNewUser: any value other than -1 becomes 0.
            if (retValue != -1)
            {
                return 0;
            }
            return retValue;
        }

        private void MessageCompletedEvent(object sender, Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Event.MessageEventArgs e)
        {
            // Success selects the Success style and failure the Error style; both the status text
            // and the divider are written in that style.
            var displayMessage = e.WasSuccessful;

            var message = displayMessage ? SystemMessageData.Message.Success : SystemMessageData.Message.Error;

            var systemMessageData = MRXManager.SystemMessageData.SystemMessageData.Instance;

            systemMessageData.Text(e.SendingStatus, message);
            systemMessageData.Divider(message);
        }
        
        // ---

        private void mCopyPasswordTextBox_Click(object sender, KeyPressEventArgs e)
        {
            // Attached as a KeyPress handler on the password box, alongside
            // mPastePasswordTextBox_Click; keys typed into an empty box are not touched.
            if (mPasswordTextBox.Text != String.Empty)
            {
                // Letters, digits and backspace (character 8) pass through; any other character,
                // such as '!' or a space, is swallowed.
                if (Char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

                if (e.Handled)
                {
                    // Whenever a key is swallowed, the whole text of the box is written to the
                    // clipboard.
                    Clipboard.SetText(mPasswordTextBox.Text);
                }
            }
        }

        /// <summary>
        /// The second KeyPress handler on the same box, with the same body, so a swallowed key
        /// writes the clipboard twice.
        /// </summary>
        private void mPastePasswordTextBox_Click(object sender, KeyPressEventArgs e)
        {
            if (mPasswordTextBox.Text != String.Empty)
            {
                if (Char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

                if (e.Handled)
                {
                    Clipboard.SetText(mPasswordTextBox.Text);
                }
            }
        }

        /// <summary>
        /// Same rule as the password-box handler, applied to the confirmation box.
        /// </summary>
        private void mCopyConfirmPasswordTextBox_Click(object sender, KeyPressEventArgs e)
        {
            if (mConfirmPasswordTextBox.Text != String.Empty)
            {
                if (Char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

                if (e.Handled)
                {
                    Clipboard.SetText(mConfirmPasswordTextBox.Text);
                }
            }
        }

        /// <summary>
        /// The second KeyPress handler on the confirmation box, with the same body as the one
        /// above.
        /// </summary>
        private void mPasteConfirmPasswordTextBox_Click(object sender, KeyPressEventArgs e)
        {
            if (mConfirmPasswordTextBox.Text != String.Empty)
            {
                if (Char.IsLetterOrDigit(e.KeyChar) || e.KeyChar == 8)
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }

                if (e.Handled)
                {
                    Clipboard.SetText(mConfirmPasswordTextBox.Text);
                }
            }
        }

        private void passwordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks every key as handled except Ctrl+C and Ctrl+V, which stay unhandled so the box
            // processes them.
            if ((e.Control == true) && (e.KeyCode == Keys.C))
            {
                e.Handled = false;
            }
            else if ((e.Control == true) && (e.KeyCode == Keys.V))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Identical to passwordTextBox_KeyDown, but attached to the confirmation box.
        /// </summary>
        private void confirmPasswordTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.Control == true) && (e.KeyCode == Keys.C))
            {
                e.Handled = false;
            }
            else if ((e.Control == true) && (e.KeyCode == Keys.V))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void UserDetailsForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // The form has KeyPreview set, so it sees keys before the focused control; only
                // Ctrl+F2 and Ctrl+F3 are marked as handled.
                if (e.Control)
                {
                    if (e.KeyCode == Keys.F2)
                    {
                        // Tag is set in the designer; it is passed to LaunchHelp here and shown as
                        // text by Ctrl+F3.
                        Utilities.LaunchHelp(Tag.ToString());
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.F3)
                    {
                        MessageBox.Show(Tag.ToString(), @"Tag", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(@"UserDetailsForm.UserDetailsForm_KeyDown", ex);
            }
        }

        private void mPrivacyStatementLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                var privacyStatementProcess = new System.Diagnostics.Process();

                // The path is built from the program-data folder given by FileManagement, then
                // Languages, then the current language, then the file name from settings, so each
                // language has its own copy of the statement.
                privacyStatementProcess.StartInfo = new System.Diagnostics.ProcessStartInfo(System.IO.Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), @"Languages", LanguageData.LanguageData.Instance.CurrentLanguage, Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.PrivacyPolicyProtectedDataFileFileName));

                privacyStatementProcess.Start();
            }
            catch (Exception ex)
            {
                // A missing file or a failure to start the process is logged and reported in the
                // system message panel, followed by an error divider.
                ExceptionLog.Instance.Write(@"UserDetailsForm.mPrivacyStatementLinkLabel_LinkClicked", ex);

                var message = LanguageData.LanguageData.Instance.GetTagFromName(@"MRXManager.UserDetailsForm.ErrorReadingPrivacyStatement", @"Error Reading Privacy Statement");

                MRXManager.SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.Message.Error);

                MRXManager.SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.Message.Error);
            }
        }
    }
}
