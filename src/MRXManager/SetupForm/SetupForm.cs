/*
 * Shows the connected locator's calibration schedule and lets the user pick a CALSafe date and
 * switch CALSafe on or off. Open decides between filling the screen from
 * ConnectionManager.Instance.EcertData and clearing it. It runs on Load and on every
 * IsDeviceConnected assignment. Filling the screen, moving the slider and checking a radio button
 * all write back into that shared EcertData object. The Write button starts a worker thread that
 * runs SetupWriteThread while a modal wait form blocks the UI; WriteSetupComplete closes the form
 * and, after a successful write with a web service connection, sends an activity log.
 * DateTimeEvent rewrites the three date labels when the date format changes.
 */
namespace MRXManager.SetupForm {
    using MRXManager;
    using MRXManager.ConnectionManager;
    using MRXManager.Event;
    using MRXManager.MRXData;
    using MRXManager.Properties;
    using Rentadex.Bellelor.Device.Communication.Firmware;
    using Rentadex.Bellelor.EventArguments;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Threading;
    using System.Windows.Forms;
    
    /// <summary>
    /// Settings panel for the connected locator's calibration schedule. The slider picks the
    /// CALSafe date as a whole number of days after the despatch date. Slider and radio button
    /// changes are written straight into ConnectionManager.Instance.EcertData, and the Write button
    /// sends that data to the device on a worker thread.
    /// </summary>
    public class SetupForm : System.Windows.Forms.UserControl {
        
        /// <summary>
        /// Signature of the completion callback. InitializeWriteSetupThread binds the public field
        /// mWriteSetupThreadFinished to WriteSetupComplete, and nothing in this class invokes it,
        /// so the call comes from code outside it.
        /// </summary>
        public delegate void WriteSetupThreadFinished();
        
        /// <summary>
        /// A new Thread is assigned on every Write click. The reference to the previous thread is
        /// simply replaced and is never joined here.
        /// </summary>
        private System.Threading.Thread mWriteSetupThread;
        
        /// <summary>
        /// Created unsignalled in InitializeWriteSetupThread and reset before each run. This class
        /// only resets it and hands it to SetupWriteThread together with the stopped event.
        /// </summary>
        private System.Threading.ManualResetEvent mEventStopWriteSetupThread;
        
        /// <summary>
        /// Partner of the stop event, handed to SetupWriteThread as its second argument. It is
        /// reset before every run, so a signal from an earlier write cannot be seen by the next
        /// one.
        /// </summary>
        private System.Threading.ManualResetEvent mEventWriteSetupThreadStopped;
        
        /// <summary>
        /// The modal wait form shown during a write. RunWriteSetupThread replaces it when
        /// ShowDialog finds it disposed.
        /// </summary>
        private MRXManager.PleaseWaitForm.PleaseWaitForm mPleaseWaitWriteSetupForm;
        
        /// <summary>
        /// Bound to WriteSetupComplete once, in InitializeWriteSetupThread, and left unchanged
        /// after that.
        /// </summary>
        public MRXManager.SetupForm.SetupForm.WriteSetupThreadFinished mWriteSetupThreadFinished;
        
        /// <summary>
        /// Starts as false, and only the IsDeviceConnected setter changes it.
        /// </summary>
        private bool isDeviceConnected;

        /// <summary>
        /// Owns the ToolTip created in InitializeComponent and is disposed in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        
        private System.Windows.Forms.TableLayoutPanel mCalibrationTableLayoutPanel;
        
        private System.Windows.Forms.Label mCalibrationStartDateLabel;
        
        private System.Windows.Forms.Label mCalibrationEndDateValueLabel;
        
        private System.Windows.Forms.Label mCalibrationEndDateLabel;
        
        private System.Windows.Forms.Panel mCalSafeEnabledPanel;
        
        private System.Windows.Forms.RadioButton mCalSafeDisabledRadioButton;
        
        private System.Windows.Forms.RadioButton mCalSafeEnabledRadioButton;
        
        private System.Windows.Forms.Label mCalSafeEnabledLabel;
        
        private System.Windows.Forms.Panel mCalSafeLabelPanel;
        
        private System.Windows.Forms.Label mCalSafeEndDateValueLabel;
        
        private System.Windows.Forms.Label mCalSafeDateLabel;
        
        private System.Windows.Forms.Panel mCalSafeRemainingPanel;
        
        private System.Windows.Forms.Label mCalSafeRemainingDaysLabel;
        
        private System.Windows.Forms.Label mCalSafeRemainingLabel;
        
        private System.Windows.Forms.Panel mCalSafeTrackBarPanel;
        
        private System.Windows.Forms.TrackBar mCalSafeTrackBar;
        
        private System.Windows.Forms.Label mCalibrationStartDateValueLabel;
        
        private System.Windows.Forms.Label mCalibrationLabel;
        
        private System.Windows.Forms.ToolStrip mSetupToolStrip;
        
        private System.Windows.Forms.ToolTip mToolTip;
        
        private System.Windows.Forms.ToolStripButton mWriteSetupToolStripButton;

        /// <summary>
        /// The constructor subscribes this panel's own handler, so each raise ends in a call to
        /// Open.
        /// </summary>
        internal event Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<bool>.PropertyChangedEvent IsDeviceConnectedChanged;

        /// <summary>
        /// Setting this from outside is the way to refresh the panel after a connection change. The
        /// getter only returns the stored flag and never queries ConnectionManager.
        /// </summary>
        internal bool IsDeviceConnected {
            get {
                return this.isDeviceConnected;
            }
            set {
                // The event is raised on every assignment, even when the value does not change.
                // Each set therefore repopulates or clears the screen through Open.
                bool oldValue = this.isDeviceConnected;
                this.isDeviceConnected = value;
                // The delegate is copied to a local first, so an unsubscribe on another thread
                // between the null check and the call cannot leave a null to invoke.
                var handler = this.IsDeviceConnectedChanged;
                if (handler != null) {
                    handler(this, new Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<bool>(oldValue, value));
                }
            }
        }


        /// <summary>
        /// This red marks both an unauthorised locator and an overdue CALSafe date.
        /// </summary>
        private System.Drawing.Color mErrorRed = System.Drawing.Color.FromArgb(187, 19, 26);
        
