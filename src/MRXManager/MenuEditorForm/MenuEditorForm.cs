using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using MRXManager.Event;
using MRXManager.MRXData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData;

using CommonMRXData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXData.MRXData;

namespace MRXManager.MenuEditorForm
{
    /// <summary>
    /// The menu tab's "Setting" dialog: the named sets of menu option values and custom frequencies
    /// saved for one model (the option file, MRXData's OptionData). A set can be saved from what the
    /// tab shows, opened back into the tab, renamed or deleted.
    /// </summary>
    public partial class MenuEditorForm : Form
    {
        #region Fields

        /// <summary>
        /// Never null after Initialise, so the model comparisons below never compare against null.
        /// </summary>
        private string mModel = string.Empty;
        private OpenSettingEventHandler mOpenSettingEvent;

        #endregion

        #region Constructor

        public MenuEditorForm()
        {
            try
            {
                InitializeComponent();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorForm.MenuEditorForm", ex);
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Shows the sets saved for the model given (the menu tab's model text).
        /// </summary>
        public void Initialise(string model)
        {
            try
            {
                // A null model is treated as empty. The dialog then lists only sets saved with an
                // empty model.
                mModel = model ?? string.Empty;
                mModelValueLabel.Text = mModel;
                // The option file is read again each time, so the list shows what is on disk
                // rather than an earlier read.
                CommonMRXData.Instance.ReadOptionFile();
                PopulateSettingList();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorForm.Initialise", ex);
            }
        }

        /// <summary>
        /// The handler given the set the user opens.
        /// </summary>
        public void SetOpenSettingEvent(OpenSettingEventHandler openSettingEvent)
        {
            mOpenSettingEvent = openSettingEvent;
        }

        /// <summary>
        /// Sets the texts in the user's language.
        /// </summary>
        public void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuEditorForm.Text", "Settings");
                mModelLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuEditorForm.ModelLabel.Text", "Model");
                mNameLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuEditorForm.NameLabel.Text", "Name");
                mOpenButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuEditorForm.OpenButton.Text", "Open");
                mSaveButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuEditorForm.SaveButton.Text", "Save");
                mRenameButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuEditorForm.RenameButton.Text", "Rename");
                mDeleteButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuEditorForm.DeleteButton.Text", "Delete");
                mCloseButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.MenuEditorForm.CloseButton.Text", "Close");
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorForm.SetLanguages", ex);
            }
        }

        #endregion

        #region Private Methods

        private IEnumerable<MenuConfigurationValue> SettingsOfModel
        {
            // The match is case-sensitive: a set saved for "ABC" is not listed for "abc".
            get { return CommonMRXData.Instance.OptionData.MenuData.Where(setting => string.Compare(setting.RDMDisplay, mModel, false) == 0); }
        }

        private void PopulateSettingList()
        {
            mSettingListBox.Items.Clear();
            // The list holds only names. Open, rename and delete find the set again by name within
            // this model.
            mSettingListBox.Items.AddRange(SettingsOfModel.Select(setting => (object)setting.Name).ToArray());
            UpdateButtonEnabledState();
        }

        private void UpdateButtonEnabledState()
        {
            bool isSettingSelected = mSettingListBox.SelectedItem != null;
            bool isNameGiven = !string.IsNullOrWhiteSpace(mNameTextBox.Text);
            mOpenButton.Enabled = isSettingSelected;
            mDeleteButton.Enabled = isSettingSelected;
            // A set can be renamed only to a non-blank name.
            mRenameButton.Enabled = isSettingSelected && isNameGiven;
            // A set holds the tab's values, so one can be saved only while the tab shows this model.
            mSaveButton.Enabled = isNameGiven && string.Compare(MenuEditorData.Instance.MenuConfigurationValue.RDMDisplay, mModel, false) == 0;
        }

        /// <summary>
        /// A copy of what the menu tab shows, under the name given.
        /// </summary>
        private MenuConfigurationValue CreateSettingFromMenuTab(string name)
        {
            var menuConfigurationValue = MenuEditorData.Instance.MenuConfigurationValue;
            var setting = new MenuConfigurationValue();
            setting.Name = name;
            setting.RDMDisplay = mModel;
            foreach (MenuOptionValue option in menuConfigurationValue.MenuOptionValue)
            {
                // Each option gets a new MenuOptionValue, so the set shares no option objects with
                // the tab.
                setting.AddOption(new MenuOptionValue(option.ID, option.Option, option.Page, option.Value, option.Available));
            }

            var customFrequenciesControl = MenuEditorData.mForm?.customFrequenciesControl;
            if (customFrequenciesControl != null)
            {
                // Always five channels. When the form or its control is absent, the set is saved
                // with no custom frequencies.
                for (int channelIndex = 0; channelIndex < 5; channelIndex++)
                {
                    setting.CustomFrequencies.Add(new CustomFrequency
                    {
                        enabled = customFrequenciesControl.IsEnabled(channelIndex),
                        frequency = customFrequenciesControl.GetFrequency(channelIndex),
                        sonde_line = customFrequenciesControl.IsSonde(channelIndex),
                        cd_enabled = customFrequenciesControl.IsCheckedCd(channelIndex)
                    });
                }
            }
            return setting;
        }

        #endregion

        #region Control Events

        private void MenuEditorForm_Load(object sender, EventArgs e)
        {
            SetLanguages(sender, e);
        }

        private void mSettingListBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (mSettingListBox.SelectedItem != null)
            {
                // Copying the name into the text box raises TextChanged, which re-evaluates the
                // buttons. It also prepares the name for Save or Rename.
                mNameTextBox.Text = mSettingListBox.SelectedItem.ToString();
            }
            UpdateButtonEnabledState();
        }

