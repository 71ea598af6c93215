/*
 * Collects a purchase date and a serial number and hands them to a caller-supplied callback when
 * Register is clicked. The caller wires the callback with SetRegisterEvent and may preset
 * ConnectedUnit before showing the form. Load applies translated texts, limits the date picker to
 * the last three months, prefills the serial field and starts a three-second System.Timers.Timer.
 * Each Elapsed runs on a pool thread and marshals its check of the connection status and unit
 * header onto the UI thread. FormClosing raises _ConnectedUnitTimerStopped and stops the timer so
 * the Elapsed handler does not restart it.
 */
using MRXManager.Event;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Timers;
using MRXManager.ConnectionManager;
using System.Threading;

namespace MRXManager.RegistrationForm
{
    public partial class RegistrationForm : Form
    {
        #region Containers

        /// <summary>
        /// Win32 edit-control message that sets the grey hint text an empty text box shows.
        /// </summary>
        private const int EM_SETCUEBANNER = 0x1501;

        /// <summary>
        /// Serial number of the unit. It is preset through ConnectedUnit, used to prefill the text
        /// box on Load, and updated or cleared by the timer.
        /// </summary>
        private String _ConnectedUnit;

        #endregion

        #region Interface Variables

        /// <summary>
        /// True once SetRegisterEvent has run. The Register button does nothing while it is false.
        /// </summary>
        private Boolean _MessageCallback;
        private RegisterEventHandler _RegisterEvent;

        #endregion

        #region Protected Containers

        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        private static extern int SendMessage(IntPtr hWnd, int msg, int wParam,
            [MarshalAs(UnmanagedType.LPWStr)]string lParam);

        #endregion

        #region Protected Storage Attributes

        private System.Timers.Timer _ConnectedUnitTimer;
        /// <summary>
        /// Written on the UI thread in FormClosing and read on a timer pool thread in the finally
        /// block, hence volatile.
        /// </summary>
        private volatile Boolean _ConnectedUnitTimerStopped;

        #endregion

        #region Constructors

