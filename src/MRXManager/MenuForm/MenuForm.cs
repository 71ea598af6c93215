/*
 * A user control for editing a device's menu settings. It turns the loaded configuration tables
 * into one MenuConfiguration per model and fills a sorted model combo box from them. For the
 * chosen model it builds a panel of label, radio, check box, list and custom-frequency widgets,
 * page by page. Each widget stores the user's edits in the shared
 * MenuEditorData.Instance.MenuConfigurationValue, and the custom frequencies go to
 * ConnectionManager.Instance.LocatorSettingData. The configuration structure must exist before
 * MenuForm_Load fills the combo box, and every model selection clears and rebuilds the panel.
 * Writing to the device runs on a worker thread while a modal wait form blocks the UI until a
 * callback closes it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MRXManager.ConnectionManager;
using MRXManager.Event;
using MRXManager.MarkerDisclaimerForm;
using MRXManager.MenuEditorForm;
using MRXManager.MRXData;
using MRXManager.MRXThread;
using MRXManager.PleaseWaitForm;
using MRXManager.Properties;
using MRXManager.SystemMessageData;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Interfaces;
using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
using Rentadex.Bellelor.EventArguments;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using CustomFrequencies = CustomFrequenciesControl.CustomFrequencies;
using CommonMRXData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData.MRXData;
using SystemMessages = MRXManager.SystemMessageData.SystemMessageData;

namespace MRXManager.MenuForm
{
    /// <summary>
    /// Hosts a toolstrip (Write, Load Default Settings link, model combo box, saved-setting name,
    /// Setting button) above mMenuPanel. mMenuPanel is emptied and regenerated each time the
    /// selected model or language changes.
    /// </summary>
    public class MenuForm : UserControl
    {
        /// <summary>
        /// The instance passed in by the owner; WriteSettingsToolStripButton_Click reads the
        /// firmware version from it. Elsewhere the class reads ConnectionManager.Instance directly.
        /// </summary>
        private readonly ConnectionManager.ConnectionManager connectionManager;
        /// <summary>
        /// Created once in InitializeWriteSettingThread and reused for every write. The write
        /// callback closes it, which ends the ShowDialog call in
        /// WriteSettingsToolStripButton_Click.
        /// </summary>
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitWriteSettingForm;
        /// <summary>
        /// Worker that runs MRXConfigLoadThread; it is replaced by a new Thread on each
        /// RunLoadMRXConfigThread call.
        /// </summary>
        private Thread mLoadMRXConfigThread;
        /// <summary>
        /// Created unsignalled and reset before every run, then handed to MRXConfigLoadThread
        /// together with the stopped event below.
        /// </summary>
        private ManualResetEvent mEventStopLoadMRXConfigThread;
        private ManualResetEvent mEventLoadMRXConfigThreadStopped;
        /// <summary>
        /// Modal dialog shown while the configuration loads; LoadMRXConfigComplete closes it in its
        /// finally block.
        /// </summary>
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitLoadConfigForm;

        /// <summary>
        /// Created on the first CUSTFREQ option and then kept across panel rebuilds, so it is moved
        /// into each newly built panel. While it is still null, a write sends five default
        /// CustomFrequency entries.
        /// </summary>
        public CustomFrequenciesControl.CustomFrequencies customFrequenciesControl;

        private IContainer components = null;
        private ToolStrip mMenuEditorToolStrip;
        private ToolStrip mMenuToolStrip;
        private ToolStripButton writeSettingsToolStripButton;
        private ToolStripSeparator mMenuEditorToolStripSeparator2;
        private ToolStripLabel menuEditorSelectModelToolStripLabel;
        private ToolStripComboBox deviceModelComboBox;
        private ToolStripLabel mSaveSettingToolStripLabel;
        private ToolStripButton mMenuEditorSettingToolStripButton;
        private Panel mMenuPanel;

        private UnitHeader currentDeviceUnitHeader;
        /// <summary>
        /// Raised by the CurrentDeviceUnitHeader setter with the old and new header; the
        /// constructor subscribes MenuForm_CurrentDeviceUnitHeaderChanged to it.
        /// </summary>
        internal event PropertyChangedEventArgs<UnitHeader>.PropertyChangedEvent CurrentDeviceUnitHeaderChanged;
        internal UnitHeader CurrentDeviceUnitHeader
        {
            get
            {
                return this.currentDeviceUnitHeader;
            }
            // The event is raised on every assignment, even when the same header, or null again,
            // is assigned, so the combo box and Write button are re-evaluated each time.
            set
            {
                var oldCurrentDeviceUnitHeader = this.currentDeviceUnitHeader;
                this.currentDeviceUnitHeader = value;
                this.CurrentDeviceUnitHeaderChanged?.Invoke(this, new PropertyChangedEventArgs<UnitHeader>(oldCurrentDeviceUnitHeader, value));
            }
        }
        private bool isConnected = (ConnectionManager.ConnectionManager.Instance.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Connected);

        /// <summary>
        /// Subscribes to its own header-change event before InitializeComponent. Failures while
        /// creating the wait forms and thread events are logged and not rethrown, so construction
        /// still completes.
        /// </summary>
        internal MenuForm(ConnectionManager.ConnectionManager connectionManager)
        {
            this.connectionManager = connectionManager;
            this.CurrentDeviceUnitHeaderChanged += this.MenuForm_CurrentDeviceUnitHeaderChanged;
            InitializeComponent();

            try
            {
                InitializeLoadMRXConfigThread();
                InitializeWriteSettingThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.MenuForm", ex);
            }
        }

        /// <summary>
        /// Signature of the load-complete callback; mLoadMRXConfigThreadFinished is set to
        /// LoadMRXConfigComplete in InitializeLoadMRXConfigThread.
        /// </summary>
        public delegate void LoadMRXConfigThreadFinished();
        /// <summary>
        /// Public so that code holding this form, such as the MRXConfigLoadThread that receives
        /// this instance, can reach the completion callback.
        /// </summary>
        public LoadMRXConfigThreadFinished mLoadMRXConfigThreadFinished;

        /// <summary>
        /// Write is enabled only when a device is connected and the combo box shows exactly the
        /// text expected for that device. For example, a connected unit expecting "RD8200 T" while
        /// "RD8100" is selected leaves the button disabled.
        /// </summary>
        private void UpdateWriteButtonEnabledState(bool isDeviceConnected, string modelComboBoxTextForConnectedDevice)
        {
            this.writeSettingsToolStripButton.Enabled = (isDeviceConnected && this.deviceModelComboBox.Text == modelComboBoxTextForConnectedDevice);
        }
        /// <summary>
        /// Derives the expected text from CurrentDeviceUnitHeader. With a null header, model and
        /// option become null and the region becomes DeviceRegion.Undefined, and isDeviceConnected
        /// decides the result anyway.
        /// </summary>
        private void UpdateWriteButtonEnabledState(bool isDeviceConnected)
        {
            this.UpdateWriteButtonEnabledState(isDeviceConnected, this.GetModelComboBoxTextForConnectedDevice(isDeviceConnected, this.CurrentDeviceUnitHeader?.Model, this.CurrentDeviceUnitHeader?.Option, this.CurrentDeviceUnitHeader?.Region ?? DeviceRegion.Undefined));
        }
        /// <summary>
        /// Returns null when disconnected. Otherwise it rebuilds the combo-box text from the unit
        /// header, either as "MRX" followed by recognised codes or as "RD" + model×100 + option,
        /// with the region code appended only if that longer text is an existing combo item.
        /// </summary>
        private string GetModelComboBoxTextForConnectedDevice(bool isDeviceConnected, int? model, string option, DeviceRegion region)
        {
            if (!isDeviceConnected)
            {
                return null;
            }
            // The "MRX" prefix test ignores case, but the code matching at the StartsWith below is
            // ordinal-culture default and case-sensitive, so "mrxsg" produces just "MRX".
            var isIfsModel = (!String.IsNullOrEmpty(option) && option.StartsWith("MRX", StringComparison.OrdinalIgnoreCase));
            string constructedModelComboBoxText;
            if (isIfsModel)
            {
                var ifsCodes = new List<string>() { "USC", "SG", "G" };
                var remaining = option.Substring(3);
                var ifsPrefixParts = new List<string>() { "MRX" };
                while (!String.IsNullOrEmpty(remaining))
                {
                    var ifsCode = ifsCodes.FirstOrDefault(code => remaining.StartsWith(code));
                    if (ifsCode == null)
                    {
                        break;
                    }
                    ifsPrefixParts.Add(ifsCode);
                    remaining = remaining.Substring(ifsCode.Length);
                }
                constructedModelComboBoxText = String.Join(" ", ifsPrefixParts);
            }
            else
            {
                // Model 82 with option "T" gives "RD8200 T"; model 82 with no option gives
                // "RD8200"; a null model gives "RD" plus any option.
                constructedModelComboBoxText = new StringBuilder("RD").Append(model.HasValue ? (model.Value * 100).ToString() : String.Empty).Append(String.IsNullOrEmpty(option) ? String.Empty : " " + option).ToString();
            }
            var constructedModelComboBoxTextIncludingRegion = constructedModelComboBoxText;
            // MRX-style texts never get a region suffix; other texts get " " plus the code from
            // UnitHeader.GetRegionCodeFromRegion when the region is known.
            if (!isIfsModel && region != DeviceRegion.Undefined)
            {
                var regionCode = UnitHeader.GetRegionCodeFromRegion(region);
                constructedModelComboBoxTextIncludingRegion = constructedModelComboBoxText + " " + regionCode;
            }
            // Falls back to the text without the region when the combo box has no entry with the
            // region, so a model listed only once still matches.
            return this.deviceModelComboBox.Items.Contains(constructedModelComboBoxTextIncludingRegion) ? constructedModelComboBoxTextIncludingRegion : constructedModelComboBoxText;
        }
        /// <summary>
        /// Keeps the model combo box in step with the connected unit. When the selected index
        /// really changes, SelectedIndexChanged rebuilds the panel and refreshes the Write button
        /// through UpdateControls. Only when nothing changes, or on disconnect, is the button
        /// updated directly here.
        /// </summary>
        private void MenuForm_CurrentDeviceUnitHeaderChanged(object sender, PropertyChangedEventArgs<UnitHeader> e)
        {
            var unitHeader = e.CurrentValue;
            var isDeviceConnected = (unitHeader != null);
            var expectedModelComboBoxTextForConnectedDevice = this.GetModelComboBoxTextForConnectedDevice(isDeviceConnected, unitHeader?.Model, unitHeader?.Option, unitHeader?.Region ?? DeviceRegion.Undefined);
            // Captured before the selection is changed so the check below can tell whether
            // SelectedIndexChanged will have fired.
            var beforeMenuOptionsConfigurationUpdateSelectedIndex = this.deviceModelComboBox.SelectedIndex;
            if (isDeviceConnected)
            {
                // Single throws when the expected text matches no combo item or matches more than
                // one. No catch surrounds this, so the exception reaches whoever assigned
                // CurrentDeviceUnitHeader.
                this.deviceModelComboBox.SelectedIndex = this.deviceModelComboBox.Items.Cast<string>().Select((deviceModel, index) => new { deviceModel, index }).Single(indexedDeviceModel => String.Equals(indexedDeviceModel.deviceModel, expectedModelComboBoxTextForConnectedDevice)).index;
            }
            if (!isDeviceConnected || this.deviceModelComboBox.SelectedIndex == beforeMenuOptionsConfigurationUpdateSelectedIndex)
            {
                //if we have written a new menu configuration (changed model selected in menu combo box), we don't know that the new write has enabled the question mark and write settings button, so we'll have to disable the question mark and write settings button until we are informed that our menu configuration has been written (our selected model maps to the connect device model)
                this.UpdateWriteButtonEnabledState(isDeviceConnected, expectedModelComboBoxTextForConnectedDevice);
            }

        }

        #region EVENTS

        /// <summary>
        /// Runs once the control loads. SetLanguages first rebuilds the panel and sets the
        /// toolstrip texts. The configuration structure is then built, by a worker thread behind a
        /// modal wait dialog when the registry flag asks for an upgrade, or synchronously
        /// otherwise. Only after that is the model list filled.
        /// </summary>
        private void MenuForm_Load(object sender, EventArgs e)
        {
            try
            {
                SetLanguages(sender, e);
                string configurationUpgrade = string.Empty;
                // The value arrives through the ref parameter; it stays empty if the registry
                // holds nothing.
                MRXRegistry.Instance.GetConfigurationUpgrade(ref configurationUpgrade);

                // Case-insensitive comparison, so "True" and "TRUE" both take the threaded path,
                // while an empty or any other value takes the synchronous one.
                if (string.Compare(configurationUpgrade, bool.TrueString, true) == 0)
                {
                    //reconstruct config data structure
                    RunLoadMRXConfigThread();

                }
                else
                {
                    CommonMRXData.Instance.ReadConfigFile();

                    //reconstruct config data structure
                    CreateMenuEditorDataStructure();

                }
            }
            catch (System.Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.MenuForm_Load", ex);
            }

            //add device models to combo box
            deviceModelComboBox.Items.AddRange(MenuEditorData.Instance.MenuConfiguration.Select(menuConfiguration => menuConfiguration.RDMDisplay).ToArray());
            // The combo box is filled even when loading threw, from whatever MenuConfiguration
            // holds. Because the combo box is Sorted, index 0 is the alphabetically first model,
            // and selecting it raises SelectedIndexChanged, which builds the first panel.
            if (this.deviceModelComboBox.Items.Count > 0)
            {
                this.deviceModelComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Called by the owner when the page is shown. With a device connected it selects the model
        /// named in MenuSettingValue so that the saved settings are applied.
        /// </summary>
        public void Open()
        {
            try
            {
                if (ConnectionManager.ConnectionManager.Instance.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Connected)
                {
                    string oldModelTxt = string.Empty;
                    if (deviceModelComboBox.SelectedIndex != -1)
                    {
                        oldModelTxt = deviceModelComboBox.SelectedItem.ToString();
                    }

                    // Assigning a different item raises SelectedIndexChanged, which rebuilds the
                    // panel and consumes MenuSettingValue.
                    deviceModelComboBox.SelectedItem = MenuEditorData.Instance.MenuSettingValue.RDMDisplay;

                    // Re-selecting the same item raises no event, so the rebuild is forced here.
                    // The comparison is case-sensitive, because ignoreCase is false.
                    if (string.Compare(oldModelTxt, MenuEditorData.Instance.MenuSettingValue.RDMDisplay, false) == 0)
                    {
                        DeviceModelComboBox_SelectedIndexChanged(this, new EventArgs());
                    }
                }

            }
            catch (System.Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.Open", ex);
            }
        }

        /// <summary>
        /// Has nothing to release; the wait forms and threads are left as they are.
        /// </summary>
        public void Close()
        {

        }

        /// <summary>
        /// Has an EventHandler signature so it can be wired to language-change events. The panel is
        /// rebuilt first so the generated labels and options pick up the current language, then the
        /// three toolstrip texts are set, each with an English fallback.
        /// </summary>
        public void SetLanguages(object sender, EventArgs e)
        {
            UpdateControls();
            writeSettingsToolStripButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.WriteSettingsToolStripButton.Text", "Write");
            menuEditorSelectModelToolStripLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.MenuEditorSelectModelToolStripLabel.Text", "Load Default Settings");
            mMenuEditorSettingToolStripButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.MenuEditorSettingToolStripButton.Text", "Setting");
        }

        /// <summary>
        /// Collects five custom-frequency channels from customFrequenciesControl, or five default
        /// entries when it does not exist yet. It starts WriteSettingsThread.Run on a new thread
        /// with those channels and the parsed firmware version, then shows the wait dialog modally
        /// until the completion callback closes it.
        /// </summary>
        private void WriteSettingsToolStripButton_Click(object sender, EventArgs e)
        {
            var customFrequencies = new Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups.CustomFrequency[5];
            if (this.customFrequenciesControl != null)
            {
                // Each channel i from 0 to 4 becomes a CustomFrequency of frequency, enabled flag,
                // line/sonde converted through uint and byte to LocateMode, and CD flag.
                // Convert.ToByte throws OverflowException for a value above 255.
                customFrequencies = Enumerable.Range(0, 5).Select(customFrequencyIndex => new Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.PropertyGroups.CustomFrequency(this.customFrequenciesControl.GetFrequency(customFrequencyIndex), this.customFrequenciesControl.IsEnabled(customFrequencyIndex), (LocateMode)Convert.ToByte((uint)this.customFrequenciesControl.GetLineOrSonde(customFrequencyIndex)), this.customFrequenciesControl.IsCheckedCd(customFrequencyIndex))).ToArray();
            }
            // The completion callback runs on the worker thread, so it uses Invoke to run the
            // reporting on the UI thread. It receives null on success or the thrown exception on
            // failure.
            var parameter = new WriteSettingsThread.Parameter(customFrequencies, VersionCommands.ParseOverallFirmwareVersion(connectionManager.MRXFirmwareVersion.OverallVersion), exception => this.Invoke(new Action<Exception>(mainThreadException =>
            {
                if (mainThreadException == null)
                {
                    SystemMessages.Instance.Text(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.SettingWriteThread.SettingWriteComplete", "Settings Write Complete"), SystemMessages.Message.Information);
                    SystemMessages.Instance.Divider(SystemMessages.Message.Information);
                }
                else
                {
                    // The failure heading is a fixed English string, while the success text is
                    // looked up in LanguageData.
                    SystemMessages.Instance.Text("Settings Write Failed", SystemMessages.Message.Error);
                    ExceptionLog.Instance.Write(mainThreadException);
                    SystemMessages.Instance.Text(mainThreadException.Message, SystemMessages.Message.Error);
                    SystemMessages.Instance.Divider(SystemMessages.Message.Error);
                }
                // The UI thread is busy in this method until ShowDialog starts pumping messages,
                // and Invoke waits for it. So this Close runs only once the dialog is up, even if
                // the write finishes very quickly.
                this.mPleaseWaitWriteSettingForm.Close(true);
            }), exception));

            // The lambda casts the boxed argument back to WriteSettingsThread.Parameter. A new
            // Thread is a foreground thread by default, so the process stays alive until the write
            // returns.
            var writeSettingsThread = new Thread(new ParameterizedThreadStart(obj => WriteSettingsThread.Run((WriteSettingsThread.Parameter)obj))) { Name = "Write Settings Thread" };
            writeSettingsThread.Start(parameter);
            // The text is set again on each click so the dialog shows the current language.
            this.mPleaseWaitWriteSettingForm.SetText(LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.WritingUnitSettings", "Writing Unit Settings"));
            mPleaseWaitWriteSettingForm.ShowDialog();
        }


        #endregion EVENTS

        #region FORM_BUILD
        /// <summary>
        /// Rebuilds the option widgets for the selected model. It resets MenuConfigurationValue,
        /// finds the MenuConfiguration whose RDMDisplay equals the combo text, and lets
        /// ReadLocatorSettings adjust it. It then adds a page label and one widget per option,
        /// re-registering each option's value as it goes. Any exception is logged and leaves the
        /// panel partly built.
        /// </summary>
        private void AddMenuPanelControls()
        {
            try
            {
                MenuEditorData.Instance.MenuConfigurationValue.Clear();
                // Find returns null when no configuration has this display text, and then no
                // widgets are created. A null SelectedItem makes the lambda throw once the list
                // has entries, which ends in the catch below.
                MenuConfiguration menuConfiguration = MenuEditorData.Instance.MenuConfiguration.Find(cfg => (cfg.RDMDisplay == deviceModelComboBox.SelectedItem.ToString()));
                MenuEditorData.Instance.ReadLocatorSettings(ref menuConfiguration);

                // Points the shared MenuEditorData's static mForm at this control.
                MenuEditorData.mForm = this;
                var selectedModel = this.deviceModelComboBox.SelectedItem?.ToString();
                // UseSetting decides whether the saved setting loaded through Open or
                // OpenSettingEvent applies to this model. If it does, its name is shown and its
                // values replace the configuration defaults below.
                var useRegistrySettings = MenuEditorData.Instance.MenuSettingValue.UseSetting(selectedModel);
                mSaveSettingToolStripLabel.Text = useRegistrySettings ? MenuEditorData.Instance.MenuSettingValue.Name : String.Empty;

                this.SuspendLayout();
                mMenuPanel.SuspendLayout();
                // Running vertical position inside mMenuPanel. For example, page 1 gets its label
                // at y=37 and its options at 67 and 97, and page 2 then gets its label at 147
                // (offset 0→20→50→80→110→130, plus 17).
                int nYOffset = 0;
                if (menuConfiguration != null)
                {
                    MenuEditorData.Instance.MenuConfigurationValue.RDMDisplay = menuConfiguration.RDMDisplay;
                    foreach (MenuPage menuPage in menuConfiguration.MenuPage)
                    {
                        nYOffset += 20;
                        string pageName = LanguageData.Instance.GetTagFromName(menuPage.LanguageTag, menuPage.DefaultText);
                        CreatePageLabel(pageName, nYOffset);
                        nYOffset += 30;

                        var connectedDeviceUnitHeader = ConnectionManager.ConnectionManager.Instance.UnitHeader;
                        // Every page scans the whole option list and keeps those whose page
                        // matches, ignoring case. Options keep their configuration order within a
                        // page, and an option whose page matches no page is never shown.
                        foreach (MenuOption menuOption in menuConfiguration.MenuOption)
                        {
                            if (string.Compare(menuOption.Page, menuPage.Page, true) == 0)
                            {
                                int nValue = menuOption.Value;
                                int nAvailable = menuOption.Available;
                                if (useRegistrySettings)
                                {
                                    // Saved values are looked up by option ID and replace both the
                                    // default value and the available flag.
                                    nValue = MenuEditorData.Instance.MenuSettingValue.GetOptionValue(menuOption.ID);
                                    nAvailable = MenuEditorData.Instance.MenuSettingValue.GetOptionAvailable(menuOption.ID);
                                }

                                // Every option on a page is registered with its starting value
                                // before its widget is built. This includes options with an
                                // unknown widget and RADIOTRIO GPS options that are hidden below,
                                // so each of them still has an entry in MenuConfigurationValue.
                                MenuEditorData.Instance.MenuConfigurationValue.AddOption(new MenuOptionValue(menuOption.ID, menuOption.Option, menuOption.Page, nValue, nAvailable));

                                var product = menuConfiguration.Product;
                                var nOption = menuOption.Option;
                                // Widget names are matched without regard to case. An unknown
                                // widget name adds nothing and does not move the offset; every
                                // known widget adds 30, except CUSTFREQ.
                                if (string.Compare(menuOption.Widget, "LIST", true) == 0)
                                {
                                    CreateOptionList(menuOption, nYOffset, nValue);
                                    nYOffset += 30;
                                }
                                else if (string.Compare(menuOption.Widget, "RADIOPAIR", true) == 0)
                                {
                                    CreateOptionRadioPair(menuOption, nYOffset, nValue);
                                    nYOffset += 30;
                                }
                                else if (string.Compare(menuOption.Widget, "CHECKBOX", true) == 0)
                                {
                                    CreateOptionCheckBox(menuOption, nYOffset, nValue);
                                    nYOffset += 30;
                                }
                                else if (string.Compare(menuOption.Widget, "CHECKBOXPAIR", true) == 0)
                                {
                                    CreateOptionCheckBoxPair(menuOption, nYOffset, nValue, nAvailable);
                                    nYOffset += 30;
                                }
                                else if (string.Compare(menuOption.Widget, "CUSTFREQ", true) == 0)
                                {
                                    CreateOptionCustomFrequencies(menuOption, nYOffset, nValue);
                                    // 135 matches the height of the custom-frequency panel created
                                    // for this widget.
                                    nYOffset += 135;
                                }
                                else if (string.Equals(menuOption.Widget, "RADIOTRIO", StringComparison.OrdinalIgnoreCase))
                                {
                                    // A RADIOTRIO is hidden only when it is the GPS option of
                                    // product "10/72" or "10/82E". Any other option of those
                                    // products, and GPS on any other product, is shown.
                                    if (((product != "10/72") && (product != "10/82E")) || (nOption != "GPS"))
                                    {
                                        // For product "10/82" the GPS option is shown from a copy
                                        // whose option list has no "Internal" entry.
                                        var item = (product == "10/82") && (nOption == "GPS") ? CreateRd8200GpsMenuOption(menuOption) : menuOption;
                                        this.CreateRadioButtons(item, nYOffset, nValue);
                                        nYOffset += 30;
                                    }
                                }
                            }
                        }
                    }
                }
                // Layout was suspended while the widgets were added; resuming it here lets the
                // panel and the control lay out once.
                mMenuPanel.ResumeLayout(false);
                mMenuPanel.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
                mMenuPanel.Focus();
                // Clearing the saved setting means it is applied to this one rebuild only; later
                // model changes show configuration defaults unless a setting is loaded again.
                MenuEditorData.Instance.MenuSettingValue.Clear();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.CreateMenuEditorWidgets", ex);
            }
        }

        /// <summary>
        /// Returns a field-by-field copy of the option, so the shared configuration entry keeps its
        /// full list. Only DefaultOptionsText differs: "Internal" entries are removed, so
        /// "Internal|External|Off" becomes "External|Off".
        /// </summary>
        private static MenuOption CreateRd8200GpsMenuOption(MenuOption menuOption)
        {
            var replacement = new MenuOption();
            replacement.Available = menuOption.Available;
            replacement.DefaultDisclaimerText = menuOption.DefaultDisclaimerText;
            replacement.DefaultOptionsText = String.Join("|", menuOption.DefaultOptionsText.Split('|').Where(defaultOption => defaultOption != "Internal").ToArray());
            replacement.DefaultText = menuOption.DefaultText;
            replacement.DisclaimerLanguageTag = menuOption.DisclaimerLanguageTag;
            replacement.ID = menuOption.ID;
            replacement.LanguageTag = menuOption.LanguageTag;
            replacement.Option = menuOption.Option;
            replacement.OptionsLanguageTag = menuOption.OptionsLanguageTag;
            replacement.Page = menuOption.Page;
            replacement.Value = menuOption.Value;
            replacement.Widget = menuOption.Widget;
            return replacement;
        }
        /// <summary>
        /// Any selection change, whether by the user, by code or by assigning Text, rebuilds the
        /// panel through UpdateControls.
        /// </summary>
        private void DeviceModelComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateControls();
        }

        /// <summary>
        /// The Write button state is refreshed before the panel is cleared and rebuilt, because the
        /// selected model may no longer match the connected unit.
        /// </summary>
        private void UpdateControls()
        {
            this.UpdateWriteButtonEnabledState(this.CurrentDeviceUnitHeader != null);
            ClearMenuPanelControls();
            AddMenuPanelControls();
        }

        /// <summary>
        /// Rebuilds the panel from configuration defaults. It re-reads the config file and
        /// recreates the editor structure first, and ignores saved settings and
        /// ReadLocatorSettings. The caller clears the panel before calling it.
        /// </summary>
        private void ResetMenuEditorWidgets()
        {
            try
            {
                mSaveSettingToolStripLabel.Text = String.Empty;
                MenuEditorData.Instance.MenuConfigurationValue.Clear();
                CommonMRXData.Instance.ReadConfigFile();
                CreateMenuEditorDataStructure();
                // Unlike AddMenuPanelControls there is no null check. A model that cannot be found
                // makes the RDMDisplay access below throw, and the exception is logged with no
                // widgets built.
                MenuConfiguration menuConfiguration = MenuEditorData.Instance.MenuConfiguration.Find(cfg => (cfg.RDMDisplay == deviceModelComboBox.SelectedItem.ToString()));

                this.SuspendLayout();
                mMenuPanel.SuspendLayout();
                int nYOffset = 0;

                MenuEditorData.Instance.MenuConfigurationValue.RDMDisplay = menuConfiguration.RDMDisplay;
                foreach (MenuPage menuPage in menuConfiguration.MenuPage)
                {
                    nYOffset += 20;
                    string pageName = LanguageData.Instance.GetTagFromName(menuPage.LanguageTag, menuPage.DefaultText);
                    CreatePageLabel(pageName, nYOffset);
                    nYOffset += 30;

                    foreach (MenuOption menuOption in menuConfiguration.MenuOption)
                    {
                        if (string.Compare(menuOption.Page, menuPage.Page, true) == 0)
                        {
                            int nValue = menuOption.Value;
                            int nAvailable = menuOption.Available;

                            MenuEditorData.Instance.MenuConfigurationValue.AddOption(new MenuOptionValue(menuOption.ID, menuOption.Option, menuOption.Page, nValue, nAvailable));

                            var product = menuConfiguration.Product;
                            var nOption = menuOption.Option;
                            if (string.Compare(menuOption.Widget, "LIST", true) == 0)
                            {
                                CreateOptionList(menuOption, nYOffset, nValue);
                                nYOffset += 30;
                            }
                            else if (string.Compare(menuOption.Widget, "RADIOPAIR", true) == 0)
                            {
                                CreateOptionRadioPair(menuOption, nYOffset, nValue);
                                nYOffset += 30;
                            }
                            else if (string.Compare(menuOption.Widget, "CHECKBOX", true) == 0)
                            {
                                CreateOptionCheckBox(menuOption, nYOffset, nValue);
                                nYOffset += 30;
                            }
                            else if (string.Compare(menuOption.Widget, "CHECKBOXPAIR", true) == 0)
                            {
                                CreateOptionCheckBoxPair(menuOption, nYOffset, nValue, nAvailable);
                                nYOffset += 30;
                            }
                            else if (string.Compare(menuOption.Widget, "CUSTFREQ", true) == 0)
                            {
                                CreateOptionCustomFrequencies(menuOption, nYOffset, nValue);
                                nYOffset += 135;
                            }
                            else if (string.Equals(menuOption.Widget, "RADIOTRIO", StringComparison.OrdinalIgnoreCase))
                            {
                                if (((product != "10/72") && (product != "10/82E")) || (nOption != "GPS"))
                                {
                                    var item = (product == "10/82") && (nOption == "GPS") ? CreateRd8200GpsMenuOption(menuOption) : menuOption;
                                    this.CreateRadioButtons(item, nYOffset, nValue);
                                    nYOffset += 30;
                                }
                            }
                        }
                    }
                }
                mMenuPanel.ResumeLayout(false);
                mMenuPanel.PerformLayout();
                this.ResumeLayout(false);
                this.PerformLayout();
                mMenuPanel.Focus();
                MenuEditorData.Instance.MenuSettingValue.Clear();
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.ResetMenuEditorWidgets", ex);
            }
        }


        /// <summary>
        /// Draws a page heading as a 350×21 grey bar at x=36, named after the page text followed by
        /// "Label".
        /// </summary>
        private void CreatePageLabel(string szPage, int nYOffset)
        {
            try
            {
                Label pageLabel = new Label();
                pageLabel.BackColor = Color.DimGray;
                pageLabel.BorderStyle = BorderStyle.FixedSingle;
                pageLabel.Font = new Font("Microsoft Sans Serif", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                pageLabel.ForeColor = Color.WhiteSmoke;
                pageLabel.Location = new Point(36, 17 + nYOffset);
                pageLabel.Margin = new Padding(1);
                pageLabel.Name = szPage + "Label";
                pageLabel.Size = new Size(350, 21);
                pageLabel.Text = szPage;
                pageLabel.TextAlign = ContentAlignment.MiddleLeft;

                mMenuPanel.Controls.Add(pageLabel);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.CreatePageLabel", ex);
            }
        }

        /// <summary>
        /// Details specific to RadioButtons
        /// </summary>
        /// <param name="menuOption">menu option shown by the radio buttons</param>
        /// <param name="nYOffset">vertical position of the panel</param>
        /// <param name="nValue">current chosen value set in unit</param>
        private void CreateOptionRadioPair(MenuOption menuOption, int nYOffset, int nValue)
        {
            // Builds a two-radio panel for a RADIOPAIR option. GPS options first have their stored
            // value translated into a button index, and a value that is no longer offered is
            // replaced by 3 and recorded back. Any exception is logged, and the panel, added
            // before it is filled, may stay partly built.
            try
            {
                Panel panel = new Panel();
                Label label = new Label();
                RadioButton radioButtonEnable = new RadioButton();
                RadioButton radioButtonDisable = new RadioButton();

                var languageData = LanguageData.Instance;
                var translatedLabelText = languageData.GetTagFromName(menuOption.LanguageTag, menuOption.DefaultText);
                var translatedOptions = GetTranslatedOptions(menuOption.DefaultOptionsText, menuOption.OptionsLanguageTag, languageData.GetTagFromName);
                // The panel is added to mMenuPanel before it is filled, unlike CreateRadioButtons,
                // which adds its panel last.
                mMenuPanel.Controls.Add(panel);
                panel.SuspendLayout();

                // GPS values seen in this class are 0 internal, 1 external, 2 EXTGPS and 3 off.
                // They are mapped to button positions so that index 0 checks the first radio and
                // index 1 the second.
                if (menuOption.DefaultText == "GPS")
                {
                    var otherChoiceIndexMap = new Dictionary<int, int>();
                    if (menuOption.Option != "EXTGPS")
                    {
                        // For the plain GPS option, a stored 1 or 2 is no longer offered. For
                        // example, nValue 2 warns that "EXTGPS" was the previous choice, stores 3,
                        // and ends up checking the second ("off") button.
                        if ((nValue == 1) || (nValue == 2))
                        {
                            var uiFacingOptionName = nValue == 2 ? "EXTGPS" : (nValue == 1 ? "External" : "Unknown");
                            var errorText = uiFacingOptionName + " was the previously chosen value for this locator. Since that option is now unavailable, we are turning it off. To update the locator with the new value, please click on Write settings.";
                            var systemMessageData = SystemMessages.Instance;
                            systemMessageData.Text(errorText, SystemMessages.Message.Warning);
                            
                            //treat option as if they had set it to off
                            nValue = 3;
                            MenuEditorData.Instance.MenuConfigurationValue.SetOptionValue(menuOption.ID, nValue);

                            systemMessageData.Divider(SystemMessages.Message.Warning);
                        }
                        // Plain GPS maps 0→0 and 3→1. The EXTGPS option below maps 1→0 and 3→1.
                        otherChoiceIndexMap = new Dictionary<int, int> { { 0, 0 }, { 3, 1 } }; //map to internal|off
                    }
                    else
                    {
                        otherChoiceIndexMap = new Dictionary<int, int> { { 1, 0 }, { 3, 1 } }; //map to externalgps|off
                    }

                    // Values with no mapping pass through unchanged. For example, EXTGPS with a
                    // stored 0 checks the first button, and a value above 1 checks neither.
                    nValue = otherChoiceIndexMap.ContainsKey(nValue) ? otherChoiceIndexMap[nValue] : nValue;
                }

                label.Anchor = AnchorStyles.Left;
                label.AutoSize = true;
                label.Location = new Point(18, 9);
                label.Name = menuOption.Option + "Label";
                label.Size = new Size(35, 13);
                label.Text = translatedLabelText;
                label.ForeColor = Color.White;
                radioButtonEnable.Anchor = AnchorStyles.Left;
                radioButtonEnable.AutoSize = true;
                radioButtonEnable.CheckAlign = ContentAlignment.MiddleLeft;
                radioButtonEnable.Location = new Point(167, 7);
                // At least two translated options are required; with fewer, indexing throws and
                // the catch below logs it.
                radioButtonEnable.Name = translatedOptions[0] + "RadioButton";
                radioButtonEnable.Size = new Size(85, 17);
                radioButtonEnable.TabStop = true;
                radioButtonEnable.Text = translatedOptions[0];
                radioButtonEnable.UseVisualStyleBackColor = true;
                // Checked is set before the handler is attached, so building the panel does not
                // write a value back through OptionRadioButtonCheckedChangedEvent.
                radioButtonEnable.Checked = (nValue == 0);
                radioButtonEnable.CheckedChanged += new EventHandler(OptionRadioButtonCheckedChangedEvent);
                // The handler reads the MenuOption back from Tag to learn the option ID and the
                // untranslated option list.
                radioButtonEnable.Tag = menuOption;
                radioButtonDisable.Anchor = AnchorStyles.Left;
                radioButtonDisable.AutoSize = true;
                radioButtonDisable.CheckAlign = ContentAlignment.MiddleLeft;
                radioButtonDisable.Location = new Point(287, 7);
                radioButtonDisable.Name = translatedOptions[1] + "RadioButton";
                radioButtonDisable.Size = new Size(85, 17);
                radioButtonDisable.TabStop = true;
                radioButtonDisable.Text = translatedOptions[1];
                radioButtonDisable.UseVisualStyleBackColor = true;
                radioButtonDisable.Checked = (nValue == 1);
                radioButtonDisable.CheckedChanged += new EventHandler(OptionRadioButtonCheckedChangedEvent);
                radioButtonDisable.Tag = menuOption;
                panel.Controls.Add(label);
                panel.Controls.Add(radioButtonEnable);
                panel.Controls.Add(radioButtonDisable);
                panel.Location = new Point(29, 17 + nYOffset);
                panel.Name = menuOption.Option + "Panel";
                panel.Size = new Size(520, 31);
                panel.ResumeLayout(false);
                panel.PerformLayout();

            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.CreateOptionRadioPair", ex);
            }
        }

        /// <summary>
        /// Builds one radio button per option for a RADIOTRIO, 120 pixels apart, at x = 167, 287,
        /// 407 and so on. This method has no catch of its own, so an exception ends in
        /// AddMenuPanelControls' catch and the remaining options are not built.
        /// </summary>
        private void CreateRadioButtons(MenuOption menuOption, int panelYOffset, int selectedOption)
        {
            var panel = new Panel 
            { 
                Name = menuOption.Option + "Panel",
                Location = new Point(29, 17 + panelYOffset),
                Size = new Size(520, 31) 
            };

            panel.SuspendLayout();

            if (menuOption.DefaultText == "GPS")
            {
                // For GPS, the stored "off" value 3 becomes index 2, the third button. Other
                // values are used directly as button indices.
                selectedOption = selectedOption == 3 ? 2 : selectedOption;
            }

            var languageData = LanguageData.Instance;
            panel.Controls.Add(new Label
                {
                    Name = menuOption.Option,
                    Anchor = AnchorStyles.Left,
                    AutoSize = true,
                    Location = new Point(18, 9),
                    Size = new Size(35, 13),
                    ForeColor = Color.White,
                    Text = languageData.GetTagFromName(menuOption.LanguageTag, menuOption.DefaultText),
                });
            // GetTranslatedOptions returns one entry per untranslated option, so a button's index
            // matches the option's position in DefaultOptionsText.
            panel.Controls.AddRange(GetTranslatedOptions(menuOption.DefaultOptionsText, menuOption.OptionsLanguageTag, languageData.GetTagFromName)
                .Select((optionText, index) => {
                    var radioButton = new RadioButton
                    {
                        Name = optionText + "RadioButton",
                        Tag = menuOption,
                        Location = new Point(167 + (120 * index), 7),
                        Size = new Size(85, 17),
                        Anchor = AnchorStyles.Left,
                        AutoSize = true,
                        CheckAlign = ContentAlignment.MiddleLeft,
                        Checked = (selectedOption == index),
                        TabStop = true,
                        Text = optionText,
                        UseVisualStyleBackColor = true
                    };
                    radioButton.CheckedChanged += OptionRadioButtonCheckedChangedEvent;
                    return radioButton;
                })
                .ToArray());

            mMenuPanel.Controls.Add(panel);
            panel.ResumeLayout(false);
            panel.PerformLayout();
        }

        /// <summary>
        /// Builds a single check box that shows the option's value (checked when nValue is 1).
        /// AutoCheck is off, so OptionCheckBox1ClickEvent does the toggling and stores the value.
        /// </summary>
        private void CreateOptionCheckBox(MenuOption menuOption, int nYOffset, int nValue)
        {
            try
            {
                Panel panel = new Panel();
                Label label = new Label();
                CheckBox radioButton = new CheckBox();
                string szLabel = LanguageData.Instance.GetTagFromName(menuOption.LanguageTag, menuOption.DefaultText);
                // The options tag is translated as one string and is not split, so the whole text
                // labels the single box.
                string szButton1 = LanguageData.Instance.GetTagFromName(menuOption.OptionsLanguageTag, menuOption.DefaultOptionsText);
                mMenuPanel.Controls.Add(panel);
                panel.SuspendLayout();
                label.Anchor = AnchorStyles.Left;
                label.AutoSize = true;
                label.Location = new Point(18, 9);
                label.Name = menuOption.Option + "Label";
                label.Size = new Size(35, 13);
                label.Text = szLabel;
                label.ForeColor = Color.White;
                radioButton.Anchor = AnchorStyles.Left;
                radioButton.AutoCheck = false;
                radioButton.AutoSize = true;
                radioButton.CheckAlign = ContentAlignment.MiddleLeft;
                radioButton.Location = new Point(167, 7);
                radioButton.Name = szButton1 + "CheckBox";
                radioButton.Size = new Size(85, 17);
                radioButton.TabStop = true;
                radioButton.Text = szButton1;
                radioButton.UseVisualStyleBackColor = true;
                radioButton.Checked = (nValue == 1);
                radioButton.Click += new EventHandler(OptionCheckBox1ClickEvent);
                radioButton.Tag = menuOption;
                panel.Controls.Add(label);
                panel.Controls.Add(radioButton);
                panel.Location = new Point(29, 17 + nYOffset);
                panel.Name = menuOption.Option + "Panel";
                panel.Size = new Size(520, 31);
                panel.ResumeLayout(false);
                panel.PerformLayout();
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.CreateOptionCheckBox", ex);
            }
        }

        /// <summary>
        /// Builds a MARKER-style pair. The first box holds the option value and the second, "Unit
        /// Configurable", holds the Available flag. The label becomes an underlined link and a
        /// warning icon appears when a disclaimer tag exists; both show the disclaimer text. The
        /// click handlers link the two boxes through their shared parent panel.
        /// </summary>
        private void CreateOptionCheckBoxPair(MenuOption menuOption, int nYOffset, int nValue, int nAvailable)
        {
            try
            {
                Panel panel = new Panel();
                LinkLabel label = new LinkLabel();
                CheckBox radioButton1 = new CheckBox();
                CheckBox radioButton2 = new CheckBox();
                string szLabel = LanguageData.Instance.GetTagFromName(menuOption.LanguageTag, menuOption.DefaultText);
                string szButton1 = LanguageData.Instance.GetTagFromName(menuOption.OptionsLanguageTag, menuOption.DefaultOptionsText);
                mMenuPanel.Controls.Add(panel);
                panel.SuspendLayout();
                label.Anchor = AnchorStyles.Left;
                label.AutoSize = true;
                label.Location = new Point(18, 9);
                label.Name = menuOption.Option + "Label";
                label.Size = new Size(35, 13);
                label.Text = szLabel;
                // LinkLabel draws its text in link colours, so setting LinkColor is what makes the
                // label white.
                label.LinkColor = Color.White;
                //if the above is overridden by the if below, then you'll get a lovely clickable link back unless you intervene               
                if (string.IsNullOrEmpty(menuOption.DisclaimerLanguageTag))
                {
                    label.Enabled = true;
                    //remove link-click effect
                    label.ActiveLinkColor = Color.White;
                    label.Cursor = Cursors.Arrow;
                    label.LinkBehavior = LinkBehavior.NeverUnderline;
                }
                else
                {
                    label.Enabled = true;
                    label.LinkBehavior = LinkBehavior.AlwaysUnderline; ;
                    label.Tag = menuOption;
                    label.LinkClicked += new LinkLabelLinkClickedEventHandler(OptionLabelLinkClickedEvent);
                    //add warning triangle to the label
                    Bitmap image = SystemIcons.Warning.ToBitmap();
                    // The icon sits at x=0, left of the label's x=18, and carries the same
                    // MenuOption as the label.
                    var warningPictureBox = new PictureBox { Location = new Point(0, 6), Size = new Size(20, 20), SizeMode = PictureBoxSizeMode.StretchImage, Image = image, Tag = menuOption };
                    warningPictureBox.Click += new EventHandler(OptionPictureBoxClickEvent);

                    warningPictureBox.Cursor = Cursors.Hand;
                    panel.Controls.Add(warningPictureBox);
                }
                radioButton1.Anchor = AnchorStyles.Left;
                radioButton1.AutoCheck = false;
                radioButton1.AutoSize = true;
                radioButton1.CheckAlign = ContentAlignment.MiddleLeft;
                radioButton1.Location = new Point(167, 7);
                // The handlers find the partner box by a different Name, so this name, built from
                // the option text plus "CheckBox", must differ from "AvailableCheckBox".
                radioButton1.Name = szButton1 + "CheckBox";
                radioButton1.Size = new Size(85, 17);
                radioButton1.TabStop = true;
                radioButton1.Text = szButton1;
                radioButton1.UseVisualStyleBackColor = true;
                radioButton1.Checked = (nValue == 1);
                radioButton1.Click += new EventHandler(OptionCheckBox1ClickEvent);
                radioButton1.Tag = menuOption;
                string szButton2 = LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.UnitConfigurable.Text", "Unit Configurable");
                radioButton2.Anchor = AnchorStyles.Left;
                radioButton2.AutoCheck = false;
                radioButton2.AutoSize = true;
                radioButton2.CheckAlign = ContentAlignment.MiddleLeft;
                radioButton2.Location = new Point(287, 7);
                radioButton2.Name = "AvailableCheckBox";
                radioButton2.Size = new Size(80, 17);
                radioButton2.TabStop = true;
                radioButton2.Text = szButton2;
                radioButton2.UseVisualStyleBackColor = true;
                // Available uses 1 for checked; any other value leaves the box clear.
                radioButton2.Checked = (nAvailable == 1);
                radioButton2.Click += new EventHandler(OptionCheckBox2ClickEvent);
                radioButton2.Tag = menuOption;
                panel.Controls.Add(label);
                panel.Controls.Add(radioButton1);
                panel.Controls.Add(radioButton2);
                panel.Location = new Point(29, 17 + nYOffset);
                panel.Name = menuOption.Option + "Panel";
                panel.Size = new Size(520, 31);
                panel.ResumeLayout(false);
                panel.PerformLayout();
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.CreateOptionCheckBoxPair", ex);
            }
        }

        /// <summary>
        /// Places the shared custom-frequency control on a panel, fills it from the device's
        /// LocatorSettingData, writes its five channels back to that data, and only then listens
        /// for changes.
        /// </summary>
        private void CreateOptionCustomFrequencies(MenuOption menuOption, int nYOffset, int nValue)
        {
            try
            {
                Panel panel = new Panel();
                Label label = new Label();
                bool isConnected = (ConnectionManager.ConnectionManager.Instance.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Connected);

                if (customFrequenciesControl == null)
                {
                    // The control is created once with the USB state at that moment and then
                    // reused, so later rebuilds keep the same control instance.
                    customFrequenciesControl = new CustomFrequenciesControl.CustomFrequencies(isConnected);
                }
                else
                {
                    // Detaching here, and re-attaching only after population and the save, keeps
                    // exactly one subscription across rebuilds. It also means that if the control
                    // raised FrequencyDataChanged while being filled, the handler could not
                    // rewrite the collection PopulateCustomFrequenciesControl is enumerating.
                    customFrequenciesControl.FrequencyDataChanged -= customFrequenciesControl_FrequencyDataChanged;
                }

                mMenuPanel.Controls.Add(panel);
                panel.SuspendLayout();
                label.Anchor = AnchorStyles.Left;
                label.AutoSize = true;
                label.Location = new Point(18, 9);
                label.Name = menuOption.Option + "Label";
                label.Size = new Size(35, 13);
                label.Text = LanguageData.Instance.GetTagFromName(menuOption.LanguageTag, menuOption.DefaultText);
                label.ForeColor = Color.White;

                customFrequenciesControl.Location = new Point(167, 9);
                customFrequenciesControl.Name = menuOption.Option + "CustomFrequencies";
                customFrequenciesControl.Size = new Size(530, 126);
                customFrequenciesControl.Tag = menuOption;

                panel.Controls.Add(label);
                panel.Controls.Add(customFrequenciesControl);
                panel.Location = new Point(29, 17 + nYOffset);
                panel.Name = menuOption.Option + "Panel";
                panel.Size = new Size(770, 135);
                panel.ResumeLayout(false);
                panel.PerformLayout();

                PopulateCustomFrequenciesControl();

                // Saving straight after populating replaces LocatorSettingData.CustomFrequencies
                // with exactly five entries taken from the control.
                SaveCustomControlFrequenciesData();
                customFrequenciesControl.FrequencyDataChanged += customFrequenciesControl_FrequencyDataChanged;
                // PopulateCustomFrequenciesControl raised this static flag; it is lowered again
                // here once population and the save are done.
                CustomFrequencies.isdeviceConnected = false;
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.CreateOptionCustomFrequencies", ex);
            }
        }

        /// <summary>
        /// Keeps LocatorSettingData in step with every edit made in the control.
        /// </summary>
        void customFrequenciesControl_FrequencyDataChanged(object sender, EventArgs e)
        {
            SaveCustomControlFrequenciesData();
        }

        /// <summary>
        /// Copies each device channel into the control in order, starting at index 0. CD is cleared
        /// first for every channel and turned back on only for line channels. A frequency the
        /// control rejects produces a warning and leaves that channel's enable and line/sonde state
        /// untouched.
        /// </summary>
        private void PopulateCustomFrequenciesControl()
        {

            int channelIndex = 0;
            CustomFrequenciesControl.CustomFrequencies.isdeviceConnected = true;
            foreach (MRXThread.CustomFrequency customFrequency in ConnectionManager.ConnectionManager.Instance.LocatorSettingData.CustomFrequencies)
            {
                customFrequenciesControl.EnableCd(channelIndex, false);
                if (customFrequenciesControl.SetFrequency(channelIndex, customFrequency.frequency))
                {
                    customFrequenciesControl.Enable(channelIndex, customFrequency.enabled);

                    if (customFrequency.sonde_line == true)
                    {
                        customFrequenciesControl.SetLineOrSonde(channelIndex, CustomFrequenciesControl.CustomFrequencies.LineOrSonde.Sonde);
                    }
                    else
                    {
                        customFrequenciesControl.SetLineOrSonde(channelIndex, CustomFrequenciesControl.CustomFrequencies.LineOrSonde.Line);
                        customFrequenciesControl.EnableCd(channelIndex, customFrequency.cd_enabled);
                    }
                }
                else
                {
                    // For example, a rejected 0 Hz on the third channel gives "Invalid custom
                    // frequency 2 = 0Hz".
                    string errorString = string.Format("Invalid custom frequency {0} = {1}Hz", channelIndex, customFrequency.frequency);
                    SystemMessages.Instance.Text(errorString, SystemMessages.Message.Warning);
                }
                channelIndex++;
            }
        }

        /// <summary>
        /// Rebuilds LocatorSettingData.CustomFrequencies from the control's five channels, always
        /// exactly five, in channel order, and calls UpdateCd on each channel after adding it.
        /// </summary>
        private void SaveCustomControlFrequenciesData()
        {
            ConnectionManager.ConnectionManager.Instance.LocatorSettingData.CustomFrequencies.Clear();

            MRXThread.CustomFrequency customFrequency = new MRXThread.CustomFrequency();
            for (int i = 0; i < 5; i++)
            {
                customFrequency.enabled = customFrequenciesControl.IsEnabled(i);
                customFrequency.sonde_line = customFrequenciesControl.IsSonde(i);
                customFrequency.cd_enabled = customFrequenciesControl.IsCheckedCd(i);
                if (customFrequency.sonde_line == true)
                {
                    // Sonde channels have the top two bits set on the stored frequency. For
                    // example, 512 becomes 0xC0000200, while a line channel stores 512 unchanged.
                    customFrequency.frequency = (customFrequenciesControl.GetFrequency(i) | 0xC0000000u);
                }
                else
                {
                    customFrequency.frequency = customFrequenciesControl.GetFrequency(i);
                }
                ConnectionManager.ConnectionManager.Instance.LocatorSettingData.CustomFrequencies.Add(customFrequency);
                customFrequenciesControl.UpdateCd(i);
            }
        }

        /// <summary>
        /// Builds a drop-down list for a LIST option. It has no catch, so an out-of-range nValue
        /// throws ArgumentOutOfRangeException into AddMenuPanelControls' catch and stops the rest
        /// of the panel. A value of -1 leaves nothing selected.
        /// </summary>
        private void CreateOptionList(MenuOption menuOption, int nYOffset, int nValue)
        {
            Panel panel = new Panel();
            Label label = new Label();
            ComboBox comboBox = new ComboBox();
            panel.Location = new Point(29, 17 + nYOffset);
            panel.Name = menuOption.Option + "Panel";
            panel.Size = new Size(308, 31);
            mMenuPanel.Controls.Add(panel);
            panel.SuspendLayout();
            var languageData = LanguageData.Instance;
            label.Anchor = AnchorStyles.Left;
            label.AutoSize = true;
            label.Location = new Point(18, 9);
            label.Name = menuOption.Option + "Label";
            label.Size = new Size(35, 13);
            label.Text = languageData.GetTagFromName(menuOption.LanguageTag, menuOption.DefaultText);
            label.ForeColor = Color.White;
            comboBox.FormattingEnabled = true;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Location = new Point(167, 7);
            comboBox.Name = menuOption.Option + "ComboBox";
            comboBox.Size = new Size(140, 21);
            comboBox.Tag = menuOption;
            // The handler is attached before SelectedIndex is set, so the initial assignment fires
            // OptionIndexChanged. AddOption already ran for this option, and the value written is
            // the same nValue.
            comboBox.SelectedIndexChanged += new EventHandler(OptionIndexChanged);
            comboBox.Items.AddRange(GetTranslatedOptions(menuOption.DefaultOptionsText, menuOption.OptionsLanguageTag, languageData.GetTagFromName));
            comboBox.SelectedIndex = nValue;
            panel.Controls.Add(label);
            panel.Controls.Add(comboBox);
            panel.ResumeLayout(false);
            panel.PerformLayout();
        }

        /// <summary>
        /// Translates a pipe-separated option list but always returns one entry per untranslated
        /// option, in the same order. Empty entries in the translation are removed first, and
        /// positions with no translated text keep their untranslated text. For example, defaults
        /// "Internal|External|Off" with a translation "A|B" give A, B, Off.
        /// </summary>
        private static string[] GetTranslatedOptions(string defaultOptionsText, string translationLabel, Func<string, string, string> translateString)
        {
            var translatedOptions = translateString(translationLabel, defaultOptionsText)
                .Split('|')
                .Where(translatedOption => !string.IsNullOrEmpty(translatedOption))
                .ToArray();
            return defaultOptionsText
                .Split('|')
                .Select((defaultOption, index) => translatedOptions.ElementAtOrDefault(index) ?? defaultOption)
                .ToArray();
        }

        /// <summary>
        /// Controls.Clear detaches the controls without disposing them, which lets the kept
        /// customFrequenciesControl be placed on a new panel during the next rebuild.
        /// </summary>
        private void ClearMenuPanelControls()
        {
            mMenuPanel.Controls.Clear();
        }

        /// <summary>
        /// Clears MenuEditorData and rebuilds one MenuConfiguration per ConfigData row. Options
        /// come from three link tables for that config ID: feature links (value = Default), marker
        /// links (value = Enabled, plus Available) and mode links joined through ConfigModeData
        /// (value = FrequencyEnabled). An exception is logged, leaving only the configurations
        /// finished before it.
        /// </summary>
        public void CreateMenuEditorDataStructure()
        {
            try
            {
                MenuEditorData.Instance.Clear();
                foreach (ConfigData configData in CommonMRXData.Instance.ConfigData.ConfigData)
                {
                    MenuConfiguration menuConfiguration = new MenuConfiguration();
                    menuConfiguration.ID = configData.ID;
                    menuConfiguration.Product = configData.Product;
                    menuConfiguration.RDMDisplay = configData.RDMDisplay;
                    foreach (ConfigFeatureLinkData configFeatureLinkData in CommonMRXData.Instance.ConfigData.ConfigFeatureLinkData)
                    {
                        if (configData.ID == configFeatureLinkData.ConfigID)
                        {
                            MenuOption menuOption = new MenuOption();
                            menuOption.ID = configFeatureLinkData.MenuOptionID;
                            menuOption.Value = configFeatureLinkData.Default;
                            string szPageText = string.Empty;
                            string szPageTag = string.Empty;
                            // Fills the option's page, name, widget and text fields through ref.
                            // The page text and tag are used only to build the MenuPage below.
                            FindMenuDetails(configFeatureLinkData.MenuOptionID, ref menuOption.Page, ref szPageText, ref szPageTag, ref menuOption.Option, ref menuOption.Widget, ref menuOption.DefaultText, ref menuOption.LanguageTag, ref menuOption.DefaultOptionsText, ref menuOption.OptionsLanguageTag, ref menuOption.DefaultDisclaimerText, ref menuOption.DisclaimerLanguageTag);
                            MenuPage menuPage = new MenuPage(menuOption.Page, szPageText, szPageTag);
                            // Pages are de-duplicated by MenuPage's own equality, so pages appear
                            // in the order their first option was met.
                            if (!menuConfiguration.MenuPage.Contains(menuPage))
                            {
                                menuConfiguration.MenuPage.Add(menuPage);
                            }
                            // Options are de-duplicated by Option name, so the first one wins. A
                            // feature link therefore takes precedence over a marker or mode entry
                            // with the same name.
                            if (menuConfiguration.MenuOption.FindIndex(f => f.Option == menuOption.Option) == -1)
                            {
                                menuConfiguration.MenuOption.Add(menuOption);
                            }
                        }
                    }

                    foreach (ConfigMarkerLinkData configMarkerLinkData in CommonMRXData.Instance.ConfigData.ConfigMarkerLinkData)
                    {
                        if (configData.ID == configMarkerLinkData.ConfigID)
                        {
                            MenuOption menuOption = new MenuOption();
                            menuOption.ID = configMarkerLinkData.MarkerID;
                            menuOption.Value = configMarkerLinkData.Enabled;
                            // Only marker options receive an Available value; feature and mode
                            // options keep whatever MenuOption starts with.
                            menuOption.Available = configMarkerLinkData.Available;
                            string szPageText = string.Empty;
                            string szPageTag = string.Empty;
                            FindMenuDetails(configMarkerLinkData.MarkerID, ref menuOption.Page, ref szPageText, ref szPageTag, ref menuOption.Option, ref menuOption.Widget, ref menuOption.DefaultText, ref menuOption.LanguageTag, ref menuOption.DefaultOptionsText, ref menuOption.OptionsLanguageTag, ref menuOption.DefaultDisclaimerText, ref menuOption.DisclaimerLanguageTag);
                            MenuPage menuPage = new MenuPage(menuOption.Page, szPageText, szPageTag);
                            if (!menuConfiguration.MenuPage.Contains(menuPage))
                            {
                                menuConfiguration.MenuPage.Add(menuPage);
                            }
                            if (menuConfiguration.MenuOption.FindIndex(f => f.Option == menuOption.Option) == -1)
                            {
                                menuConfiguration.MenuOption.Add(menuOption);
                            }
                        }
                    }

                    foreach (ConfigModeLinkData configModeLinkData in CommonMRXData.Instance.ConfigData.ConfigModeLinkData)
                    {
                        if (configData.ID == configModeLinkData.ConfigID)
                        {
                            foreach (ConfigModeData configModeData in CommonMRXData.Instance.ConfigData.ConfigModeData)
                            {
                                if (configModeLinkData.ModeID == configModeData.ID)
                                {
                                    MenuOption menuOption = new MenuOption();
                                    menuOption.ID = configModeData.MenuOptionID;
                                    menuOption.Value = configModeLinkData.FrequencyEnabled;
                                    string szPageText = string.Empty;
                                    string szPageTag = string.Empty;
                                    FindMenuDetails(configModeData.MenuOptionID, ref menuOption.Page, ref szPageText, ref szPageTag, ref menuOption.Option, ref menuOption.Widget, ref menuOption.DefaultText, ref menuOption.LanguageTag, ref menuOption.DefaultOptionsText, ref menuOption.OptionsLanguageTag, ref menuOption.DefaultDisclaimerText, ref menuOption.DisclaimerLanguageTag);
                                    MenuPage menuPage = new MenuPage(menuOption.Page, szPageText, szPageTag);
                                    if (!menuConfiguration.MenuPage.Contains(menuPage))
                                    {
                                        menuConfiguration.MenuPage.Add(menuPage);
                                    }
                                    if (menuConfiguration.MenuOption.FindIndex(f => f.Option == menuOption.Option) == -1)
                                    {
                                        menuConfiguration.MenuOption.Add(menuOption);
                                    }
                                }
                            }
                        }
                    }
                    // Added only after all three tables have been scanned for this configuration.
                    MenuEditorData.Instance.MenuConfiguration.Add(menuConfiguration);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.CreateMenuEditorDataStructure", ex);
            }
        }

        /// <summary>
        /// Thin wrapper that logs lookup failures. After an exception, the ref fields keep whatever
        /// was assigned before it.
        /// </summary>
        private void FindMenuDetails(int nMenuOptionID, ref string szPage, ref string szPageText, ref string szPageTag, ref string szOption, ref string szWidget, ref string szDefaultText, ref string szLanguageTag, ref string szDefaultOptionsText, ref string szOptionsLanguageTag, ref string szDefaultDisclaimerText, ref string szDisclaimerLanguageTag)
        {
            try
            {
                CommonMRXData.Instance.ConfigData.FindMenuDetails(nMenuOptionID, ref szPage, ref szPageText, ref szPageTag, ref szOption, ref szWidget, ref szDefaultText, ref szLanguageTag, ref szDefaultOptionsText, ref szOptionsLanguageTag, ref szDefaultDisclaimerText, ref szDisclaimerLanguageTag);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.FindMenuDetails", ex);
            }
        }

        #endregion FORM_BUILD

        #region CONTROL_EVENTS
        /// <summary>
        /// Clicking an underlined label shows the disclaimer of the MenuOption held in its Tag,
        /// translated when possible, as a warning message.
        /// </summary>
        private void OptionLabelLinkClickedEvent(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                LinkLabel labelLink = (LinkLabel)sender;

                MenuOption menuOption = (MenuOption)labelLink.Tag;
                string szDisclaimerText = LanguageData.Instance.GetTagFromName(menuOption.DisclaimerLanguageTag, menuOption.DefaultDisclaimerText);
                SystemMessages.Instance.Text(szDisclaimerText, SystemMessages.Message.Warning);
                SystemMessages.Instance.Divider(SystemMessages.Message.Warning);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.OptionLabelLinkClickedEvent", ex);
            }
        }

        /// <summary>
        /// Same as the link click, for the warning icon next to the label.
        /// </summary>
        private void OptionPictureBoxClickEvent(object sender, EventArgs e)
        {
            try
            {
                PictureBox warningImage = (PictureBox)sender;

                MenuOption menuOption = (MenuOption)warningImage.Tag;
                string szDisclaimerText = LanguageData.Instance.GetTagFromName(menuOption.DisclaimerLanguageTag, menuOption.DefaultDisclaimerText);
                SystemMessages.Instance.Text(szDisclaimerText, SystemMessages.Message.Warning);
                SystemMessages.Instance.Divider(SystemMessages.Message.Warning);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.OptionPictureBoxClickEvent", ex);
            }
        }

        /// <summary>
        /// Stores the value of the newly checked radio button; the event that fires for the button
        /// being unchecked is ignored. The button text is mapped back to the untranslated option by
        /// position, then to a stored value.
        /// </summary>
        private void OptionRadioButtonCheckedChangedEvent(object sender, EventArgs e)
        {
            try
            {
                RadioButton radioButton = (RadioButton)sender;
                if (radioButton.Checked == true)
                {
                    MenuOption menuOption = (MenuOption)radioButton.Tag;
                    string szOption = radioButton.Text;
                    var translatedOptions = GetTranslatedOptions(menuOption.DefaultOptionsText, menuOption.OptionsLanguageTag, LanguageData.Instance.GetTagFromName);
                    // Translated texts are matched to the untranslated list by index. If the text
                    // is not found, it is used as it is.
                    var optionIndex = Array.IndexOf(translatedOptions, szOption);
                    if (optionIndex != -1)
                    {
                        szOption = menuOption.DefaultOptionsText.Split('|')[optionIndex];
                    }
                    int nValue;
                    if (menuOption.DefaultText == "GPS")
                    {
                        // GPS texts map to stored values: "Internal" or "RTK" → 0, "External" → 1,
                        // "Off" → 3, anything else → -1. For the "External|Off" list of product
                        // "10/82", choosing "Off" still stores 3.
                        nValue = (szOption == "Internal" || szOption == "RTK") ? 0 : (szOption == "External" ? 1 : (szOption == "Off" ? 3 : -1));
                    }
                    else
                    {
                        nValue = Utilities.FindTokenIndex(szOption, menuOption.DefaultOptionsText);
                    }

                    UnitHeader unitHeader = ConnectionManager.ConnectionManager.Instance.UnitHeader;
                    var isRd8200WithoutOption = (unitHeader.Model == 82) && String.IsNullOrEmpty(unitHeader.Option);

                    MenuEditorData.Instance.MenuConfigurationValue.SetOptionValue(menuOption.ID, nValue);
                }
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.OptionRadioButtonCheckedChangedEvent", ex);
            }
        }

        /// <summary>
        /// Toggles the value box by hand, since AutoCheck is off. Turning it on also turns on any
        /// unchecked partner box in the same panel through OptionCheckBox2ClickEvent, which may
        /// show the disclaimer. The box's final checked state is then stored as 0 or 1.
        /// </summary>
        private void OptionCheckBox1ClickEvent(object sender, EventArgs e)
        {
            try
            {
                CheckBox checkBox = (CheckBox)sender;
                MenuOption menuOption = (MenuOption)checkBox.Tag;
                // The sender must be placed directly on a Panel, as CreateOptionCheckBox and
                // CreateOptionCheckBoxPair do.
                Panel panel = (Panel)checkBox.Parent;
                if (checkBox.Checked == true)
                {
                    checkBox.Checked = false;
                }
                else
                {
                    checkBox.Checked = true;
                    foreach (var control in panel.Controls)
                    {
                        var checkBoxControl = control as CheckBox;
                        if (checkBoxControl != null
                            && (string.Compare(checkBoxControl.Name, checkBox.Name) != 0)
                            && checkBoxControl.Checked == false)
                        {
                            // The partner is passed as the sender, so the handler runs as if the
                            // user had clicked the "Unit Configurable" box.
                            OptionCheckBox2ClickEvent((Control)control, new EventArgs());
                        }
                    }
                }

                // The state is read after the partner handling. If the disclaimer was declined,
                // that handling has already cleared this box again, so 0 is stored.
                MenuEditorData.Instance.MenuConfigurationValue.SetOptionValue(menuOption.ID, Convert.ToInt32(checkBox.Checked));
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.OptionCheckBox1ClickEvent", ex);
            }
        }

        /// <summary>
        /// Toggles the Available box by hand. Turning it off also clears a checked value box.
        /// Turning it on needs the disclaimer form's OK when the option has DefaultDisclaimerText;
        /// declining clears the value box and leaves this one clear. The final state is stored as
        /// Available.
        /// </summary>
        private void OptionCheckBox2ClickEvent(object sender, EventArgs e)
        {
            try
            {
                CheckBox checkBox = (CheckBox)sender;

                MenuOption menuOption = (MenuOption)checkBox.Tag;

                Panel panel = (Panel)checkBox.Parent;

                if (checkBox.Checked == true)
                {
                    checkBox.Checked = false;

                    foreach (var control in panel.Controls)
                    {
                        var checkBoxControl = control as CheckBox;
                        if (checkBoxControl != null
                            && (string.Compare(checkBoxControl.Name, checkBox.Name) != 0)
                            && checkBoxControl.Checked == true)
                        {
                            // Calling the value box's handler while that box is checked takes its
                            // "turn off" branch, which stores 0 for the value.
                            OptionCheckBox1ClickEvent((Control)control, new EventArgs());
                        }
                    }
                }
                else
                {
                    // This test uses DefaultDisclaimerText, whereas the panel builder uses
                    // DisclaimerLanguageTag to decide whether the label is a link.
                    if (string.IsNullOrEmpty(menuOption.DefaultDisclaimerText))
                    {
                        checkBox.Checked = true;
                    }
                    else
                    {
                        var disclaimerForm = new MarkerDisclaimerForm.MarkerDisclaimerForm();
                        // A fresh modal disclaimer form is shown on every attempt to make the
                        // option available.
                        if (disclaimerForm.ShowDialog() == DialogResult.OK)
                        {
                            checkBox.Checked = true;
                        }
                        else
                        {
                            //disable this marker                        
                            foreach (var control in panel.Controls)
                            {
                                var checkBoxControl = control as CheckBox;
                                if (checkBoxControl != null
                                    && (string.Compare(checkBoxControl.Name, checkBox.Name) != 0)
                                    && checkBoxControl.Checked == true)
                                {
                                    OptionCheckBox1ClickEvent((Control)control, new EventArgs());
                                }
                            }

                        }
                    }
                }

                MenuEditorData.Instance.MenuConfigurationValue.SetOptionAvailable(menuOption.ID, Convert.ToInt32(checkBox.Checked));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.OptionCheckBox2ClickEvent", ex);
            }
        }

        /// <summary>
        /// Stores the selected list index directly as the option value; -1 is stored when nothing
        /// is selected.
        /// </summary>
        private void OptionIndexChanged(object sender, EventArgs e)
        {
            try
            {
                ComboBox comboBox = (ComboBox)sender;
                MenuOption menuOption = (MenuOption)comboBox.Tag;
                MenuEditorData.Instance.MenuConfigurationValue.SetOptionValue(menuOption.ID, comboBox.SelectedIndex);
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.OptionIndexChanged", ex);
            }

        }


        /// <summary>
        /// Opens the settings editor modally for the model shown in the combo box. A setting chosen
        /// there comes back through OpenSettingEvent.
        /// </summary>
        private void mMenuEditorSettingToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                MenuEditorForm.MenuEditorForm form = new MenuEditorForm.MenuEditorForm();
                form.Initialise(deviceModelComboBox.Text);
                form.SetOpenSettingEvent(new OpenSettingEventHandler(OpenSettingEvent));
                form.ShowDialog();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.mMenuEditorSettingToolStripButton_Click", ex);
            }
        }


        //it is possible the same menu configuration is already loaded
        //settings loaded by default for specific model but due to user tweaks the requested model is not the one currently loaded
        private void OpenSettingEvent(object sender, Event.SettingEventArgs e)
        {
            // Copies the chosen setting into MenuSettingValue, selects its model (rebuilding the
            // panel, which applies the saved values), then loads its custom frequencies into the
            // control. The control must already exist, otherwise the loop throws and the catch
            // logs it.
            try
            {
                string lastLoadedSettingModel = deviceModelComboBox.SelectedItem.ToString();
                MenuConfigurationValue configurationValue = MenuEditorData.Instance.MenuSettingValue;
                configurationValue.Name = e.mMenuConfigurationValue.Name;
                configurationValue.RDMDisplay = e.mMenuConfigurationValue.RDMDisplay;
                // Each option is copied field by field into a new MenuOptionValue, so later edits
                // to the event's objects do not reach MenuSettingValue.
                List<MenuOptionValue> entryOptionValue = configurationValue.MenuOptionValue;
                configurationValue.MenuOptionValue.Clear();

                foreach (MenuOptionValue option in e.mMenuConfigurationValue.MenuOptionValue)
                {
                    // set up with saved values
                    MenuOptionValue newOption = new MenuOptionValue();
                    newOption.ID = option.ID;
                    newOption.Option = option.Option;
                    newOption.Page = option.Page;
                    newOption.Value = option.Value;
                    newOption.Available = option.Available;
                    entryOptionValue.Add(newOption);
                }
                // Setting Text on the drop-down list selects the matching item, which raises
                // SelectedIndexChanged and rebuilds the panel when the model changes.
                deviceModelComboBox.Text = e.mMenuConfigurationValue.RDMDisplay;
                // Same model, ignoring case: no selection event fires, so the rebuild is forced
                // here, like the case-sensitive check in Open.
                if (string.Equals(lastLoadedSettingModel, e.mMenuConfigurationValue.RDMDisplay, StringComparison.OrdinalIgnoreCase))
                {
                    DeviceModelComboBox_SelectedIndexChanged(sender, e);
                }
                int channelIndex = 0;
                // These are applied after the rebuild, so they overwrite the device values that
                // CreateOptionCustomFrequencies has just put into the control.
                foreach (Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData.CustomFrequency customFrequency in e.mMenuConfigurationValue.CustomFrequencies)
                {
                    customFrequenciesControl.Enable(channelIndex, customFrequency.enabled);
                    // Unlike PopulateCustomFrequenciesControl, the result of SetFrequency is not
                    // checked, so a rejected frequency produces no warning and its enable and
                    // line/sonde state are still applied.
                    customFrequenciesControl.SetFrequency(channelIndex, customFrequency.frequency);

                    if (customFrequency.sonde_line == true)
                    {
                        customFrequenciesControl.SetLineOrSonde(channelIndex, CustomFrequenciesControl.CustomFrequencies.LineOrSonde.Sonde);
                    }
                    else
                    {
                        customFrequenciesControl.SetLineOrSonde(channelIndex, CustomFrequenciesControl.CustomFrequencies.LineOrSonde.Line);
                        customFrequenciesControl.EnableCd(channelIndex, customFrequency.cd_enabled);
                    }

                    channelIndex++;
                }
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.OpenSettingEvent", ex);
            }
        }

        /// <summary>
        /// Gives the scrolling panel focus as the pointer enters it, so keyboard and mouse-wheel
        /// input go to the panel.
        /// </summary>
        private void mMenuPanel_MouseEnter(object sender, EventArgs e)
        {
            mMenuPanel.Focus();
        }

        #endregion CONTROL_EVENTS

        #region THREAD

        /// <summary>
        /// Prepares the reusable write wait form with its text in the current language.
        /// </summary>
        private void InitializeWriteSettingThread()
        {
            mPleaseWaitWriteSettingForm = new PleaseWaitForm.PleaseWaitForm();
            mPleaseWaitWriteSettingForm.SetText(LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.WritingUnitSettings", "Writing Unit Settings"));
        }

        /// <summary>
        /// Creates both events unsignalled and points the public completion delegate at
        /// LoadMRXConfigComplete. This must run before RunLoadMRXConfigThread, which uses these
        /// fields.
        /// </summary>
        private void InitializeLoadMRXConfigThread()
        {
            try
            {
                mEventStopLoadMRXConfigThread = new ManualResetEvent(false);
                mEventLoadMRXConfigThreadStopped = new ManualResetEvent(false);
                mLoadMRXConfigThreadFinished = new LoadMRXConfigThreadFinished(LoadMRXConfigComplete);
                mPleaseWaitLoadConfigForm = new PleaseWaitForm.PleaseWaitForm();
                string szWaiting = LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.LoadingData", "Loading Data");
                mPleaseWaitLoadConfigForm.SetText(szWaiting);
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.InitializeLoadMRXConfigThread", ex);
            }
        }

        /// <summary>
        /// Resets both events, starts the loader thread, and blocks in the modal wait dialog until
        /// LoadMRXConfigComplete closes it. Both catches log the exception.
        /// </summary>
        private void RunLoadMRXConfigThread()
        {
            try
            {
                mEventStopLoadMRXConfigThread.Reset();
                mEventLoadMRXConfigThreadStopped.Reset();
                mLoadMRXConfigThread = new Thread(new ThreadStart(LoadMRXConfigThreadFunction));
                mLoadMRXConfigThread.Name = "Load MRX Config";
                mLoadMRXConfigThread.Start();
                string szWaiting = LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.LoadingData", "Loading Data");
                mPleaseWaitLoadConfigForm.SetText(szWaiting);
                mPleaseWaitLoadConfigForm.ShowDialog();
            }
            catch (ObjectDisposedException ex)
            {
                ExceptionLog.Instance.Write("MenuForm.RunLoadMRXConfigThread", ex);
                mPleaseWaitLoadConfigForm = new PleaseWaitForm.PleaseWaitForm();
                string szWaiting = LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.LoadingData", "Loading Data");
                mPleaseWaitLoadConfigForm.SetText(szWaiting);
                mPleaseWaitLoadConfigForm.ShowDialog();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.RunLoadMRXConfigThread", ex);
            }
        }

        /// <summary>
        /// Returns false when no loader thread has ever been started, otherwise whether the last
        /// one is still alive.
        /// </summary>
        private bool IsLoadMRXConfigThreadRunning()
        {
            bool bRunning = false;
            if (mLoadMRXConfigThread != null)
            {
                bRunning = mLoadMRXConfigThread.IsAlive;
            }
            return bRunning;
        }

        /// <summary>
        /// Body of the loader thread. It passes the two events and this form to
        /// MRXConfigLoadThread, and any exception is logged on that thread.
        /// </summary>
        private void LoadMRXConfigThreadFunction()
        {
            try
            {
                MRXConfigLoadThread loadConfigThread = new MRXConfigLoadThread(mEventStopLoadMRXConfigThread, mEventLoadMRXConfigThreadStopped, this);
                loadConfigThread.Run();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.LoadMRXConfigThreadFunction", ex);
            }
        }

        /// <summary>
        /// Only closes the wait dialog; mEventStopLoadMRXConfigThread is not signalled here.
        /// </summary>
        private void StopLoadMRXConfigThread()
        {
            mPleaseWaitLoadConfigForm.Close(true);
        }

        /// <summary>
        /// Completion of a configuration upgrade. It re-reads the config file, rebuilds the editor
        /// structure, and picks a model from the connected unit's serial number. It clears the
        /// registry upgrade flag only if nothing threw before that line, so a failed upgrade runs
        /// the threaded path again on the next load.
        /// </summary>
        private void LoadMRXConfigComplete()
        {
            try
            {
                CommonMRXData.Instance.ReadConfigFile();

                CreateMenuEditorDataStructure();

                if (ConnectionManager.ConnectionManager.Instance.MyUSBConnectionStatus == ConnectionManager.ConnectionManager.USBConnectionStatus.Connected)
                {

                    string pcbSN = ConnectionManager.ConnectionManager.Instance.UnitHeader.IntegratedFinancialSystemsSerialNumber;
                    string szProduct = string.Empty;
                    // The product code is the part before the first '-'. For example, "ABC-1234"
                    // gives "ABC", and a serial with no '-' skips the selection.
                    int index = pcbSN.IndexOf('-');
                    if (index != -1)
                    {
                        szProduct = pcbSN.Substring(0, index);
                        // Find returns null when no ConfigData has that product. The RDMDisplay
                        // access then throws into the catch, and the finally block still closes
                        // the dialog.
                        string itemName = CommonMRXData.Instance.ConfigData.ConfigData.Find(cfg => (cfg.Product == szProduct)).RDMDisplay;

                        if (!string.IsNullOrEmpty(itemName) && deviceModelComboBox.Items.Contains(itemName))
                        {
                            deviceModelComboBox.Text = itemName;
                        }
                    }

                }

                MRXRegistry.Instance.SetConfigurationUpgrade(bool.FalseString);

            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.LoadMRXConfigComplete", ex);
            }
            finally
            {
                // Closed last: its ShowDialog returns to MenuForm_Load, which then fills the model
                // list from the structure built above.
                mPleaseWaitLoadConfigForm.Close(true);
            }
        }

        #endregion THREAD

        /// <summary>
        /// Reloads configuration defaults for the selected model: the panel is cleared, rebuilt
        /// from a freshly read config file without saved settings, and reported. When a device is
        /// connected, a message box also asks the user to check the defaults suit their country.
        /// </summary>
        private void MenuEditorSelectModelToolStripLabel_Click(object sender, EventArgs e)
        {
            try
            {
                ClearMenuPanelControls();
                //clear any current settings
                ResetMenuEditorWidgets();
                SystemMessages.Instance.Text(String.Format(LanguageData.Instance.GetTagFromName("MRXManager.MenuForm.DisplayReset", "Default Settings Loaded for {0}'s Setup Page"), this.deviceModelComboBox.SelectedItem?.ToString()), SystemMessages.Message.Information);
                SystemMessages.Instance.Divider(SystemMessages.Message.Information);
                if (this.CurrentDeviceUnitHeader != null)
                {
                    MessageBox.Show("Default settings loaded; please ensure that these settings are suitable for use in your country (e.g. Units and Power Frequency).", "Please Ensure Settings are appropriate for your Country", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuForm.mMenuEditorSelectModelToolStripLabel_Click", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolstrip and panel and wires their events. deviceModelComboBox is Sorted, so
        /// the index 0 chosen in MenuForm_Load and the indices searched in
        /// MenuForm_CurrentDeviceUnitHeaderChanged refer to alphabetical order.
        /// </summary>
        private void InitializeComponent()
        {
            this.mMenuEditorToolStrip = new ToolStrip();
            this.mMenuToolStrip = new ToolStrip();
            this.writeSettingsToolStripButton = new ToolStripButton();
            this.mMenuEditorToolStripSeparator2 = new ToolStripSeparator();
            this.menuEditorSelectModelToolStripLabel = new ToolStripLabel();
            this.deviceModelComboBox = new ToolStripComboBox();
            this.mSaveSettingToolStripLabel = new ToolStripLabel();
            this.mMenuEditorSettingToolStripButton = new ToolStripButton();
            this.mMenuPanel = new Panel();
            this.mMenuToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mMenuEditorToolStrip
            // 
            this.mMenuEditorToolStrip.BackColor = SystemColors.Control;
            this.mMenuEditorToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.mMenuEditorToolStrip.ImageScalingSize = new Size(32, 32);
            this.mMenuEditorToolStrip.Location = new Point(0, 0);
            this.mMenuEditorToolStrip.Name = "mMenuEditorToolStrip";
            this.mMenuEditorToolStrip.Size = new Size(100, 25);
            this.mMenuEditorToolStrip.TabIndex = 0;
            // 
            // mMenuToolStrip
            // 
            this.mMenuToolStrip.BackColor = SystemColors.Control;
            this.mMenuToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.mMenuToolStrip.ImageScalingSize = new Size(32, 32);
            this.mMenuToolStrip.Items.AddRange(new ToolStripItem[] {
                this.writeSettingsToolStripButton,
                this.mMenuEditorToolStripSeparator2,
                this.menuEditorSelectModelToolStripLabel,
                this.deviceModelComboBox,
                this.mSaveSettingToolStripLabel,
                this.mMenuEditorSettingToolStripButton});
            this.mMenuToolStrip.Location = new Point(0, 0);
            this.mMenuToolStrip.Name = "mMenuToolStrip";
            this.mMenuToolStrip.RenderMode = ToolStripRenderMode.System;
            this.mMenuToolStrip.Size = new Size(710, 30);
            this.mMenuToolStrip.TabIndex = 3;
            this.mMenuToolStrip.Text = "toolStrip1";
            // 
            // writeSettingsToolStripButton
            // 
            this.writeSettingsToolStripButton.Image = global::MRXManager.Properties.Resources.WriteSetup3;
            this.writeSettingsToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            this.writeSettingsToolStripButton.ImageTransparentColor = Color.Transparent;
            this.writeSettingsToolStripButton.Name = "writeSettingsToolStripButton";
            this.writeSettingsToolStripButton.Size = new Size(69, 27);
            this.writeSettingsToolStripButton.Text = "Write";
            this.writeSettingsToolStripButton.Click += new EventHandler(this.WriteSettingsToolStripButton_Click);
            // 
            // mMenuEditorToolStripSeparator2
            // 
            this.mMenuEditorToolStripSeparator2.Name = "mMenuEditorToolStripSeparator2";
            this.mMenuEditorToolStripSeparator2.Size = new Size(6, 30);
            // 
            // menuEditorSelectModelToolStripLabel
            // 
            this.menuEditorSelectModelToolStripLabel.ForeColor = Color.FromArgb(63, 156, 53);
            this.menuEditorSelectModelToolStripLabel.IsLink = true;
            this.menuEditorSelectModelToolStripLabel.LinkBehavior = LinkBehavior.HoverUnderline;
            this.menuEditorSelectModelToolStripLabel.LinkColor = Color.FromArgb(63, 156, 53);
            this.menuEditorSelectModelToolStripLabel.Name = "menuEditorSelectModelToolStripLabel";
            this.menuEditorSelectModelToolStripLabel.Size = new Size(75, 27);
            this.menuEditorSelectModelToolStripLabel.Text = "Load Default Settings";
            this.menuEditorSelectModelToolStripLabel.Click += new EventHandler(this.MenuEditorSelectModelToolStripLabel_Click);
            // 
            // deviceModelComboBox
            // 
            this.deviceModelComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.deviceModelComboBox.FlatStyle = FlatStyle.Standard;
            this.deviceModelComboBox.MaxDropDownItems = 20;
            this.deviceModelComboBox.Name = "deviceModelComboBox";
            this.deviceModelComboBox.Size = new Size(250, 30);
            this.deviceModelComboBox.Sorted = true;
            this.deviceModelComboBox.SelectedIndexChanged += new EventHandler(this.DeviceModelComboBox_SelectedIndexChanged);
            // 
            // mSaveSettingToolStripLabel
            // 
            this.mSaveSettingToolStripLabel.Alignment = ToolStripItemAlignment.Right;
            this.mSaveSettingToolStripLabel.ForeColor = Color.FromArgb(63, 156, 53);
            this.mSaveSettingToolStripLabel.LinkColor = Color.FromArgb(63, 156, 53);
            this.mSaveSettingToolStripLabel.Name = "mSaveSettingToolStripLabel";
            this.mSaveSettingToolStripLabel.Size = new Size(16, 27);
            this.mSaveSettingToolStripLabel.Text = "...";
            // 
            // mMenuEditorSettingToolStripButton
            // 
            this.mMenuEditorSettingToolStripButton.Alignment = ToolStripItemAlignment.Right;
            this.mMenuEditorSettingToolStripButton.Image = global::MRXManager.Properties.Resources.Settings;
            this.mMenuEditorSettingToolStripButton.ImageScaling = ToolStripItemImageScaling.None;
            this.mMenuEditorSettingToolStripButton.ImageTransparentColor = Color.Transparent;
            this.mMenuEditorSettingToolStripButton.Name = "mMenuEditorSettingToolStripButton";
            this.mMenuEditorSettingToolStripButton.Size = new Size(72, 27);
            this.mMenuEditorSettingToolStripButton.Text = "Setting";
            this.mMenuEditorSettingToolStripButton.Click += new EventHandler(this.mMenuEditorSettingToolStripButton_Click);
            // 
            // mMenuPanel
            // 
            this.mMenuPanel.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left) | AnchorStyles.Right)));
            this.mMenuPanel.AutoScroll = true;
            this.mMenuPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.mMenuPanel.BackColor = Color.FromArgb(152, 180, 194);
            this.mMenuPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mMenuPanel.Location = new Point(9, 39);
            this.mMenuPanel.Name = "mMenuPanel";
            this.mMenuPanel.Size = new Size(693, 281);
            this.mMenuPanel.TabIndex = 5;
            this.mMenuPanel.MouseEnter += new EventHandler(this.mMenuPanel_MouseEnter);
            // 
            // MenuForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.FromArgb(152, 180, 194);
            this.Controls.Add(this.mMenuPanel);
            this.Controls.Add(this.mMenuToolStrip);
            this.Name = "MenuForm";
            this.Size = new Size(710, 330);
            this.Load += new EventHandler(this.MenuForm_Load);
            this.mMenuToolStrip.ResumeLayout(false);
            this.mMenuToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
