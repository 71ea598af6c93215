using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using log4net;

using MRXManager.Event;
using Rentadex.Bellelor.Data;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MrxWebService;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

namespace MRXManager
{
    /// <summary>
    /// The main window of MRXManager: it hosts one tab per screen and owns the menus and the
    /// background threads that the screens share.
    /// </summary>
    public partial class MRXManagerForm : Form
    {
        #region Fields

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly ConnectionManager.ConnectionManager connectionManager = ConnectionManager.ConnectionManager.Instance;

        /// <summary>
        /// Held reset while a locator is identified; the firmware update waits on it between its
        /// installation sets.
        /// </summary>
        private readonly ManualResetEvent locatorIdentificationManualResetEvent = new ManualResetEvent(true);
        /// <summary>
        /// Each background thread gets a stop event, which StopThreads sets, and a stopped event,
        /// which is handed to the thread.
        /// </summary>
        private readonly ManualResetEvent mEventStopUsbConnectionThread = new ManualResetEvent(false);
        private readonly ManualResetEvent mEventUsbConnectionThreadStopped = new ManualResetEvent(false);
        private readonly ManualResetEvent mEventStopInternetConnectionThread = new ManualResetEvent(false);
        private readonly ManualResetEvent mEventInternetConnectionThreadStopped = new ManualResetEvent(false);

        /// <summary>
        /// Enciphers the names of the log files kept on the PC; every screen that reads or writes
        /// them must use this one, so that the names match.
        /// </summary>
        private readonly VigenereCipherer mFileNameCipherer = new VigenereCipherer(Properties.Settings.Default.LogFileNameCipherKey, Properties.Settings.Default.LogFileNameCipherableCharacters);

        private Thread mUsbConnectionThread;
        private Thread mInternetConnectionThread;
        private Thread mMessageConsumerThread;

        private MenuForm.MenuForm mMenuForm;
        private SetupForm.SetupForm mSetupForm;
        private SoftwareForm.SoftwareForm mSoftwareForm;
        private LogRecordControls.UsageLogGroupDirectoriesForm mUsageLogGroupDirectoriesForm;
        private LanguageControl.LanguageControl mLanguageControl;
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitIdentifyForm;

        #endregion

        #region Constructor
        public MRXManagerForm()
        {
            InitializeComponent();

            try
            {
                // The tabs are built before SetLanguages, which passes the language on to each of
                // them. A screen that failed is null and is skipped there.
                CreateTabs();
                mLanguageControl = new LanguageControl.LanguageControl(new EventHandler(LanguageEvent));
                mLanguagePanel.Controls.Add(mLanguageControl);
                // One wait dialog is made here and reused for every identification.
                mPleaseWaitIdentifyForm = new PleaseWaitForm.PleaseWaitForm();
                // This also fills the three status labels, from whatever the connection manager
                // holds before any thread has run.
                SetLanguages(this, EventArgs.Empty);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.MRXManagerForm", ex);
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Shows the internet connection status that InternetConnectionThread found.
        /// </summary>
        public void UpdateInternetConnectionStatus()
        {
            // Any status other than Connected shows as Disconnected.
            bool isConnected = connectionManager.MyInternetConnectionStatus == ConnectionManager.ConnectionManager.InternetConnectionStatus.Connected;
            mInternetToolStripStatusLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.InternetToolStripStatusLabel.Text", "Internet: ")
                + (isConnected ? LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Connected", "Connected") : LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Disconnected", "Disconnected"));
        }

        /// <summary>
        /// Sets the window's texts, and every tab's, in the user's language.
        /// </summary>
        public void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                var language = LanguageData.Instance;
                mFileToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.FileToolStripMenuItem.Text", "&File");
                mExitToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.ExitToolStripMenuItem.Text", "E&xit");
                mToolsToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.ToolsToolStripMenuItem.Text", "&Tools");
                mOptionsToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.OptionsToolStripMenuItem.Text", "&Options...");
                mDeviceToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.DeviceToolStripMenuItem.Text", "&Locator");
                mRefreshDeviceToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.RefreshDeviceToolStripMenuItem.Text", "&Refresh");
                mHelpToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.HelpToolStripMenuItem.Text", "&Help");
                mHelpContentsToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.HelpContentsToolStripMenuItem.Text", "&Help");
                mDiagnosticToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.DiagnosticToolStripMenuItem.Text", "&System Diagnostic");
                mMenuTabPage.Text = language.GetTagFromName("MRXManager.MRXManagerForm.MenuTabPage.Text", "Menu");
                mSetupTabPage.Text = language.GetTagFromName("MRXManager.MRXManagerForm.SetupTabPage.Text", "CALSafe");
                mSoftwareTabPage.Text = language.GetTagFromName("MRXManager.MRXManagerForm.SoftwareTabPage.Text", "Firmware");
                mUsageLogsTabPage.Text = language.GetTagFromName("MRXManager.MRXManagerForm.UsageLogsTabPage.Text", "Usage Logs");

                // These screens can be null when their constructor threw in CreateTabs.
                mMenuForm?.SetLanguages(sender, e);
                mSetupForm?.SetLanguages(sender, e);
                mSoftwareForm?.SetLanguages(sender, e);
                mUsageLogGroupDirectoriesForm?.SetLanguages(sender, e);
                SetAccountLanguages(sender, e);
                SetSurveyMeasurementLogsAndEcertLanguages();

                // The status labels carry a translated prefix and state, so they are rebuilt on
                // every language change.
                UpdateUsbConnectionStatus();
                UpdateInternetConnectionStatus();
                UpdateWebServiceConnectionStatus();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.SetLanguages", ex);
            }
        }
        #endregion

