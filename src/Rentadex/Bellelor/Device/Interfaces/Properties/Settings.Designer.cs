namespace Rentadex.Bellelor.Device.Interfaces.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.8.1.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("^(?<Classification>[A-Z0-9]+)/(?<Model>[A-Z]*[0-9]+)(?<Option>[A-Z0-9]*?)(-(?<Region>[A-Z]+))?-(?<SerialNumber>[0-9]+)$")]
        public string IntegratedFinancialSystemsSerialNumberRegexString {
            get {
                return ((string)(this["IntegratedFinancialSystemsSerialNumberRegexString"]));
            }
        }
    }
}
