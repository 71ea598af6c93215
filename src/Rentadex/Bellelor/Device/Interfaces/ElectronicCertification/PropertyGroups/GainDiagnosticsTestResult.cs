using Newtonsoft.Json;
using Rentadex.Bellelor.Data.DataSymbols;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Device.Interfaces.ElectronicCertification.PropertyGroups
{
    /// <summary>
    /// Represents a standard gain diagnostic test result.
    /// </summary>
    public readonly struct GainDiagnosticsTestResult : IEquatable<GainDiagnosticsTestResult>
    {
        /// <summary>
        /// Equal only when all four values match exactly; the inequality operator below is its
        /// exact negation.
        /// </summary>
        public static bool operator ==(GainDiagnosticsTestResult left, GainDiagnosticsTestResult right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(GainDiagnosticsTestResult left, GainDiagnosticsTestResult right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gets the measured high gain value.
        /// </summary>
        [DisplayName("Measured High Gain")]
        [DecibelsDataSymbol]
        public float MeasuredHighGain { get; }

        /// <summary>
        /// Gets the high gain upper limit.
        /// </summary>
        [DisplayName("High Limit High Gain")]
        [DecibelsDataSymbol]
        public float HighLimitHighGain { get; }

        /// <summary>
        /// Gets the high gain lower limit.
        /// </summary>
        [DisplayName("Low Limit High Gain")]
        [DecibelsDataSymbol]
        public float LowLimitHighGain { get; }

        /// <summary>
        /// Gets a value indicating whether the test is successful.
        /// </summary>
        [DisplayName("Is Test Successful?")]
        public bool IsTestSuccessful { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="GainDiagnosticsTestResult"/> struct.
        /// </summary>
        /// <param name="measuredHighGain">The measured high gain value.</param>
        /// <param name="highLimitHighGain">The high gain upper limit.</param>
        /// <param name="lowLimitHighGain">The high gain lower limit.</param>
        /// <param name="isTestSuccessful">A value indicating whether the test is successful.</param>
        [JsonConstructor]
        public GainDiagnosticsTestResult(float measuredHighGain, float highLimitHighGain, float lowLimitHighGain,
            bool isTestSuccessful)
        {
            // The limits are not checked against each other or against the measurement.
            // IsTestSuccessful is stored as given, not computed from MeasuredHighGain lying
            // between the limits.
            this.MeasuredHighGain = measuredHighGain;
            this.HighLimitHighGain = highLimitHighGain;
            this.LowLimitHighGain = lowLimitHighGain;
            this.IsTestSuccessful = isTestSuccessful;
        }

        public bool Equals(GainDiagnosticsTestResult other)
        {
            // Float comparison is exact, so gains that differ only in the last bit compare
            // unequal, while NaN equals NaN.
            return this.MeasuredHighGain.Equals(other.MeasuredHighGain) &&
                this.HighLimitHighGain.Equals(other.HighLimitHighGain) &&
                this.LowLimitHighGain.Equals(other.LowLimitHighGain) && this.IsTestSuccessful.Equals(other.IsTestSuccessful);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is GainDiagnosticsTestResult)) return base.Equals(obj);
            return Equals((GainDiagnosticsTestResult)obj);
        }

        public override int GetHashCode()
        {
            // The hash must keep using the same four members as Equals, so that equal results
            // always hash alike.
            return MeasuredHighGain.GetHashCode() ^ HighLimitHighGain.GetHashCode() ^
                LowLimitHighGain.GetHashCode() ^ IsTestSuccessful.GetHashCode();
        }
    }
}