        public RegistrationForm()
        {
            try
            {
                InitializeComponent();

                _MessageCallback = false;
                _ConnectedUnit = String.Empty;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("RegistrationForm.RegistrationForm",
                    ex);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Lets the caller lock or unlock the serial field. The timer can still write its text
        /// while it is disabled.
        /// </summary>
        public void EnableConnectedUnitTextBox(Boolean enable)
        {
            mSerialNumberTextBox.Enabled = enable;
        }

        #endregion

        #region Event Methods

        private void RegistrationForm_Load(object sender,
            EventArgs e)
        {
            try
            {
                String cueBanner = LanguageData.Instance.GetTagFromName(
                    "MRXManager.RegistrationForm.SerialNumberTextBox.CueBanner",
                    "Enter Serial Number");

                // Reading Handle creates the text box window if needed. wParam 0 makes the hint
                // vanish once the box gets focus.
                SendMessage(mSerialNumberTextBox.Handle, EM_SETCUEBANNER,
                    0, cueBanner);

                //Datetime pickers
                mDateOfPurchaseDateTimePicker.MinDate = System.DateTime.Now.AddMonths(-3);
                // Together with MinDate this limits the purchase date to the three months up to
                // the moment Load ran. Both bounds are fixed then and do not move while the form
                // stays open.
                mDateOfPurchaseDateTimePicker.MaxDate = System.DateTime.Now;

                // Set languages.
                SetLanguages(this, new EventArgs());

                // Initalise the ConnectedUnit.
                if (!String.IsNullOrEmpty(ConnectedUnit))
                {
                    // Prefills only a non-empty preset, so an empty one leaves the cue banner
                    // visible.
                    mSerialNumberTextBox.Text = _ConnectedUnit;
                }

                _ConnectedUnitTimerStopped = false;
                // Interval in milliseconds. A System.Timers.Timer raises Elapsed on a thread-pool
                // thread, not on the UI thread.
                _ConnectedUnitTimer = new System.Timers.Timer(3000);
                _ConnectedUnitTimer.Elapsed += new System.Timers.ElapsedEventHandler(ConnectedUnitTimer_Elapsed);
                _ConnectedUnitTimer.Start();

            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("RegistrationForm.RegistrationForm_Load",
                    ex);
            }
        }

        private void SetLanguages(object sender,
            EventArgs e)
        {

            try
            {
                // Set Language.
                Text = LanguageData.Instance.GetTagFromName(
                    "MRXManager.RegistrationForm.Text",
                    "Extended Warranty Registration");

                // Buttons.
                mRegisterButton.Text = LanguageData.Instance.GetTagFromName(
                    "MRXManager.RegistrationForm.RegisterButton.Text",
                    "Register");
                mCancelButton.Text = LanguageData.Instance.GetTagFromName(
                    "MRXManager.RegistrationForm.CancelButton.Text",
                    "Close");

                // Labels.
                mDateOfPurchaseLabel.Text = LanguageData.Instance.GetTagFromName(
                    "MRXManager.RegistrationForm.DateOfPurchaseLabel.Text",
                    "Date of Purchase");
                mSerialNumberLabel.Text = LanguageData.Instance.GetTagFromName(
                    "MRXManager.RegistrationForm.SerialNumberLabel.Text",
                    "Serial Number");

                // ToolTips.
                String registerButtonToolTipText = LanguageData.Instance.GetTagFromName(
                    "MRXManager.RegistrationForm.RegisterButton.ToolTipText",
                    "Register Unit for Extended Warranty");
                mToolTip.SetToolTip(mRegisterButton, registerButtonToolTipText);

                String cancelButtonToolTipText = LanguageData.Instance.GetTagFromName(
                    "MRXManager.RegistrationForm.CancelButton.ToolTipText",
                    "Close Window");
                mToolTip.SetToolTip(mCancelButton, cancelButtonToolTipText);

            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("RegistrationForm.SetLanguages",
                    ex);
            }
        }

        public void SetRegisterEvent(RegisterEventHandler registerEvent)
        {
            try
            {
                _MessageCallback = true;

                // Stores a new delegate bound to the handler's Invoke rather than the handler
                // object itself.
                _RegisterEvent = registerEvent.Invoke;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("RegistrationForm.SetRegisterEvent",
                    ex);
            }
        }
        #endregion
        #region Properties
        public String ConnectedUnit
        {
            get
            {
                return _ConnectedUnit;
            }
            set
            {
                _ConnectedUnit = value;
            }
        }
        #endregion
        #region Protected Methods

        private void ConnectedUnitTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            try
            {
                // Disabled while this runs so a slow Invoke cannot overlap the next tick. The
                // finally block re-enables it even when the body throws, unless the form is closing.
                _ConnectedUnitTimer.Enabled = false;

                // Controls may only be touched on the UI thread. If the form's window is already
                // gone, Invoke throws and the catch logs it.
                Invoke(new MethodInvoker(
                    delegate ()
                    {
                        // The serial field is synced only while the status reads DISSCONNECTED.
                        // Any other status clears ConnectedUnit but leaves the text box as it is.
                        if (ConnectionManager.ConnectionManager.Instance.MyUSBConnectionStatus == ConnectedTo.DISSCONNECTED)
                        {
                            // Equal ignoring case, so a header of ABC matches a stored abc. The
                            // stored value and the box then take the header's exact casing.
                            if (String.Equals(ConnectedUnit,
                            ConnectionManager.ConnectionManager.Instance.UnitHeader.IntegratedFinancialSystemsSerialNumber,
                            StringComparison.OrdinalIgnoreCase))
                            {
                                ConnectedUnit = ConnectionManager.ConnectionManager.Instance.UnitHeader.IntegratedFinancialSystemsSerialNumber;
                                mSerialNumberTextBox.Text = _ConnectedUnit;
                            }
                        }
                        else
                        {
                            ConnectedUnit = String.Empty;
                        }
                    }));
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("RegistrationForm.ConnectedUnitTimer_Elapsed",
                    exception);
            }
            finally
            {
                if (!_ConnectedUnitTimerStopped)
                {
                    _ConnectedUnitTimer.Enabled = true;
                }
            }
        }


        private void mRegisterButton_Click(object sender, EventArgs e)
        {
            try
            {
                if (_MessageCallback)
                {
                    // The serial is upper-cased, the registration time is taken in UTC, and the
                    // purchase date is the picker's local value.
                    _RegisterEvent(this, new RegisterEventArgs(mSerialNumberTextBox.Text.ToUpper(),
                        DateTime.UtcNow, mDateOfPurchaseDateTimePicker.Value));
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("RegistrationForm.mRegisterButton_Click",
                    ex);
            }
        }

        private void RegistrationForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Raised before Stop so an Elapsed already running sees it in its finally block
                // and does not re-enable the timer after closing.
                _ConnectedUnitTimerStopped = true;
                _ConnectedUnitTimer.Stop();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("RegistrationForm.RegistrationForm_FormClosing",
                    ex);
            }
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            // Esc also reaches here, since the designer makes this button the form's CancelButton.
            Close();
        }
        #endregion
    }
}
