#pragma warning disable 1591

namespace Rentadex.Bellelor.Desktop.WinForms.Kml {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    public sealed partial class ConnectorsPlacemarkSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static ConnectorsPlacemarkSettings defaultInstance = ((ConnectorsPlacemarkSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new ConnectorsPlacemarkSettings())));
        
        public static ConnectorsPlacemarkSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool DisplayPlacemarkConnectors {
            get {
                return ((bool)(this["DisplayPlacemarkConnectors"]));
            }
            set {
                this["DisplayPlacemarkConnectors"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color PlacemarkConnectorColor {
            get {
                return ((global::System.Drawing.Color)(this["PlacemarkConnectorColor"]));
            }
            set {
                this["PlacemarkConnectorColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int PlacemarkConnectorLineThickness {
            get {
                return ((int)(this["PlacemarkConnectorLineThickness"]));
            }
            set {
                this["PlacemarkConnectorLineThickness"] = value;
            }
        }
    }
}

#pragma warning restore 1591
