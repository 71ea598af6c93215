#pragma warning disable 1591

namespace Rentadex.Bellelor.Desktop.WinForms.Kml {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    public sealed partial class KmlPlacemarkIconTypeUrls : global::System.Configuration.ApplicationSettingsBase {
        
        private static KmlPlacemarkIconTypeUrls defaultInstance = ((KmlPlacemarkIconTypeUrls)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new KmlPlacemarkIconTypeUrls())));
        
        public static KmlPlacemarkIconTypeUrls Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/pushpin/wht-pushpin.png")]
        public string White_Push_Pin {
            get {
                return ((string)(this["White_Push_Pin"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-blank.png")]
        public string White_Bubble_Pin {
            get {
                return ((string)(this["White_Bubble_Pin"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-circle.png")]
        public string White_Bubble_Pin_with_Circle {
            get {
                return ((string)(this["White_Bubble_Pin_with_Circle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-square.png")]
        public string White_Bubble_Pin_with_Square {
            get {
                return ((string)(this["White_Bubble_Pin_with_Square"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-diamond.png")]
        public string White_Bubble_Pin_with_Diamond {
            get {
                return ((string)(this["White_Bubble_Pin_with_Diamond"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-stars.png")]
        public string White_Bubble_Pin_with_Star {
            get {
                return ((string)(this["White_Bubble_Pin_with_Star"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-blank-lv.png")]
        public string White_Rounded_Placemark_Square {
            get {
                return ((string)(this["White_Rounded_Placemark_Square"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-circle-lv.png")]
        public string White_Rounded_Placemark_Square_with_Circle {
            get {
                return ((string)(this["White_Rounded_Placemark_Square_with_Circle"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-square-lv.png")]
        public string White_Rounded_Placemark_Square_with_Square {
            get {
                return ((string)(this["White_Rounded_Placemark_Square_with_Square"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-diamond-lv.png")]
        public string White_Rounded_Placemark_Square_with_Diamond {
            get {
                return ((string)(this["White_Rounded_Placemark_Square_with_Diamond"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/paddle/wht-stars-lv.png")]
        public string White_Rounded_Placemark_Square_with_Star {
            get {
                return ((string)(this["White_Rounded_Placemark_Square_with_Star"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/shapes/placemark_square.png")]
        public string White_Placemark_Square_with_Square {
            get {
                return ((string)(this["White_Placemark_Square_with_Square"]));
            }
        }
        
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("http://maps.google.com/mapfiles/kml/shapes/placemark_circle.png")]
        public string White_Placemark_Circle_with_Square {
            get {
                return ((string)(this["White_Placemark_Circle_with_Square"]));
            }
        }
    }
}

#pragma warning restore 1591
