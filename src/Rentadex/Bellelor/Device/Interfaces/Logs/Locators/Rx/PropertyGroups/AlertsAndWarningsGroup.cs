using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace Rentadex.Bellelor.Device.Interfaces.Logs.Locators.Rx.PropertyGroups
{
    /// <summary>
    /// Gets whether various alerts and warnings are active.
    /// </summary>
    public readonly struct AlertsAndWarningsGroup : IEquatable<AlertsAndWarningsGroup>
    {
        /// <summary>
        /// Two groups are equal only when all seven flags match; the inequality operator below is
        /// its exact negation.
        /// </summary>
        public static bool operator ==(AlertsAndWarningsGroup left, AlertsAndWarningsGroup right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(AlertsAndWarningsGroup left, AlertsAndWarningsGroup right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Determines if this <see cref="AlertsAndWarningsGroup"/> is equal to the provided
        /// <paramref name="other">other</paramref> <see cref="AlertsAndWarningsGroup"/>.
        /// </summary>
        /// <param name="other">The other <see cref="AlertsAndWarningsGroup"/> to compare
        /// to this <see cref="AlertsAndWarningsGroup"/>.</param>
        /// <returns><see langword="true"/> if the this <see cref="AlertsAndWarningsGroup"/>
        /// is exact in equality to the provided <paramref name="other">other</paramref>
        /// <see cref="AlertsAndWarningsGroup"/>.</returns>
        public bool Equals(AlertsAndWarningsGroup other)
        {
            // Every flag must appear both here and in GetHashCode. A new flag left out of either
            // would make groups that differ only in that flag compare equal, or hash apart while
            // comparing equal.
            return this.IsSwingWarningActive.Equals(other.IsSwingWarningActive) &&
                this.IsStrikeAlertActive.Equals(other.IsStrikeAlertActive) &&
                this.IsOverloadWarningActive.Equals(other.IsOverloadWarningActive) &&
                this.IsActiveFault1AudioActive.Equals(other.IsActiveFault1AudioActive) &&
                this.IsActiveFault2AudioActive.Equals(other.IsActiveFault2AudioActive) &&
                this.IsPowerAudioActive.Equals(other.IsPowerAudioActive) &&
                this.IsRadioAudioActive.Equals(other.IsRadioAudioActive);
        }

        public override bool Equals(object obj)
        {
            // A boxed AlertsAndWarningsGroup is unboxed and compared flag by flag; any other
            // object goes to the base comparison.
            if (!(obj is AlertsAndWarningsGroup)) return base.Equals(obj);
            return Equals((AlertsAndWarningsGroup)obj);
        }

        public override int GetHashCode()
        {
            // The flag hashes are combined with XOR. Because a bool hashes to 1 when true and 0
            // when false, the result is the parity of the set flags. For example, three active
            // flags give 1 and two give 0.
            return IsSwingWarningActive.GetHashCode() ^ IsStrikeAlertActive.GetHashCode() ^
                IsOverloadWarningActive.GetHashCode() ^ IsActiveFault1AudioActive.GetHashCode() ^
                IsActiveFault2AudioActive.GetHashCode() ^ IsPowerAudioActive.GetHashCode() ^
                IsRadioAudioActive.GetHashCode();
        }

        /// <summary>
        /// Gets a value indicating whether a swing warning is active.
        /// </summary>
        [DisplayName("Is Swing Warning Active?")]
        public bool IsSwingWarningActive { get; }

        /// <summary>
        /// Gets a value indicating whether a strike alert is active.
        /// </summary>
        [DisplayName("Is Strike Alert Active?")]
        public bool IsStrikeAlertActive { get; }

        /// <summary>
        /// Gets a value indicating whether an overload warning is active.
        /// </summary>
        [DisplayName("Is Overload Warning Active?")]
        public bool IsOverloadWarningActive { get; }

        /// <summary>
        /// Gets a value indicating whether sonde Fault 1 is active.
        /// </summary>
        [DisplayName("Is Active Fault 1 Audio Active?")]
        public bool IsActiveFault1AudioActive { get; }

        /// <summary>
        /// Gets a value indicating whether sonde Fault 2 is active.
        /// </summary>
        [DisplayName("Is Active Fault 2 Audio Active?")]
        public bool IsActiveFault2AudioActive { get; }

        /// <summary>
        /// Gets a value indicating whether sonde Power (diagnostics) is active.
        /// </summary>
        [DisplayName("Is Power Audio Active?")]
        public bool IsPowerAudioActive { get; }

        /// <summary>
        /// Gets a value indicating whether sonde Radio (diagnostics) is active.
        /// </summary>
        [DisplayName("Is Radio Audio Active?")]
        public bool IsRadioAudioActive { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="AlertsAndWarningsGroup"/> struct.
        /// </summary>
        /// <param name="isSwingWarningActive">Whether swing warnings are active.</param>
        /// <param name="isStrikeAlertActive">Whether strike alerts are active.</param>
        /// <param name="isOverloadWarningActive">Whether overload warnings are active.</param>
        /// <param name="isActiveFault1AudioActive">Whether sonde Fault 1 is active.</param>
        /// <param name="isActiveFault2AudioActive">Whether sonde Fault 2 is active.</param>
        /// <param name="isPowerAudioActive">Whether sonde Power (diagnostics) is active.</param>
        /// <param name="isRadioAudioActive">Whether sonde Radio (diagnostics) is active.</param>
        [JsonConstructor]
        public AlertsAndWarningsGroup(bool isSwingWarningActive, bool isStrikeAlertActive, bool isOverloadWarningActive,
            bool isActiveFault1AudioActive, bool isActiveFault2AudioActive, bool isPowerAudioActive, bool isRadioAudioActive)
        {
            // Json.NET binds these parameters to JSON members by name, so renaming a parameter
            // without its property stops that flag from being read back.
            this.IsSwingWarningActive = isSwingWarningActive;
            this.IsStrikeAlertActive = isStrikeAlertActive;
            this.IsOverloadWarningActive = isOverloadWarningActive;
            this.IsActiveFault1AudioActive = isActiveFault1AudioActive;
            this.IsActiveFault2AudioActive = isActiveFault2AudioActive;
            this.IsPowerAudioActive = isPowerAudioActive;
            this.IsRadioAudioActive = isRadioAudioActive;
        }
    }
}
