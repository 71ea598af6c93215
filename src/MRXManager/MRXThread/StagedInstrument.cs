/*
 * Holds one instrument record as an immutable value with field-by-field equality: a model, a
 * description, a serial number, and two calibration dates, each with a parsed flag and a raw
 * value. Instances are built only through the constructor, which Newtonsoft.Json also uses when
 * deserializing, since every property is get-only. The equality operators, both Equals overloads
 * and GetHashCode all compare or combine the same nine properties, so equal values hash alike.
 */
using Newtonsoft.Json;
using System;
using System.ComponentModel;

namespace MRXManager.MRXThread
{


    internal readonly struct StagedInstrument : IEquatable<StagedInstrument>
    {

        /// <summary>
        /// Delegates to Equals(StagedInstrument), so == follows the same nine-property comparison,
        /// and != is its exact negation.
        /// </summary>
        public static bool operator ==(StagedInstrument left, StagedInstrument right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(StagedInstrument left, StagedInstrument right)
        {
            return !left.Equals(right);
        }

        #region Properties

        public object Model { get; }

        public object Description { get; }

        [DisplayName("Serial Number")]
        public object SerialNumber { get; }

        [DisplayName("Was Last Calibration Date Parsable?")]
        public bool WasLastCalibrationDateParsable { get; }

        [DisplayName("Top Gain Diagnostics Test Results")]
        public object UnparsedLastCalibrationDate { get; }

        [DisplayName("Last Calibration Date")]
        public DateTime LastCalibrationDate { get; }

        [DisplayName("Was Calibration Due Date Parsable?")]
        public bool WasCalibrationDueDateParsable { get; }

        [DisplayName("Unparsed Calibration Due Date")]
        public object UnparsedCalibrationDueDate { get; }

        [DisplayName("Calibration Due Date")]
        public DateTime CalibrationDueDate { get; }

        #endregion

        #region Constructors

        /// <summary>
        /// Marked for Newtonsoft.Json because the get-only properties cannot be set after
        /// construction, so the deserializer must pass JSON values in by matching them to these
        /// parameter names.
        /// </summary>
        [JsonConstructor]
        internal StagedInstrument(object model,
                                  object description,
                                  object serialNumber,
                                  bool wasLastCalibrationDateParsable,
                                  object unparsedLastCalibrationDate,
                                  DateTime lastCalibrationDate,
                                  bool wasCalibrationDueDateParsable,
                                  object unparsedCalibrationDueDate,
                                  DateTime calibrationDueDate)
        {
            Model = model;
            Description = description;
            SerialNumber = serialNumber;
            WasLastCalibrationDateParsable = wasLastCalibrationDateParsable;
            UnparsedLastCalibrationDate = unparsedLastCalibrationDate;
            LastCalibrationDate = lastCalibrationDate;
            WasCalibrationDueDateParsable = wasCalibrationDueDateParsable;
            UnparsedCalibrationDueDate = unparsedCalibrationDueDate;
            CalibrationDueDate = calibrationDueDate;
        }

        #endregion

        #region Object Overrides

        /// <summary>
        /// Compares the nine properties in declaration order, and &amp;&amp; stops at the first
        /// mismatch. Model, Description, SerialNumber and both unparsed values on this instance
        /// must be non-null, because their Equals is called directly, while the other instance's
        /// values are only passed as arguments.
        /// </summary>
        public bool Equals(StagedInstrument other)
        {
            if (Model.Equals(other.Model) &&
                Description.Equals(other.Description) &&
                SerialNumber.Equals(other.SerialNumber) &&
                WasLastCalibrationDateParsable.Equals(other.WasLastCalibrationDateParsable) &&
                UnparsedLastCalibrationDate.Equals(other.UnparsedLastCalibrationDate) &&
                LastCalibrationDate.Equals(other.LastCalibrationDate) &&
                WasCalibrationDueDateParsable.Equals(other.WasCalibrationDueDateParsable) &&
                UnparsedCalibrationDueDate.Equals(other.UnparsedCalibrationDueDate) &&
                CalibrationDueDate.Equals(other.CalibrationDueDate))
            {
                return true;
            }

            return false;
        }

        public override bool Equals(object obj)
        {
            // A boxed StagedInstrument takes the typed comparison. Anything else goes to
            // ValueType.Equals, which returns false for null or for another type.
            if (obj is StagedInstrument s)
            {
                return Equals(s);
            }
            else
            {
                return base.Equals(obj);
            }
        }

        /// <summary>
        /// XOR of the nine hashes gives equal instances equal hashes, and it has the same non-null
        /// requirement as Equals. Because XOR cancels, two true flags (1 ^ 1 = 0) contribute the
        /// same as two false ones (0 ^ 0 = 0).
        /// </summary>
        public override int GetHashCode()
        {
            return Model.GetHashCode() ^
                Description.GetHashCode() ^
                SerialNumber.GetHashCode() ^
                WasLastCalibrationDateParsable.GetHashCode() ^
                UnparsedLastCalibrationDate.GetHashCode() ^
                LastCalibrationDate.GetHashCode() ^
                WasCalibrationDueDateParsable.GetHashCode() ^
                UnparsedCalibrationDueDate.GetHashCode() ^
                CalibrationDueDate.GetHashCode();
        }

        #endregion

    }

}
