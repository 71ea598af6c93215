using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics.Contracts;

using Rentadex.Bellelor.ExceptionManagement.Exceptions;
using Rentadex.Bellelor.Recursion;
using Rentadex.Bellelor.Reflection;

namespace Rentadex.Bellelor.Device.Communication
{
    /// <summary>
    /// Defines the types of responses possible.
    /// </summary>
    public enum ResponseType
    {
        /// <summary>
        /// Reset Response.
        /// </summary>
        [AmbientValue("RSR")]
        Reset,

        /// <summary>
        /// Forwards Log Data Response.
        /// </summary>
        [AmbientValue("LFR")]
        ReadUsageLogsForwards,

        /// <summary>
        /// Backwards Log Data Response.
        /// </summary>
        [AmbientValue("LBR")]
        ReadUsageLogsBackwards,

        /// <summary>
        /// Log Groups Set Response.
        /// </summary>
        [AmbientValue("DRR")]
        DirectoriesSet,

        /// <summary>
        /// Attribute Read Response.
        /// </summary>
        [AmbientValue("ARR")]
        AttributeRead,

        /// <summary>
        /// Attribute Wrote Response.
        /// </summary>
        [AmbientValue("AWR")]
        AttributeWrite,

        /// <summary>
        /// Log Groups Response.
        /// </summary>
        [AmbientValue("LCR")]
        UsageLogGroupDirectoriesAndUsageLogGroupsCapacity,

        /// <summary>
        /// Log Header Read Response.
        /// </summary>
        [AmbientValue("LHR")]
        GetUsageLogHeaders,

        /// <summary>
        /// Log Pointers Response.
        /// </summary>
        [AmbientValue("LPR")]
        UsageLogGroupPointer,

        /// <summary>
        /// Log's Deleted Response.
        /// </summary>
        [AmbientValue("ULDR")]
        UsageLogGroupsDeleted,

        /// <summary>
        /// Last Survey Measurement Log Index Response.
        /// </summary>
        [AmbientValue("SMLSR")]
        LastSurveyMeasurementLogIndex,

        /// <summary>
        /// Unit Mode Read Response.
        /// </summary>
        [AmbientValue("UMRR")]
        GetUnitMode,

        /// <summary>
        /// Unit Mode Write Response.
        /// </summary>
        [AmbientValue("UMWR")]
        SetUnitMode,

        /// <summary>
        /// Log Pointers Response.
        /// </summary>
        [AmbientValue("SMLPR")]
        SurveyMeasurementLogPointer,

        /// <summary>
        /// Survey Measurement Log's Deleted Response.
        /// </summary>
        [AmbientValue("SMLDR")]
        SurveyMeasurementLogsDeleted,

        /// <summary>
        /// Survey Measurement Logs response to read backwards
        /// </summary>
        [AmbientValue("SMLBR")]
        ReadSurveyMesasurementLogsBackwards,

        /// <summary>
        /// Packet Delay Response.
        /// </summary>
        [AmbientValue("PDR")]
        PacketDelay,

        /// <summary>
        /// End of Transmit Response.
        /// </summary>
        [AmbientValue("$EOT*5E\n")]
        EndOfTransmission,

        /// <summary>
        /// Error Response.
        /// </summary>
        [AmbientValue("ERR")]
        Error,

        /// <summary>
        /// No Response.
        /// </summary>
        [AmbientValue("No Reply")]
        NoReply
    }
}
