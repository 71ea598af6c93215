/*
 * Declares the shared enums and small interfaces that describe device regions, modes, settings,
 * log-record properties and certificate kinds for locators and transmitters. There are no methods
 * or state. Meaning is carried by each member's underlying integer and by attributes:
 * DisplayAttribute holds readable names and short names, AmbientValueAttribute attaches short
 * string codes, and [Flags] marks enums whose values combine as bit masks. Reading these
 * attributes takes reflection on the enum fields. Reordering or inserting members shifts the
 * implicit numbers of every later member.
 */
namespace Rentadex.Bellelor.Device.Interfaces {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using System.Diagnostics.CodeAnalysis;
    using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification;
    using Rentadex.Bellelor.Text;
    using Rentadex.Bellelor.Reflection;
    
    /// <summary>
    /// Members number implicitly from Undefined = 0, so the default value is Undefined.
    /// UnitedStates is 1, and the count runs up to FederalCommunicationsCommission = 9.
    /// </summary>
    public enum DeviceRegion {
        Undefined,
        /// <summary>
        /// Every member except Undefined carries an AmbientValue string code. Code that looks up a
        /// region's code has to handle Undefined having none.
        /// </summary>
        [AmbientValue("US")]
        UnitedStates,
        [AmbientValue("GB")]
        NetworkRail,
        [AmbientValue("F")]
        France,
        [AmbientValue("B")]
        Belgium,
        [AmbientValue("DE")]
        Germany,
        [AmbientValue("T")]
        Turkey,
        [AmbientValue("CS")]
        CuesAccupoint,
        [AmbientValue("SC")]
        StakeCenter,
        [AmbientValue("FCC")]
        FederalCommunicationsCommission,
        [AmbientValue("DELPHI")]
        Delphi = 99
    }
    
    /// <summary>
    /// Exposes only a DateTime value. The interface does not fix its DateTimeKind, so each
    /// implementer decides whether it is local or UTC.
    /// </summary>
    public interface IRealTimeClockTimestampable {
        DateTime RealTimeClockDateTime { get; }
    }
    
    public enum MeasurementMethod {
        Metric,
        Imperial
    }
    
    /// <summary>
    /// Error is member 0, so an unset OperationalMode reads as Error.
    /// </summary>
    public enum OperationalMode {
        Error,
        Communication,
        LocateOrTransmit,
        Menu,
        Survey,
        Locked
    }
    
    /// <summary>
    /// Off is 0 and so is the default; DataTransfer is 2.
    /// </summary>
    public enum UnitPowerStatus {
        Off,
        On,
        DataTransfer
    }
    
    namespace ElectronicCertification {
        /// <summary>
        /// Pass is 0, so a default-initialised status reads as Pass rather than Fail.
        /// </summary>
        public enum CertificateStatus {
            Pass,
            Fail
        }
        
        /// <summary>
        /// The Display names give the text shown for each type. The member names themselves are
        /// what Enum.ToString returns.
        /// </summary>
        public enum CertificateType {
            [Display(Name = "Factory Calibration")]
            FactoryCalibration,
            [Display(Name = "eCert™ Validation")]
            ElectronicCertificationValidation,
            /// <summary>
            /// The calibration certificate MRXManager makes from the calibration the rig left in the
            /// locator (its calibration and marker CSVs).
            /// </summary>
            [Display(Name = "Standard")]
            Standard
        }
        
        /// <summary>
        /// A single-member enum whose only use is to carry the trademark display text through its
        /// Display attribute.
        /// </summary>
        public enum Ecert {
            [Display(Name = "eCert™")]
            EcertTrademark
        }
    }
    
    namespace HeaderProperties {
        /// <summary>
        /// The numbers do not line up with DeviceRegion beyond 5. Casting DeviceRegion.Turkey (6)
        /// gives Tiawan (6), and DeviceRegion.Delphi (99) has no CountryCode member, while
        /// CountryCode.Delphi is 7.
        /// </summary>
        public enum CountryCode {
            Row,
            UnitedStates,
            GreatBritain,
            France,
            Belgium,
            Germany,
            Tiawan,
            Delphi
        }
        
