/*
 * Shows the connected locator's firmware version beside the version available on the PC, and lets
 * the user write the newer firmware to the device. Setting ConnectedDeviceFirmwareVersion raises
 * ConnectedDeviceFirmwareVersionChanged, which the constructor wires to Initialize. A null value
 * resets the labels and disables Write; otherwise both overall versions are parsed, shown to three
 * components, and Write is enabled only when the PC copy is newer. Clicking Write starts a
 * background "Write Software" thread and blocks on a modal please-wait dialog until the thread's
 * callback runs WriteSoftwareComplete on the UI thread. Most methods catch exceptions and write
 * them to the shared exception log instead of rethrowing.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.EventArguments;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Version = System.Version;
using Common = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;

namespace MRXManager.SoftwareForm
{
    /// <summary>
    /// The control keeps no version cache of its own beyond the property below; every refresh
    /// re-parses the version objects it is given.
    /// </summary>
    public class SoftwareForm : UserControl
    {
        /// <summary>
        /// The firmware source directory
        /// </summary>
        private readonly string firmwareSourceDirectory;
        /// <summary>
        /// The locator identification manual reset event
        /// </summary>
        private readonly ManualResetEvent locatorIdentificationManualResetEvent;
        /// <summary>
        /// The event stop write software thread
        /// </summary>
        private ManualResetEvent mEventStopWriteSoftwareThread;
        /// <summary>
        /// The event write software thread stopped
        /// </summary>
        private ManualResetEvent mEventWriteSoftwareThreadStopped;
        /// <summary>
        /// The please wait write software form
        /// </summary>
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitWriteSoftwareForm;

        /// <summary>
        /// Gets or sets the software current version value label.
        /// </summary>
        /// <value>The software current version value label.</value>
        public Label SoftwareCurrentVersionValueLabel
        {
            // Exposes the designer-created value label so a host can read or replace the reference
            // the form writes to.
            get { return mSoftwareCurrentVersionValueLabel; }
            // Assigning only swaps the field; the label placed in mSoftwareTableLayoutPanel by
            // InitializeComponent stays in the layout, and later text updates go to the new
            // reference.
            set { mSoftwareCurrentVersionValueLabel = value; }
        }

        /// <summary>
        /// Gets or sets the software upgrade version value label.
        /// </summary>
        /// <value>The software upgrade version value label.</value>
        public Label SoftwareUpgradeVersionValueLabel
        {
            get { return mSoftwareUpgradeVersionValueLabel; }
            set { mSoftwareUpgradeVersionValueLabel = value; }
        }

        /// <summary>
        /// Occurs when the connected device firmware changes.
        /// </summary>
        public event PropertyChangedEventArgs<MRXMessage.FirmwareVersion>.PropertyChangedEvent ConnectedDeviceFirmwareVersionChanged;

        /// <summary>
        /// Backing instance of <see cref="ConnectedDeviceFirmwareVersion"/>.
        /// </summary>
        private MRXMessage.FirmwareVersion firmwareVersion;
        /// <summary>
        /// Gets or sets the firmware version of the connected device.
        /// </summary>
        public MRXMessage.FirmwareVersion ConnectedDeviceFirmwareVersion
        {
            get { return firmwareVersion; }
            set
            {
                // The previous value is captured through Clone before the field is overwritten;
                // the null-conditional makes the first assignment report a null old value instead
                // of throwing.
                var old = firmwareVersion?.Clone();
                firmwareVersion = value;
                // Raised on every assignment, including a repeat of the same value or null, and
                // handlers run synchronously on the caller's thread, so the labels refresh before
                // the setter returns.
                ConnectedDeviceFirmwareVersionChanged?.Invoke(this, new PropertyChangedEventArgs<MRXMessage.FirmwareVersion>(old, value));
            }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="SoftwareForm"/> class.
        /// </summary>
        /// <param name="firmwareSourceDirectory">The firmware source directory.</param>
        public SoftwareForm(string firmwareSourceDirectory, ManualResetEvent locatorIdentificationManualResetEvent)
        {
            this.firmwareSourceDirectory = firmwareSourceDirectory;
            // Kept only to be handed to the firmware write thread in RunWriteSoftwareThread.
            this.locatorIdentificationManualResetEvent = locatorIdentificationManualResetEvent;

            // Must run before the subscription and thread setup below, because both paths touch
            // the designer controls.
            InitializeComponent();

            // Subscribing here means the screen follows the property without the host calling
            // Initialize itself.
            ConnectedDeviceFirmwareVersionChanged += SoftwareForm_ConnectedDeviceFirmwareVersionChanged;

            try
            {
                // If this fails the events and dialog stay null, so a later Write click ends in
                // the general catch of RunWriteSoftwareThread and is only logged.
                InitializeWriteSoftwareThread();
            }
            catch (Exception ex)
            {
                Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareForm.SoftwareForm", ex);
            }
        }

        private void SoftwareForm_ConnectedDeviceFirmwareVersionChanged(object sender, PropertyChangedEventArgs<MRXMessage.FirmwareVersion> e)
        {
            // CurrentValue is the newly assigned version; null routes to Clear.
            Initialize(e.CurrentValue);
        }

        /// <summary>
        /// Handles the Load event of the SoftwareForm control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SoftwareForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs at Load so the localized texts replace the designer defaults such as
                // "Software" and "Write".
                SetLanguages(sender, e);
            }
            catch (Exception ex)
            {
                Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareForm.SoftwareForm_Load", ex);
            }
        }
        /// <summary>
        /// Sets the languages.
        /// </summary>
        public void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                // Each lookup passes a language key together with the English text used as the
                // default.
                mWriteSoftwareToolStripButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.WriteSoftwareToolStripButton.Text", "Write");
                mWriteSoftwareToolStripButton.ToolTipText = LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.WriteSoftwareToolStripButton.ToolTipText", "Write Latest Software to the Locator");
                mSoftwareLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.SoftwareLabel.Text", "Firmware Information");
                mSoftwareCurrentVersionLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.SoftwareCurrentVersionLabel.Text", "Current");
                mSoftwareUpgradeVersionLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.SoftwareUpgradeVersionLabel.Text", "Upgrade");
            }
            catch (Exception ex)
            {
                Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareForm.SetLanguages", ex);
            }
        }

        private void PopulateScreen(MRXMessage.FirmwareVersion firmwareVersion)
        {
            // The device's overall version string and the PC package's are parsed into
            // System.Version so they can be compared numerically, not as text.
            var realLocatorFirmwareVersion = VersionCommands.ParseOverallFirmwareVersion(firmwareVersion.OverallVersion);
            var realAvailableFirmwareVersion = VersionCommands.ParseOverallFirmwareVersion(ConnectionManager.ConnectionManager.Instance.PCFirmwareVersion.OverallVersion);

            SetLocatorFirmwareVersionLabelText(realLocatorFirmwareVersion);
            mSoftwareUpgradeVersionValueLabel.Text = realAvailableFirmwareVersion.ToString(3);
            // Runs after both labels are set, so the displayed numbers match the comparison that
            // gates the button.
            UpdateWriteButtonEnabledState(realLocatorFirmwareVersion, realAvailableFirmwareVersion);
        }

        /// <summary>
        /// Clears this instance.
        /// </summary>
        private void Clear()
        {
            // Placeholder text matches the designer's initial "..." so a disconnected state looks
            // like a fresh form.
            mSoftwareCurrentVersionValueLabel.Text = "...";
            mSoftwareUpgradeVersionValueLabel.Text = "...";
            mWriteSoftwareToolStripButton.Enabled = false;
        }

        /// <summary>
        /// Initialize the form.
        /// </summary>
        private void Initialize(MRXMessage.FirmwareVersion firmwareVersion)
        {
            // A null version means no device data is available, so the form is reset rather than
            // parsed.
            if (firmwareVersion == null)
            {
                Clear();
                return;
            }

            PopulateScreen(firmwareVersion);
        }

        /// <summary>
        /// Refreshes the information held on this screen.
        /// </summary>
        public void Initialize()
        {
            // Re-applies the current property value without raising
            // ConnectedDeviceFirmwareVersionChanged.
            Initialize(ConnectedDeviceFirmwareVersion);
        }

        /// <summary>
        /// Sets the locator firmware version label text.
        /// </summary>
        private void SetLocatorFirmwareVersionLabelText(Version realLocatorFirmwareVersion)
        {
            mSoftwareCurrentVersionValueLabel.Text = realLocatorFirmwareVersion.ToString(3);
        }

        /// <summary>
        /// Updates the write button enabled state.
        /// </summary>
        private void UpdateWriteButtonEnabledState(Version realLocatorFirmwareVersion, Version realAvailableFirmwareVersion)
        {
            // Version compares major, minor, build, then revision in order: available 2.4.1
            // against device 2.3.9 enables Write, while an equal or older PC version disables it,
            // so the button never offers a downgrade.
            mWriteSoftwareToolStripButton.Enabled = realAvailableFirmwareVersion > realLocatorFirmwareVersion;
        }

        /// <summary>
        /// Runs the write software thread.
        /// </summary>
        private void RunWriteSoftwareThread()
        {
            try
            {
                // Both events are reset before each run so a signal left from an earlier write
                // does not carry into this one.
                mEventStopWriteSoftwareThread.Reset();
                mEventWriteSoftwareThreadStopped.Reset();

                // Called before MRXFirmwareVersion is read below, so the version passed to the
                // write thread comes from the device rather than from
                // ConnectedDeviceFirmwareVersion.
                ConnectionManager.IdentifyThread.ReadDeviceFirmwareVersion();

                // Thread is built with a parameterized start; its single argument is the Parameter
                // object passed to Start.
                var threadFirmwareWrite = new Thread(MRXThread.FirmwareWriteThread.Run);
                threadFirmwareWrite.Name = "Write Software";

                var locatorFirmwareVersion = VersionCommands.ParseOverallFirmwareVersion(ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.OverallVersion);

                threadFirmwareWrite.Start(new MRXManager.MRXThread.FirmwareWriteThread.Parameter(locatorFirmwareVersion,
                                                                                                     ConnectionManager.ConnectionManager.Instance.PCFirmwareVersion.NewFirmwareFolder,
                                                                                                     locatorIdentificationManualResetEvent,
                                                                                                     () =>
                                                                                                     {
                                                                                                     // The callback runs on the worker thread; Invoke
                                                                                                     // marshals WriteSoftwareComplete onto the UI thread
                                                                                                     // and waits for it to return.
                                                                                                     this.Invoke(new Action(WriteSoftwareComplete));
                                                                                                     }));

                mPleaseWaitWriteSoftwareForm.SetText(LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.UpdatingUnitSoftware", "Updating Unit Software"));
                // ShowDialog blocks this click handler in a nested message loop until
                // WriteSoftwareComplete closes the dialog; the worker is already running at this
                // point.
                mPleaseWaitWriteSoftwareForm.ShowDialog();
            }
            catch (ObjectDisposedException ex)
            {
                // A disposed dialog from an earlier run is replaced by a new one and shown; the
                // write thread may already have been started before this exception.
                Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareForm.RunWriteSoftwareThread", ex);
                mPleaseWaitWriteSoftwareForm = new PleaseWaitForm.PleaseWaitForm();
                var message1 = LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.UpdatingUnitSoftware", "Updating Unit Software");
                mPleaseWaitWriteSoftwareForm.SetText(message1);
                mPleaseWaitWriteSoftwareForm.ShowDialog();
            }
            catch (Exception ex)
            {
                // Any other failure is only logged, and no dialog is shown for this attempt.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareForm.RunWriteSoftwareThread", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mWriteSoftwareToolStripButton control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mWriteSoftwareToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The click is the only path in this form that starts a firmware write.
                RunWriteSoftwareThread();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareForm.mWriteSoftwareToolStripButton_Click", ex);
            }
        }

        /// <summary>
        /// Initializes the write software thread.
        /// </summary>
        private void InitializeWriteSoftwareThread()
        {
            try
            {
                // Both events start non-signaled; RunWriteSoftwareThread resets them again before
                // every write.
                mEventStopWriteSoftwareThread = new ManualResetEvent(false);
                mEventWriteSoftwareThreadStopped = new ManualResetEvent(false);

                // One dialog instance is created here and reused for every write unless it turns
                // out to be disposed.
                mPleaseWaitWriteSoftwareForm = new PleaseWaitForm.PleaseWaitForm();
                var write = LanguageData.Instance.GetTagFromName("MRXManager.SoftwareForm.UpdatingUnitSoftware", "Updating Unit Software");
                mPleaseWaitWriteSoftwareForm.SetText(write);
            }
            catch (Exception ex)
            {
                Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareForm.InitializeSoftwareWriteThread", ex);
            }
        }

        /// <summary>
        /// Writes the software complete.
        /// </summary>
        private void WriteSoftwareComplete()
        {
            try
            {
                // The dialog is closed first so the blocked ShowDialog in RunWriteSoftwareThread
                // returns even when the status check below exits early.
                mPleaseWaitWriteSoftwareForm.Close(true);
                // A write that failed or never started is not announced as completed.
                if (!MRXData.SoftwareData.Instance.Status)
                {
                    return;
                }

                // The completion notice and a divider go to the shared system message log as
                // Information entries.
                var msgData = SystemMessageData.SystemMessageData.Instance;
                msgData.Text("Firmware update completed. \n\nPlease ensure the screen shows “DONE” before unpluging the usb cable or powering the unit down.", SystemMessageData.SystemMessageData.Message.Information);
                msgData.Divider(SystemMessageData.SystemMessageData.Message.Information);
            }
            catch (Exception ex)
            {
                Common.ExceptionLog.ExceptionLog.Instance.Write("SoftwareForm.WriteSoftwareComplete", ex);
            }
            finally
            {
                // Set in finally so the shared refresh flag is raised after every completion,
                // whether the write succeeded, failed or threw.
                Common.CommonData.Shared.IsRefresh = true;
            }
        }
        #region Designer
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so this branch is skipped and
            // only the base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            mSoftwareTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            mSoftwareUpgradeVersionValueLabel = new System.Windows.Forms.Label();
            mSoftwareCurrentVersionValueLabel = new System.Windows.Forms.Label();
            mSoftwareUpgradeVersionLabel = new System.Windows.Forms.Label();
            mSoftwareCurrentVersionLabel = new System.Windows.Forms.Label();
            mSoftwarePanel = new System.Windows.Forms.Panel();
            mSoftwareLabel = new System.Windows.Forms.Label();
            mLocatorUpdateToolStrip = new System.Windows.Forms.ToolStrip();
            mWriteSoftwareToolStripButton = new System.Windows.Forms.ToolStripButton();
            mSoftwareTableLayoutPanel.SuspendLayout();
            mSoftwarePanel.SuspendLayout();
            mLocatorUpdateToolStrip.SuspendLayout();
            SuspendLayout();
            // 
            // mSoftwareTableLayoutPanel
            // 
            mSoftwareTableLayoutPanel.ColumnCount = 2;
            mSoftwareTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 60F));
            mSoftwareTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 40F));
            mSoftwareTableLayoutPanel.Controls.Add(mSoftwareUpgradeVersionValueLabel, 1, 1);
            mSoftwareTableLayoutPanel.Controls.Add(mSoftwareCurrentVersionValueLabel, 1, 0);
            mSoftwareTableLayoutPanel.Controls.Add(mSoftwareUpgradeVersionLabel, 0, 1);
            mSoftwareTableLayoutPanel.Controls.Add(mSoftwareCurrentVersionLabel, 0, 0);
            mSoftwareTableLayoutPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            mSoftwareTableLayoutPanel.Location = new System.Drawing.Point(11, 68);
            mSoftwareTableLayoutPanel.Name = "mSoftwareTableLayoutPanel";
            mSoftwareTableLayoutPanel.RowCount = 2;
            mSoftwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            mSoftwareTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            mSoftwareTableLayoutPanel.Size = new System.Drawing.Size(389, 56);
            mSoftwareTableLayoutPanel.TabIndex = 80;
            // 
            // mSoftwareUpgradeVersionValueLabel
            // 
            mSoftwareUpgradeVersionValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            mSoftwareUpgradeVersionValueLabel.AutoSize = true;
            mSoftwareUpgradeVersionValueLabel.BackColor = System.Drawing.Color.White;
            mSoftwareUpgradeVersionValueLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            mSoftwareUpgradeVersionValueLabel.Location = new System.Drawing.Point(234, 28);
            mSoftwareUpgradeVersionValueLabel.Margin = new System.Windows.Forms.Padding(1);
            mSoftwareUpgradeVersionValueLabel.Name = "mSoftwareUpgradeVersionValueLabel";
            mSoftwareUpgradeVersionValueLabel.Size = new System.Drawing.Size(154, 27);
            mSoftwareUpgradeVersionValueLabel.TabIndex = 0;
            mSoftwareUpgradeVersionValueLabel.Text = "...";
            mSoftwareUpgradeVersionValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mSoftwareCurrentVersionValueLabel
            // 
            mSoftwareCurrentVersionValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            mSoftwareCurrentVersionValueLabel.AutoSize = true;
            mSoftwareCurrentVersionValueLabel.BackColor = System.Drawing.Color.White;
            mSoftwareCurrentVersionValueLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            mSoftwareCurrentVersionValueLabel.Location = new System.Drawing.Point(234, 1);
            mSoftwareCurrentVersionValueLabel.Margin = new System.Windows.Forms.Padding(1);
            mSoftwareCurrentVersionValueLabel.Name = "mSoftwareCurrentVersionValueLabel";
            mSoftwareCurrentVersionValueLabel.Size = new System.Drawing.Size(154, 25);
            mSoftwareCurrentVersionValueLabel.TabIndex = 2;
            mSoftwareCurrentVersionValueLabel.Text = "...";
            mSoftwareCurrentVersionValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mSoftwareUpgradeVersionLabel
            // 
            mSoftwareUpgradeVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            mSoftwareUpgradeVersionLabel.AutoSize = true;
            mSoftwareUpgradeVersionLabel.BackColor = System.Drawing.Color.White;
            mSoftwareUpgradeVersionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            mSoftwareUpgradeVersionLabel.Location = new System.Drawing.Point(1, 28);
            mSoftwareUpgradeVersionLabel.Margin = new System.Windows.Forms.Padding(1);
            mSoftwareUpgradeVersionLabel.Name = "mSoftwareUpgradeVersionLabel";
            mSoftwareUpgradeVersionLabel.Size = new System.Drawing.Size(231, 27);
            mSoftwareUpgradeVersionLabel.TabIndex = 1;
            mSoftwareUpgradeVersionLabel.Text = "Upgrade";
            mSoftwareUpgradeVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mSoftwareCurrentVersionLabel
            // 
            mSoftwareCurrentVersionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            mSoftwareCurrentVersionLabel.AutoSize = true;
            mSoftwareCurrentVersionLabel.BackColor = System.Drawing.Color.White;
            mSoftwareCurrentVersionLabel.ForeColor = System.Drawing.Color.Black;
            mSoftwareCurrentVersionLabel.Location = new System.Drawing.Point(1, 1);
            mSoftwareCurrentVersionLabel.Margin = new System.Windows.Forms.Padding(1);
            mSoftwareCurrentVersionLabel.Name = "mSoftwareCurrentVersionLabel";
            mSoftwareCurrentVersionLabel.Size = new System.Drawing.Size(231, 25);
            mSoftwareCurrentVersionLabel.TabIndex = 0;
            mSoftwareCurrentVersionLabel.Text = "Current";
            mSoftwareCurrentVersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mSoftwarePanel
            // 
            mSoftwarePanel.Controls.Add(mSoftwareLabel);
            mSoftwarePanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            mSoftwarePanel.Location = new System.Drawing.Point(11, 41);
            mSoftwarePanel.Name = "mSoftwarePanel";
            mSoftwarePanel.Size = new System.Drawing.Size(388, 21);
            mSoftwarePanel.TabIndex = 79;
            // 
            // mSoftwareLabel
            // 
            mSoftwareLabel.BackColor = System.Drawing.Color.DimGray;
            mSoftwareLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mSoftwareLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            mSoftwareLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            mSoftwareLabel.Location = new System.Drawing.Point(0, 0);
            mSoftwareLabel.Margin = new System.Windows.Forms.Padding(1);
            mSoftwareLabel.Name = "mSoftwareLabel";
            mSoftwareLabel.Size = new System.Drawing.Size(388, 21);
            mSoftwareLabel.TabIndex = 3;
            mSoftwareLabel.Text = "Software";
            mSoftwareLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mLocatorUpdateToolStrip
            // 
            mLocatorUpdateToolStrip.BackColor = System.Drawing.SystemColors.Control;
            mLocatorUpdateToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            mLocatorUpdateToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mWriteSoftwareToolStripButton });
            mLocatorUpdateToolStrip.Location = new System.Drawing.Point(0, 0);
            mLocatorUpdateToolStrip.Name = "mLocatorUpdateToolStrip";
            mLocatorUpdateToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            mLocatorUpdateToolStrip.Size = new System.Drawing.Size(403, 28);
            mLocatorUpdateToolStrip.TabIndex = 81;
            mLocatorUpdateToolStrip.Text = "toolStrip1";
            // 
            // mWriteSoftwareToolStripButton
            // 
            mWriteSoftwareToolStripButton.Enabled = false;
            mWriteSoftwareToolStripButton.Image = Properties.Resources.WriteSoftware;
            mWriteSoftwareToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            mWriteSoftwareToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            mWriteSoftwareToolStripButton.Name = "mWriteSoftwareToolStripButton";
            mWriteSoftwareToolStripButton.Size = new System.Drawing.Size(69, 25);
            mWriteSoftwareToolStripButton.Text = "Write";
            mWriteSoftwareToolStripButton.Click += new System.EventHandler(mWriteSoftwareToolStripButton_Click);
            // 
            // SoftwareForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            Controls.Add(mLocatorUpdateToolStrip);
            Controls.Add(mSoftwareTableLayoutPanel);
            Controls.Add(mSoftwarePanel);
            Name = "SoftwareForm";
            Size = new System.Drawing.Size(403, 127);
            Load += new System.EventHandler(SoftwareForm_Load);
            mSoftwareTableLayoutPanel.ResumeLayout(false);
            mSoftwareTableLayoutPanel.PerformLayout();
            mSoftwarePanel.ResumeLayout(false);
            mLocatorUpdateToolStrip.ResumeLayout(false);
            mLocatorUpdateToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion

        /// <summary>
        /// The m software table layout panel
        /// </summary>
        private TableLayoutPanel mSoftwareTableLayoutPanel;
        /// <summary>
        /// The m software upgrade version value label
        /// </summary>
        private Label mSoftwareUpgradeVersionValueLabel;
        /// <summary>
        /// The m software current version value label
        /// </summary>
        private Label mSoftwareCurrentVersionValueLabel;
        /// <summary>
        /// The m software upgrade version label
        /// </summary>
        private Label mSoftwareUpgradeVersionLabel;
        /// <summary>
        /// The m software current version label
        /// </summary>
        private Label mSoftwareCurrentVersionLabel;
        /// <summary>
        /// The m software panel
        /// </summary>
        private Panel mSoftwarePanel;
        /// <summary>
        /// The m software label
        /// </summary>
        private Label mSoftwareLabel;
        /// <summary>
        /// The m locator update tool strip
        /// </summary>
        private ToolStrip mLocatorUpdateToolStrip;
        /// <summary>
        /// The m write software tool strip button
        /// </summary>
        private ToolStripButton mWriteSoftwareToolStripButton;
        /// <summary>
        /// Stays null because no designer component in this form registers with a container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion


    }
}
