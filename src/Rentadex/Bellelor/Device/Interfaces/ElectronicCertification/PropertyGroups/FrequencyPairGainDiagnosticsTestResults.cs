using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Device.Interfaces.ElectronicCertification.PropertyGroups
{
    /// <summary>
    /// Represents a pair of <see cref="GainDiagnosticsTestResult">standard gain diagnostic test
    /// results</see> for both a <see cref="LowFrequencyGainDiagnosticsTestResult">low gain data</see>
    /// and <see cref="HighFrequencyGainDiagnosticsTestResult">high gain</see> frequency gain
    /// diagnostic test results.
    /// </summary>
    public readonly struct FrequencyPairGainDiagnosticsTestResults : IEquatable<FrequencyPairGainDiagnosticsTestResults>
    {
        /// <summary>
        /// Equal only when both the low- and high-frequency results are equal; the inequality
        /// operator below is its exact negation.
        /// </summary>
        public static bool operator ==(FrequencyPairGainDiagnosticsTestResults left,
            FrequencyPairGainDiagnosticsTestResults right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(FrequencyPairGainDiagnosticsTestResults left,
            FrequencyPairGainDiagnosticsTestResults right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gets standard gain diagnostic test results for a low frequency.
        /// </summary>
        [DisplayName("Low Frequency Gain Diagnostics Test Result")]
        public GainDiagnosticsTestResult LowFrequencyGainDiagnosticsTestResult { get; }

        /// <summary>
        /// Gets standard gain diagnostic test results for a high frequency.
        /// </summary>
        [DisplayName("High Frequency Gain Diagnostics Test Result")]
        public GainDiagnosticsTestResult HighFrequencyGainDiagnosticsTestResult { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrequencyPairGainDiagnosticsTestResults"/>.
        /// </summary>
        /// <param name="lowFrequencyGainDiagnosticsTestResult">Standard gain diagnostic test results for a
        /// low frequency.</param>
        /// <param name="highFrequencyGainDiagnosticsTestResult">Standard gain diagnostic test
        /// results for a high frequency.</param>
        [JsonConstructor]
        public FrequencyPairGainDiagnosticsTestResults(GainDiagnosticsTestResult lowFrequencyGainDiagnosticsTestResult,
            GainDiagnosticsTestResult highFrequencyGainDiagnosticsTestResult)
        {
            // The pair is stored as given. Nothing ties the low result to a lower frequency than
            // the high one; only the property names tell them apart.
            this.LowFrequencyGainDiagnosticsTestResult = lowFrequencyGainDiagnosticsTestResult;
            this.HighFrequencyGainDiagnosticsTestResult = highFrequencyGainDiagnosticsTestResult;
        }

        public bool Equals(FrequencyPairGainDiagnosticsTestResults other)
        {
            // Both halves must match, so a pair with its low and high results swapped compares
            // unequal.
            return this.LowFrequencyGainDiagnosticsTestResult.Equals(other.LowFrequencyGainDiagnosticsTestResult) &&
                this.HighFrequencyGainDiagnosticsTestResult.Equals(other.HighFrequencyGainDiagnosticsTestResult);
        }

        public override bool Equals(object obj)
        {
            // A boxed pair is unboxed and compared by value; any other object goes to the base
            // comparison.
            if (!(obj is FrequencyPairGainDiagnosticsTestResults)) return base.Equals(obj);
            return Equals((FrequencyPairGainDiagnosticsTestResults)obj);
        }

        public override int GetHashCode()
        {
            // Because XOR is symmetric, a pair and its swapped counterpart share a hash while
            // still comparing unequal.
            return LowFrequencyGainDiagnosticsTestResult.GetHashCode() ^
                HighFrequencyGainDiagnosticsTestResult.GetHashCode();
        }
    }
}