        /// <summary>
        /// Backed by a signed byte. SystemLocked = 2 is the same number the implicit sequence would
        /// give.
        /// </summary>
        public enum LockStatus : sbyte {
            Disabled,
            Enabled,
            SystemLocked = 2
        }
    }
}
namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx {
    using System;
    using Rentadex.Bellelor.Device.Interfaces.Settings.Locators.Rx.Properties;
    
    /// <summary>
    /// OperatingMode here is the byte-backed enum from Settings.Locators.Rx.Properties, brought in
    /// by the using directive above.
    /// </summary>
    public interface IRxLogRecord {
        UInt32 LogRecordIdentifier { get; }
        OperatingMode OperatingMode { get; }
        float Frequency { get; }
    }
    
    /// <summary>
    /// The only writable member among these interfaces. Nothing at interface level stops Reference
    /// from being set to null.
    /// </summary>
    public interface ITaggable {
        string Reference { get; set; }
    }
    
    namespace Properties {
        using System;
        using System.ComponentModel;
        using System.ComponentModel.DataAnnotations;
        using Rentadex.Bellelor.Reflection;
        
        public enum AltitudeUnits {
            Invalid,
            Metres
        }
        
        /// <summary>
        /// Backed by a byte and ordered from Full (0) down to Dead (5), so a larger number names a
        /// lower charge state.
        /// </summary>
        public enum BatteryState : byte {
            Full,
            High,
            Medium,
            Low,
            [Display(Name = "Very Low")]
            VeryLow,
            Dead
        }
        
        /// <summary>
        /// Bit flags with no zero member, so default(BatteryTargets) is 0 with no name. Main |
        /// Transmitter gives 5.
        /// </summary>
        [Flags()]
        public enum BatteryTargets {
            Main = 1,
            [Display(ShortName = "RTC", Name = "Real-Time Clock", Description = "A Battery which powers the Real-Time Clock")]
            RealTimeClock = 2,
            /// <summary>
            /// The battery of the transmitter the locator works with, as its usage logs report it.
            /// </summary>
            Transmitter = 4
        }
        
        public enum ElectricalDirection {
            None,
            Forwards,
            Backwards
        }
        
        public enum GeoidUnits {
            Invalid,
            Metres
        }
        
        /// <summary>
        /// None is 0, so an unset fix reads as None; the Display short names give compact labels
        /// such as "PPS".
        /// </summary>
        public enum GpsFix {
            None,
            Autonomous,
            Differential,
            [Display(Name = "Pulse per Second", ShortName = "PPS")]
            PulsePerSecond,
            [Display(Name = "Fixed Real-Time Kinematic", ShortName = "Fixed RTK")]
            FixedRealTimeKinematic,
            [Display(Name = "Floating Real-Time Kinematic", ShortName = "Floating RTK")]
            FloatingRealTimeKinematic,
            Estimated,
            Manual,
            Simulation
        }
        
        /// <summary>
        /// Symmetric around Center (6). The left grades are 1 to 5 with ExtremelyLeft at 1, the
        /// right grades are 7 to 11 with ExtremelyRight at 11, and None is 0.
        /// </summary>
        public enum HorizontalCableLocation {
            None,
            [Display(Name = "Extremely Left")]
            ExtremelyLeft,
            [Display(Name = "Very Left")]
            VeryLeft,
            [Display(Name = "Moderately Left")]
            ModeratelyLeft,
            [Display(Name = "Mildly Left")]
            MildlyLeft,
            [Display(Name = "Marginally Left")]
            MarginallyLeft,
            Center,
            [Display(Name = "Marginally Right")]
            MarginallyRight,
            [Display(Name = "Mildly Right")]
            MildlyRight,
            [Display(Name = "Moderately Right")]
            ModeratelyRight,
            [Display(Name = "Very Right")]
            VeryRight,
            [Display(Name = "Extremely Right")]
            ExtremelyRight
        }
        
        [FlagDisplaySeparatorAttribute(" + ")]
        [Flags()]
        public enum KeypadButtonEvents {
            None = 0,
            [Display(Name = "TX Key")]
            TxKey = 1,
            [Display(Name = "Log Key")]
            LogKey = 2,
            [Display(Name = "Gain Down Key")]
            GainDownKey = 4,
            [Display(Name = "Gain Up Key")]
            GainUpKey = 8,
            [Display(Name = "Function Key")]
            FunctionKey = 16,
            [Display(Name = "Antenna Mode Key")]
            AntennaModeKey = 32,
            [Display(Name = "Power Key")]
            PowerKey = 64,
            [Display(Name = "Log Ticket Key")]
            LogTicketKey = 128
        }
    }
}
namespace Rentadex.Bellelor.Device.Interfaces.Settings {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    using Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx;
    
