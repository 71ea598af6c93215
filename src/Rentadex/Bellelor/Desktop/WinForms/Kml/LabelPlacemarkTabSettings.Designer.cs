#pragma warning disable 1591

namespace Rentadex.Bellelor.Desktop.WinForms.Kml {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    public sealed partial class LabelPlacemarkTabSettings : global::System.Configuration.ApplicationSettingsBase {
        
        private static LabelPlacemarkTabSettings defaultInstance = ((LabelPlacemarkTabSettings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new LabelPlacemarkTabSettings())));
        
        public static LabelPlacemarkTabSettings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public int PlacemarkLabelSize {
            get {
                return ((int)(this["PlacemarkLabelSize"]));
            }
            set {
                this["PlacemarkLabelSize"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color PlacemarkLabelNormalColor {
            get {
                return ((global::System.Drawing.Color)(this["PlacemarkLabelNormalColor"]));
            }
            set {
                this["PlacemarkLabelNormalColor"] = value;
            }
        }
        
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Blue")]
        public global::System.Drawing.Color PlacemarkLabelHighlightColor {
            get {
                return ((global::System.Drawing.Color)(this["PlacemarkLabelHighlightColor"]));
            }
            set {
                this["PlacemarkLabelHighlightColor"] = value;
            }
        }
    }
}

#pragma warning restore 1591
