namespace MRXManager
{
    using Rentadex.Bellelor.Data.Security;
    using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;
    using System.Runtime.CompilerServices;

    // The colours are user settings of the local profile: Mono saves roaming ones but does not read
    // them back, so a colour chosen in the options would be lost at the next start.
    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.7.0.0")]
    internal sealed class ColorDialogCustomColors : ApplicationSettingsBase
    {
        private static ColorDialogCustomColors defaultInstance = (ColorDialogCustomColors) Synchronized(new ColorDialogCustomColors());
        [DebuggerNonUserCode, DefaultSettingValue("191, 0, 0"), UserScopedSetting]
        public Color Color1
        {
            get
            {
                return (Color) this["Color1"];
            }
            set
            {
                this["Color1"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("0, 255, 191"), UserScopedSetting]
        public Color Color10
        {
            get
            {
                return (Color) this["Color10"];
            }
            set
            {
                this["Color10"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("191, 0, 255"), UserScopedSetting]
        public Color Color11
        {
            get
            {
                return (Color) this["Color11"];
            }
            set
            {
                this["Color11"] = value;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("255, 191, 0"), UserScopedSetting]
        public Color Color12
        {
            get
            {
                return (Color) this["Color12"];
            }
            set
            {
                this["Color12"] = value;
            }
        }

        [DefaultSettingValue("255, 191, 255"), DebuggerNonUserCode, UserScopedSetting]
        public Color Color13
        {
            get
            {
                return (Color) this["Color13"];
            }
            set
            {
                this["Color13"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("191, 255, 255"), DebuggerNonUserCode]
        public Color Color14
        {
            get
            {
                return (Color) this["Color14"];
            }
            set
            {
                this["Color14"] = value;
            }
        }

        [DefaultSettingValue("255, 255, 191"), UserScopedSetting, DebuggerNonUserCode]
        public Color Color15
        {
            get
            {
                return (Color) this["Color15"];
            }
            set
            {
                this["Color15"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("255, 223, 0")]
        public Color Color16
        {
            get
            {
                return (Color) this["Color16"];
            }
            set
            {
                this["Color16"] = value;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("0, 191, 0")]
        public Color Color2
        {
            get
            {
                return (Color) this["Color2"];
            }
            set
            {
                this["Color2"] = value;
            }
        }

        [DefaultSettingValue("0, 0, 191"), DebuggerNonUserCode, UserScopedSetting]
        public Color Color3
        {
            get
            {
                return (Color) this["Color3"];
            }
            set
            {
                this["Color3"] = value;
            }
        }

        [DefaultSettingValue("191, 191, 0"), DebuggerNonUserCode, UserScopedSetting]
        public Color Color4
        {
            get
            {
                return (Color) this["Color4"];
            }
            set
            {
                this["Color4"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("191, 0, 191"), DebuggerNonUserCode]
        public Color Color5
        {
            get
            {
                return (Color) this["Color5"];
            }
            set
            {
                this["Color5"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("0, 191, 191"), DebuggerNonUserCode]
        public Color Color6
        {
            get
            {
                return (Color) this["Color6"];
            }
            set
            {
                this["Color6"] = value;
            }
        }

        [DefaultSettingValue("191, 255, 0"), DebuggerNonUserCode, UserScopedSetting]
        public Color Color7
        {
            get
            {
                return (Color) this["Color7"];
            }
            set
            {
                this["Color7"] = value;
            }
        }

        [DefaultSettingValue("DeepSkyBlue"), UserScopedSetting, DebuggerNonUserCode]
        public Color Color8
        {
            get
            {
                return (Color) this["Color8"];
            }
            set
            {
                this["Color8"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("255, 0, 191"), DebuggerNonUserCode]
        public Color Color9
        {
            get
            {
                return (Color) this["Color9"];
            }
            set
            {
                this["Color9"] = value;
            }
        }

        public static ColorDialogCustomColors Default
        {
            get
            {
                return defaultInstance;
            }
        }
    }

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.7.0.0"), CompilerGenerated]
    internal sealed class MessagePadErrorColors : ApplicationSettingsBase
    {
        private static MessagePadErrorColors defaultInstance = (MessagePadErrorColors) Synchronized(new MessagePadErrorColors());

        public static MessagePadErrorColors Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [DebuggerNonUserCode, DefaultSettingValue("DarkRed"), UserScopedSetting]
        public Color MessagePadErrorColour
        {
            get
            {
                return (Color) this["MessagePadErrorColour"];
            }
            set
            {
                this["MessagePadErrorColour"] = value;
            }
        }
    }

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.7.0.0"), CompilerGenerated]
    internal sealed class MessagePadInformationColors : ApplicationSettingsBase
    {
        private static MessagePadInformationColors defaultInstance = (MessagePadInformationColors) Synchronized(new MessagePadInformationColors());

        public static MessagePadInformationColors Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [DefaultSettingValue("Green"), DebuggerNonUserCode, UserScopedSetting]
        public Color MessagePadInformationColour
        {
            get
            {
                return (Color) this["MessagePadInformationColour"];
            }
            set
            {
                this["MessagePadInformationColour"] = value;
            }
        }
    }

    [CompilerGenerated, GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.7.0.0")]
    internal sealed class MessagePadWarningColors : ApplicationSettingsBase
    {
        private static MessagePadWarningColors defaultInstance = (MessagePadWarningColors) Synchronized(new MessagePadWarningColors());

        public static MessagePadWarningColors Default
        {
            get
            {
                return defaultInstance;
            }
        }

        [UserScopedSetting, DebuggerNonUserCode, DefaultSettingValue("Goldenrod")]
        public Color MessagePadWarningColour
        {
            get
            {
                return (Color) this["MessagePadWarningColour"];
            }
            set
            {
                this["MessagePadWarningColour"] = value;
            }
        }
    }
}
