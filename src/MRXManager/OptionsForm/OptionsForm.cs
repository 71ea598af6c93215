/*
 * Lets the user edit preferences stored through MRXRegistry (auto sign-in, depth format, time
 * zone) and the message pad colours. OptionsForm_Load fills each control from the registry. Each
 * selection handler then writes the change straight back and, while mbMessageCallback is true,
 * raises the delegate stored by SetCallbacks. Because Load sets SelectedItem on the depth and time
 * zone combos, their handlers also run during loading, so SetCallbacks should be called before the
 * form loads. A depth format change is also pushed to a running Data Collector as a WM_COPYDATA
 * message. The colour buttons and labels are data-bound to shared settings objects.
 */
using MRXManager.Event;
using Rentadex.Bellelor.Configuration;
using Rentadex.Bellelor.Desktop.WinForms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using System;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace MRXManager.OptionsForm
{
    /// <summary>
    /// OptionsForm
    /// </summary>
    public partial class OptionsForm : Form
    {
        #region Data Members

        /// <summary>
        /// Gates whether the selection handlers invoke the stored delegates. The constructor and
        /// SetCallbacks set it to true, and nothing shown sets it to false.
        /// </summary>
        private bool mbMessageCallback;

        /// <summary>
        /// These delegates are assigned only by SetCallbacks. The handlers call them with no null
        /// check, so an unset delegate throws, and the handler's catch only logs it.
        /// </summary>
        private DateTimeEventHandler mDateTimeEvent;

        private DepthEventHandler mDepthEvent;

        private MeasurementTypeEventHandler mMeasurementTypeEvent;

        /// <summary>
        /// The designer binds to these same Default instances. SaveEveryValue and Reset on these
        /// static fields therefore change what the bound buttons and labels show, in every open
        /// instance of this form.
        /// </summary>
        private static readonly MessagePadInformationColors messagePadInformationColors = MessagePadInformationColors.Default;
        private static readonly MessagePadWarningColors messagePadWarningColors = MessagePadWarningColors.Default;
        private static readonly MessagePadErrorColors messagePadErrorColors = MessagePadErrorColors.Default;
        private static readonly ColorDialogCustomColors colorDialogCustomColors = ColorDialogCustomColors.Default;

        #endregion Data Members

        #region Constructor

        /// <summary>
        /// OptionsForm
        /// </summary>
        public OptionsForm()
        {
            // Any failure inside InitializeComponent is logged rather than rethrown, so the caller
            // still receives a form object.
            try
            {
                this.mbMessageCallback = true;

                InitializeComponent();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.OptionsForm", ex);
            }
        }

        #endregion Constructor

        #region Windows Forms Events

        /// <summary>
        /// mDepthFormatComboBox_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mDepthFormatComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The cast holds because Load only ever adds ComboBoxItem objects to this combo.
                ComboBoxItem comboBoxData = (ComboBoxItem)mDepthFormatComboBox.SelectedItem;

                // The old format is read before SetDepthFormat overwrites it, so the event can
                // carry both the previous and the new value.
                DistanceFormat oldFormat = MRXRegistry.Instance.GetDistanceFormat();
                DistanceFormat newFormat = DistanceConversionFunctions.GetFormat(comboBoxData.Tag);

                MRXRegistry.Instance.SetDepthFormat(comboBoxData.Tag);

                if (this.mbMessageCallback == true)
                {
                    // This also runs during OptionsForm_Load, when Load sets SelectedItem. In that
                    // case old and new come from the same stored setting.
                    this.mDepthEvent(this, new DepthEventArgs(oldFormat, newFormat));

                    // Send message to the Data Collector if it's running to update the data.
                    if (Process.GetProcessesByName("MRXDATACOLLECTOR").Length > 0)
                    {
                        // The process-name check only gates the attempt. SendProcMessage still
                        // looks for a window titled "Data Collector" and sends nothing if none is
                        // found.
                        SendProcMessage("DepthFormatChange");
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.mDepthFormatComboBox_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// SendProcMessage
        /// </summary>
        /// <param name="message"></param>
        private void SendProcMessage(string message)
        {
            // FindWindow with a null class name matches on the exact window title only.
            string WindowName = "Data Collector";

            // Find the target window handle.
            IntPtr hWindow = NativeMethods.FindWindow(null, WindowName);
            if (hWindow != IntPtr.Zero)
            {
                // Window exists, so prepare and send the message.
                IntPtr sendBuf = IntPtr.Zero;

                try
                {
                    // COPYDATASTRUCT carries a numeric message type in dwData and a pointer and
                    // byte length in cbData and lpData. For "DepthFormatChange" (17 characters),
                    // cbData is 18, counting the NUL that StringToHGlobalAnsi appends.
                    NativeMethods.COPYDATASTRUCT cds = new NativeMethods.COPYDATASTRUCT();

                    // Set the type of message.
                    cds.dwData = (IntPtr)(2);

                    // Plus another char for the NUL terminator.
                    cds.cbData = message.Length + 1;

                    // Set the data.
                    cds.lpData = Marshal.StringToHGlobalAnsi(message);

                    // Allocate enough memory.
                    sendBuf = Marshal.AllocCoTaskMem(Marshal.SizeOf(cds));

                    // Marshall it.
                    Marshal.StructureToPtr(cds, sendBuf, false);

                    // Send the message.
                    NativeMethods.SendMessage(hWindow, NativeMethods.WM_COPYDATA, IntPtr.Zero, sendBuf);
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    // SendMessage is synchronous, so the receiver has finished reading the
                    // structure before this block frees it.
                    if (sendBuf != IntPtr.Zero)
                    {
                        // Free up the memory.
                        Marshal.FreeCoTaskMem(sendBuf);
                    }
                }
            }
        }

        /// <summary>
        /// mCloseButton_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mCloseButton_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.mCloseButton_Click", ex);
            }
        }

        /// <summary>
        /// OptionsForm_Load
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OptionsForm_Load(object sender, EventArgs e)
        {
            // The steps run in a fixed order: texts, sign-in, measurement type, depth format,
            // dialog colours, time zones. An exception at any step skips every later step.
            try
            {
                SetLanguages(this, new EventArgs());

                string szSignInOnStartup = string.Empty;
                MRXRegistry.Instance.GetSignInOnStartup(ref szSignInOnStartup);
                // The comparison ignores case, so "true" or "TRUE" also check the box. Empty or
                // any other stored value leaves it unchecked. Checking the box fires
                // CheckedChanged, which writes "True" back.
                if (string.Compare(szSignInOnStartup, Boolean.TrueString, true) == 0)
                {
                    this.mAutoSignInCheckBox.Checked = true;
                }

                string dateFormat = string.Empty;
                MRXRegistry.Instance.GetDateFormat(ref dateFormat);

                string szMeasurementType = string.Empty;
                MRXRegistry.Instance.GetMeasurementType(ref szMeasurementType);
                // The items are added here, so calling Load twice would duplicate them. If no tag
                // matches the stored type, nothing is selected. The designer leaves this combo's
                // group box hidden.
                measurementTypeComboBox.Items.Add(new ComboBoxItem("Metric", "metric"));
                measurementTypeComboBox.Items.Add(new ComboBoxItem("Imperial", "imperial"));
                foreach (ComboBoxItem comboBoxData in measurementTypeComboBox.Items)
                {
                    if (comboBoxData.Tag == szMeasurementType)
                    {
                        measurementTypeComboBox.SelectedItem = comboBoxData;
                        break;
                    }
                }

                string szDepthFormat = string.Empty;
                MRXRegistry.Instance.GetDistanceFormat(ref szDepthFormat);
                // The comparison is ordinal and case-sensitive against the lowercased enum name,
                // such as "metric". A stored "Metric" matches neither branch, so the depth list
                // stays empty.
                if (string.Compare(szMeasurementType, MeasurementType.Metric.ToString().ToLower()) == 0)
                {
                    mDepthFormatComboBox.Items.Add(new ComboBoxItem("Metres", "metres"));
                    mDepthFormatComboBox.Items.Add(new ComboBoxItem("Centimetres", "centimetres"));
                    mDepthFormatComboBox.Items.Add(new ComboBoxItem("Millimetres", "millimetres"));
                }
                else if (string.Compare(szMeasurementType, MeasurementType.Imperial.ToString().ToLower()) == 0)
                {
                    mDepthFormatComboBox.Items.Add(new ComboBoxItem("Feet and Inches", "feetinches"));
                    mDepthFormatComboBox.Items.Add(new ComboBoxItem("Inches", "inches"));
                }

                var comboBoxItems = this.mDepthFormatComboBox.Items.Cast<ComboBoxItem>();
                // If no item has the stored tag, the first item is chosen: a stored "inches" under
                // metric becomes Metres. If the list is empty, First throws and the catch skips
                // the remaining steps. Setting SelectedItem fires the depth handler, which writes
                // the tag back to the registry.
                this.mDepthFormatComboBox.SelectedItem = comboBoxItems.SingleOrDefault(comboBoxItem => comboBoxItem.Tag == szDepthFormat)
                    ?? comboBoxItems.First();

                // Fills the colour dialog with the saved custom colours before any colour button
                // can open it.
                ColorDialogCustomColorSettingsManager.LoadColorDialogCustomColors(colorDialogCustomColors, this.ColorDialog);

                // Runs last, so the time zone handler fires only after the depth and sign-in state
                // is loaded.
                LoadTimeZones();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.OptionsForm_Load", ex);
            }
        }

        /// <summary>
        /// SetLanguages
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                // Each call looks up a language tag by key and falls back to the second argument
                // when the lookup yields nothing. The three colour labels share one key.
                this.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.Text", "Options");

                mLoginDetailsGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.LoginDetailsGroupBox.Text", "Login Details");
                mAutoSignInCheckBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.AutoSignInCheckBox.Text", "Auto Sign-In On Startup ?");

                mPreferencesTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.PreferencesTabPage.Text", "Preferences");

                // The fallback here, "Depth and GPS Distance Units", replaces the designer's
                // "Depth Format" text whenever no translation exists.
                mDepthFormatGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.DepthFormatGroupBox.Text", "Depth and GPS Distance Units");

                mCloseButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.CloseButton.Text", "Close");
                string szCloseTooltip = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.CloseButton.ToolTipText", "Close Window");
                this.mToolTip.SetToolTip(mCloseButton, szCloseTooltip);

                mInformationGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.InformationGroupBox.Text", "Information Messages");
                mInformationColourLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.LabelColourLabel.Text", "Current Colour");

                mWarningGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.WarningGroupBox.Text", "Warning Messages");
                mWarningColourLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.LabelColourLabel.Text", "Current Colour");

                mErrorGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.ErrorGroupBox.Text", "Error Messages");
                mErrorColourLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.LabelColourLabel.Text", "Current Colour");

                mMessagePadTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.MessagePadTabPage.Text", "Message Pad");

                this.messagePadResetToDefaultErrorButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.messagePadResetToDefaultButton.Text", "Reset to Default");
                this.messagePadResetToDefaultInformationButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.messagePadResetToDefaultButton.Text", "Reset to Default");
                this.messagePadResetToDefaultWarningButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.OptionsForm.messagePadResetToDefaultButton.Text", "Reset to Default");
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// mAutoSignInCheckBox_CheckedChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mAutoSignInCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Writes "True" or "False", the same strings Load compares case-insensitively.
                if (mAutoSignInCheckBox.Checked == true)
                {
                    MRXRegistry.Instance.SetSignInOnStartup(Boolean.TrueString);
                }
                else
                {
                    MRXRegistry.Instance.SetSignInOnStartup(Boolean.FalseString);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.mAutoSignInCheckBox_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// LoadTimeZones
        /// </summary>
        public void LoadTimeZones()
        {
            try
            {
                // Items are the zone Ids, not display names, so the registry value must be an
                // exact Id to be found.
                TimeZoneInfo[] tzi = TimeZoneInfo.GetSystemTimeZones().ToArray();
                foreach (TimeZoneInfo timeZone in tzi)
                {
                    mTimeZoneComboBox.Items.Add(timeZone.Id);
                }

                string szTimeZone = string.Empty;
                MRXRegistry.Instance.GetTimeZone(ref szTimeZone);

                // A stored Id that is not in the list selects nothing, so the time zone handler
                // does not run and the label keeps its designer text.
                mTimeZoneComboBox.SelectedItem = szTimeZone;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.LoadTimeZones", ex);
            }
        }

        /// <summary>
        /// mTimeZoneComboBox_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mTimeZoneComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The previous Id is read before SetTimeZone overwrites it, so the event carries
                // both the old and new zones.
                string szLastTimeZoneID = string.Empty;
                MRXRegistry.Instance.GetTimeZone(ref szLastTimeZoneID);

                string szSelectedTimeZoneID = mTimeZoneComboBox.SelectedItem.ToString();

                MRXRegistry.Instance.SetTimeZone(szSelectedTimeZoneID);

                TimeZoneInfo oRegionalTimeZone = TimeZoneInfo.Local;

                const string szDisplayUTC = "UTC{0}{1}:{2}";
                const string szUTC = "UTC";

                // Find the TimeZoneInfo for the time zone selected
                foreach (TimeZoneInfo oTimeZone in TimeZoneInfo.GetSystemTimeZones())
                {
                    if (string.Compare(szSelectedTimeZoneID, oTimeZone.Id) == 0)
                    {
                        // Get UTC time zone offset.
                        bool bPositveOffset = oTimeZone.BaseUtcOffset.Ticks > 0;
                        int iHours = oTimeZone.BaseUtcOffset.Duration().Hours;
                        int iMinutes = oTimeZone.BaseUtcOffset.Duration().Minutes;

                        if (iHours == 0 && iMinutes == 0)
                        {
                            mUTCLabel.Text = szUTC;
                        }
                        else
                        {
                            mUTCLabel.Text = string.Format(szDisplayUTC,
                                bPositveOffset ? "+" : "-",
                                iHours.ToString("D2"),
                                iMinutes.ToString("D2"));
                        }
                        break;
                    }
                }

                // Only the time zone changes in this handler, so the event receives the same date
                // format as both the current and the previous value.
                DateFormat oDateFormat = MRXRegistry.Instance.GetDateFormat();
                DateFormat oLastDateFormat = oDateFormat;

                if (this.mbMessageCallback == true)
                {
                    this.mDateTimeEvent(this, new DateTimeEventArgs(oDateFormat, oLastDateFormat, szLastTimeZoneID, szSelectedTimeZoneID));
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.mTimeZoneComboBox_SelectedIndexChanged", ex);
            }
        }

        #endregion Windows Forms Events

        /// <summary>
        /// SetCallbacks
        /// </summary>
        /// <param name="dateTimeEvent"></param>
        /// <param name="depthEvent"></param>
        /// <param name="measurementEvent"></param>
        public void SetCallbacks(DateTimeEventHandler dateTimeEvent, DepthEventHandler depthEvent, MeasurementTypeEventHandler measurementEvent)
        {
            // Callbacks are re-enabled here. Each non-null handler is wrapped in a new delegate of
            // the same type, and a null argument stores null.
            this.mbMessageCallback = true;

            this.mDateTimeEvent = (dateTimeEvent != null) ? new DateTimeEventHandler(dateTimeEvent) : null;
            this.mDepthEvent = (depthEvent != null) ? new DepthEventHandler(depthEvent) : null;
            this.mMeasurementTypeEvent = (measurementEvent != null) ? new MeasurementTypeEventHandler(measurementEvent) : null;
        }

        private void SaveMessagePadColors(Button mColourButton)
        {
            // The colour choice itself is left to ColorDialogButtonLinker. The callback passed in
            // ignores its argument and saves the dialog's custom colour set into the shared
            // settings object.
            ColorDialogButtonLinker.SelectColor(
                mColourButton,
                this.ColorDialog,
                _ => ColorDialogCustomColorSettingsManager.SaveColorDialogCustomColors(this.ColorDialog, colorDialogCustomColors));
        }

        private void mInformationColourButton_Click(object sender, EventArgs e)
        {
            SaveMessagePadColors(this.mInformationColourButton);
            // The button's BackColor is bound to this setting with OnPropertyChanged. A colour
            // placed on the button reaches the settings object, and SaveEveryValue then persists it.
            messagePadInformationColors.SaveEveryValue();
        }

        private void mWarningColourButton_Click(object sender, EventArgs e)
        {
            // Follows the same steps as the information button, using the warning binding and
            // settings object.
            SaveMessagePadColors(this.mWarningColourButton);
            messagePadWarningColors.SaveEveryValue();
        }

        private void mErrorColourButton_Click(object sender, EventArgs e)
        {
            SaveMessagePadColors(this.mErrorColourButton);
            messagePadErrorColors.SaveEveryValue();
        }

        private void measurementTypeComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Stores only the chosen tag. The depth format list built in Load is not rebuilt
                // here.
                ComboBoxItem comboBoxData = (ComboBoxItem)measurementTypeComboBox.SelectedItem;

                MeasurementType oldMeasurementType = MRXRegistry.Instance.GetMeasurementType();
                MeasurementType newMeasurementType = Measurement.GetMeasurementType(comboBoxData.Tag);

                MRXRegistry.Instance.SetMeasurementType(comboBoxData.Tag);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("OptionsForm.mDepthFormatComboBox_SelectedIndexChanged", ex);
            }
        }

        private void messagePadResetToDefaultInformationButton_Click(object sender, EventArgs e)
        {
            // Restores the default colour. The button and label bindings use OnPropertyChanged, so
            // both update at once.
            messagePadInformationColors.Reset();
        }

        private void messagePadResetToDefaultWarningButton_Click(object sender, EventArgs e)
        {
            messagePadWarningColors.Reset();
        }

        private void messagePadResetToDefaultErrorButton_Click(object sender, EventArgs e)
        {
            messagePadErrorColors.Reset();
        }
    }
}
