#pragma warning disable 1591

namespace Rentadex.Bellelor.Desktop.WinForms.Kml {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    public sealed partial class IconPlacemarkTabSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static IconPlacemarkTabSettings defaultInstance = ((IconPlacemarkTabSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new IconPlacemarkTabSettings())));
        
        public static IconPlacemarkTabSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("White_Push_Pin")]
        public string SelectedPlacemarkIconTypeImageResourceName {
            get {
                return ((string)(this["SelectedPlacemarkIconTypeImageResourceName"]));
            }
            set {
                this["SelectedPlacemarkIconTypeImageResourceName"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int PlacemarkIconScale {
            get {
                return ((int)(this["PlacemarkIconScale"]));
            }
            set {
                this["PlacemarkIconScale"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color PlacemarkIconNormalColor {
            get {
                return ((global::System.Drawing.Color)(this["PlacemarkIconNormalColor"]));
            }
            set {
                this["PlacemarkIconNormalColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color PlacemarkIconHighlightColor {
            get {
                return ((global::System.Drawing.Color)(this["PlacemarkIconHighlightColor"]));
            }
            set {
                this["PlacemarkIconHighlightColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("True")]
        public bool ShowPlacemarkDescriptor {
            get {
                return ((bool)(this["ShowPlacemarkDescriptor"]));
            }
            set {
                this["ShowPlacemarkDescriptor"] = value;
            }
        }
    }
}

#pragma warning restore 1591