        #region Tabs
        /// <summary>
        /// One tab per screen; a screen that fails to build leaves its tab empty and the others
        /// work.
        /// </summary>
        private void CreateTabs()
        {
            try
            {
                // The tab joins its page once the window is shown (MRXManagerForm_Shown): its Load
                // may wait on a dialog while it loads the menu configuration.
                mMenuForm = new MenuForm.MenuForm(connectionManager) { Dock = DockStyle.Fill, AutoScroll = true };
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.CreateTabs MenuForm", ex);
            }

            try
            {
                mSetupForm = new SetupForm.SetupForm();
                mSetupTabPage.Controls.Add(mSetupForm);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.CreateTabs SetupForm", ex);
            }

            try
            {
                // The write itself takes the folder of the PC's firmware from PCFirmwareVersion.
                mSoftwareForm = new SoftwareForm.SoftwareForm(FileManagement.GetFolderPath(FileManagement.FolderType.FirmwareUpgrade), locatorIdentificationManualResetEvent);
                mSoftwareTabPage.Controls.Add(mSoftwareForm);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.CreateTabs SoftwareForm", ex);
            }

            try
            {
                // Built after the menu screen, whose reference it takes. That reference is null
                // when the menu screen failed to build.
                mUsageLogGroupDirectoriesForm = new LogRecordControls.UsageLogGroupDirectoriesForm(mMenuForm, mFileNameCipherer) { Dock = DockStyle.Fill };
                mUsageLogsTabPage.Controls.Add(mUsageLogGroupDirectoriesForm);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.CreateTabs UsageLogGroupDirectoriesForm", ex);
            }

            CreateAccountTab();
            CreateSurveyMeasurementLogsTab();
        }