        public SetupForm() {
            // The handler is attached before the controls are created. InitializeComponent must
            // finish before IsDeviceConnected is set, because Open touches those controls.
            this.IsDeviceConnectedChanged += new Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<bool>.PropertyChangedEvent(this.SetupForm_IsDeviceConnectedChanged);
            // An exception from either call is logged and not rethrown, so construction still
            // completes and the control can be placed on a form.
            try {
                this.InitializeComponent();
                // This must run before the first Write click, because RunWriteSetupThread resets
                // the two events and shows the wait form that it creates.
                this.InitializeWriteSetupThread();
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.SetupForm", ex);
            }
        }

        /// <summary>
        /// The old and new values in e are ignored. Open reads the USB status and flash interface
        /// number from shared state, so the result depends on those and not on the flag.
        /// </summary>
        private void SetupForm_IsDeviceConnectedChanged(object sender, Rentadex.Bellelor.EventArguments.PropertyChangedEventArgs<bool> e) {
            this.Open();
        }
        
        /// <summary>
        /// Runs once, when the control is first loaded, after the constructor has built the
        /// controls.
        /// </summary>
        private void SetupForm_Load(object sender, System.EventArgs e) {
            try {
                // Order matters. SetLanguages puts back the "Days Remaining" caption, and Open can
                // then replace it with the overdue caption through the scroll handler. Reversing
                // the two calls would leave an overdue date under the wrong caption.
                this.SetLanguages(sender, e);
                this.Open();
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.SetupForm_Load", ex);
            }
        }
        
        /// <summary>
        /// Each caption is looked up by a fixed key, and the English text given as the second
        /// argument is used as the fallback. The signature matches EventHandler, so the method can
        /// also be attached to an event. Calling it resets mCalSafeRemainingLabel to the
        /// remaining-days caption even when the date is overdue, until the next scroll or Open.
        /// </summary>
        public void SetLanguages(object sender, System.EventArgs e) {
            try {
                this.mWriteSetupToolStripButton.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.WriteToolStripButton.Text", "Write");
                this.mWriteSetupToolStripButton.ToolTipText = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.WriteToolStripButton.ToolTipText", "Write ALL Setup Information to the Locator");
                
                this.mCalibrationLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalibrationLabel.Text", "Calibration Schedule");
                this.mCalibrationStartDateLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalibrationStartDateLabel.Text", "Calibration Start Date");
                this.mCalSafeDateLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeDateLabel.Text", "CALSafe Date");
                this.mCalSafeEnabledLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeEnabledLabel.Text", "CALSafe Enabled");
                this.mCalSafeEnabledRadioButton.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeEnabledRadioButton.Text", "Yes");
                this.mCalSafeDisabledRadioButton.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeDisabledRadioButton.Text", "No");
                this.mCalSafeRemainingLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeRemainingLabel.Text", "Days Remaining : ");
                this.mCalibrationEndDateLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalibrationEndDateLabel.Text", "Calibration End Date");
                
                // A TrackBar has no tooltip property of its own, so its hint is registered with
                // the shared ToolTip component.
                this.mToolTip.SetToolTip(this.mCalSafeTrackBar, Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeTrackBar.ToolTipText", "Move Slider to change CALSafe Date"));
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.SetLanguages", ex);
            }
        }
        
        /// <summary>
        /// Called from Load, from the IsDeviceConnected handler and from outside. Each call
        /// rebuilds the whole screen from current shared data instead of patching parts of it.
        /// </summary>
        public void Open() {
            try {
                // The screen is filled only with a USB connection and a known flash interface
                // number. Otherwise the controls are cleared and disabled, so Write cannot send
                // EcertData.
                if (MRXManager.ConnectionManager.ConnectionManager.Instance.MyUSBConnectionStatus == ConnectionManager.ConnectionType.Yes && !String.IsNullOrEmpty(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Shared.CommonFlashInterfaceNumber)) {
                    this.PopulateScreen();                    
                }
                else {
                    this.Clear();
                }
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.Open", ex);
            }
        }

        public void Close() {
            
        }

        /// <summary>
        /// Reads four device dates from EcertData, shows three of them, and sets the slider range
        /// and position and the radio buttons. Because it calls the scroll handler and checks a
        /// radio button, populating the screen also rewrites EcertData.CalSafeDate and
        /// EcertData.CalSafeEnabled, even when the user changes nothing.
        /// </summary>
        public void PopulateScreen() {
            try {
                // If the device is not authorised, update text to red
                System.Drawing.Color labelColour = SystemColors.ControlText;
                // Dates from a locator that is not CFI authorised are still shown, but in red.
                if (!MRXManager.ConnectionManager.ConnectionManager.Instance.IsCFIAuthorized ) {
                    labelColour = mErrorRed;
                }
                // All five value labels share one colour: the system text colour when authorised,
                // and mErrorRed when not.
                this.mCalibrationStartDateValueLabel.ForeColor = labelColour;
                this.mCalibrationEndDateValueLabel.ForeColor = labelColour;
                this.mCalSafeEndDateValueLabel.ForeColor = labelColour;
                this.mCalSafeRemainingLabel.ForeColor = labelColour;
                this.mCalSafeRemainingDaysLabel.ForeColor = labelColour;
                
                // One format is read here and used for all three date labels, so they always match
                // each other.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.DateFormat format = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry.MRXRegistry.Instance.GetDateFormat();
                // Device dates are seconds since midnight 1 January 1970 UTC. Each one is rebuilt
                // by adding its seconds to this base.
                DateTime MRXEpochStartdate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);

                // Each device value is added to the epoch's midnight. DateTime.Date keeps the Utc
                // kind, so all four results are UTC DateTime values.
                MRXManager.MRXData.CalSafeData calSafeData = new MRXManager.MRXData.CalSafeData() {
                    DespatchDate = MRXEpochStartdate.Date.AddSeconds(MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.DispatchDate),
                    CalSafeDate = MRXEpochStartdate.Date.AddSeconds(MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.CalSafeDate),
                    CalibrationValidToDate = MRXEpochStartdate.Date.AddSeconds(MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.CalibrationValidToDate),
                    CalibrationExpiryDate = MRXEpochStartdate.Date.AddSeconds(MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.ExtendedCalExpiryDate)
                };
                
                // The slider range is the whole number of days from despatch to calibration
                // valid-to. Both ends are cut to midnight, so time of day never adds a partial
                // day. For example, 365 days gives a slider of 0..365.
                TimeSpan totalDistance = calSafeData.CalibrationValidToDate.Date - calSafeData.DespatchDate.Date;
                int trackBarRange = totalDistance.Days;
                
                // Each date is handled in two steps: it is formatted with the registry pattern,
                // and the resulting string is passed through GetLocalTimeShortDate. DateTimeEvent
                // later converts these label strings directly, without going back to the device
                // values.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date despatchDate = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date(calSafeData.DespatchDate);
                this.mCalibrationStartDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetLocalTimeShortDate(despatchDate.ConvertDateToString(format));
                
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date calibrationValidToDate = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date(calSafeData.CalibrationValidToDate);
                this.mCalibrationEndDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetLocalTimeShortDate(calibrationValidToDate.ConvertDateToString(format));
                
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date calSafeDate = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date(calSafeData.CalSafeDate);
                this.mCalSafeEndDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetLocalTimeShortDate(calSafeDate.ConvertDateToString(format));
                
                // Minimum is set before Maximum, and both are set before Value, so the clamped day
                // count below always fits the new range.
                this.mCalSafeTrackBar.Minimum = 0;
                this.mCalSafeTrackBar.Maximum = trackBarRange;
                
                TimeSpan distanceToCalSafeDate = calSafeData.CalSafeDate.Date - calSafeData.DespatchDate.Date;
                // Both dates are already whole days, so the cast does not truncate a fraction.
                int calSafeDays = (int)distanceToCalSafeDate.TotalDays;
                // A TrackBar throws ArgumentOutOfRangeException when Value is outside
                // Minimum..Maximum. A stored CALSafe date before despatch or after the valid-to
                // date is therefore pinned to the nearest end. That pinned value is then saved by
                // the scroll call below.
                if (calSafeDays < 0) {
                    calSafeDays = 0;
                }
                if (calSafeDays > trackBarRange) {
                    calSafeDays = trackBarRange;
                }
                // Assigning Value raises ValueChanged but not Scroll, which is why the scroll
                // handler is called explicitly afterwards.
                this.mCalSafeTrackBar.Value = calSafeDays;    
                // Integer division gives one tick per tenth of the range, for example 365 / 10 =
                // 36. A range under 10 days gives 0.
                this.mCalSafeTrackBar.TickFrequency = trackBarRange / 10;
                // Calling the scroll handler here refreshes the CALSafe labels. It also writes the
                // clamped, day-aligned date back into EcertData. It then sets the colours of the
                // three CALSafe labels, replacing the unauthorised red set above. The red only
                // stays on the start and end date labels.
                this.mCalSafeTrackBar_Scroll(this, new System.EventArgs());
                
                // Any nonzero value counts as enabled. Checking a radio button fires its
                // CheckedChanged handler, so EcertData.CalSafeEnabled is rewritten as exactly 0 or
                // 1.
                if (MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.CalSafeEnabled == 0) {
                    this.mCalSafeDisabledRadioButton.Checked = true;
                }
                else {
                    this.mCalSafeEnabledRadioButton.Checked = true;
                }

                // The controls are enabled last, only after every value has been loaded. Clear
                // disables these same two controls.
                this.mWriteSetupToolStripButton.Enabled = true;
                this.mCalibrationTableLayoutPanel.Enabled = true;
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.PopulateScreen", ex);
            }
        }
        
