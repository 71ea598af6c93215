#pragma warning disable 1591

namespace Rentadex.Bellelor.Device.Communication.Properties {
    
    
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.7.0.0")]
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("$RD")]
        public string MessagePrefix {
            get {
                return ((string)(this["MessagePrefix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("\\*(\\d|[A-F])+")]
        public string CheckSumRegexString {
            get {
                return ((string)(this["CheckSumRegexString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int MinimumFirmwareVersionMinorComponentWithPacketDelaySupport {
            get {
                return ((int)(this["MinimumFirmwareVersionMinorComponentWithPacketDelaySupport"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("11")]
        public int MinimumFirmwareVersionBuildComponentWithPacketDelaySupport {
            get {
                return ((int)(this["MinimumFirmwareVersionBuildComponentWithPacketDelaySupport"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int MinimumFirmwareVersionMajorComponentWithPacketDelaySupport {
            get {
                return ((int)(this["MinimumFirmwareVersionMajorComponentWithPacketDelaySupport"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BTS0")]
        public string DeviceAttributeResponseErrorMessagePrefix {
            get {
                return ((string)(this["DeviceAttributeResponseErrorMessagePrefix"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int MaximumNumberOfSupportedCustomFrequencies {
            get {
                return ((int)(this["MaximumNumberOfSupportedCustomFrequencies"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(",")]
        public char FieldSeparationCharacter {
            get {
                return ((char)(this["FieldSeparationCharacter"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("5")]
        public int MinimumNumberOfSupportedCustomFrequencies {
            get {
                return ((int)(this["MinimumNumberOfSupportedCustomFrequencies"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.01")]
        public decimal GpsHeadingScaling {
            get {
                return ((decimal)(this["GpsHeadingScaling"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("0.1")]
        public decimal GpsGroundSpeedScaling {
            get {
                return ((decimal)(this["GpsGroundSpeedScaling"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("MODE")]
        public string OperationalModeReturnValuePrefix {
            get {
                return ((string)(this["OperationalModeReturnValuePrefix"]));
            }
        }
    }
}

#pragma warning restore 1591