        /// <summary>
        /// Hands the connected locator's data (or none, when it has gone) to every tab.
        /// </summary>
        private void UpdateTabs(IEnumerable<DirectoryInformation> directoriesInformation)
        {
            // Connected only when USB is up and the locator is identified. A plugged-in locator
            // that is still identifying, or failed to, clears every tab as if unplugged.
            bool isConnected = connectionManager.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Connected
                && connectionManager.MyLocatorConnectionStatus == ConnectionManager.ConnectionManager.LocatorConnectionStatus.Identified;

            // Each tab is told on its own, so that one tab's failure does not keep the others from
            // their data.
            Action[] updates =
            {
                () => mMenuForm.CurrentDeviceUnitHeader = isConnected ? connectionManager.UnitHeader : null,
                // The tab's widgets are built again so that they show the settings just read from the
                // locator (its SetLanguages rebuilds them), also when its model stays selected.
                () => { if (isConnected) mMenuForm.SetLanguages(this, EventArgs.Empty); },
                () => mSetupForm.IsDeviceConnected = isConnected,
                () => mSoftwareForm.ConnectedDeviceFirmwareVersion = isConnected ? connectionManager.MRXFirmwareVersion.Clone() : null,
                () => mUsageLogGroupDirectoriesForm.CurrentDeviceIntegratedFinancialSystemsSerialNumber = isConnected ? connectionManager.UnitHeader.IntegratedFinancialSystemsSerialNumber : null,
                () => mUsageLogGroupDirectoriesForm.DirectoriesInformation = isConnected ? directoriesInformation.ToArray() : Enumerable.Empty<DirectoryInformation>(),
                () => UpdateSurveyMeasurementLogsTab(isConnected)
            };
            // Each update has its own try. A tab whose constructor threw is still null, so its
            // update throws and is logged, and the remaining updates still run.
            foreach (Action update in updates)
            {
                try
                {
                    update();
                }
                catch (Exception ex)
                {
                    ExceptionLog.Instance.Write("MRXManagerForm.UpdateTabs", ex);
                }
            }
        }
        #endregion

        #region Status
        private void UpdateUsbConnectionStatus()
        {
            var language = LanguageData.Instance;
            string text;
            // USB is tested first: while nothing is plugged in, the identification status is not
            // shown.
            if (connectionManager.MyUSBConnectionStatus != ConnectionManager.ConnectionManager.USBConnectionStatus.Connected)
            {
                text = language.GetTagFromName("MRXManager.MRXManagerForm.Disconnected", "Disconnected");
            }
            else if (connectionManager.MyLocatorConnectionStatus == ConnectionManager.ConnectionManager.LocatorConnectionStatus.Identified)
            {
                text = string.Format("{0} {1} ({2})", connectionManager.MRXFirmwareVersion.Product, connectionManager.UnitHeader.IntegratedFinancialSystemsSerialNumber, VersionCommands.ParseOverallFirmwareVersion(connectionManager.MRXFirmwareVersion.OverallVersion).ToString(3));
            }
            else if (connectionManager.MyLocatorConnectionStatus == ConnectionManager.ConnectionManager.LocatorConnectionStatus.Identifying)
            {
                text = language.GetTagFromName("MRXManager.MRXManagerForm.Identifying", "Identifying...");
            }
            else
            {
                // Any identification status other than Identified or Identifying, such as a failed
                // identification, lands here.
                text = language.GetTagFromName("MRXManager.MRXManagerForm.IdentifyFailed", "Not identified");
            }
            mUsbToolStripStatusLabel.Text = language.GetTagFromName("MRXManager.MRXManagerForm.UsbToolStripStatusLabel.Text", "Locator: ") + text;
        }