        /// <summary>
        /// Disables input, moves the slider to its minimum and puts placeholder text in every value
        /// label. Foreground colours are not changed here, so the colours last set by
        /// PopulateScreen or the scroll handler remain while the panel is disabled.
        /// </summary>
        private void Clear() {
            try {
                // Disabling the table also disables the slider and radio buttons inside it, so no
                // handler can write to EcertData while nothing is connected.
                this.mCalibrationTableLayoutPanel.Enabled = false;
                this.mWriteSetupToolStripButton.Enabled = false;

                // Resetting the slider here does not raise Scroll, so EcertData is left unchanged
                // while disconnected.
                this.mCalSafeTrackBar.Value = this.mCalSafeTrackBar.Minimum;
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.DateFormat format = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry.MRXRegistry.Instance.GetDateFormat();
                // With no device, the value labels show the date format pattern itself.
                // DateTimeEvent looks for this text to tell a placeholder from a real date.
                this.mCalibrationStartDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(format);
                this.mCalibrationEndDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(format);
                this.mCalSafeEndDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(format);
                // The scroll handler may have left the overdue caption in place, so the
                // remaining-days caption is restored.
                this.mCalSafeRemainingLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeRemainingLabel.Text", "Days Remaining : ");
                // The dash is the same text the designer gives this label at start-up.
                this.mCalSafeRemainingDaysLabel.Text = "-";
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.Clear", ex);
            }
        }

        /// <summary>
        /// Only enabled after PopulateScreen, so a write can only start while a device is
        /// connected.
        /// </summary>
        private void mWriteSetupToolStripButton_Click(object sender, System.EventArgs e) {
            try {
                this.RunWriteSetupThread();
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.mWriteSetupToolStripButton_Click", ex);
            }
        }
        
