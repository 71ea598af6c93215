/*
 * Event data wrapping one MenuConfigurationValue taken from MRXOptionData.
 */
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using MRXOptionData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXOptionData;

namespace MRXManager.Event {
    public class SettingEventArgs : System.EventArgs {
        public MRXOptionData.MenuConfigurationValue mMenuConfigurationValue;

        public SettingEventArgs(MRXOptionData.MenuConfigurationValue menuConfigurationValue) {
            mMenuConfigurationValue = menuConfigurationValue;
        }
    }
}