        private void UpdateWebServiceConnectionStatus()
        {
            bool isOnline = connectionManager.MyWebServiceConnectionStatus == ConnectionManager.ConnectionManager.WebServiceConnectionStatus.Online;
            mWebServiceToolStripStatusLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.WebServiceToolStripStatusLabel.Text", "Web Service: ")
                + (isOnline ? LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Online", "Online") : LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.Offline", "Offline"));
        }

        /// <summary>
        /// Pings the web service on a pool thread and shows the answer.
        /// </summary>
        private void RefreshWebServiceConnection()
        {
            // The ping runs on a pool thread so the window stays responsive while the service
            // answers. The label is then updated through BeginInvoke back on the window's thread.
            ThreadPool.QueueUserWorkItem(state =>
            {
                try
                {
                    ConnectionManager.WebServiceConnectionThread.RefreshConnection(WebServiceInterface.Instance, (status, exception) =>
                    {
                        // The status is stored before the label is refreshed, because
                        // UpdateWebServiceConnectionStatus reads it from the manager.
                        connectionManager.MyWebServiceConnectionStatus = status;
                        if (exception != null)
                        {
                            // A failed ping is only logged at Info level; the user sees it as
                            // Offline on the status bar.
                            log.Info("Web service refresh: " + exception.Message);
                        }
                        BeginInvoke(new MethodInvoker(UpdateWebServiceConnectionStatus));
                    });
                }
                catch (Exception ex)
                {
                    ExceptionLog.Instance.Write("MRXManagerForm.RefreshWebServiceConnection", ex);
                }
            });
        }
        #endregion

        #region Threads
        /// <summary>
        /// The message consumer starts before the connection threads, which report through
        /// AddSystemMessage. All three are background threads, so none holds the process open once
        /// the window has gone.
        /// </summary>
        private void StartThreads()
        {
            // The message pad: the consumer blocks its thread until MessageConsumer.Stop.
            mMessageConsumerThread = new Thread(() => SystemMessageData.MessageConsumer.Start(AddMessagePadText)) { Name = "Message Consumer", IsBackground = true };
            mMessageConsumerThread.Start();

            var internetConnectionThread = new ConnectionManager.InternetConnectionThread(mEventStopInternetConnectionThread, mEventInternetConnectionThreadStopped, this);
            mInternetConnectionThread = new Thread(internetConnectionThread.Run) { Name = "Internet Connection", IsBackground = true };
            mInternetConnectionThread.Start();

            var settings = Properties.Settings.Default;
            var parameter = new ConnectionManager.UsbConnectionThread.Parameter(
                settings.DeviceIdentificationInterval,
                settings.MaximumUsageLogGroupDirectoriesPerRead,
                settings.MaximumNumberOfCommunicationEstablishmentAttempts,
                settings.UsbInstantiationWait,
                settings.SupportedDeviceInstancePaths.Cast<string>().ToArray(),
                DetectedBadDeviceDriver,
                IdentifyingNewDevice,
                ConnectedDeviceChanged,
                information => AddSystemMessage(information, SystemMessageData.SystemMessageData.Message.Information),
                exception => AddSystemMessage(exception, SystemMessageData.SystemMessageData.Message.Warning),
                warning => AddSystemMessage(warning, SystemMessageData.SystemMessageData.Message.Warning),
                exception => AddSystemMessage(exception, SystemMessageData.SystemMessageData.Message.Error),
                null,
                ClientSoftware.MRXManager,
                Assembly.GetExecutingAssembly().GetName().Version,
                settings.SupportedProducts.Cast<string>().ToArray(),
                connectionManager,
                locatorIdentificationManualResetEvent,
                mEventStopUsbConnectionThread,
                mEventUsbConnectionThreadStopped,
                log);
            mUsbConnectionThread = new Thread(ConnectionManager.UsbConnectionThread.Run) { Name = "USB Connection", IsBackground = true };
            mUsbConnectionThread.Start(parameter);
        }

        /// <summary>
        /// The USB and internet threads are only signalled here. Only the message consumer is
        /// joined, and only for up to the configured timeout.
        /// </summary>
        private void StopThreads()
        {
            mEventStopUsbConnectionThread.Set();
            mEventStopInternetConnectionThread.Set();
            SystemMessageData.MessageConsumer.Stop();
            // Null when the window closes before Shown has started the threads.
            mMessageConsumerThread?.Join(Properties.Settings.Default.MessageConsumerExitWaitTimeout);
        }

        /// <summary>
        /// Signs in with the stored user when the options ask for it.
        /// </summary>
        private void SignInOnStartup()
        {
            string signInOnStartup = string.Empty;
            MRXRegistry.Instance.GetSignInOnStartup(ref signInOnStartup);
            // The stored value is compared with "True", ignoring case: "true" and "TRUE" sign in,
            // while an empty value, "1" or "yes" do not.
            if (string.Compare(signInOnStartup, bool.TrueString, true) != 0)
            {
                return;
            }

            SignIn();
        }
        #endregion

        #region USB Connection Callbacks
        /// <summary>
        /// Asks the user whether to repair a locator that has the wrong driver.
        /// </summary>
        private bool DetectedBadDeviceDriver()
        {
            // Called on the USB thread. Invoke blocks it until the user answers, and the box is
            // owned by this window. Only Yes returns true.
            return (DialogResult)Invoke(new Func<DialogResult>(() => MessageBox.Show(this,
                LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.BadDeviceDriverText", "A locator is connected with the wrong device driver. Correct the driver now? This needs administrator rights."),
                Text, MessageBoxButtons.YesNo, MessageBoxIcon.Warning))) == DialogResult.Yes;
        }

        /// <summary>
        /// A locator has been plugged in: shows that it is being identified (a wait dialog when
        /// ConnectionManager asks for one). The result is handed back to ConnectedDeviceChanged.
        /// </summary>
        private IAsyncResult IdentifyingNewDevice(ConnectionManager.ConnectionManager manager)
        {
            // BeginInvoke, not Invoke: the USB thread goes on identifying while the modal wait
            // dialog is open, and it hands the IAsyncResult back to ConnectedDeviceChanged.
            return BeginInvoke(new MethodInvoker(() =>
            {
                UpdateUsbConnectionStatus();
                AddSystemMessage(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.IdentifyingLocator", "Identifying Locator"), SystemMessageData.SystemMessageData.Message.Information);
                if (manager.ShowIdentifyDialog)
                {
                    mPleaseWaitIdentifyForm.SetText(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.IdentifyingLocator", "Identifying Locator"));
                    // ShowDialog keeps this delegate running until ConnectedDeviceChanged closes
                    // the dialog, so the IAsyncResult returned above completes only then. The
                    // modal loop still pumps messages, so the Invoke from the USB thread gets
                    // through while the dialog is open.
                    mPleaseWaitIdentifyForm.ShowDialog(this);
                }
            }));
        }

        /// <summary>
        /// A locator has been identified or unplugged: every tab gets its data.
        /// </summary>
        private void ConnectedDeviceChanged(ConnectionManager.ConnectionManager manager, IEnumerable<ParseableObject<UnparseableDirectoryInformation, DirectoryInformation>> unparsedDirectories, IAsyncResult locatorIdentification)
        {
            // Directories that failed to parse are dropped. The list is materialised here, on the
            // USB thread, before it is handed to the window's thread.
            var directories = unparsedDirectories.Where(directory => directory.WasObjectParsedSuccessfully).Select(directory => directory.ParsedObject).ToArray();
            // Invoke blocks the USB thread until every tab has its data, so it does not move on
            // while the tabs still show the previous state.
            Invoke(new MethodInvoker(() =>
            {
                if (locatorIdentification != null)
                {
                    mPleaseWaitIdentifyForm.Close(true);
                    // The close is ignored while a dialog opened over the wait dialog is shown (the
                    // sign-in dialog at start): the wait dialog then ends when that dialog does.
                    if (mPleaseWaitIdentifyForm.Visible)
                    {
                        // Setting DialogResult on a form shown with ShowDialog ends its modal
                        // loop, so the dialog closes once the dialog above it is gone.
                        mPleaseWaitIdentifyForm.DialogResult = DialogResult.OK;
                    }
                }

                bool isConnected = manager.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Connected;
                var systemMessageData = SystemMessageData.SystemMessageData.Instance;
                if (!isConnected)
                {
                    systemMessageData.Text(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.LocatorDisconnected", "Locator Disconnected"), SystemMessageData.SystemMessageData.Message.Information);
                }
                else if (manager.MyLocatorConnectionStatus == ConnectionManager.ConnectionManager.LocatorConnectionStatus.Identified)
                {
                    systemMessageData.Text(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.LocatorIdentified", "Locator Identified: ") + manager.UnitHeader.IntegratedFinancialSystemsSerialNumber, SystemMessageData.SystemMessageData.Message.Information);
                }
                else
                {
                    systemMessageData.Text(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.LocatorNotIdentified", "Locator could not be identified"), SystemMessageData.SystemMessageData.Message.Error);
                }
                systemMessageData.Divider(SystemMessageData.SystemMessageData.Message.Information);

                UpdateUsbConnectionStatus();
                UpdateTabs(directories);
            }));

            // Null when no identification was begun, as on an unplug, and then there is nothing to
            // wait for.
            if (locatorIdentification != null)
            {
                // This runs after the Invoke above has closed the wait dialog, so it returns once
                // that delegate has ended, and it rethrows any exception the delegate threw. While
                // a dialog opened over the wait dialog is still shown, the USB thread waits here
                // until that dialog ends.
                EndInvoke(locatorIdentification);
            }
        }
        #endregion

        #region Message Pad
        /// <summary>
        /// Every message is followed by a divider of the same kind.
        /// </summary>
        private void AddSystemMessage(string text, SystemMessageData.SystemMessageData.Message message)
        {
            SystemMessageData.SystemMessageData.Instance.Text(text, message);
            SystemMessageData.SystemMessageData.Instance.Divider(message);
        }

        private void AddSystemMessage(Exception exception, SystemMessageData.SystemMessageData.Message message)
        {
            // The full exception goes to the error log, while the pad shows only its message.
            ExceptionLog.Instance.Write("MRXManagerForm", exception);
            AddSystemMessage(exception.Message, message);
        }

        /// <summary>
        /// Writes one line on the message pad; called on the message consumer's thread.
        /// </summary>
        private void AddMessagePadText(string text, Color fontColor)
        {
            try
            {
                // Invoke makes the consumer thread wait until the line is on the pad, so lines
                // appear in the order they were consumed.
                Invoke(new MethodInvoker(() =>
                {
                    // The caret goes to the end with an empty selection, so the colour applies
                    // only to the text appended next.
                    mMessagePadRichTextBox.SelectionStart = mMessagePadRichTextBox.TextLength;
                    mMessagePadRichTextBox.SelectionLength = 0;
                    // Color.Empty means the pad's own text colour.
                    mMessagePadRichTextBox.SelectionColor = fontColor.IsEmpty ? mMessagePadRichTextBox.ForeColor : fontColor;
                    mMessagePadRichTextBox.AppendText(text + Environment.NewLine);
                    mMessagePadRichTextBox.ScrollToCaret();
                }));
            }
            catch (Exception ex) when (ex is ObjectDisposedException || ex is InvalidOperationException)
            {
                // The window is closing: the line is in the message log all the same.
            }
        }
        #endregion

        #region Form Events
        private void MRXManagerForm_Shown(object sender, EventArgs e)
        {
            try
            {
                // Null when the menu screen failed to build; its tab then stays empty.
                if (mMenuForm != null)
                {
                    mMenuTabPage.Controls.Add(mMenuForm);
                }
                // The threads start only once the menu tab is on its page. Sign-in comes after
                // them, so a locator found at start may already be showing the wait dialog when
                // the sign-in dialog opens over it.
                StartThreads();
                RefreshWebServiceConnection();
                SignInOnStartup();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.MRXManagerForm_Shown", ex);
            }
        }

        private void MRXManagerForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                StopThreads();
                USBInterface.Close();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.MRXManagerForm_FormClosing", ex);
            }
        }

        private void MRXManagerForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    // Ctrl F2 opens the help at this window's topic.
                    if (e.KeyCode == Keys.F2)
                    {
                        Utilities.LaunchHelp(Tag.ToString());
                        e.Handled = true;
                    }
                    // Ctrl F3 shows the topic on the message pad.
                    if (e.KeyCode == Keys.F3)
                    {
                        AddSystemMessage(Tag.ToString(), SystemMessageData.SystemMessageData.Message.Information);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.MRXManagerForm_KeyDown", ex);
            }
        }

        private void mWebServiceRefreshTimer_Tick(object sender, EventArgs e)
        {
            RefreshWebServiceConnection();
        }
        #endregion

        #region Menu Events
        private void mExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void mOptionsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                using (var colorDialog = new ColorDialog())
                using (var optionsForm = new OptionsForm.OptionsForm { ColorDialog = colorDialog })
                {
                    optionsForm.SetCallbacks(new DateTimeEventHandler(DateTimeEvent), new DepthEventHandler(DepthEvent), null);
                    optionsForm.ShowDialog(this);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.mOptionsToolStripMenuItem_Click", ex);
            }
        }

        private void mRefreshDeviceToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The USB thread takes the locator as unplugged for one pass and identifies it again.
            Shared.IsRefresh = true;
        }

        private void mHelpContentsToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                Utilities.LaunchHelp(Tag.ToString());
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.mHelpContentsToolStripMenuItem_Click", ex);
            }
        }

        private void mDiagnosticToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Diagnostic.Diagnostic.Run();
            AddSystemMessage(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.DiagnosticWritten", "System diagnostic written to the error log: ") + ExceptionLog.Instance.FilePath, SystemMessageData.SystemMessageData.Message.Information);
        }
        #endregion

        #region Option and Language Events
        private void DateTimeEvent(object source, DateTimeEventArgs e)
        {
            mSetupForm?.DateTimeEvent(source, e);
        }

        private void DepthEvent(object source, DepthEventArgs e)
        {
            // The Data Collector is told by the options window.
            mSurveyMeasurementLogsForm?.DepthEvent(source, e);
        }

        /// <summary>
        /// A flag has been clicked: its language (the button's Tag) becomes the current one and
        /// every text is set again.
        /// </summary>
        private void LanguageEvent(object sender, EventArgs e)
        {
            try
            {
                // The language name is the Tag of the clicked control. A sender that is not a
                // Control throws here and is logged below, and the language stays as it was.
                LanguageData.Instance.CurrentLanguage = ((Control)sender).Tag.ToString();
                SetLanguages(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.LanguageEvent", ex);
            }
        }
        #endregion

        #region Survey Measurement Logs and eCert
        /// <summary>
        /// The extension of the calibration certificates: they are PDF files.
        /// </summary>
        private const string electronicCertificateFileExtension = "pdf";

        private LogRecordControls.SurveyMeasurementLogsForm mSurveyMeasurementLogsForm;

        private void CreateSurveyMeasurementLogsTab()
        {
            try
            {
                // It takes the same cipherer as the usage logs tab, so the log file names it reads
                // match.
                mSurveyMeasurementLogsForm = new LogRecordControls.SurveyMeasurementLogsForm(mFileNameCipherer) { Dock = DockStyle.Fill };
                mSurveyMeasurementLogsTabPage.Controls.Add(mSurveyMeasurementLogsForm);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.CreateSurveyMeasurementLogsTab", ex);
            }
        }

        /// <summary>
        /// Tells the survey measurement logs tab about the connected locator (or none).
        /// </summary>
        private void UpdateSurveyMeasurementLogsTab(bool isConnected)
        {
            // With no locator the tab is told there are zero logs and no serial number.
            mSurveyMeasurementLogsForm.NumberOfSurveyMeasurementLogsOnLocator = isConnected ? connectionManager.NumberOfSurveyMeasurementLogsOnLocator : 0;
            mSurveyMeasurementLogsForm.CurrentDeviceIntegratedFinancialSystemsSerialNumber = isConnected ? connectionManager.UnitHeader.IntegratedFinancialSystemsSerialNumber : null;
        }

        private void SetSurveyMeasurementLogsAndEcertLanguages()
        {
            var language = LanguageData.Instance;
            mSurveyMeasurementLogsTabPage.Text = language.GetTagFromName("MRXManager.MRXManagerForm.SurveyMeasurementLogsTabPage.Text", "Survey Logs");
            mEcertToolStripMenuItem.Text = language.GetTagFromName("MRXManager.MRXManagerForm.EcertToolStripMenuItem.Text", "Create &eCert Certificate...");
        }

        /// <summary>
        /// Creates the calibration certificate of the connected locator, once the operator has
        /// accepted the eCert disclaimer: the certificate thread reads the locator's calibration and
        /// the customer's details, and CertificateCreated writes the PDF.
        /// </summary>
        private void mEcertToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Same test as UpdateTabs: the locator must be plugged in and identified.
                if (connectionManager.MyUSBConnectionStatus != ConnectionManager.ConnectionManager.USBConnectionStatus.Connected
                    || connectionManager.MyLocatorConnectionStatus != ConnectionManager.ConnectionManager.LocatorConnectionStatus.Identified)
                {
                    AddSystemMessage(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.EcertNoLocator", "Connect a locator to create its certificate"), SystemMessageData.SystemMessageData.Message.Warning);
                    return;
                }

                using (var ecertDisclaimerForm = new EcertDisclaimerForm.EcertDisclaimerForm())
                {
                    // Anything but OK, including closing the disclaimer, cancels the certificate.
                    if (ecertDisclaimerForm.ShowDialog(this) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // The serial number and firmware version are read here, on the window's thread,
                // when the item is clicked. CreateDirectory leaves an existing folder as it is and
                // returns its full path.
                var parameter = new MRXThread.CertificateThreadParameter(
                    ClientSoftware.MRXManager,
                    Assembly.GetExecutingAssembly().GetName().Version,
                    CertificateType.Standard,
                    connectionManager.UnitHeader.IntegratedFinancialSystemsSerialNumber,
                    System.IO.Directory.CreateDirectory(FileManagement.GetFolderPath(FileManagement.FolderType.CertificatePdfs)).FullName,
                    mFileNameCipherer,
                    CertificateCreated,
                    exception => AddSystemMessage(exception, SystemMessageData.SystemMessageData.Message.Error),
                    VersionCommands.ParseOverallFirmwareVersion(connectionManager.MRXFirmwareVersion.OverallVersion),
                    electronicCertificateFileExtension);
                // A background thread, so the window stays usable while the locator is read and
                // does not keep the process open.
                new Thread(MRXThread.CalibrationCertificateCreationThread.Run) { Name = "Calibration Certificate Creation", IsBackground = true }.Start(parameter);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MRXManagerForm.mEcertToolStripMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Writes the certificate of the calibration the thread read as a PDF at the certificate's
        /// path, with the stylesheet and logo of the certificate resources, and opens it. Called on
        /// the certificate thread.
        /// </summary>
        private void CertificateCreated(Certificate certificate, string integratedFinancialSystemsSerialNumber)
        {
            try
            {
                string html = MRXData.CalibrationData.Instance.UnitCalibrationData.GetHtml(integratedFinancialSystemsSerialNumber);
                PdfGenerator.SavePdf(certificate.FilePath, FileManagement.GetFolderPath(FileManagement.FolderType.CertificateResources), html, ExceptionLog.Instance);
                AddSystemMessage(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.CertificateSaved", "Certificate saved: ") + certificate.FilePath, SystemMessageData.SystemMessageData.Message.Information);

                // As an exported file, it is opened only with a program registered for its extension.
                if (string.IsNullOrEmpty(Utilities.FindExecutable(certificate.FilePath)))
                {
                    AddSystemMessage(LanguageData.Instance.GetTagFromName("MRXManager.ExportForm.MRXManagerForm.FileExtension", "No program associated with file extension"), SystemMessageData.SystemMessageData.Message.Warning);
                }
                else
                {
                    System.Diagnostics.Process.Start(certificate.FilePath);
                }
            }
            catch (Exception ex)
            {
                // Any failure is logged and shown on the message pad as an error; the certificate
                // thread does not see it.
                AddSystemMessage(ex, SystemMessageData.SystemMessageData.Message.Error);
            }
        }
        #endregion
    }
}
