/*
 * Hosts a user's account page as a UserControl with a Home tab showing the account record and an
 * Extended Warranty tab listing registered units. The user record is read from the registry,
 * completed by a web-service lookup, and stored through the User property, whose UserChanged event
 * refills the Home labels. Each list load runs on a named background thread that is started just
 * before a modal please-wait dialog opens. A completion callback fills the list and closes that
 * dialog, which returns control to the UI code that opened it. Registration checks a serial number
 * against a regex built from settings and against existing records, then registers the unit and
 * sends a warranty email on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Net.Mail;
using System.Net.Mime;
using System.Net.Sockets;
using System.Security.Cryptography.X509Certificates;
using System.Windows.Forms;
using System.Diagnostics;
using System.Collections;
using System.IO;
using System.Threading;
using System.Reflection;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Linq;
using log4net;
using Microsoft.Win32;
using MRXManager.Event;
using MRXManager.MenuForm;
using MRXManager.MRXData;
using MRXManager.PleaseWaitForm;
using MRXManager.Properties;
using MRXManager.SystemMessageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using Rentadex.Bellelor.Linq;
using Rentadex.Bellelor.Device.Interfaces;
using Rentadex.Bellelor.Reflection;
using Rentadex.Bellelor.Emails;
using Rentadex.Bellelor.EventArguments;
using System.Configuration;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Encryption;





namespace MRXManager.UserAccountForm
{
    public partial class UserAccountForm : UserControl
    {
        #region Delegates
        /// <summary>
        /// Signature of the no-argument completion callback held in mReadMessageListThreadFinished
        /// and bound to ReadMessageListComplete in InitializeReadMessageListThread.
        /// </summary>
        public delegate void ReadMessageListThreadFinished();
        /// <summary>
        /// Signature of the completion callback bound to ReadExtendedWarrantyListComplete, which
        /// fills the list from ExtendedWarrantyListData.Instance rather than from callback
        /// arguments.
        /// </summary>
        public delegate void ReadExtendedWarrantyListThreadFinished();
        #endregion
        #region Privates
        /// <summary>
        /// Logger for the declaring type; only the privacy statement handler writes to it, to
        /// record why the file could not be opened.
        /// </summary>
        static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// Declared before registerableProductsRegex so it is already assigned when that static
        /// initializer runs, because static fields are initialized in textual order.
        /// </summary>
        static readonly MRXManager.Properties.Settings settings = MRXManager.Properties.Settings.Default;
        /// <summary>
        /// Serial-number pattern, built once per type. The settings format string receives five
        /// arguments in this order: the assumed product classification, the locator models, the
        /// locator options and the transmitter models from settings, and the ambient values of each
        /// DeviceRegion that has one. Each list is joined into an alternation by
        /// ConvertStringsIntoRegexOptions. IsSerialNumberValid reads the resulting groups by the
        /// names in RegisterableProductsRegexGroupName.
        /// </summary>
        static readonly Regex registerableProductsRegex = new Regex(string.Format(
            settings.RegisterableProductsRegexFormatString,
            Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.AssumedProductClassification,
            ConvertStringsIntoRegexOptions(settings.RegisterableLocatorModels.Cast<string>()),
            ConvertStringsIntoRegexOptions(settings.RegisterableLocatorModelOptions.Cast<string>()),
            ConvertStringsIntoRegexOptions(settings.RegisterableTransmitterModels.Cast<string>()),
            ConvertStringsIntoRegexOptions(
                Enum.GetValues(typeof(DeviceRegion)).Cast<DeviceRegion>()
                    .Where(deviceRegion => deviceRegion.HasAmbientValue())
                    .Select(deviceRegion => deviceRegion.GetAmbientValue().ToString())
            )
        ));
        /// <summary>
        /// Forwarding target registered through SetEvents; UpdateUserEvent raises it only after
        /// SetEvents has set mbCallback.
        /// </summary>
        private event MRXManager.Event.UpdateUserEventHandler mUpdateUserEvent;
        /// <summary>
        /// Client software descriptor, passed to the user-record lookups and to the child dialogs
        /// opened from this control.
        /// </summary>
        private readonly ClientSoftware software;
        /// <summary>
        /// Sort state for the message list; mMessageListView_ColumnClick changes its column and
        /// order.
        /// </summary>
        private ListViewMsgComparer mListViewMsgComparer;
        /// <summary>
        /// mPrintFont and mPrintFileStream are what mPrintDocument_PrintPage draws from, so both
        /// must be set before a print starts; the handler dereferences them on every page.
        /// </summary>
        private Font mPrintFont;
        private StreamReader mPrintFileStream;
        /// <summary>
        /// Becomes true once SetEvents has added a handler, and it guards the raise in
        /// UpdateUserEvent.
        /// </summary>
        private bool mbCallback = false;
        /// <summary>
        /// Created in the constructor with a 20000 ms interval, started by Open and stopped by
        /// Close.
        /// </summary>
        private System.Timers.Timer mSystemMessageTimer;
        /// <summary>
        /// Real password of the current user, kept here while the password label shows
        /// mszBlankPassword.
        /// </summary>
        private string mszPassword = string.Empty;
        /// <summary>
        /// Mask text placed in the password value label in place of the real password.
        /// </summary>
        private string mszBlankPassword = "**********";
        /// <summary>
        /// Background thread for the message list; a new Thread is created for each load because a
        /// started Thread cannot be started again.
        /// </summary>
        private Thread mReadMessageListThread = null;
        /// <summary>
        /// Manual-reset events handed to the list worker: one asks it to stop and one can be
        /// signaled when it has stopped. Both are reset before each load.
        /// </summary>
        private ManualResetEvent mEventStopReadMessageListThread = null;
        private ManualResetEvent mEventReadMessageListThreadStopped = null;
        /// <summary>
        /// A single wait dialog reused for every message-list load, so its text only needs to be
        /// set once, at initialization.
        /// </summary>
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitReadMessageListForm = null;
        /// <summary>
        /// Same thread, event pair and reusable wait dialog arrangement as the message list, here
        /// for the extended warranty list.
        /// </summary>
        private Thread mReadExtendedWarrantyListThread = null;
        private ManualResetEvent mEventStopReadExtendedWarrantyListThread = null;
        private ManualResetEvent mEventReadExtendedWarrantyListThreadStopped = null;
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitReadExtendedWarrantyListForm = null;
        /// <summary>
        /// Main menu form supplied to the constructor.
        /// </summary>
        private MenuForm.MenuForm mainMenu = null;
        /// <summary>
        /// Backing field of User. RegistrationEvent and SendWarrantyEmail read it directly, and
        /// SendWarrantyEmail reloads it from the registry on the registration thread.
        /// </summary>
        private User user;

        /// <summary>
        /// Names of the regex groups. IsSerialNumberValid looks groups up by nameof these members,
        /// so renaming a member needs the same change in the settings format string.
        /// </summary>
        private enum RegisterableProductsRegexGroupName
        {
            /// <summary>
            /// Only LocatorModel, LocatorOption and RegionCode are read in this class.
            /// </summary>
            LocatorModel, LocatorOption, TransmitterModel, RegionCode, Number
        }
        #endregion
        #region Publics
        /// <summary>
        /// Completion callbacks exposed as public fields and bound in the Initialize methods; each
        /// list worker receives this control as an argument.
        /// </summary>
        public ReadMessageListThreadFinished mReadMessageListThreadFinished;
        public ReadExtendedWarrantyListThreadFinished mReadExtendedWarrantyListThreadFinished;
        /// <summary>
        /// Main-window menu item whose text Open rewrites with the message counts; it may be left
        /// null, and Open then skips the update.
        /// </summary>
        public ToolStripMenuItem MailMessageToolStripMenuItem { get; set; }
        #endregion
        #region Events
        /// <summary>
        /// Delegate for account deletion requests, carrying the user to delete.
        /// </summary>
        internal delegate void UserAccountDeletionRequested(User user);
        /// <summary>
        /// Raised when the user confirms Delete My Account. The deletion itself is done by the
        /// subscriber, which must be attached before that link is clicked.
        /// </summary>
        internal event UserAccountDeletionRequested DeletionRequested;
        /// <summary>
        /// Raised by the User setter with the new value; this control subscribes to it to refresh
        /// the Home labels.
        /// </summary>
        internal event EventHandler<PropertyEventArgs<User>> UserChanged;
        #endregion
        #region Contructors / Destructor
        /// <summary>
        /// Stores software before InitializeComponent and subscribes to UserChanged before anything
        /// can set User. The rest of the setup creates the comparer, the two list-load helpers and
        /// the timer inside a try block that logs any failure.
        /// </summary>
        public UserAccountForm(MenuForm.MenuForm main_Menu, ClientSoftware software)
        {
            this.software = software;

            InitializeComponent();

            // Subscribed before any caller can assign User, so the very first assignment already
            // fills the labels.
            this.UserChanged += UserAccountForm_UserChanged;

            try
            {
                this.mListViewMsgComparer = new ListViewMsgComparer();

                this.mbCallback = false;
                this.mszPassword = string.Empty;
                this.mszBlankPassword = "**********";

                // Creates the event pairs, completion callbacks and wait dialogs that the Populate
                // methods use; these must exist before either list is loaded.
                this.InitializeReadMessageListThread();
                this.InitializeReadExtendedWarrantyListThread();

                // 20000 ms gives a 20 second interval; only Open starts the timer.
                this.mSystemMessageTimer = new System.Timers.Timer(20000);
                this.mainMenu = main_Menu;
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.UserAccountForm", ex); }
        }

        #endregion

        /// <summary>
        /// The current account. Setting it, even to the same object, raises UserChanged, because
        /// the setter does no equality check.
        /// </summary>
        internal User User
        {
            get
            {
                return this.user;
            }

            set
            {
                this.user = value;
                // The null-conditional call skips the raise when no handler is attached.
                this.UserChanged?.Invoke(this, new PropertyEventArgs<User>(value));
            }
        }

        #region Event Handling
        /// <summary>
        /// Fills each Home value label from the user carried by the event.
        /// </summary>
        private void UserAccountForm_UserChanged(object sender, PropertyEventArgs<User> e)
        {
            var user = e.CurrentValue;
            mUsernameValueLabel.Text = user.UserName;
            // The real password stays in the field while the label shows only the mask.
            mszPassword = user.Password;
            mPasswordValueLabel.Text = mszBlankPassword;
            mEcertCreditsValueLabel.Text = user.EcertCount;
            mCompanyValueLabel.Text = user.Company;
            // Joins the five address parts with line breaks; string.Join turns a null part into an
            // empty line. The address row is 104 pixels tall, against 32 for the other rows, to
            // leave room for these lines.
            mAddressValueLabel.Text = string.Join(Environment.NewLine, user.AddressLine1,user.AddressLine2,user.County,user.Country,user.PostCode);
            // Only a value equal to ENABLED, ignoring case, shows Yes; any other value, null
            // included, shows No. The marketing and privilege labels below follow the same rule.
            mNotificationsValueLabel.Text = string.Equals(user.Notification, "ENABLED", StringComparison.OrdinalIgnoreCase)
       ? LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.mHomeTabPage.NotificationsValueLabel.Yes", "Yes")
       : LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.mHomeTabPage.NotificationsValueLabel.No", "No");
            mMarketingNotificationsValueLabel.Text = string.Equals(user.MarketingNotification, "ENABLED", StringComparison.OrdinalIgnoreCase)
       ? LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.mHomeTabPage.MarketingNotificationsValueLabel.Yes", "Yes")
       : LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.mHomeTabPage.MarketingNotificationsValueLabel.No", "No");
            mPrivilegeValueLabel.Text = string.Equals(user.Privilege, "ENABLED", StringComparison.OrdinalIgnoreCase)
       ? LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.mHomeTabPage.PrivilegeValueLabel.Yes", "Yes")
       : LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.mHomeTabPage.PrivilegeValueLabel.No", "No");
        }

        /// <summary>
        /// Applies the translations, then calls the tab-change handler directly so the tab selected
        /// at start loads its data without a click.
        /// </summary>
        private void UserAccountForm_Load(object sender, EventArgs e)
        {
            try
            {
                this.SetLanguages(sender, e);
                this.mAccountTabControl_SelectedIndexChanged(this, new EventArgs());
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.UserAccountForm_Load", ex); }
        }

        /// <summary>
        /// Replaces each designer caption, tooltip and column header with the LanguageData entry
        /// for its key, falling back to the English text given. The method is public, so other code
        /// can call it again.
        /// </summary>
        public void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                this.mHomeTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.Text", "Home");
                this.mEditUserDetailsLinkLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.EditUserDetailsLinkLabel.Text", "Edit User Details");
                this.mDeleteAccountLinkLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.DeleteAccountLinkLabel.Text", "Delete My Account");
                this.mUsernameLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.UsernameLabel.Text", "Username (e-mail address)");
                this.mPasswordLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.PasswordLabel.Text", "Password");
                this.mEcertCreditsLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.EcertCreditsLabel.Text", "eCert Credits");
                this.mCompanyLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.CompanyLabel.Text", "Company");
                this.mAddressLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.AddressLabel.Text", "Address");
                this.mNotificationsLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.NotificationsLabel.Text", "Notifications");
                this.mMarketingNotificationsLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.MarketingNotificationsLabel.Text", "Marketing Notifications");
                this.mPrivilegeLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.PrivilegeLabel.Text", "Privilege Account");
                this.mPrivacyStatementLinkLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.PrivacyStatementLinkLabel.Text", "Privacy Statement (PDF)");

                // LinkLabel has no ToolTipText property, so the tips for the links and the
                // password label go through the shared ToolTip component.
                this.mToolTip.SetToolTip(this.mEditUserDetailsLinkLabel, LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.EditUserDetailsLinkLabel.ToolTipText", "Edit Your User Account Details"));
                this.mToolTip.SetToolTip(this.mPrivacyStatementLinkLabel, LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.PrivacyStatementLinkLabel.ToolTipText", "View Customer Privacy Policy"));
                this.mToolTip.SetToolTip(this.mDeleteAccountLinkLabel, LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.DeleteAccountLinkLabel.ToolTipText", "Delete RD Manager Account"));
                this.mToolTip.SetToolTip(this.mPasswordLabel, LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.HomeTab.PasswordLabel.ToolTipText", "View Password"));


                this.mMessageListOpenToolStripMenuItem.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MessageTab.MessageListOpenToolStripMenuItem.Text", "Open");
                this.mMessageListReadToolStripMenuItem.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MessageTab.MessageListReadToolStripMenuItem.Text", "Mark as Read");
                this.mMessageListUnreadToolStripMenuItem.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MessageTab.MessageListUnreadToolStripMenuItem.Text", "Mark as Unread");
                this.mMessageListDeleteToolStripMenuItem.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MessageTab.MessageListDeleteToolStripMenuItem.Text", "Delete");
                this.mMessageListPrintToolStripMenuItem.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MessageTab.MessageListPrintToolStripMenuItem.Text", "Print");

                this.mExtendedWarrantyTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.Text", "Extended Warranty");
                this.mRegisterToolStripButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.RegisterToolStripButton.Text", "Register");
                this.mDeleteToolStripButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.DeleteToolStripButton.Text", "Delete");
                this.mAboutToolStripButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.AboutToolStripButton.Text", "About Extended Warranty");
                // Toolstrip buttons carry their own ToolTipText and do not need the ToolTip
                // component.
                this.mRegisterToolStripButton.ToolTipText = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.RegisterToolStripButton.ToolTipText", "Register Unit for Extended Warranty");
                this.mDeleteToolStripButton.ToolTipText = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.DeleteToolStripButton.ToolTipText", "Delete Selected Registration");
                this.mAboutToolStripButton.ToolTipText = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.AboutToolStripButton.ToolTipText", "Open Extended Warranty Information Window");
                this.mSerialNumberColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.SerialNumberColumnHeader.Text", "Serial Number");
                this.mPurchaseDateColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.PurchaseDateColumnHeader.Text", "Purchase Date");
                this.mRegistrationDateColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.ExtendedWarrantyTab.RegistrationDateColumnHeader.Text", "Registration Date");
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.SetLanguages", ex); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Replaces the shown user through the User setter, which refreshes the Home labels.
        /// </summary>
        public void Refresh(User user)
        {
            User = user;
        }

        /// <summary>
        /// Loads the config file and rebuilds the user from the registry and the web service. It
        /// then counts the user's message records, adds the counts to the main-window menu and
        /// starts the system message timer. Any failure is logged and the remaining steps are
        /// skipped.
        /// </summary>
        public void Open()
        {
            try
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData.MRXData.Instance.ReadConfigFile();

                User user = new User();
                user.ReadFromRegistry();
                // Passes software and this control's ProductVersion, parsed into a Version, to the
                // record lookup.
                user.GetUserRecord(software, new Version(ProductVersion));

                // Assigning through the property raises UserChanged and fills the Home labels.
                this.User = user;

                DataTable messageToRecordsTable = new DataTable();
                messageToRecordsTable.TableName = "T_MESSAGETO";
                String returnMessage = string.Empty;
                // Fills the table in place; returnMessage receives any service message and is not
                // inspected here.
                WebServiceInterface.Instance.GetAllMessageToRecordsForUser(user.UserName, ref messageToRecordsTable, ref returnMessage);
                int unreadCount = 0;
                int readCount = 0;
                // Column index 3 holds the status. Matching is exact and case-sensitive, and a row
                // with any other status counts toward neither total.
                foreach (DataRow dsRow in messageToRecordsTable.Rows)
                {
                    if (string.Compare(dsRow[3].ToString(), "READ") == 0)
                        readCount++;
                    else
                        if (string.Compare(dsRow[3].ToString(), "UNREAD") == 0)
                            unreadCount++;
                }
                // The rows are cleared once they have been counted.
                messageToRecordsTable.Clear();
                // Example: 2 UNREAD rows and 3 READ rows give "  (2/5)", unread over total; the
                // two leading spaces separate it from the menu caption.
                string messageCount = string.Format("  ({0}/{1})", unreadCount, unreadCount + readCount);
                // The counts follow the name of the main window's message menu.
                if (this.MailMessageToolStripMenuItem != null)
                    this.MailMessageToolStripMenuItem.Text = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.MailMessageToolStripMenuItem.Text", "&Messages") + messageCount;

                this.mSystemMessageTimer.Start();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.Open", ex); }
        }

        /// <summary>
        /// Stops the system message timer; the counterpart to Open.
        /// </summary>
        public void Close()
        {
            try
            {
                this.mSystemMessageTimer.Stop();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.Close", ex); }
        }

        /// <summary>
        /// Rewrites the purchase and registration date cells when the date format changes,
        /// converting each cell from the old format to the new one.
        /// </summary>
        public void DateTimeEvent(object source, DateTimeEventArgs e)
        {
            try
            {
                var oldTimeZone = Utilities.GetTimeZoneFromString(e.mOldTimeZone);
                var newTimeZone = Utilities.GetTimeZoneFromString(e.mNewTimeZone);

                foreach (ListViewItem item in this.mExtendedWarrantyListView.Items)
                {
                    // Subitem 1 is the purchase date and subitem 2 the registration date, the
                    // order in which CreateExtendedWarrantyListViewItems adds them.
                    string szPurchaseDate = item.SubItems[1].Text;
                    item.SubItems[1].Text = Date.ConvertStringDateFormat(szPurchaseDate, e.mOldFormat, e.mNewFormat);

                    string szRegistrationDate = item.SubItems[2].Text;
                    item.SubItems[2].Text = Date.ConvertStringDateFormat(szRegistrationDate, e.mOldFormat, e.mNewFormat);
                }
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.DateTimeEvent", ex); }
        }
        #endregion
        #region Event Handling

        /// <summary>
        /// Reloads the data for the tab just selected, starting from a user read from the registry.
        /// Home fetches the full record and assigns it to User. Extended Warranty clears the
        /// selection, updates the Delete button, then loads the list behind its modal wait dialog.
        /// Any other index does nothing.
        /// </summary>
        private void mAccountTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                User user = new User();
                user.ReadFromRegistry();

                switch (mAccountTabControl.SelectedIndex)
                {
                    case 0:
                        user.GetUserRecord(software, new Version(ProductVersion));
                        this.User = user;
                        break;

                    case 1:
                        // Clearing the selection first and then calling the selection handler
                        // directly disables Delete until the user picks a row in the reloaded
                        // list.
                        this.mExtendedWarrantyListView.SelectedItems.Clear();
                        this.mExtendedWarrantyListView_SelectedIndexChanged(sender, e);
                        this.PopulateExtendedWarrantyPageDetails(user);
                        break;
                }
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mAccountTabControl_SelectedIndexChanged", ex); }
        }

        private void mHomeTabPage_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the privacy statement for the current language. The path is the OtherProgramData
        /// folder, then Languages, then the current language folder, then the configured file name.
        /// </summary>
        private void mPrivacyStatementLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                string szFilename = Path.Combine(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.FileManagement.GetFolderPath(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.FileManagement.FolderType.OtherProgramData), "Languages", LanguageData.Instance.CurrentLanguage, Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.PrivacyPolicyProtectedDataFileFileName);

                Process pdf = new Process()
                {
                    StartInfo = new ProcessStartInfo(szFilename)
                };

                // If starting the process throws, for example because the file cannot be opened,
                // the catch logs the message and posts an error system message.
                pdf.Start();
            }
            catch (Exception ex)
            {
                log.Info($"{ex.Message}");

                string strFormMessage = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.mHomeTabPage.ErrorReadingPrivacyStatement", "Error Reading Privacy Statement");
                SystemMessageData.SystemMessageData.Instance.Text(strFormMessage, SystemMessageData.SystemMessageData.Message.Error);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
            }
        }

        /// <summary>
        /// Does nothing while the web service is offline or the internet is disconnected. Otherwise
        /// it opens the user details dialog modally with UpdateUserEvent as its update callback, so
        /// edits flow back into this control.
        /// </summary>
        private void mEditUserDetailsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                if ((ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Offline) || (ConnectionManager.ConnectionManager.Instance.MyInternetConnectionStatus == ConnectionManager.ConnectionManager.InternetConnectionStatus.Disconnected)) return;

                UserDetailsForm.UserDetailsForm userDetailsForm = new UserDetailsForm.UserDetailsForm(software, null);
                userDetailsForm.SetUpdateUserEvent(new UpdateUserEventHandler(UpdateUserEvent));
                userDetailsForm.ShowDialog();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mEditUserDetailsLinkLabel_LinkClicked", ex); }
        }

        /// <summary>
        /// Callback from the details dialog. It forwards to the handlers from SetEvents when any
        /// were registered, then assigns the updated user so the Home labels refresh.
        /// </summary>
        public void UpdateUserEvent(object source, UserEventArgs e)
        {
            try
            {
                if (this.mbCallback)
                    this.mUpdateUserEvent(source, e);
                User = e.mUser;
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.UpdateUserEvent", ex); }
        }

        /// <summary>
        /// Registers an outside handler for user updates; each call adds another handler, and all
        /// of them run on every update.
        /// </summary>
        public void SetEvents(UpdateUserEventHandler updateUserEvent)
        {
            try
            {
                this.mbCallback = true;

                this.mUpdateUserEvent += new UpdateUserEventHandler(updateUserEvent);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.SetEvents", ex); }
        }

        /// <summary>
        /// Asks for confirmation with a two-paragraph warning whose caption falls back to the
        /// executing assembly's name when no translation exists. On Yes it raises DeletionRequested
        /// with the current user.
        /// </summary>
        private void mDeleteAccountLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            LanguageData translations = LanguageData.Instance;

            DialogResult result = MessageBox.Show(
                $"{translations.GetTagFromName("MRXManager.MessageBox.DeleteAccount", "Do you really Want to Delete your Account?")}" + "\r\n\r\n"
                + $"{translations.GetTagFromName("MRXManager.MessageBox.OperationNotReversible", "Please Note This Operation is NOT Reversible")}",
                translations.GetTagFromName("MRXManager.MessageBox.Text", Assembly.GetExecutingAssembly().GetName().Name),
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Warning
            );

            if (result == DialogResult.Yes) DeletionRequested(this.User);
        }

        private void mMessageTabPage_Enter(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Starts a new message-list thread, then blocks in the wait dialog's ShowDialog. It
        /// returns once ReadMessageListComplete or StopReadMessageListThread closes that dialog.
        /// </summary>
        private void PopulateMessagePageDetails(User user)
        {
            try
            {
                // Both events are manual-reset, so they stay signaled from a previous run until
                // they are reset here.
                this.mEventStopReadMessageListThread.Reset();
                this.mEventReadMessageListThreadStopped.Reset();

                this.mReadMessageListThread = new Thread(new ThreadStart(this.ReadMessageListThreadFunction));
                this.mReadMessageListThread.Name = "Read Message List";
                // The thread must start before ShowDialog, because ShowDialog does not return
                // until the dialog closes.
                this.mReadMessageListThread.Start();

                // display please wait form
                this.mPleaseWaitReadMessageListForm.ShowDialog();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.PopulateMessagePageDetails", ex); }
        }

        /// <summary>
        /// Double-click and the open button both go through OpenMessageForm.
        /// </summary>
        private void mMessageListView_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                this.OpenMessageForm();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessageListView_DoubleClick", ex); }
        }

        private void mMessageListView_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void mMessageOpenToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.OpenMessageForm();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessageOpenToolStripButton_Click", ex); }
        }

        private void OpenMessageForm()
        {
        }

        /// <summary>
        /// Opens the compose dialog modally; unlike the service request and customer support items,
        /// it opens without a connection check.
        /// </summary>
        internal void mMailMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                var writeMessageForm = new WriteMessageForm.WriteMessageForm(software);

                writeMessageForm.ShowDialog();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMailMessageToolStripMenuItem_Click", ex); }
        }

        /// <summary>
        /// Returns silently when the web service is offline or the internet is disconnected;
        /// otherwise it opens the service request dialog modally.
        /// </summary>
        internal void mServiceRequestMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if ((ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Offline) || (ConnectionManager.ConnectionManager.Instance.MyInternetConnectionStatus == ConnectionManager.ConnectionManager.InternetConnectionStatus.Disconnected)) return;

                ServiceRequestForm.ServiceRequestForm serviceRequestForm = new ServiceRequestForm.ServiceRequestForm(software);
                serviceRequestForm.ShowDialog();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mServiceRequestMessageToolStripMenuItem_Click", ex); }
        }

        /// <summary>
        /// Same connection check as the service request item, then opens the customer support
        /// dialog modally.
        /// </summary>
        internal void mCustomerSupportMessageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                if ((ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Offline) || (ConnectionManager.ConnectionManager.Instance.MyInternetConnectionStatus == ConnectionManager.ConnectionManager.InternetConnectionStatus.Disconnected)) return;

                CustomerSupportForm.CustomerSupportForm customerSupportForm = new CustomerSupportForm.CustomerSupportForm(software);
                customerSupportForm.ShowDialog();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mCustomerSupportMessageToolStripMenuItem_Click", ex); }
        }

        private void mMessageMarkToolStripDropDownButton_Click(object sender, EventArgs e)
        {
        }

        private void mMessageMarkReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void mMessageMarkUnreadToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }

        private void mMessageDeleteToolStripButton_Click(object sender, EventArgs e)
        {
        }



        /// <summary>
        /// Builds plain text for one message row: a title line, the From, To and Subject lines, a
        /// Sent line and the body, separated by blank lines. Subitems 1, 2, 3 and 7 supply the
        /// sender, subject, sent time and body, and the recipient is the user read from the
        /// registry. On any failure, such as a row with fewer subitems, it logs and returns an
        /// empty string.
        /// </summary>
        private string FormatMessage(ListViewItem item)
        {
            try
            {
                string szSubject = string.Empty;
                string szBody = string.Empty;
                string szNewBody = string.Empty;
                User user = new User();
                user.ReadFromRegistry();

                string szHeading1 = string.Format("RD Manager - {0}" + Environment.NewLine, item.SubItems[2].Text);
                // Placeholder {1} takes the sender from subitem 1 and {0} the registry user name,
                // so From shows the sender and To shows the user.
                string szHeading2 = string.Format("From : {1}" + Environment.NewLine + "To   : {0}" + Environment.NewLine + "Subject : {2}" + Environment.NewLine, user.UserName, item.SubItems[1].Text, item.SubItems[2].Text);
                string szHeading3 = string.Format("Sent : {0}" + Environment.NewLine, item.SubItems[3].Text);

                szBody = string.Format("{0}", item.SubItems[7].Text);

                // Each heading already ends in a newline, so each extra NewLine adds a blank line
                // between the title, the From/To/Subject block, the Sent line and the body.
                return szHeading1 + Environment.NewLine + szHeading2 + Environment.NewLine + szHeading3 + Environment.NewLine + szBody;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UserAccountForm.FormatMessage", ex);
                return string.Empty;
            }
        }

        private void PrintMessage()
        {
        }

        private void mMessagePrintToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                this.PrintMessage();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessagePrintToolStripButton_Click", ex); }
        }

        /// <summary>
        /// Prints one page per call from mPrintFileStream, drawing lines in mPrintFont from the
        /// top-left corner of the margin bounds until the page is full or the reader runs out of
        /// lines.
        /// </summary>
        private void mPrintDocument_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            try
            {
                float linesPerPage = 0;
                float yPos = 0;
                float leftMargin = e.MarginBounds.Left;
                float topMargin = e.MarginBounds.Top;
                int count = 0;
                string line = string.Empty;

                // Lines that fit on a page: the margin height divided by the line height. For
                // example, 900 units over a 15-unit font gives 60, so count runs from 0 to 59.
                linesPerPage = e.MarginBounds.Height / this.mPrintFont.GetHeight(e.Graphics);

                // Print each line of the file.
                while ((count < linesPerPage) && ((line = this.mPrintFileStream.ReadLine()) != null))
                {
                    // Each line sits one line height lower than the one before; the third line
                    // (count 2) is drawn at the top margin plus twice the height.
                    yPos = topMargin + (count * this.mPrintFont.GetHeight(e.Graphics));
                    e.Graphics.DrawString(line, this.mPrintFont, Brushes.Black, leftMargin, yPos, new StringFormat());

                    count++;
                }

                // If PrintPageEventArgs.HasMorePages is true, the
                // PrintDocument object call the PrintPage event handler again,
                // but only if more lines are left in the file.
                if (line != null)
                    e.HasMorePages = true;
                else
                    e.HasMorePages = false;
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mPrintDocument_PrintPage", ex); }
        }

        /// <summary>
        /// After confirmation, asks the service to recover the user's deleted message records, then
        /// reloads the message list behind its wait dialog. Answering No does nothing.
        /// </summary>
        internal void mMessageRecoverToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                string messageBoxText = LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.RecoverMessages", "Recover Deleted Messages?");
                string caption = LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.Text", Assembly.GetExecutingAssembly().GetName().Name);

                DialogResult result = MessageBox.Show(messageBoxText, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    User user = new User();
                    user.ReadFromRegistry();

                    string returnMessage = string.Empty;
                    WebServiceInterface.Instance.RecoverMessageToRecordsForUser(user.UserName, ref returnMessage);

                    this.PopulateMessagePageDetails(user);
                }
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessageRecoverToolStripButton_Click", ex); }
        }

        /// <summary>
        /// The context menu entries below route to the same methods as the toolbar buttons, so the
        /// menu and the toolbar share one implementation.
        /// </summary>
        private void mMessageListOpenToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.OpenMessageForm();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessageListOpenToolStripMenuItem_Click", ex); }
        }

        private void mMessageListReadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.mMessageMarkReadToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessageListReadToolStripMenuItem_Click", ex); }
        }

        private void mMessageListUnreadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.mMessageMarkUnreadToolStripMenuItem_Click(sender, e);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessageListUnreadToolStripMenuItem_Click", ex); }
        }

        private void mMessageListDeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.mMessageDeleteToolStripButton_Click(sender, e);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessageListDeleteToolStripMenuItem_Click", ex); }
        }

        private void mMessageListPrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                this.PrintMessage();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mMessageListPrintToolStripMenuItem_Click", ex); }
        }

        private void mMessageListContextMenuStrip_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Clicking the column already sorted flips its order; clicking another column makes that
        /// the sort column, ascending. Only the comparer's state changes here.
        /// </summary>
        private void mMessageListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == this.mListViewMsgComparer.SortColumn)
            {
                // Reverse the current sort direction for this column.
                if (this.mListViewMsgComparer.Order == SortOrder.Ascending)
                    this.mListViewMsgComparer.Order = SortOrder.Descending;
                else
                    this.mListViewMsgComparer.Order = SortOrder.Ascending;
            }
            else
            {
                // Set the column number that is to be sorted; default to ascending.
                this.mListViewMsgComparer.SortColumn = e.Column;
                this.mListViewMsgComparer.Order = SortOrder.Ascending;
            }
        }

        /// <summary>
        /// Same pattern as PopulateMessagePageDetails, for the warranty list: reset both events,
        /// start a named thread, then block in the wait dialog until
        /// ReadExtendedWarrantyListComplete or StopReadExtendedWarrantyListThread closes it.
        /// </summary>
        private void PopulateExtendedWarrantyPageDetails(User user)
        {
            try
            {
                this.mEventStopReadExtendedWarrantyListThread.Reset();
                this.mEventReadExtendedWarrantyListThreadStopped.Reset();

                this.mReadExtendedWarrantyListThread = new Thread(new ThreadStart(this.ReadExtendedWarrantyListThreadFunction));
                this.mReadExtendedWarrantyListThread.Name = "Read Extended Warranty List";
                this.mReadExtendedWarrantyListThread.Start();

                // display please wait form
                this.mPleaseWaitReadExtendedWarrantyListForm.ShowDialog();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.PopulateExtendedWarrantyPageDetails", ex); }
        }

        /// <summary>
        /// Runs one registration. A new wait dialog is stored in mRegistrationPleaseWaitForm so
        /// ReadExtendedWarrantyListComplete can close it, the worker thread starts, and ShowDialog
        /// blocks until that close. The using block disposes the dialog once ShowDialog returns.
        /// </summary>
        private void RegistrationThread(RegisterEventArgs e)
        {
            // display please wait form
            using (PleaseWaitForm.PleaseWaitForm mPleaseWaitRegisterForm = this.mRegistrationPleaseWaitForm = new PleaseWaitForm.PleaseWaitForm())
            {
                // The lambda captures e, so the worker receives the registration details.
                this.mRegistrationProcessThread = new Thread(() => this.RegistrationThreadFunction(e));
                this.mRegistrationProcessThread.Start();

                string szMessage = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.FetchingExtendedWarrantyInformation", "Fetching Extended Warranty Information");
                mRegistrationPleaseWaitForm.SetText(szMessage);

                mRegistrationPleaseWaitForm.ShowDialog();
            }
        }

        /// <summary>
        /// Opens the registration dialog with RegistrationEvent as its callback. With a unit
        /// connected over USB, that unit's serial number is filled in and the box is locked;
        /// otherwise the user types it.
        /// </summary>
        private void mRegisterToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                var registrationForm = new RegistrationForm.RegistrationForm();

                // If the device is connected, the user will not be able to modify the textbox
                if (ConnectionManager.ConnectionManager.Instance.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.UsbConnectionStatus.Connected)
                {
                    registrationForm.ConnectedUnit = ConnectionManager.ConnectionManager.Instance.UnitHeader.IntegratedFinancialSystemsSerialNumber;
                    registrationForm.EnableConnectedUnitTextBox(false);
                }
                else
                {
                    registrationForm.EnableConnectedUnitTextBox(true);
                }

                registrationForm.SetRegisterEvent(new RegisterEventHandler(this.RegistrationEvent));
                registrationForm.ShowDialog();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mRegisterToolStripButton_Click", ex); }
        }

        /// <summary>
        /// Confirms, then deletes each selected registration through the web service and removes
        /// its row. The dates are parsed with the current culture's short date pattern and sent in
        /// universal sortable form. The hidden ID and user subitems at indices 3 and 4 supply the
        /// record key.
        /// </summary>
        private void mDeleteToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {


                string messageBoxText = string.Empty;

                // The singular wording is used only when exactly one row is selected; zero or
                // several rows get the plural text.
                if (this.mExtendedWarrantyListView.SelectedItems.Count == 1)
                    messageBoxText = LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.EraseSingleRegistration", "Do You Want to Delete this Registration ?");
                else
                    messageBoxText = LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.EraseMultipleRegistrations", "Do You Want to Delete these Registrations ?");

                string szMessage2 = LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.OperationNotReversible", "Please Note This Operation is NOT Reversible");
                string caption = LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.Text", Assembly.GetExecutingAssembly().GetName().Name);

                DialogResult result = MessageBox.Show(messageBoxText + System.Environment.NewLine + System.Environment.NewLine + szMessage2, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (result == DialogResult.Yes)
                {
                    MRXRegistry.Instance.GetDateFormat();

                    foreach (ListViewItem selectedItem in this.mExtendedWarrantyListView.SelectedItems)
                    {
                        string szSerialNumber = selectedItem.Text;
                        // The cell text must match the short date pattern exactly, or ParseExact
                        // throws and the catch logs it, ending the remaining deletions. The output
                        // takes the form year-month-day, hours:minutes:seconds, with a trailing Z.
                        string szPurchaseDate = DateTime.ParseExact(selectedItem.SubItems[1].Text, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture).ToString(CultureInfo.InvariantCulture.DateTimeFormat.UniversalSortableDateTimePattern);
                        string szRegistrationDate = DateTime.ParseExact(selectedItem.SubItems[2].Text, CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture.DateTimeFormat.UniversalSortableDateTimePattern);
                        string returnMessage = string.Empty;
                        // Convert.ToInt32 throws on non-numeric text, which also ends the loop
                        // through the catch.
                        int nID = Convert.ToInt32(selectedItem.SubItems[3].Text);
                        string szUser = selectedItem.SubItems[4].Text;

                        // The call fills returnMessage, which is not inspected; the row is removed
                        // either way.
                        WebServiceInterface.Instance.DeleteExtendedWarrantyRecord(nID, szUser, szSerialNumber, szPurchaseDate, szRegistrationDate, ref returnMessage);

                        this.mExtendedWarrantyListView.Items.Remove(selectedItem);

                        this.mExtendedWarrantyListView.SelectedIndices.Clear();
                    }
                }
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mDeleteToolStripButton_Click", ex); }
        }

        /// <summary>
        /// Opens the extended warranty information dialog modally.
        /// </summary>
        private void mAboutToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                var extendedWarrantyInformationForm = new ExtendedWarrantyInformationForm.ExtendedWarrantyInformationForm();

                extendedWarrantyInformationForm.ShowDialog();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mAboutToolStripButton_Click", ex); }
        }
        /// <summary>
        /// Callback from the registration dialog. A serial that fails IsSerialNumberValid posts two
        /// error lines. A serial the service reports as registered for this user posts two
        /// warnings. Otherwise RegistrationThread runs the registration. It reads the user field,
        /// so User must be set first.
        /// </summary>
        private void RegistrationEvent(object source, RegisterEventArgs e)
        {
            try
            {
                string szSerialNumber = e.mszSerialNumber;
                LanguageData translations = LanguageData.Instance;

                if (this.IsSerialNumberValid(szSerialNumber))
                {
                    string returnMessage = string.Empty;
                    bool bResult = false;

                    // When the service sets bResult to true, the unit is reported as already
                    // registered and no registration starts.
                    WebServiceInterface.Instance.RegistrationExists(user.UserName, szSerialNumber, ref bResult, ref returnMessage);

                    if (bResult)
                    {
                        string szMessage1 = translations.GetTagFromName("UserAccountForm.UnableToRegisterUnit", "Unable to Register Unit");
                        string szMessage2 = translations.GetTagFromName("UserAccountForm.UnitAlreadyRegistered", "Unit Already Registered");

                        SystemMessageData.SystemMessageData.Instance.Text(szMessage1, SystemMessageData.SystemMessageData.Message.Warning);
                        SystemMessageData.SystemMessageData.Instance.Text(szMessage2, SystemMessageData.SystemMessageData.Message.Warning);
                        SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Warning);
                    }
                    else
                    {
                        this.RegistrationThread(e);
                    }
                }
                else
                {
                    string szMessage1 = translations.GetTagFromName("UserAccountForm.UnableToRegisterUnit", "Unable to Register Unit");
                    string szMessage2 = translations.GetTagFromName("UserAccountForm.InvalidSerialNumber", "Invalid Serial Number");

                    SystemMessageData.SystemMessageData.Instance.Text(szMessage1, SystemMessageData.SystemMessageData.Message.Error);
                    SystemMessageData.SystemMessageData.Instance.Text(szMessage2, SystemMessageData.SystemMessageData.Message.Error);
                    SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
                }
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.RegisterEvent", ex); }
        }

        /// <summary>
        /// Returns true unless the option is one of USC, SGUSC, MRXSGUSC or E and a region code was
        /// matched, so those options are valid only without a region. A null option is not in the
        /// list and always passes.
        /// </summary>
        private bool IsRegionCodeValidForLocatorOption(string locatorOption, string regionCode) =>
            !new[] { "USC", "SGUSC", "MRXSGUSC", "E" }.Contains(locatorOption) ||
            regionCode is null;

        /// <summary>
        /// Accepts a serial only when the settings regex matches and the locator parts are allowed.
        /// A match without a LocatorModel group is accepted outright. Model 81 needs option USC and
        /// no region code. Any other model needs its model-plus-option text to appear in
        /// SupportedProducts, then the region rule.
        /// </summary>
        private bool IsSerialNumberValid(string serialNumber)
        {
            // Match returns the first match found anywhere in the string; whether the whole serial
            // must match depends on anchors in the settings format string.
            Match match = registerableProductsRegex.Match(serialNumber);

            if (match.Success)
            {
                GroupCollection groups = match.Groups;
                Group locatorModelMatch = groups[nameof(RegisterableProductsRegexGroupName.LocatorModel)];
                Group locatorModelOptionMatch = groups[nameof(RegisterableProductsRegexGroupName.LocatorOption)];
                Group regionCodeMatch = groups[nameof(RegisterableProductsRegexGroupName.RegionCode)];

                // An optional group that took no part reports Success as false, so an absent part
                // becomes null rather than matched text.
                string regionCode = regionCodeMatch.Success ? regionCodeMatch.Value : null;

                if (locatorModelMatch.Success)
                {
                    string locatorModel = locatorModelMatch.Value;
                    string locatorOption = locatorModelOptionMatch.Success ? locatorModelOptionMatch.Value : null;

                    // Concatenation treats a null option as empty: model 82 with no option gives
                    // 82, and option X gives 82X.
                    string locatorModeloption = locatorModel + locatorOption;

                    switch (locatorModel)
                    {
                        // Example: 81 with USC and no region code returns true; 81 with USC and a
                        // region code returns false from the rule, and 81 with any other option
                        // reaches the false below.
                        case "81":
                            if (locatorOption == "USC")
                            {
                                return this.IsRegionCodeValidForLocatorOption(locatorOption, regionCode);
                            }
                            break;

                        // 72 and 82 share the default branch, which looks up the model-plus-option
                        // text in SupportedProducts before applying the region rule.
                        case "72":
                        case "82":
                        default:
                            if (settings.SupportedProducts.AsEnumerable().Any(supportedProduct => supportedProduct == locatorModeloption))
                            {
                                return this.IsRegionCodeValidForLocatorOption(locatorOption, regionCode);
                            }
                            break;
                    }

                    return false;
                }
                else
                {
                    // A match whose LocatorModel group took no part is accepted with no further
                    // checks.
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Delete stays enabled only while at least one row is selected.
        /// </summary>
        private void mExtendedWarrantyListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.mExtendedWarrantyListView.SelectedItems.Count > 0)
                    this.mDeleteToolStripButton.Enabled = true;
                else
                    this.mDeleteToolStripButton.Enabled = false;
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.mExtendedWarrantyListView_SelectedIndexChanged", ex); }
        }

        /// <summary>
        /// Looks up the SUPPORTEMAIL system record for an address, then hands the message to
        /// MessageWorker.Send with the user's name, that address, the subject and the body, and
        /// MessageCompletedEvent as the result callback. Failures are logged.
        /// </summary>
        private void SendNotificationMessage(User user, string szSubject, string szBody)
        {
            try
            {
                string returnMessage = string.Empty;
                string szToAddress = string.Empty;

                WebServiceInterface.Instance.GetSystemRecord("SUPPORTEMAIL", ref szToAddress, ref returnMessage);

                MessageWorker.Send(user.UserName, szToAddress, new[] { user.UserName }, null, szToAddress, szSubject, szBody, MessageCompletedEvent);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.SendNotificationMessage", ex); }
        }

        /// <summary>
        /// Reports a send result to the system message pane: Information when no exception is
        /// attached and Error otherwise, followed by a divider of the same type.
        /// </summary>
        private void MessageCompletedEvent(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Email.SendProgressState sendProgressState)
        {
            SystemMessageData.SystemMessageData systemMessageData = SystemMessageData.SystemMessageData.Instance;
            SystemMessageData.SystemMessageData.Message messageType = sendProgressState.Exception == null ? SystemMessageData.SystemMessageData.Message.Information : SystemMessageData.SystemMessageData.Message.Error;

            systemMessageData.Text(sendProgressState.SendingStatus, messageType);
            systemMessageData.Divider(messageType);
        }

        #endregion

        #region ReadMessageListThread

        /// <summary>
        /// Creates both events unsignaled, binds the completion callback, and prepares the reused
        /// wait dialog with its translated text.
        /// </summary>
        private void InitializeReadMessageListThread()
        {
            try
            {
                this.mEventStopReadMessageListThread = new ManualResetEvent(false);
                this.mEventReadMessageListThreadStopped = new ManualResetEvent(false);
                this.mReadMessageListThreadFinished = new ReadMessageListThreadFinished(this.ReadMessageListComplete);
                this.mPleaseWaitReadMessageListForm = new PleaseWaitForm.PleaseWaitForm();
                string szMessage = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.FetchingUserMessages", "Fetching User Messages");
                this.mPleaseWaitReadMessageListForm.SetText(szMessage);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.InitializeMessageListReadThread", ex); }
        }

        /// <summary>
        /// True only while a message-list thread object exists and is still running.
        /// </summary>
        private bool IsReadMessageListThreadRunning()
        {
            return (this.mReadMessageListThread != null) && (this.mReadMessageListThread.IsAlive);
        }

        /// <summary>
        /// Thread body: runs the message list worker with the two events and this control, and logs
        /// anything it throws on this thread.
        /// </summary>
        private void ReadMessageListThreadFunction()
        {
            try
            {
                var messageListReadThread = new MRXThread.MessageListReadThread(this.mEventStopReadMessageListThread, this.mEventReadMessageListThreadStopped, this);
                messageListReadThread.Run();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.ReadMessageListThreadFunction", ex); }
        }

        /// <summary>
        /// Closing the wait dialog ends the blocked ShowDialog in PopulateMessagePageDetails.
        /// </summary>
        private void StopReadMessageListThread()
        {
            this.mPleaseWaitReadMessageListForm.Close(true);
        }

        /// <summary>
        /// Completion callback: builds the list items, then closes the wait dialog so the waiting
        /// Populate call returns.
        /// </summary>
        private void ReadMessageListComplete()
        {
            try
            {
                this.CreateMessageListViewItems();
                this.mPleaseWaitReadMessageListForm.Close(true);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.ReadMessageListComplete", ex); }
        }

        private void CreateMessageListViewItems()
        {

        }

        #endregion

        #region ReadExtendedWarrantyListThread

        /// <summary>
        /// Creates the warranty event pair unsignaled, binds ReadExtendedWarrantyListComplete, and
        /// gives the reused wait dialog its translated text.
        /// </summary>
        private void InitializeReadExtendedWarrantyListThread()
        {
            try
            {
                this.mEventStopReadExtendedWarrantyListThread = new ManualResetEvent(false);
                this.mEventReadExtendedWarrantyListThreadStopped = new ManualResetEvent(false);
                this.mReadExtendedWarrantyListThreadFinished = new ReadExtendedWarrantyListThreadFinished(this.ReadExtendedWarrantyListComplete);
                this.mPleaseWaitReadExtendedWarrantyListForm = new PleaseWaitForm.PleaseWaitForm();
                var szMessage = LanguageData.Instance.GetTagFromName("MRXManager.UserAccountForm.FetchingExtendedWarrantyInformation", "Fetching Extended Warranty Information");
                this.mPleaseWaitReadExtendedWarrantyListForm.SetText(szMessage);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.InitializeExtendedWarrantyListReadThread", ex); }
        }

        /// <summary>
        /// True only while a warranty-list thread object exists and is still running.
        /// </summary>
        private bool IsReadExtendedWarrantyListThreadRunning()
        {
            return (this.mReadExtendedWarrantyListThread != null) && (this.mReadExtendedWarrantyListThread.IsAlive);
        }

        /// <summary>
        /// Thread body for the warranty list; passes the event pair and this control to the worker
        /// and logs anything it throws.
        /// </summary>
        private void ReadExtendedWarrantyListThreadFunction()
        {
            try
            {
                var extendedWarrantyListReadThread = new MRXThread.ExtendedWarrantyListReadThread(this.mEventStopReadExtendedWarrantyListThread, this.mEventReadExtendedWarrantyListThreadStopped, this);
                extendedWarrantyListReadThread.Run();
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.ReadExtendedWarrantyListThreadFunction", ex); }
        }

        /// <summary>
        /// Closing the wait dialog ends the blocked ShowDialog in
        /// PopulateExtendedWarrantyPageDetails.
        /// </summary>
        private void StopReadExtendedWarrantyListThread()
        {
            this.mPleaseWaitReadExtendedWarrantyListForm.Close(true);
        }

        /// <summary>
        /// Fills the list, then closes the wait dialog that is shown, so whichever ShowDialog started
        /// the load returns: the list load or the registration. The other one is left alone, as
        /// closing a dialog that is not shown disposes it.
        /// </summary>
        private void ReadExtendedWarrantyListComplete()
        {
            try
            {
                this.CreateExtendedWarrantyListViewItems();
                // Checking Visible first keeps the dialog that is not shown from being closed.
                if (this.mPleaseWaitReadExtendedWarrantyListForm.Visible)
                {
                    this.mPleaseWaitReadExtendedWarrantyListForm.Close(true);
                }
                // This is the dialog RegistrationThread stored before its ShowDialog; closing it
                // lets that method leave its using block.
                if (this.mRegistrationPleaseWaitForm.Visible)
                {
                    this.mRegistrationPleaseWaitForm.Close(true);
                }
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.ReadExtendedWarrantyListComplete", ex); }
        }
        #endregion

        #region Registration

        /// <summary>
        /// Registration state: the thread and events passed to the registration worker, plus the
        /// wait dialogs. RegistrationThread replaces mRegistrationPleaseWaitForm with a new dialog
        /// on each run.
        /// </summary>
        Thread mLoadSendEmailThread = null;
        ManualResetEvent mEventStopSendEmailThread = null;
        ManualResetEvent mEventSendEmailThreadStopped = null;
        Thread mRegistrationProcessThread = null;
        ManualResetEvent mEventStopRegistrationThread = null;
        ManualResetEvent mEventRegistrationThreadStopped = null;
        PleaseWaitForm.PleaseWaitForm mSendEmailPleaseWaitForm = new PleaseWaitForm.PleaseWaitForm();
        PleaseWaitForm.PleaseWaitForm mRegistrationPleaseWaitForm = new PleaseWaitForm.PleaseWaitForm();
        /// <summary>
        /// A separate control whose ProductVersion SendWarrantyEmail reads on the registration
        /// thread.
        /// </summary>
        readonly UserControl userControl = new UserControl();

        /// <summary>
        /// Worker body: runs the registration worker with e, then sends the warranty email. If the
        /// registration throws, the email is skipped and the exception is logged.
        /// </summary>
        private void RegistrationThreadFunction(RegisterEventArgs e)
        {
            try
            {
                var registrationThread = new MRXThread.RegistrationThread(this.mEventStopRegistrationThread, this.mEventRegistrationThreadStopped, this);
                registrationThread.Run(e);

                // send the warranty email
                this.SendWarrantyEmail(e);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.ReadExtendedWarrantyListThreadFunction", ex); }
        }
        /// <summary>
        /// Runs on the registration thread. It reloads the shared user from the registry and the
        /// service and returns silently if the lookup fails. Otherwise it posts a sending notice,
        /// builds the warranty email from the serial, both dates and the user's details, and sends
        /// it with a key decrypted from the app settings. Status 200, 201 or 202 posts a sent
        /// notice; any other status posts an error line without a divider.
        /// </summary>
        private void SendWarrantyEmail(RegisterEventArgs e)
        {
            var productVersion = userControl.ProductVersion;
            user.ReadFromRegistry();

            if (!user.GetUserRecord(software, new Version(productVersion)))
            {
                return;
            }

            DateTime now = DateTime.Now;
            string message = string.Format(Resources.SendingNotificationMessageFormatString, e.mszSerialNumber, now);

            SystemMessageData.SystemMessageData.Instance.Text(message, SystemMessageData.SystemMessageData.Message.Information);
            SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);

            var foundUser = user;

            // The dates go out as invariant year-month-day text, independent of the user's display
            // format.
            string purchaseDate = e.mszPurchaseDate.ToString(
                "yyyy-MM-dd",
                CultureInfo.InvariantCulture
            );

            string registrationDate = e.mszRegistrationDate.ToString(
               "yyyy-MM-dd",
               CultureInfo.InvariantCulture
           );

            // The context arguments follow the constructor's order: serial, the two dates, the
            // user name, the company, the five address parts, then a fixed last argument.
            var context = new WarrantyEmailContext(
                e.mszSerialNumber,
                purchaseDate,
                registrationDate,
                foundUser.UserName,
                foundUser.Company,
                foundUser.AddressLine1,
                foundUser.AddressLine2,
                foundUser.County,
                foundUser.Country,
                foundUser.PostCode,
                "3");

            // The sender address, sender text and encrypted key come from appSettings; a missing
            // key gives null.
            var supportEmailAddress = ConfigurationManager.AppSettings["SupportEmailAddress"];
            var supportUserText = ConfigurationManager.AppSettings["SupportUserText"];
            var encrytedSendGridApiKey = ConfigurationManager.AppSettings["EncrytedSendGridApiKey"];

            string decryptedSendGridApiKey = string.Empty;
            // Decrypt writes the result into the ref variable.
            Encryption.Decrypt(encrytedSendGridApiKey, ref decryptedSendGridApiKey);

            int sendResponse = Email.Send(decryptedSendGridApiKey, new WarrantyEmail(supportEmailAddress, supportUserText, context));
            // These three HTTP codes (OK, Created, Accepted) count as sent.
            if ((sendResponse == 200) || (sendResponse == 201) || (sendResponse == 202))
            {
                SystemMessageData.SystemMessageData.Instance.Text(string.Format(Resources.NotificationSentMessageFormatString, e.mszSerialNumber, e.mszRegistrationDate), SystemMessageData.SystemMessageData.Message.Information);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);
            }
            else
            {
                SystemMessageData.SystemMessageData.Instance.Text(string.Format(Resources.ErrorSendingNoificationMessageFormatString, e.mszSerialNumber, e.mszRegistrationDate), SystemMessageData.SystemMessageData.Message.Error);
            }
        }

        /// <summary>
        /// Refills the warranty list from ExtendedWarrantyListData.Instance. The ID and User
        /// columns are added back if missing before filling and removed afterwards, so the view
        /// shows three columns while each item still carries its ID and user subitems for the
        /// delete handler.
        /// </summary>
        private void CreateExtendedWarrantyListViewItems()
        {
            try
            {
                if (!this.mExtendedWarrantyListView.Columns.Contains(this.mIDColumnHeader))
                    this.mExtendedWarrantyListView.Columns.Add(this.mIDColumnHeader);
                if (!this.mExtendedWarrantyListView.Columns.Contains(this.mUserColumnHeader))
                    this.mExtendedWarrantyListView.Columns.Add(this.mUserColumnHeader);

                this.mExtendedWarrantyListView.Items.Clear();
                // Date format from the registry, used to turn each stored date into text before it
                // is converted to the local short date form.
                DateFormat dateFormat = MRXRegistry.Instance.GetDateFormat();

                foreach (ExtendedWarrantyListRecord extendedWarrantyListRecord in ExtendedWarrantyListData.Instance.ExtendedWarrantyList)
                {
                    ListViewItem item = new ListViewItem(extendedWarrantyListRecord.SerialNumber);
                    Date purchaseDate = new Date(extendedWarrantyListRecord.PurchaseDate);
                    item.SubItems.Add(Date.GetLocalTimeShortDate(purchaseDate.ConvertDateToString(dateFormat)));
                    Date registrationDate = new Date(extendedWarrantyListRecord.RegistrationDate);
                    item.SubItems.Add(Date.GetLocalTimeShortDate(registrationDate.ConvertDateToString(dateFormat)));
                    // The subitem order must match the indices read by DateTimeEvent and
                    // mDeleteToolStripButton_Click: 1 purchase date, 2 registration date, 3 ID, 4
                    // user.
                    item.SubItems.Add(extendedWarrantyListRecord.ID.ToString());
                    item.SubItems.Add(extendedWarrantyListRecord.User);
                    item.ForeColor = System.Drawing.Color.Black;
                    this.mExtendedWarrantyListView.Items.Add(item);
                }

                if (this.mExtendedWarrantyListView.Columns.Contains(this.mIDColumnHeader))
                    this.mExtendedWarrantyListView.Columns.Remove(this.mIDColumnHeader);
                if (this.mExtendedWarrantyListView.Columns.Contains(this.mUserColumnHeader))
                    this.mExtendedWarrantyListView.Columns.Remove(this.mUserColumnHeader);
            }
            catch (Exception ex) { ExceptionLog.Instance.Write("UserAccountForm.CreateExtendedWarrantyListViewItems", ex); }
        }
        #endregion

        #region Helpers

        /// <summary>
        /// Joins the values with | into regex alternatives, so 72, 81 and 82 give 72|81|82. Values
        /// are not escaped, so regex characters in settings keep their special meaning.
        /// </summary>
        private static string ConvertStringsIntoRegexOptions(IEnumerable<string> strings) => string.Join("|", strings);

        #endregion
    }
}