        /// <summary>
        /// Starts the worker first and then blocks in ShowDialog. Any exception is logged and not
        /// rethrown, so the click handler never sees it.
        /// </summary>
        private void RunWriteSetupThread() {
            try {
                // Both events are reset before the new thread starts, so it never sees a stop
                // signal or a stopped state left from an earlier write.
                this.mEventStopWriteSetupThread.Reset();
                this.mEventWriteSetupThreadStopped.Reset();
                // A new thread object is needed for each write, because a Thread cannot be started
                // twice. Threads are foreground by default, so this one keeps the process alive
                // until its function returns.
                this.mWriteSetupThread = new Thread(new ThreadStart(this.WriteSetupThreadFunction));
                this.mWriteSetupThread.Name = "Write Setup";
                this.mWriteSetupThread.Start();
                string writingSetupInformation = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.WritingSetupInformation", "Writing Setup Information");
                // The text is fetched and set again on every write, so a language change made
                // since start-up is shown.
                this.mPleaseWaitWriteSetupForm.SetText(writingSetupInformation);
                // ShowDialog blocks the UI thread until WriteSetupComplete closes the wait form.
                // The user cannot change the slider or radio buttons while the write runs.
                this.mPleaseWaitWriteSetupForm.ShowDialog();
            } catch (ObjectDisposedException ex) {
                // The worker has already been started when ShowDialog throws. This recovery path
                // only builds and shows a new wait form; it does not start a second write.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.RunWriteSetupThread", ex);
                this.mPleaseWaitWriteSetupForm = new MRXManager.PleaseWaitForm.PleaseWaitForm();
                string writingSetupInformation = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.WritingSetupInformation", "Writing Setup Information");
                this.mPleaseWaitWriteSetupForm.SetText(writingSetupInformation);
                this.mPleaseWaitWriteSetupForm.ShowDialog();
            } catch (System.Exception ex) {
                // For any other exception the wait form may never be shown, while the worker may
                // still be running.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.RunWriteSetupThread", ex);
            }
        }

        /// <summary>
        /// Runs on a user scroll and is also called directly from PopulateScreen. It reads
        /// DispatchDate from EcertData again instead of using PopulateScreen's local values.
        /// </summary>
        private void mCalSafeTrackBar_Scroll(object sender, System.EventArgs e) {
            try {
                DateTime MRXEpochStartdate = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
                DateTime calSafeDate;
                DateTime despatchDate;
                
                calSafeDate = MRXEpochStartdate.Date.AddSeconds(MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.CalSafeDate);
                despatchDate = MRXEpochStartdate.Date.AddSeconds(MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.DispatchDate);
                // The date shown and stored always comes from the despatch date plus the slider
                // value, so it lands on a whole day. The device value read just above is replaced.
                // For example, a despatch day of 100 days after 1970 with the slider at 30 gives
                // day 130.
                calSafeDate = despatchDate.AddDays(this.mCalSafeTrackBar.Value);
                // The distance is measured from the epoch's midnight, so the stored figure is a
                // whole number of days expressed in seconds.
                TimeSpan despatchDistance = calSafeDate - MRXEpochStartdate.Date;
                // This stores seconds since 1970 back into EcertData. Day 130 becomes 130 * 86400
                // = 11,232,000. Any scroll, including the call from PopulateScreen, changes the
                // value that a later write sends.
                MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.CalSafeDate = (uint)despatchDistance.TotalSeconds;
                
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.DateFormat dateFormat = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry.MRXRegistry.Instance.GetDateFormat();
                // The CALSafe date from device seconds is compared with today's local calendar
                // date. Only the day counts, not the time.
                TimeSpan difference = calSafeDate.Date.Subtract(DateTime.Now.Date);
                // Days is the whole-day part of the span. Since both sides are midnights, it
                // equals the exact difference, for example 9 or -5.
                int days = difference.Days;
                // Negative days mean the CALSafe date has passed. The count is shown as a positive
                // number under the overdue caption, in red.
                if (days < 0) {
                    this.mCalSafeRemainingLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeRemainingLabel.Overdue", "Days Overdue : ");
                    // Math.Abs turns -5 into "5" under the overdue caption.
                    this.mCalSafeRemainingDaysLabel.Text = Math.Abs(difference.Days).ToString();
                    this.mCalSafeRemainingDaysLabel.ForeColor = mErrorRed;
                    this.mCalSafeRemainingLabel.ForeColor = mErrorRed;
                    this.mCalSafeEndDateValueLabel.ForeColor = mErrorRed;
                } else {
                    this.mCalSafeRemainingLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.CalSafeRemainingLabel.Text", "Days Remaining : ");
                    this.mCalSafeRemainingDaysLabel.Text = difference.Days.ToString();
                    // From 0 to 31 days left, the date and count turn orange red as a warning. 32
                    // days or more shows black.
                    if (days < 32) {
                        this.mCalSafeRemainingDaysLabel.ForeColor = System.Drawing.Color.OrangeRed;
                        this.mCalSafeRemainingLabel.ForeColor = System.Drawing.Color.OrangeRed;
                        this.mCalSafeEndDateValueLabel.ForeColor = System.Drawing.Color.OrangeRed;
                    } else {
                        this.mCalSafeRemainingDaysLabel.ForeColor = System.Drawing.Color.Black;
                        this.mCalSafeRemainingLabel.ForeColor = System.Drawing.Color.Black;
                        this.mCalSafeEndDateValueLabel.ForeColor = System.Drawing.Color.Black;
                    }
                } 
                
                // The label is rebuilt from the recomputed, day-aligned date, replacing the text
                // PopulateScreen set from the raw device value. The format is read from the
                // registry again here.
                var calSafeEndDate = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date(calSafeDate);
                this.mCalSafeEndDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetLocalTimeShortDate(calSafeEndDate.ConvertDateToString(dateFormat));
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.mCalSafeTrackBar_Scroll", ex);
            }
        }

        /// <summary>
        /// Also runs when PopulateScreen checks this button, not only when the user clicks it.
        /// </summary>
        private void mCalSafeEnabledRadioButton_CheckedChanged(object sender, System.EventArgs e) {
            try {
                // CheckedChanged fires for both buttons in the group, once for the one cleared and
                // once for the one set. Only the newly checked button writes, so the two handlers
                // never overwrite each other.
                if (this.mCalSafeEnabledRadioButton.Checked) {
                    // Exactly 1 is stored, whatever nonzero value the device reported.
                    MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.CalSafeEnabled = 1;
                }
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.mCalSafeEnabledRadioButton_CheckedChanged", ex);
            }
        }
        
        private void mCalSafeDisabledRadioButton_CheckedChanged(object sender, System.EventArgs e) {
            try {
                // Same guard as the enabled handler: only the button that has just become checked
                // writes.
                if (this.mCalSafeDisabledRadioButton.Checked) {
                    MRXManager.ConnectionManager.ConnectionManager.Instance.EcertData.CalSafeEnabled = 0;
                }
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.mCalSafeEnabledRadioButton_CheckedChanged", ex);
            }
        }
        