    /// <summary>
    /// English is 0 and therefore the default language.
    /// </summary>
    public enum Language {
        English,
        French,
        German,
        Dutch,
        Polish,
        Czechoslvakian,
        Slovkian,
        Spanish,
        Portugueese,
        Sweedish,
        Italian,
        Turkish,
        Russian
    }
    
    namespace Locators.Rx.Properties {
        using System;
        using System.ComponentModel;
        using System.ComponentModel.DataAnnotations;
        using System.Diagnostics.CodeAnalysis;
        
        /// <summary>
        /// Byte-backed. None is 0 and UnknownAccessory is 9.
        /// </summary>
        public enum Accessory : byte {
            None,
            [Display(Name = "A-Frame")]
            AFrame,
            [Display(Name = "Marker Ball")]
            MarkerBall,
            [Display(Name = "Single Probe")]
            SingleProbe,
            [Display(Name = "Single Antenna")]
            SingleAntenna,
            [Display(Name = "Current Direction Clamp")]
            CurrentDirectionClamp,
            [Display(Name = "Current Direction Stethoscope")]
            CurrentDirectionStethoscope,
            [Display(Name = "Double Antenna")]
            DoubleAntenna,
            [Display(Name = "Standard Stethoscope")]
            StandardStethoscope,
            [Display(Name = "Unknown Accessory")]
            UnknownAccessory
        }
        
        [Flags()]
        [SuppressMessage("Microsoft.Naming", "CA1714:FlagsEnumsShouldHavePluralNames", Justification="It is entirely possible that some locator vendors will utilise multiple alert-methods simultaneously.")]
        public enum Alerts {
            None = 0,
            Strike = 1,
            Swing = 2
        }
        
        /// <summary>
        /// None sits at 4 rather than 0, so default(AntennaMode) is Peak, not None.
        /// </summary>
        public enum AntennaMode : byte {
            Peak,
            Null,
            Broad,
            All,
            None,
            Accessory,
            [Display(Name = "A-Frame")]
            AFrame,
            [Display(Name = "Peak Plus", ShortName = "Peak+")]
            PeakPlus,
            Guide
        }
        
        public enum AsciiFormat {
            Type1,
            Type2,
            Type3,
            Type4
        }
        
        /// <summary>
        /// The Display short names ("NiMH", "Li") give compact labels; Alkaline is 0 and the
        /// default.
        /// </summary>
        public enum BatteryType {
            Alkaline,
            [Display(Name = "Nickle-Metal Hydride", ShortName = "NiMH")]
            NickleMetalHydride,
            [Display(Name = "Lithium Ion", ShortName = "Li")]
            LithiumIon
        }
        
        public enum BluetoothMode {
            Off,
            On,
            [Display(Name = "Stand By")]
            StandBy
        }
        
        /// <summary>
        /// Off is the last member (3), so the default GpsMode is Internal.
        /// </summary>
        public enum GpsMode {
            Internal,
            External,
            [Display(Name = "External National Marine Electronics Association", ShortName = "ENMEA")]
            ExternalNationalMarineElectronicsAssociation,
            Off
        }
        
        public enum HorizontalCableLocationType {
            Null,
            Guide
        }
        
        public enum LocateMode : byte {
            Line,
            Sonde
        }
        
        /// <summary>
        /// Shares 0 to 2 and 5 to 7 with UtilitySelection by number and name, but 3, 4, 8 and 9
        /// differ. For example, casting GermanPower (3) to UtilitySelection gives
        /// TemporarySurveyMarkings.
        /// </summary>
        public enum MarkerType {
            Disabled,
            Power,
            [Display(Name = "Drinkable-Water")]
            Water,
            [Display(Name = "German Power", ShortName = "PDE")]
            GermanPower,
            Sanitary,
            [Display(Name = "Telephonic Communication", ShortName = "Telecom")]
            TelephonicCommunication,
            Gas,
            [Display(Name = "Cable Television", ShortName = "Cable TV")]
            CableTelevision,
            [Display(Name = "Non-Drinkable Water", ShortName = "PUR")]
            NonDrinkableWater,
            [Display(Name = "French Power", ShortName = "PFR")]
            FrenchPower
        }
        
