namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties {
    
    
    public sealed partial class Settings {
        
        /// <summary>
        /// The installation's data folder (FileManagement.SourceDataDirectory), which MRXRegistry copies into
        /// the user's data folder at every start. Empty: the machine-wide application data folder (ProgramData
        /// under Windows, /usr/share under Mono) and Bellelor\MRXManager, where the installer puts it.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string InstallationDataDirectory {
            get {
                return ((string)(this["InstallationDataDirectory"]));
            }
        }
    }
}