        /// <summary>
        /// Called once from the constructor. It creates everything RunWriteSetupThread relies on:
        /// two unsignalled events, the completion delegate and a reusable wait form.
        /// </summary>
        private void InitializeWriteSetupThread() {
            try {
                this.mEventStopWriteSetupThread = new ManualResetEvent(false);
                this.mEventWriteSetupThreadStopped = new ManualResetEvent(false);
                // WriteSetupComplete is wrapped here so that code holding this panel can end the
                // write through the public field.
                this.mWriteSetupThreadFinished = new MRXManager.SetupForm.SetupForm.WriteSetupThreadFinished(this.WriteSetupComplete);
                // One wait form is kept for the life of the panel and reused for every write. It
                // is recreated only when it is found disposed.
                this.mPleaseWaitWriteSetupForm = new MRXManager.PleaseWaitForm.PleaseWaitForm();
                string writingSetupInformation = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.SetupForm.WritingSetupInformation", "Writing Setup Information");
                // The text is set at creation as well as before each ShowDialog call.
                this.mPleaseWaitWriteSetupForm.SetText(writingSetupInformation);
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.InitializeSetupWriteThread", ex);
            }
        }
        
       
        /// <summary>
        /// This runs on the "Write Setup" thread, not the UI thread. It hands the stop and stopped
        /// events and this panel to SetupWriteThread.
        /// </summary>
        private void WriteSetupThreadFunction() {
            try {
                // The panel itself is passed, which gives SetupWriteThread access to its public
                // members, including mWriteSetupThreadFinished.
                MRXManager.MRXThread.SetupWriteThread setupThread = new MRXManager.MRXThread.SetupWriteThread(this.mEventStopWriteSetupThread, this.mEventWriteSetupThreadStopped, this);
                // The write is run against the parsed overall firmware version of the connected
                // locator.
                setupThread.Run(VersionCommands.ParseOverallFirmwareVersion(MRXManager.ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.OverallVersion));
            } catch (System.Exception ex) { 
                // Exceptions on the worker thread are logged and end the thread quietly; nothing
                // is rethrown to the UI.
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.WriteSetupThreadFunction", ex);
            }
        }
        
        /// <summary>
        /// This is bound to mWriteSetupThreadFinished and closes the wait form to end the modal
        /// dialog.
        /// </summary>
        private void WriteSetupComplete() {
            try {
                // The form is closed before the status is checked, so the modal dialog ends
                // whether the write succeeded or failed.
                this.mPleaseWaitWriteSetupForm.Close(true);
                // A failed write is not logged online.
                if (!MRXManager.MRXData.SetupData.Instance.Status) {
                    return;
                }
                
                // Log activity
                if (MRXManager.ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus == ConnectionManager.ConnectionType.Yes) {
                    Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User user = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User();
                    // The user name comes from the registry each time, so the current user is
                    // reported.
                    user.ReadFromRegistry();
                    string log = MRXManager.MRXData.SetupData.Instance.Log;
                    // The message is the user name, " ; ", and the setup log text. For example,
                    // name "tech1" and log "CALSafe set" give "tech1 ; CALSafe set". A null
                    // callback means Send is given no handler for errors.
                    Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface.LogWorker.Send(user.UserName + " ; " + log, (System.Action<System.Exception>)null);
                }
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.WriteSetupComplete", ex);
            }
        }

        /// <summary>
        /// Receives the old and new date formats and updates the three date labels in the same way.
        /// The days-remaining count is a plain number and is left alone.
        /// </summary>
        public void DateTimeEvent(object source, MRXManager.Event.DateTimeEventArgs e) {
            try {
                // A label that still holds the old format pattern is swapped for the new pattern.
                // Any other text is treated as a date and converted between formats.
                if (System.String.CompareOrdinal(this.mCalibrationStartDateValueLabel.Text, Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(e.mOldFormat)) == 0) {
                    this.mCalibrationStartDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(e.mNewFormat);
                }
                else {    
                    string calibrationStartDate = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.ConvertStringDateFormat(this.mCalibrationStartDateValueLabel.Text, e.mOldFormat, e.mNewFormat);
                    this.mCalibrationStartDateValueLabel.Text = calibrationStartDate;
                }
                
                // Same check as for the start date: a placeholder is swapped for the new pattern,
                // and a real date is converted between formats.
                if (System.String.CompareOrdinal(this.mCalibrationEndDateValueLabel.Text, Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(e.mOldFormat)) == 0) {
                    this.mCalibrationEndDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(e.mNewFormat);
                }
                else {    
                    string calibrationEndDate = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.ConvertStringDateFormat(this.mCalibrationEndDateValueLabel.Text, e.mOldFormat, e.mNewFormat);
                    this.mCalibrationEndDateValueLabel.Text = calibrationEndDate;
                }
                
                // The CALSafe label follows the same rule, so after a format change it matches the
                // other two labels until the next scroll reformats it from the registry.
                if (System.String.CompareOrdinal(this.mCalSafeEndDateValueLabel.Text, Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(e.mOldFormat)) == 0) {
                    this.mCalSafeEndDateValueLabel.Text = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.GetFormatString(e.mNewFormat);
                }
                else {    
                    string calSafeDate = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date.ConvertStringDateFormat(this.mCalSafeEndDateValueLabel.Text, e.mOldFormat, e.mNewFormat);
                    this.mCalSafeEndDateValueLabel.Text = calSafeDate;
                }
            } catch (System.Exception ex) {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("SetupForm.DataFormatEvent", ex);
            }
        }
        