        /// <summary>
        /// Byte-backed with members 0 (NotDefined) to 19 (Bluetooth). Only NotDefined, Radio, Power
        /// and PassiveAvoidance carry an AmbientValue code, so a code lookup finds nothing for the
        /// other sixteen.
        /// </summary>
        public enum OperatingMode : byte {
            [AmbientValue("INVA")]
            [Display(Name = "Not Defined")]
            NotDefined,
            Active,
            [AmbientValue("RADI")]
            Radio,
            [AmbientValue("POWE")]
            Power,
            [Display(Name = "8000 Fault-Find")]
            EightThousandFaultFind,
            [Display(Name = "Current-Direction Fault-Find")]
            CurrentDirectionFaultFind,
            [Display(Name = "Current Direction")]
            CurrentDirection,
            [Display(Name = "Advanced Current Direction")]
            AdvancedCurrentDirection,
            [AmbientValue("PASI")]
            [Display(Name = "Passive Avoidance")]
            PassiveAvoidance,
            [Display(Name = "Cathodic Protection System")]
            CathodicProtectionSystem,
            [Display(Name = "Cable Television", ShortName = "Cable TV")]
            CableTelevision,
            [Display(Name = "Extremely-Low Frequency")]
            ExtremelyLowFrequency,
            Sonde,
            [Display(Name = "Current-Direction Inverted")]
            CurrentDirectionInverted,
            Marker,
            [Display(Name = "Active Custom")]
            ActiveCustom,
            [Display(Name = "Active Power")]
            ActivePower,
            [Display(Name = "Active Custom Current-Direction")]
            ActiveCustomCurrentDirection,
            Menu,
            Bluetooth
        }
        
        /// <summary>
        /// FiftyHertz is 0 and the default; the Display names give the "50Hz" and "60Hz" labels.
        /// </summary>
        public enum PowerMode {
            [Display(Name = "50Hz")]
            FiftyHertz,
            [Display(Name = "60Hz")]
            SixtyHertz
        }
        
        /// <summary>
        /// Stopped is 0, so a default ticket state reads as Stopped.
        /// </summary>
        public enum TicketState : byte {
            Stopped,
            Started,
            Paused
        }
        
        /// <summary>
        /// Disabled is 0 and the default, and ExcavationLimits is 9.
        /// </summary>
        public enum UtilitySelection {
            Disabled,
            Power,
            [Display(Name = "Drinkable-Water")]
            Water,
            [Display(Name = "Temporary Survey Markings")]
            TemporarySurveyMarkings,
            Sewer,
            [Display(Name = "Telephonic Communication", ShortName = "Telecom")]
            TelephonicCommunication,
            Gas,
            [Display(Name = "Cable Television", ShortName = "Cable TV")]
            CableTelevision,
            Irrigation,
            [Display(Name = "Excavation Limits")]
            ExcavationLimits
        }
        
        public enum UtilityType {
            Distribution,
            Transmission
        }
        
        /// <summary>
        /// Byte-backed and ordered from Off (0) to Maximum (5), so a larger number names a louder
        /// level.
        /// </summary>
        public enum VolumeLevel : byte {
            Off,
            Minimum,
            Low,
            Medium,
            High,
            Maximum
        }
    }
}
namespace Rentadex.Bellelor.Device.Interfaces.Settings.Transmitters.Tx.Properties {
    using System;
    using System.ComponentModel;
    using System.ComponentModel.DataAnnotations;
    
    /// <summary>
    /// StandBy is 0 and the default. Boost (5) comes after MaxPower (4).
    /// </summary>
    public enum Output {
        [Display(Name = "Stand By")]
        StandBy,
        [Display(Name = "Low Power")]
        LowPower,
        [Display(Name = "Medium Power")]
        MediumPower,
        [Display(Name = "High Power")]
        HighPower,
        [Display(Name = "Maximum Power", ShortName = "Max Power")]
        MaxPower,
        Boost
    }
    
    /// <summary>
    /// Holds one member, NotApplicable, which is 0 and so also the default.
    /// </summary>
    public enum Status {
        [Display(Name = "Not Applicable", ShortName = "N/A")]
        NotApplicable
    }
}
