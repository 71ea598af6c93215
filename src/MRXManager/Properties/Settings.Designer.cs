namespace MRXManager.Properties {
    
    
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase {
        
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
        
        public static Settings Default {
            get {
                return defaultInstance;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("4846")]
        public int DeviceUsageLogsDeletionKey {
            get {
                return ((int)(this["DeviceUsageLogsDeletionKey"]));
            }
            set {
                this["DeviceUsageLogsDeletionKey"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("OK")]
        public string ExpectedSuccessfulDeviceUsageLogsDeletionMessage {
            get {
                return ((string)(this["ExpectedSuccessfulDeviceUsageLogsDeletionMessage"]));
            }
            set {
                this["ExpectedSuccessfulDeviceUsageLogsDeletionMessage"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Forwards")]
        public global::Rentadex.Bellelor.Device.Communication.ReadDirection UsageLogGroupReadDirection {
            get {
                return ((global::Rentadex.Bellelor.Device.Communication.ReadDirection)(this["UsageLogGroupReadDirection"]));
            }
            set {
                this["UsageLogGroupReadDirection"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("34")]
        public int ExpectedNumberOfFieldsPerSurveyMeasurementLog {
            get {
                return ((int)(this["ExpectedNumberOfFieldsPerSurveyMeasurementLog"]));
            }
            set {
                this["ExpectedNumberOfFieldsPerSurveyMeasurementLog"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("102")]
        public int ExpectedNumberOfFieldsPerUsageLogGroup {
            get {
                return ((int)(this["ExpectedNumberOfFieldsPerUsageLogGroup"]));
            }
            set {
                this["ExpectedNumberOfFieldsPerUsageLogGroup"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        public char LogRecordLineSeparationString {
            get {
                return ((char)(this["LogRecordLineSeparationString"]));
            }
            set {
                this["LogRecordLineSeparationString"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute(".*{0}.*")]
        public string SurveyReferenceFilterRegexFormatString {
            get {
                return ((string)(this["SurveyReferenceFilterRegexFormatString"]));
            }
            set {
                this["SurveyReferenceFilterRegexFormatString"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("100")]
        public uint MultipleLinePacketDelayMillisecondInterval {
            get {
                return ((uint)(this["MultipleLinePacketDelayMillisecondInterval"]));
            }
            set {
                this["MultipleLinePacketDelayMillisecondInterval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int MaximumNumberOfLogRetrievalReattempts {
            get {
                return ((int)(this["MaximumNumberOfLogRetrievalReattempts"]));
            }
            set {
                this["MaximumNumberOfLogRetrievalReattempts"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Bellelor Desktop Manager EULA.pdf")]
        public string EndUserLicenseAgreementFileName {
            get {
                return ((string)(this["EndUserLicenseAgreementFileName"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firmware")]
        public string ExpectedFirmwareDownloadSubdirectory {
            get {
                return ((string)(this["ExpectedFirmwareDownloadSubdirectory"]));
            }
            set {
                this["ExpectedFirmwareDownloadSubdirectory"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Firmware.xml")]
        public string FirmwareIdentificationFileName {
            get {
                return ((string)(this["FirmwareIdentificationFileName"]));
            }
            set {
                this["FirmwareIdentificationFileName"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int DeviceIdentificationInterval {
            get {
                return ((int)(this["DeviceIdentificationInterval"]));
            }
            set {
                this["DeviceIdentificationInterval"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool IsPacketDelayCommandInUse {
            get {
                return ((bool)(this["IsPacketDelayCommandInUse"]));
            }
            set {
                this["IsPacketDelayCommandInUse"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public uint MaximumUsageLogGroupsPerRead {
            get {
                return ((uint)(this["MaximumUsageLogGroupsPerRead"]));
            }
            set {
                this["MaximumUsageLogGroupsPerRead"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public uint MaximumUsageLogGroupDirectoriesPerRead {
            get {
                return ((uint)(this["MaximumUsageLogGroupDirectoriesPerRead"]));
            }
            set {
                this["MaximumUsageLogGroupDirectoriesPerRead"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("dd/MM/yyyy HH:mm")]
        public string LocatorFlashCsvDateTimeFormat {
            get {
                return ((string)(this["LocatorFlashCsvDateTimeFormat"]));
            }
            set {
                this["LocatorFlashCsvDateTimeFormat"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("dd/MM/yyyy")]
        public string LocatorFlashCsvDateFormat {
            get {
                return ((string)(this["LocatorFlashCsvDateFormat"]));
            }
            set {
                this["LocatorFlashCsvDateFormat"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public uint MaximumSurveyMeasurementLogsPerRead {
            get {
                return ((uint)(this["MaximumSurveyMeasurementLogsPerRead"]));
            }
            set {
                this["MaximumSurveyMeasurementLogsPerRead"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("65536")]
        public int MaximumNumberOfXlsSupportedRows {
            get {
                return ((int)(this["MaximumNumberOfXlsSupportedRows"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("60000")]
        public int MessageConsumerExitWaitTimeout {
            get {
                return ((int)(this["MessageConsumerExitWaitTimeout"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("^{0}\\/((?<LocatorModel>{1})(?<LocatorOption>{2})?|(?<TransmitterModel>TX-({3}" +
            ")))(-(?<RegionCode>{4}))?-(?<Number>\\d+)$")]
        public string RegisterableProductsRegexFormatString {
            get {
                return ((string)(this["RegisterableProductsRegexFormatString"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("2")]
        public int PnpUtilDeviceConnectedAndStoppedOutputMessageInstanceIdLineIndex {
            get {
                return ((int)(this["PnpUtilDeviceConnectedAndStoppedOutputMessageInstanceIdLineIndex"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("3")]
        public int PnpUtilDeviceConnectedAndStoppedOutputMessageDeviceDescriptionLineIndex {
            get {
                return ((int)(this["PnpUtilDeviceConnectedAndStoppedOutputMessageDeviceDescriptionLineIndex"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("RDN System")]
        public string BadDeviceDriverDescriptionText {
            get {
                return ((string)(this["BadDeviceDriverDescriptionText"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("12")]
        public int MaximumNumberOfCommunicationEstablishmentAttempts {
            get {
                return ((int)(this["MaximumNumberOfCommunicationEstablishmentAttempts"]));
            }
            set {
                this["MaximumNumberOfCommunicationEstablishmentAttempts"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("250")]
        public int UsbInstantiationWait
        {
            get
            {
                return ((int)(this["UsbInstantiationWait"]));
            }
            set
            {
                this["UsbInstantiationWait"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>72</string>\r\n  <string>81</string>\r\n  <string>82</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection RegisterableLocatorModels {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["RegisterableLocatorModels"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>1</string>\r\n  <string>3</string>\r\n  <string>3B</string>\r\n  <string>5</string" +
            ">\r\n  <string>5B</string>\r\n  <string>10</string>\r\n  <string>10B</string>\r\n</ArrayOfSt" +
            "ring>")]
        public global::System.Collections.Specialized.StringCollection RegisterableTransmitterModels {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["RegisterableTransmitterModels"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>G</string>\r\n  <string>SG</string>\r\n  <string>USC</string>\r\n  <string>SGUSC</s" +
            "tring>\r\n  <string>MRX</string>\r\n  <string>MRXG</string>\r\n  <string>MRXSG</string>\r\n  " +
            "<string>MRXSGUSC</string>\r\n  <string>E</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection RegisterableLocatorModelOptions {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["RegisterableLocatorModelOptions"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>72</string>\r\n  <string>82</string>\r\n  <string>82G</string>\r\n  <string>82USC</st" +
            "ring>\r\n  <string>82SG</string>\r\n  <string>82SGUSC</string>\r\n  <string>72MRX</string>\r\n " +
            " <string>82MRXG</string>\r\n  <string>82MRXSG</string>\r\n  <string>82MRXSGUSC</string>\r\n  " +
            "<string>82E</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection SupportedProducts {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SupportedProducts"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>82</string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection LocatorModelsSupportingCustomFrequencies {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["LocatorModelsSupportingCustomFrequencies"]));
            }
            set {
                this["LocatorModelsSupportingCustomFrequencies"] = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>USB\\VID_26C0&amp;PID_0009\\Ver.A</string>\r\n  <string>USB\\VID_26C0&amp;PID_0008\\Ver.A<" +
            "/string>\r\n</ArrayOfString>")]
        public global::System.Collections.Specialized.StringCollection SupportedDeviceInstancePaths {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["SupportedDeviceInstancePaths"]));
            }
            set {
                this["SupportedDeviceInstancePaths"] = value;
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w" +
            "3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\">\r\n  " +
            "<string>82SG</string>\r\n  <string>82SGUSC</string>\r\n  <string>72MRX</string>\r\n  <string>" +
            "82MRXG</string>\r\n  <string>82MRXSG</string>\r\n  <string>82MRXSGUSC</string>\r\n</ArrayOfSt" +
            "ring>")]
        public global::System.Collections.Specialized.StringCollection CFISupportedProducts {
            get {
                return ((global::System.Collections.Specialized.StringCollection)(this["CFISupportedProducts"]));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("BELLELOR")]
        public string LogFileNameCipherKey {
            get {
                return ((string)(this["LogFileNameCipherKey"]));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789")]
        public string LogFileNameCipherableCharacters {
            get {
                return ((string)(this["LogFileNameCipherableCharacters"]));
            }
        }
    }
}
