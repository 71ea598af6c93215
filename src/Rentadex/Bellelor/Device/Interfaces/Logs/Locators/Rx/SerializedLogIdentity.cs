/*
 * Extends a log identity with two strings: the record's path inside the log's records and the path
 * of the log file. Two identities match only when the identifier, the timestamp and both strings
 * all match. The base comparison runs first, then the strings are compared, and a null string
 * equals only another null.
 */
namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;



    /// <summary>
    /// Presents details identifying a single, deserialized log record.
    /// </summary>
    public sealed class SerializedLogIdentity
        : LogIdentity,
          IEquatable<SerializedLogIdentity>
    {
        public override string ToString()
            => $"{base.ToString()}, {nameof(LogRecordSerializationPath)} = \"{LogRecordSerializationPath}\", {nameof(FilePath)} = \"{FilePath}\".";

        /// <summary>
        /// Deals with a null left operand here, then uses the typed Equals, which returns false
        /// when right is null.
        /// </summary>
        public static bool operator ==(SerializedLogIdentity left, SerializedLogIdentity right)
            => left is null ? right is null : left.Equals(right);

        public static bool operator !=(SerializedLogIdentity left, SerializedLogIdentity right)
            => !(left is null ? right is null : left.Equals(right));



        /// <summary>
        /// The path to the <see cref="ILogRecord"/> within <see cref="ILog.Records"/>.
        /// </summary>
        [DisplayName("Serialization Path")]
        public string LogRecordSerializationPath { get; }

        /// <summary>
        /// A path that points to the <see cref="ILog"/> file.
        /// </summary>
        [DisplayName("File Path")]
        public string FilePath { get; }



        [JsonConstructor]
        public SerializedLogIdentity(uint logRecordIdentifier, DateTime realTimeClockDateTime, string logRecordSerializationPath, string filePath)
            : base                  (    logRecordIdentifier,     realTimeClockDateTime)
            => (LogRecordSerializationPath, FilePath)
                = (logRecordSerializationPath, filePath);


        #region Equality and Comparison

        /// <summary>
        /// base.Equals binds to LogIdentity.Equals(LogIdentity), which returns false on null, so
        /// other's strings are read only when other is non-null; the strings are compared ordinally
        /// and case-sensitively.
        /// </summary>
        public bool Equals(SerializedLogIdentity other)
            =>    base                     .Equals(other)
            &&    (LogRecordSerializationPath?.Equals(other.LogRecordSerializationPath) ?? other.LogRecordSerializationPath == null)
            &&    (     FilePath              ?.Equals(other.FilePath                ) ?? other.FilePath                 == null)
            ;

        /// <summary>
        /// An object that is a LogIdentity but not a SerializedLogIdentity falls to the base
        /// override, which compares only the identifier and the timestamp.
        /// </summary>
        public override bool Equals(object obj)
            => obj is SerializedLogIdentity other
            ?  Equals(other)
            :  base.Equals(obj);

        public override int GetHashCode()
            => base.GetHashCode()
            ^  LogRecordSerializationPath?.GetHashCode() ?? 0
            ^       FilePath              ?.GetHashCode()
            ?? 0;
        #endregion
    }
}