        private void mNameTextBox_TextChanged(object sender, EventArgs e)
        {
            UpdateButtonEnabledState();
        }

        private void mOpenButton_Click(object sender, EventArgs e)
        {
            try
            {
                string name = mSettingListBox.SelectedItem?.ToString();
                // Name match is exact. If the model somehow has two sets with the same name, the
                // first one opens.
                MenuConfigurationValue setting = SettingsOfModel.FirstOrDefault(menuSetting => menuSetting.Name == name);
                if (setting != null)
                {
                    mOpenSettingEvent?.Invoke(this, new SettingEventArgs(setting));
                    // The dialog closes only when a matching set was found and handed on.
                    Close();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorForm.mOpenButton_Click", ex);
            }
        }

        private void mSaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Stored trimmed. The Save button is enabled only for a non-blank name, so the
                // trimmed name is never empty.
                string name = mNameTextBox.Text.Trim();
                var optionData = CommonMRXData.Instance.OptionData;
                // Saving under a name the model already has replaces that set.
                optionData.DeleteSetting(name, mModel);
                optionData.AddMenuData(CreateSettingFromMenuTab(name));
                optionData.Write();
                PopulateSettingList();
                // Reselects the saved set, which refills the name box and button states.
                mSettingListBox.SelectedItem = name;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorForm.mSaveButton_Click", ex);
            }
        }

        private void mRenameButton_Click(object sender, EventArgs e)
        {
            try
            {
                string name = mSettingListBox.SelectedItem?.ToString();
                string newName = mNameTextBox.Text.Trim();
                var optionData = CommonMRXData.Instance.OptionData;
                // A rename is skipped, with no message, when the model already has a set with the
                // new name. This includes renaming a set to its own name: "A" to "A" does nothing.
                if (name != null && !SettingsOfModel.Any(setting => setting.Name == newName))
                {
                    optionData.RenameSetting(name, mModel, newName);
                    optionData.Write();
                    PopulateSettingList();
                    // The new name is in the list only when the rename found the set. Otherwise
                    // nothing is selected.
                    mSettingListBox.SelectedItem = newName;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorForm.mRenameButton_Click", ex);
            }
        }

        private void mDeleteButton_Click(object sender, EventArgs e)
        {
            try
            {
                string name = mSettingListBox.SelectedItem?.ToString();
                var optionData = CommonMRXData.Instance.OptionData;
                if (name != null)
                {
                    optionData.DeleteSetting(name, mModel);
                    optionData.Write();
                    // Clearing the name, together with repopulating (which drops the selection),
                    // leaves only Close enabled.
                    mNameTextBox.Text = string.Empty;
                    PopulateSettingList();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorForm.mDeleteButton_Click", ex);
            }
        }

        private void mCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion
    }
}
