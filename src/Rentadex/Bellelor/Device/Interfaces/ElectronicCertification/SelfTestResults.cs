using Newtonsoft.Json;
using Rentadex.Bellelor.Data.DataSymbols;
using Rentadex.Bellelor.Device.Interfaces.ElectronicCertification.PropertyGroups;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Device.Interfaces.ElectronicCertification
{
    /// <summary>
    /// The results of a locator self test.
    /// </summary>
    public readonly struct SelfTestResults : IEquatable<SelfTestResults>
    {
        /// <summary>
        /// Equality runs member by member over all twelve properties, descending into the nested
        /// gain results.
        /// </summary>
        public static bool operator ==(SelfTestResults left, SelfTestResults right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(SelfTestResults left, SelfTestResults right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gets the battery voltage recorded at the time of the test.
        /// </summary>
        [DisplayName("Battery Voltage")]
        [VoltageDataSymbol]
        public float BatteryVoltage { get; }

        /// <summary>
        /// Gets the lower battery voltage limit at the time of the test.
        /// </summary>
        [DisplayName("Lower Battery Voltage Limit")]
        [VoltageDataSymbol]
        public float LowerBatteryVoltageLimit { get; }

        /// <summary>
        /// Gets a value indicating whether a lithium-ion battery pack is connected.
        /// </summary>
        [DisplayName("Is Lithium-Ion Battery Pack Connected?")]
        public bool IsLithiumIonBatteryPackConnected { get; }

        /// <summary>
        /// Gets a value indicating whether battery tests were successful.
        /// </summary>
        [DisplayName("Are Battery Tests Successful?")]
        public bool AreBatteryTestsSuccessful { get; }

        /// <summary>
        /// Gets gain diagnostic data for the device while the antenna is set to the "Top" setting.
        /// </summary>
        /// <value>The gain diagnostics data for this test.</value>
        [DisplayName("Top Gain Diagnostics Test Results")]
        public FrequencyPairGainDiagnosticsTestResults TopGainDiagnosticsTestResults { get; }

        /// <summary>
        /// Gets gain diagnostic data for the device while the antenna is set to the "Bottom" setting.
        /// </summary>
        /// <value>The gain diagnostics data for this test.</value>
        [DisplayName("Bottom Gain Diagnostics Test Results")]
        public FrequencyPairGainDiagnosticsTestResults BottomGainDiagnosticsTestResults { get; }

        /// <summary>
        /// Gets gain diagnostic data for the device while the antenna is set to the "Top Vertical" setting.
        /// </summary>
        /// <value>The gain diagnostics data for this test.</value>
        [DisplayName("Top Vertical Gain Diagnostics Test Results")]
        public FrequencyPairGainDiagnosticsTestResults TopVerticalGainDiagnosticsTestResults { get; }

        /// <summary>
        /// Gets gain diagnostic data for the device while the antenna is set to the "Bottom Vertical" setting.
        /// </summary>
        /// <value>The gain diagnostics data for this test.</value>
        [DisplayName("Bottom Vertical Gain Diagnostics Test Results")]
        public FrequencyPairGainDiagnosticsTestResults BottomVerticalGainDiagnosticsTestResults { get; }

        /// <summary>
        /// Gets gain diagnostic data for the device while the antenna is set to the "M90" setting.
        /// </summary>
        /// <value>The gain diagnostics data for this test.</value>
        [DisplayName("M90 Gain Diagnostics Test Results")]
        public FrequencyPairGainDiagnosticsTestResults M90GainDiagnosticsTestResults { get; }

        /// <summary>
        /// Gets gain diagnostic data for the device while the antenna is set to the "Horizontal Ratio" setting.
        /// </summary>
        /// <value>The gain diagnostics data for this test.</value>
        [DisplayName("Horizontal Ratio Gain Diagnostics Test Results")]
        public FrequencyPairGainDiagnosticsTestResults HorizontalRatioGainDiagnosticsTestResults { get; }

        /// <summary>
        /// Gets gain diagnostic data for the device while the antenna is set to the "Vertical Ratio" setting.
        /// </summary>
        /// <value>The gain diagnostics data for this test.</value>
        [DisplayName("Vertical Ratio Gain Diagnostics Test Results")]
        public FrequencyPairGainDiagnosticsTestResults VerticalRatioGainDiagnosticsTestResults { get; }

        /// <summary>
        /// Gets a value indicating whether all tests are successful.
        /// </summary>
        [DisplayName("Are All Tests Successful?")]
        public bool AreAllTestsSuccessful { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="SelfTestResults"/> struct.
        /// </summary>
        [JsonConstructor]
        public SelfTestResults(float batteryVoltage, float lowerBatteryVoltageLimit,
            bool isLithiumIonBatteryPackConnected, bool areBatteryTestsSuccessful,
            FrequencyPairGainDiagnosticsTestResults topGainDiagnosticsTestResults,
            FrequencyPairGainDiagnosticsTestResults bottomGainDiagnosticsTestResults,
            FrequencyPairGainDiagnosticsTestResults topVerticalGainDiagnosticsTestResults,
            FrequencyPairGainDiagnosticsTestResults bottomVerticalGainDiagnosticsTestResults,
            FrequencyPairGainDiagnosticsTestResults m90GainDiagnosticsTestResults,
            FrequencyPairGainDiagnosticsTestResults horizontalRatioGainDiagnosticsTestResults,
            FrequencyPairGainDiagnosticsTestResults verticalRatioGainDiagnosticsTestResults,
            bool areAllTestsSuccessful)
        {
            // Json.NET matches these parameter names to property names. A renamed parameter leaves
            // its property at its default on deserialization, with no error raised.
            this.BatteryVoltage = batteryVoltage;
            this.LowerBatteryVoltageLimit = lowerBatteryVoltageLimit;
            this.IsLithiumIonBatteryPackConnected = isLithiumIonBatteryPackConnected;
            this.AreBatteryTestsSuccessful = areBatteryTestsSuccessful;
            this.TopGainDiagnosticsTestResults = topGainDiagnosticsTestResults;
            this.BottomGainDiagnosticsTestResults = bottomGainDiagnosticsTestResults;
            this.TopVerticalGainDiagnosticsTestResults = topVerticalGainDiagnosticsTestResults;
            this.BottomVerticalGainDiagnosticsTestResults = bottomVerticalGainDiagnosticsTestResults;
            this.M90GainDiagnosticsTestResults = m90GainDiagnosticsTestResults;
            this.HorizontalRatioGainDiagnosticsTestResults = horizontalRatioGainDiagnosticsTestResults;
            this.VerticalRatioGainDiagnosticsTestResults = verticalRatioGainDiagnosticsTestResults;
            // The overall flag is stored as given, not derived from the battery and gain flags,
            // and nothing checks that they agree.
            this.AreAllTestsSuccessful = areAllTestsSuccessful;
        }

        public bool Equals(SelfTestResults other)
        {
            // float.Equals treats NaN as equal to NaN, unlike ==, so a result holding a NaN
            // voltage still equals itself and works as a dictionary key.
            return this.BatteryVoltage.Equals(other.BatteryVoltage) &&
                this.LowerBatteryVoltageLimit.Equals(other.LowerBatteryVoltageLimit) &&
                this.IsLithiumIonBatteryPackConnected.Equals(other.IsLithiumIonBatteryPackConnected) &&
                this.AreBatteryTestsSuccessful.Equals(other.AreBatteryTestsSuccessful) &&
                this.TopGainDiagnosticsTestResults.Equals(other.TopGainDiagnosticsTestResults) &&
                this.BottomGainDiagnosticsTestResults.Equals(other.BottomGainDiagnosticsTestResults) &&
                this.TopVerticalGainDiagnosticsTestResults.Equals(other.TopVerticalGainDiagnosticsTestResults) &&
                this.BottomVerticalGainDiagnosticsTestResults.Equals(other.BottomVerticalGainDiagnosticsTestResults) &&
                this.M90GainDiagnosticsTestResults.Equals(other.M90GainDiagnosticsTestResults) &&
                this.HorizontalRatioGainDiagnosticsTestResults.Equals(other.HorizontalRatioGainDiagnosticsTestResults) &&
                this.VerticalRatioGainDiagnosticsTestResults.Equals(other.VerticalRatioGainDiagnosticsTestResults) &&
                this.AreAllTestsSuccessful.Equals(other.AreAllTestsSuccessful);
        }

        public override bool Equals(object obj)
        {
            if (!(obj is SelfTestResults)) return base.Equals(obj);
            return Equals((SelfTestResults)obj);
        }

        public override int GetHashCode()
        {
            // The member hashes are XORed, so two identical nested results cancel each other out.
            // For example, equal top and bottom gain results add nothing to the hash.
            return BatteryVoltage.GetHashCode() ^ LowerBatteryVoltageLimit.GetHashCode() ^
                IsLithiumIonBatteryPackConnected.GetHashCode() ^ AreBatteryTestsSuccessful.GetHashCode() ^
                TopGainDiagnosticsTestResults.GetHashCode() ^ BottomGainDiagnosticsTestResults.GetHashCode() ^
                TopVerticalGainDiagnosticsTestResults.GetHashCode() ^ BottomVerticalGainDiagnosticsTestResults.GetHashCode() ^
                M90GainDiagnosticsTestResults.GetHashCode() ^ HorizontalRatioGainDiagnosticsTestResults.GetHashCode() ^
                VerticalRatioGainDiagnosticsTestResults.GetHashCode() ^ AreAllTestsSuccessful.GetHashCode();
        }
    }
}
