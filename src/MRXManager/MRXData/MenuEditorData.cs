using System;
using System.Collections.Generic;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData;

namespace MRXManager.MRXData
{
    /// <summary>
    /// The menu tab's data: every model's menu configuration built from the configuration file,
    /// the values the tab's widgets hold for the model shown, and a saved "Setting" waiting to be
    /// applied to the next build of the tab.
    /// </summary>
    public class MenuEditorData
    {
        #region Fields

        /// <summary>
        /// The menu tab that last built its widgets; the "Setting" dialog takes the custom
        /// frequencies from its control.
        /// </summary>
        public static MenuForm.MenuForm mForm;

        private readonly List<MenuConfiguration> mMenuConfiguration = new List<MenuConfiguration>();
        private readonly MenuConfigurationValue mMenuConfigurationValue = new MenuConfigurationValue();
        private readonly MenuConfigurationValue mMenuSettingValue = new MenuConfigurationValue();

        #endregion

        #region Properties

        /// <summary>
        /// The one instance the menu tab and its dialogs share.
        /// </summary>
        public static MenuEditorData Instance { get; } = new MenuEditorData();

        /// <summary>
        /// One menu configuration per model in the configuration file.
        /// </summary>
        public List<MenuConfiguration> MenuConfiguration
        {
            get { return mMenuConfiguration; }
        }

        /// <summary>
        /// The option values shown by the tab's widgets for the model selected.
        /// </summary>
        public MenuConfigurationValue MenuConfigurationValue
        {
            get { return mMenuConfigurationValue; }
        }

        /// <summary>
        /// A saved setting chosen in the "Setting" dialog; applied once to the next build of the
        /// tab for its model, then cleared.
        /// </summary>
        public MenuConfigurationValue MenuSettingValue
        {
            get { return mMenuSettingValue; }
        }

        #endregion

        #region Constructor

        private MenuEditorData()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Empties the model configurations and the widget values; a saved setting waiting to be
        /// applied is kept.
        /// </summary>
        public void Clear()
        {
            try
            {
                mMenuConfiguration.Clear();
                mMenuConfigurationValue.Clear();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorData.Clear", ex);
            }
        }

        /// <summary>
        /// Brings the settings read from the connected locator into the configuration about to be
        /// shown. The locator's ASCII protocol gives only its custom frequencies, which the
        /// CUSTFREQ widget takes from ConnectionManager's LocatorSettingData itself; so the options
        /// keep their configuration values, and a configuration is only checked to be there.
        /// </summary>
        /// <param name="menuConfiguration">The configuration of the model selected; null when the
        /// configuration file has none for it.</param>
        public void ReadLocatorSettings(ref MenuConfiguration menuConfiguration)
        {
            try
            {
                if (menuConfiguration == null)
                {
                    ExceptionLog.Instance.Write("MenuEditorData.ReadLocatorSettings: no menu configuration for the model selected");
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("MenuEditorData.ReadLocatorSettings", ex);
            }
        }

        #endregion
    }
}