        protected override void Dispose(bool disposing) {
            // components holds the ToolTip. Child controls are disposed by base.Dispose through
            // the Controls collection.
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// Builds a three by three table with 32-pixel rows and wires the Load, Scroll,
        /// CheckedChanged and Click handlers. The designer's slider Maximum of 100 and the "dd /
        /// MMM / yyyy" texts are only starting values; PopulateScreen and Clear replace them at run
        /// time.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.mCalibrationTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this.mCalibrationStartDateLabel = new System.Windows.Forms.Label();
            this.mCalibrationEndDateValueLabel = new System.Windows.Forms.Label();
            this.mCalibrationEndDateLabel = new System.Windows.Forms.Label();
            this.mCalSafeEnabledPanel = new System.Windows.Forms.Panel();
            this.mCalSafeDisabledRadioButton = new System.Windows.Forms.RadioButton();
            this.mCalSafeEnabledRadioButton = new System.Windows.Forms.RadioButton();
            this.mCalSafeEnabledLabel = new System.Windows.Forms.Label();
            this.mCalSafeLabelPanel = new System.Windows.Forms.Panel();
            this.mCalSafeEndDateValueLabel = new System.Windows.Forms.Label();
            this.mCalSafeDateLabel = new System.Windows.Forms.Label();
            this.mCalSafeRemainingPanel = new System.Windows.Forms.Panel();
            this.mCalSafeRemainingDaysLabel = new System.Windows.Forms.Label();
            this.mCalSafeRemainingLabel = new System.Windows.Forms.Label();
            this.mCalSafeTrackBarPanel = new System.Windows.Forms.Panel();
            this.mCalSafeTrackBar = new System.Windows.Forms.TrackBar();
            this.mCalibrationStartDateValueLabel = new System.Windows.Forms.Label();
            this.mCalibrationLabel = new System.Windows.Forms.Label();
            this.mSetupToolStrip = new System.Windows.Forms.ToolStrip();
            this.mWriteSetupToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.mCalibrationTableLayoutPanel.SuspendLayout();
            this.mCalSafeEnabledPanel.SuspendLayout();
            this.mCalSafeLabelPanel.SuspendLayout();
            this.mCalSafeRemainingPanel.SuspendLayout();
            this.mCalSafeTrackBarPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCalSafeTrackBar)).BeginInit();
            this.mSetupToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCalibrationTableLayoutPanel
            // 
            this.mCalibrationTableLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCalibrationTableLayoutPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.mCalibrationTableLayoutPanel.ColumnCount = 3;
            this.mCalibrationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.mCalibrationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mCalibrationTableLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 181F));
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalibrationStartDateLabel, 0, 1);
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalibrationEndDateValueLabel, 2, 2);
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalibrationEndDateLabel, 2, 1);
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalSafeEnabledPanel, 1, 0);
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalSafeEnabledLabel, 0, 0);
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalSafeLabelPanel, 1, 1);
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalSafeRemainingPanel, 2, 0);
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalSafeTrackBarPanel, 1, 2);
            this.mCalibrationTableLayoutPanel.Controls.Add(this.mCalibrationStartDateValueLabel, 0, 2);
            this.mCalibrationTableLayoutPanel.Location = new System.Drawing.Point(13, 74);
            this.mCalibrationTableLayoutPanel.Name = "mCalibrationTableLayoutPanel";
            this.mCalibrationTableLayoutPanel.RowCount = 3;
            this.mCalibrationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.mCalibrationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.mCalibrationTableLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.mCalibrationTableLayoutPanel.Size = new System.Drawing.Size(688, 96);
            this.mCalibrationTableLayoutPanel.TabIndex = 95;
            // 
            // mCalibrationStartDateLabel
            // 
            this.mCalibrationStartDateLabel.AutoSize = true;
            this.mCalibrationStartDateLabel.BackColor = System.Drawing.Color.White;
            this.mCalibrationStartDateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCalibrationStartDateLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalibrationStartDateLabel.Location = new System.Drawing.Point(1, 33);
            this.mCalibrationStartDateLabel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalibrationStartDateLabel.Name = "mCalibrationStartDateLabel";
            this.mCalibrationStartDateLabel.Size = new System.Drawing.Size(179, 30);
            this.mCalibrationStartDateLabel.TabIndex = 2;
            this.mCalibrationStartDateLabel.Text = "Calibration Start Date";
            this.mCalibrationStartDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mCalibrationEndDateValueLabel
            // 
            this.mCalibrationEndDateValueLabel.AutoSize = true;
            this.mCalibrationEndDateValueLabel.BackColor = System.Drawing.Color.White;
            this.mCalibrationEndDateValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCalibrationEndDateValueLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalibrationEndDateValueLabel.Location = new System.Drawing.Point(508, 65);
            this.mCalibrationEndDateValueLabel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalibrationEndDateValueLabel.Name = "mCalibrationEndDateValueLabel";
            this.mCalibrationEndDateValueLabel.Size = new System.Drawing.Size(179, 30);
            this.mCalibrationEndDateValueLabel.TabIndex = 6;
            this.mCalibrationEndDateValueLabel.Text = "dd / MMM / yyyy";
            this.mCalibrationEndDateValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mCalibrationEndDateLabel
            // 
            this.mCalibrationEndDateLabel.AutoSize = true;
            this.mCalibrationEndDateLabel.BackColor = System.Drawing.Color.White;
            this.mCalibrationEndDateLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCalibrationEndDateLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalibrationEndDateLabel.Location = new System.Drawing.Point(508, 33);
            this.mCalibrationEndDateLabel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalibrationEndDateLabel.Name = "mCalibrationEndDateLabel";
            this.mCalibrationEndDateLabel.Size = new System.Drawing.Size(179, 30);
            this.mCalibrationEndDateLabel.TabIndex = 3;
            this.mCalibrationEndDateLabel.Text = "Calibration End Date";
            this.mCalibrationEndDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mCalSafeEnabledPanel
            // 
            this.mCalSafeEnabledPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCalSafeEnabledPanel.BackColor = System.Drawing.Color.White;
            this.mCalSafeEnabledPanel.Controls.Add(this.mCalSafeDisabledRadioButton);
            this.mCalSafeEnabledPanel.Controls.Add(this.mCalSafeEnabledRadioButton);
            this.mCalSafeEnabledPanel.Location = new System.Drawing.Point(182, 1);
            this.mCalSafeEnabledPanel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalSafeEnabledPanel.Name = "mCalSafeEnabledPanel";
            this.mCalSafeEnabledPanel.Size = new System.Drawing.Size(324, 30);
            this.mCalSafeEnabledPanel.TabIndex = 12;
            // 
            // mCalSafeDisabledRadioButton
            // 
            this.mCalSafeDisabledRadioButton.AutoSize = true;
            this.mCalSafeDisabledRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.mCalSafeDisabledRadioButton.ForeColor = System.Drawing.Color.Black;
            this.mCalSafeDisabledRadioButton.Location = new System.Drawing.Point(122, 8);
            this.mCalSafeDisabledRadioButton.Name = "mCalSafeDisabledRadioButton";
            this.mCalSafeDisabledRadioButton.Size = new System.Drawing.Size(39, 17);
            this.mCalSafeDisabledRadioButton.TabIndex = 1;
            this.mCalSafeDisabledRadioButton.TabStop = true;
            this.mCalSafeDisabledRadioButton.Text = "No";
            this.mCalSafeDisabledRadioButton.UseVisualStyleBackColor = false;
            this.mCalSafeDisabledRadioButton.CheckedChanged += new System.EventHandler(this.mCalSafeDisabledRadioButton_CheckedChanged);
            // 
            // mCalSafeEnabledRadioButton
            // 
            this.mCalSafeEnabledRadioButton.AutoSize = true;
            this.mCalSafeEnabledRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.mCalSafeEnabledRadioButton.ForeColor = System.Drawing.Color.Black;
            this.mCalSafeEnabledRadioButton.Location = new System.Drawing.Point(9, 8);
            this.mCalSafeEnabledRadioButton.Name = "mCalSafeEnabledRadioButton";
            this.mCalSafeEnabledRadioButton.Size = new System.Drawing.Size(43, 17);
            this.mCalSafeEnabledRadioButton.TabIndex = 0;
            this.mCalSafeEnabledRadioButton.TabStop = true;
            this.mCalSafeEnabledRadioButton.Text = "Yes";
            this.mCalSafeEnabledRadioButton.UseVisualStyleBackColor = false;
            this.mCalSafeEnabledRadioButton.CheckedChanged += new System.EventHandler(this.mCalSafeEnabledRadioButton_CheckedChanged);
            // 
            // mCalSafeEnabledLabel
            // 
            this.mCalSafeEnabledLabel.AutoSize = true;
            this.mCalSafeEnabledLabel.BackColor = System.Drawing.Color.White;
            this.mCalSafeEnabledLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCalSafeEnabledLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalSafeEnabledLabel.Location = new System.Drawing.Point(1, 1);
            this.mCalSafeEnabledLabel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalSafeEnabledLabel.Name = "mCalSafeEnabledLabel";
            this.mCalSafeEnabledLabel.Size = new System.Drawing.Size(179, 30);
            this.mCalSafeEnabledLabel.TabIndex = 11;
            this.mCalSafeEnabledLabel.Text = "CALSafe Enabled";
            this.mCalSafeEnabledLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mCalSafeLabelPanel
            // 
            this.mCalSafeLabelPanel.BackColor = System.Drawing.Color.White;
            this.mCalSafeLabelPanel.Controls.Add(this.mCalSafeEndDateValueLabel);
            this.mCalSafeLabelPanel.Controls.Add(this.mCalSafeDateLabel);
            this.mCalSafeLabelPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCalSafeLabelPanel.Location = new System.Drawing.Point(182, 33);
            this.mCalSafeLabelPanel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalSafeLabelPanel.Name = "mCalSafeLabelPanel";
            this.mCalSafeLabelPanel.Size = new System.Drawing.Size(324, 30);
            this.mCalSafeLabelPanel.TabIndex = 9;
            // 
            // mCalSafeEndDateValueLabel
            // 
            this.mCalSafeEndDateValueLabel.AutoSize = true;
            this.mCalSafeEndDateValueLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalSafeEndDateValueLabel.Location = new System.Drawing.Point(128, 10);
            this.mCalSafeEndDateValueLabel.Name = "mCalSafeEndDateValueLabel";
            this.mCalSafeEndDateValueLabel.Size = new System.Drawing.Size(88, 13);
            this.mCalSafeEndDateValueLabel.TabIndex = 9;
            this.mCalSafeEndDateValueLabel.Text = "dd / MMM / yyyy";
            this.mCalSafeEndDateValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mCalSafeDateLabel
            // 
            this.mCalSafeDateLabel.AutoSize = true;
            this.mCalSafeDateLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalSafeDateLabel.Location = new System.Drawing.Point(8, 10);
            this.mCalSafeDateLabel.Name = "mCalSafeDateLabel";
            this.mCalSafeDateLabel.Size = new System.Drawing.Size(75, 13);
            this.mCalSafeDateLabel.TabIndex = 4;
            this.mCalSafeDateLabel.Text = "CALSafe Date";
            // 
            // mCalSafeRemainingPanel
            // 
            this.mCalSafeRemainingPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCalSafeRemainingPanel.BackColor = System.Drawing.Color.White;
            this.mCalSafeRemainingPanel.Controls.Add(this.mCalSafeRemainingDaysLabel);
            this.mCalSafeRemainingPanel.Controls.Add(this.mCalSafeRemainingLabel);
            this.mCalSafeRemainingPanel.Location = new System.Drawing.Point(508, 1);
            this.mCalSafeRemainingPanel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalSafeRemainingPanel.Name = "mCalSafeRemainingPanel";
            this.mCalSafeRemainingPanel.Size = new System.Drawing.Size(179, 30);
            this.mCalSafeRemainingPanel.TabIndex = 85;
            // 
            // mCalSafeRemainingDaysLabel
            // 
            this.mCalSafeRemainingDaysLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mCalSafeRemainingDaysLabel.AutoSize = true;
            this.mCalSafeRemainingDaysLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalSafeRemainingDaysLabel.Location = new System.Drawing.Point(109, 8);
            this.mCalSafeRemainingDaysLabel.Name = "mCalSafeRemainingDaysLabel";
            this.mCalSafeRemainingDaysLabel.Size = new System.Drawing.Size(10, 13);
            this.mCalSafeRemainingDaysLabel.TabIndex = 11;
            this.mCalSafeRemainingDaysLabel.Text = "-";
            // 
            // mCalSafeRemainingLabel
            // 
            this.mCalSafeRemainingLabel.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.mCalSafeRemainingLabel.AutoSize = true;
            this.mCalSafeRemainingLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalSafeRemainingLabel.Location = new System.Drawing.Point(3, 10);
            this.mCalSafeRemainingLabel.Margin = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.mCalSafeRemainingLabel.Name = "mCalSafeRemainingLabel";
            this.mCalSafeRemainingLabel.Size = new System.Drawing.Size(93, 13);
            this.mCalSafeRemainingLabel.TabIndex = 8;
            this.mCalSafeRemainingLabel.Text = "Days Remaining : ";
            // 
            // mCalSafeTrackBarPanel
            // 
            this.mCalSafeTrackBarPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCalSafeTrackBarPanel.BackColor = System.Drawing.Color.White;
            this.mCalSafeTrackBarPanel.Controls.Add(this.mCalSafeTrackBar);
            this.mCalSafeTrackBarPanel.Location = new System.Drawing.Point(182, 65);
            this.mCalSafeTrackBarPanel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalSafeTrackBarPanel.Name = "mCalSafeTrackBarPanel";
            this.mCalSafeTrackBarPanel.Size = new System.Drawing.Size(324, 30);
            this.mCalSafeTrackBarPanel.TabIndex = 86;
            // 
            // mCalSafeTrackBar
            // 
            this.mCalSafeTrackBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mCalSafeTrackBar.AutoSize = false;
            this.mCalSafeTrackBar.BackColor = System.Drawing.Color.White;
            this.mCalSafeTrackBar.Location = new System.Drawing.Point(8, 4);
            this.mCalSafeTrackBar.Margin = new System.Windows.Forms.Padding(1);
            this.mCalSafeTrackBar.Maximum = 100;
            this.mCalSafeTrackBar.Name = "mCalSafeTrackBar";
            this.mCalSafeTrackBar.Size = new System.Drawing.Size(306, 23);
            this.mCalSafeTrackBar.TabIndex = 8;
            this.mCalSafeTrackBar.TickFrequency = 10;
            this.mCalSafeTrackBar.TickStyle = System.Windows.Forms.TickStyle.None;
            this.mCalSafeTrackBar.Scroll += new System.EventHandler(this.mCalSafeTrackBar_Scroll);
            // 
            // mCalibrationStartDateValueLabel
            // 
            this.mCalibrationStartDateValueLabel.AutoSize = true;
            this.mCalibrationStartDateValueLabel.BackColor = System.Drawing.Color.White;
            this.mCalibrationStartDateValueLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCalibrationStartDateValueLabel.ForeColor = System.Drawing.Color.Black;
            this.mCalibrationStartDateValueLabel.Location = new System.Drawing.Point(1, 65);
            this.mCalibrationStartDateValueLabel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalibrationStartDateValueLabel.Name = "mCalibrationStartDateValueLabel";
            this.mCalibrationStartDateValueLabel.Size = new System.Drawing.Size(179, 30);
            this.mCalibrationStartDateValueLabel.TabIndex = 5;
            this.mCalibrationStartDateValueLabel.Text = "dd / MMM / yyyy";
            this.mCalibrationStartDateValueLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mCalibrationLabel
            // 
            this.mCalibrationLabel.BackColor = System.Drawing.Color.DimGray;
            this.mCalibrationLabel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCalibrationLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mCalibrationLabel.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.mCalibrationLabel.Location = new System.Drawing.Point(13, 42);
            this.mCalibrationLabel.Margin = new System.Windows.Forms.Padding(1);
            this.mCalibrationLabel.Name = "mCalibrationLabel";
            this.mCalibrationLabel.Size = new System.Drawing.Size(280, 21);
            this.mCalibrationLabel.TabIndex = 93;
            this.mCalibrationLabel.Text = "Calibration Schedule";
            this.mCalibrationLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mSetupToolStrip
            // 
            this.mSetupToolStrip.BackColor = System.Drawing.SystemColors.Control;
            this.mSetupToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mSetupToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mWriteSetupToolStripButton});
            this.mSetupToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mSetupToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mSetupToolStrip.Name = "mSetupToolStrip";
            this.mSetupToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.mSetupToolStrip.Size = new System.Drawing.Size(713, 28);
            this.mSetupToolStrip.TabIndex = 91;
            this.mSetupToolStrip.Text = "toolStrip1";
            // 
            // mWriteSetupToolStripButton
            // 
            this.mWriteSetupToolStripButton.Image = global::MRXManager.Properties.Resources.WriteSetup2;
            this.mWriteSetupToolStripButton.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.mWriteSetupToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mWriteSetupToolStripButton.Name = "WriteSetupToolStripButton";
            this.mWriteSetupToolStripButton.Size = new System.Drawing.Size(69, 25);
            this.mWriteSetupToolStripButton.Text = "Write";
            this.mWriteSetupToolStripButton.Click += new System.EventHandler(this.mWriteSetupToolStripButton_Click);
            // 
            // SetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(152)))), ((int)(((byte)(180)))), ((int)(((byte)(194)))));
            this.Controls.Add(this.mCalibrationTableLayoutPanel);
            this.Controls.Add(this.mCalibrationLabel);
            this.Controls.Add(this.mSetupToolStrip);
            this.Name = "SetupForm";
            this.Size = new System.Drawing.Size(713, 173);
            this.Load += new System.EventHandler(this.SetupForm_Load);
            this.mCalibrationTableLayoutPanel.ResumeLayout(false);
            this.mCalibrationTableLayoutPanel.PerformLayout();
            this.mCalSafeEnabledPanel.ResumeLayout(false);
            this.mCalSafeEnabledPanel.PerformLayout();
            this.mCalSafeLabelPanel.ResumeLayout(false);
            this.mCalSafeLabelPanel.PerformLayout();
            this.mCalSafeRemainingPanel.ResumeLayout(false);
            this.mCalSafeRemainingPanel.PerformLayout();
            this.mCalSafeTrackBarPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCalSafeTrackBar)).EndInit();
            this.mSetupToolStrip.ResumeLayout(false);
            this.mSetupToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
