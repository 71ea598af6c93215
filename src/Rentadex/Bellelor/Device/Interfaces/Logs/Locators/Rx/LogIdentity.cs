/*
 * Identifies one log record by the pair of its numeric identifier and its real-time clock
 * timestamp. The operators, both Equals overloads, GetHashCode and ToString all use exactly that
 * pair, so two identities are equal whenever both fields match.
 */
namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx
{
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;



    public class LogIdentity : IEquatable<LogIdentity>
    {
        public override string ToString()
            => $"{nameof(LogRecordIdentifier)} = {LogRecordIdentifier}, {nameof(RealTimeClockDateTime)} = {RealTimeClockDateTime}";

        /// <summary>
        /// object.Equals treats two nulls as equal and one null as unequal; otherwise it calls the
        /// virtual Equals(object) on left, so a derived override is used.
        /// </summary>
        public static bool operator ==(LogIdentity left, LogIdentity right)
            => object.Equals(left, right);

        public static bool operator !=(LogIdentity left, LogIdentity right)
            => !object.Equals(left, right);



        [DisplayName("Log Record Identifier")]
        public uint LogRecordIdentifier { get; }

        [DisplayName("Real-Time Clock Date Time")]
        public DateTime RealTimeClockDateTime { get; }



        [JsonConstructor]
        public LogIdentity(uint logRecordIdentifier, DateTime realTimeClockDateTime)
            => (LogRecordIdentifier, RealTimeClockDateTime)
                = (logRecordIdentifier, realTimeClockDateTime);


        #region Equality and Comparison

        /// <summary>
        /// Returns false for null before any member of other is read; the timestamps are compared
        /// with DateTime.Equals, which compares ticks.
        /// </summary>
        public bool Equals(LogIdentity other)
            =>      !(other is null)
            &&      LogRecordIdentifier  .Equals(other.LogRecordIdentifier  )
            &&      RealTimeClockDateTime.Equals(other.RealTimeClockDateTime)
            ;

        public override bool Equals(object obj)
            => obj is LogIdentity other
            ?  Equals(other)
            :  base.Equals(obj);

        public override int GetHashCode()
            =>      LogRecordIdentifier  .GetHashCode()
            ^       RealTimeClockDateTime.GetHashCode();
        #endregion
    }
}
