using System;
using System.ComponentModel;
using Rentadex.Bellelor.Reflection;

namespace Rentadex.Bellelor.Device.Communication
{
    /// <summary>
    /// Defines the various types of commands that may be sent.
    /// </summary>
    public enum CommandType
    {
        /// <summary>
        /// Reset Command.
        /// </summary>
        [AmbientValue("RSC")]
        Reset,

        /// <summary>
        /// Persist Connection Command.
        /// </summary>
        [AmbientValue("ALC")]
        PersistConnection,

        /// <summary>
        /// Disconnect Command.
        /// </summary>
        [AmbientValue("DCC")]
        Disconnect,

        /// <summary>
        /// Packet Delay Command.
        /// </summary>
        [AmbientValue("PDC")]
        PacketDelay,

        /// <summary>
        /// Sets Locator's Fields to default settings.
        /// </summary>
        [AmbientValue("FGC")]
        SetFieldsToPreset,

        /// <summary>
        /// Sets Fields Command.
        /// </summary>
        [AmbientValue("FSC")]
        SetFields,

        /// <summary>
        /// Unsets Fields Command.
        /// </summary>
        [AmbientValue("RDC")]
        UnsetFields,

        /// <summary>
        /// Gets the Locator's Log's Currently Set Fields Command.
        /// </summary>
        [AmbientValue("FLC")]
        GetSetFields,

        /// <summary>
        /// Set Log Folders Command.
        /// </summary>
        [AmbientValue("DRC")]
        SetDirectories,

        /// <summary>
        /// Forward Read Command.
        /// </summary>
        [AmbientValue("LFC")]
        ReadUsageLogGroupsForwards,

        /// <summary>
        /// Backward Read Command.
        /// </summary>
        [AmbientValue("LBC")]
        ReadUsageLogGroupsBackwards,

        /// <summary>
        /// Log Points Command.
        /// </summary>
        [AmbientValue("LPC")]
        UsageLogGroupPointer,

        /// <summary>
        /// Property Setting for Log Data.
        /// </summary>
        [AmbientValue("LCC")]
        GetUsageLogGroupDirectoriesAndUsageLogGroupsCapacities,

        /// <summary>
        /// Option to Compress Data Command.
        /// </summary>
        [AmbientValue("CEC")]
        SetDataCompression,

        /// <summary>
        /// Read Attribute Command.
        /// </summary>
        [AmbientValue("ARC")]
        ReadAttribute,

        /// <summary>
        /// Read Attributes Command.
        /// </summary>
        [AmbientValue("AMC")]
        ReadAttributes,

        /// <summary>
        /// Write Attribute Command.
        /// </summary>
        [AmbientValue("AWC")]
        WriteAttribute,

        /// <summary>
        /// Sends GPS data in binary form.
        /// </summary>
        [AmbientValue("GBC")]
        SendGpsBinaryData,

        /// <summary>
        /// Get Current Mode Command
        /// </summary>
        [AmbientValue("MCC")]
        GetCurrentMode,

        /// <summary>
        /// Update Locator's Lock Settings
        /// </summary>
        [AmbientValue("LKSC")]
        UpdateLockSettings,

        /// <summary>
        /// Unlock Locator
        /// </summary>
        [AmbientValue("ULKC")]
        Unlock,

        /// <summary>
        /// Locator Usage Log Headers Command.
        /// </summary>
        [AmbientValue("LHC")]
        GetUsageLogHeaders,

        /// <summary>
        /// Locator Debug Command.
        /// </summary>
        [AmbientValue("LDC")]
        DebugLocator,

        /// <summary>
        /// Locator Firmware Upgrade Command.
        /// </summary>
        [AmbientValue("FUGC")]
        InitiateFirmwareUpgrade,

        /// <summary>
        /// Firmware Data Part Upload Command.
        /// </summary>
        [AmbientValue("FUSC")]
        UploadFirmwareModule,

        /// <summary>
        /// Firmware Data Part End Command.
        /// </summary>
        [AmbientValue("FUEC")]
        CompleteFirmwareModuleUpload,

        /// <summary>
        /// Firmware Activate Command.
        /// </summary>
        [AmbientValue("FUAC")]
        ActivateFirmware,

        /// <summary>
        /// Electronic Certification
        /// </summary>
        [AmbientValue("ECC")]
        ElectronicCertification,

        /// <summary>
        /// Protocol Notification
        /// </summary>
        [AmbientValue("C")]
        ProtocolNotification,

        /// <summary>
        /// Delete Usage Log Groups
        /// </summary>
        [AmbientValue("ULDC")]
        DeleteUsageLogs,

        /// <summary>
        /// Survey Measurement Log Backward Read Command.
        /// </summary>
        [AmbientValue("SMLBC")]
        ReadSurveyMesasurementLogsBackwards,

        /// <summary>
        /// Delete Survey Measurement Logs
        /// </summary>
        [AmbientValue("SMLDC")]
        DeleteSurveyMeasurementLogs,

        /// <summary>
        /// Survey Measurement Log Pointer Command.
        /// </summary>
        [AmbientValue("SMLPC")]
        SurveyMeasurementLogPointer,

        /// <summary>
        /// Last Survey Measurement Log Index Command.
        /// </summary>
        [AmbientValue("SMLSC")]
        GetLastSurveyMeasurementLogIndex,

        /// <summary>
        /// Get Unit Mode Command
        /// </summary>
        [AmbientValue("UMRC")]
        GetUnitMode,

        /// <summary>
        /// Set Unit Mode Command
        /// </summary>
        [AmbientValue("UMWC")]
        SetUnitMode,

        /// <summary>
        /// Generate a Random Number Command
        /// </summary>
        [AmbientValue("RNC")]
        GenerateRandomNumber,

        /// <summary>
        /// Get Authentication Hash Command
        /// </summary>
        [AmbientValue("ATHC")]
        GetAuthenticationHash,

        /// <summary>
        /// Subscribe command.
        /// </summary>
        [AmbientValue("SBFC")]
        Subscribe
    }
}
