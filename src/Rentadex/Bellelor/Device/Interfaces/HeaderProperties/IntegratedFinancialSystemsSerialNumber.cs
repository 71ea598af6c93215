using System;

namespace Rentadex.Bellelor.Device.Interfaces.HeaderProperties
{
    /// <summary>
    /// A unique serial number for the device that is meant to be easily interpretable by a human.
    /// </summary>
    /// <seealso cref="IEquatable{IntegratedFinancialSystemsSerialNumber}" />
    public struct IntegratedFinancialSystemsSerialNumber : IEquatable<IntegratedFinancialSystemsSerialNumber>
    {
        public static bool operator ==(IntegratedFinancialSystemsSerialNumber left, IntegratedFinancialSystemsSerialNumber right)
        {
            return left.Equals(right);
        }

        public static bool operator !=(IntegratedFinancialSystemsSerialNumber left, IntegratedFinancialSystemsSerialNumber right)
        {
            return !left.Equals(right);
        }

        /// <summary>
        /// Gets the model of the device.
        /// </summary>
        public string Model { get; }

        /// <summary>
        /// Gets the unit serial number for this specific device.
        /// </summary>
        public int UnitSerialNumber { get; }


        /// <summary>
        /// Gets the magic string format to use in converting the <see cref="IntegratedFinancialSystemsSerialNumber"/>
        /// to a string.
        /// </summary>
        /// <value>The string format.</value>
        public string FormatString { get; }

        /// <summary>
        /// Initializes a new instance of the <see cref="IntegratedFinancialSystemsSerialNumber"/> structure.
        /// </summary>
        /// <param name="model">The model of the device.</param>
        /// <param name="unitSerialNumber">The unit serial number for this specific device.</param>
        /// <param name="formatString">The magic string format to use in converting this
        /// <see cref="IntegratedFinancialSystemsSerialNumber"/> to a string.</param>
        public IntegratedFinancialSystemsSerialNumber(string model, int unitSerialNumber, string formatString = "{0}-{1}")
        {
            // The default format places Model at {0} and the unit number at {1}. For example,
            // model "RX" with unit 1234 gives "RX-1234".
            Model = model;
            UnitSerialNumber = unitSerialNumber;
            FormatString = formatString;
        }

        public override int GetHashCode()
        {
            // FormatString is left out of hashing and equality, so two serial numbers that differ
            // only in format compare equal. A null Model contributes 0.
            return (Model?.GetHashCode() ?? 0) ^ UnitSerialNumber.GetHashCode();
        }

        public bool Equals(IntegratedFinancialSystemsSerialNumber other)
        {
            // string.Equals here is ordinal and case-sensitive, and two null models count as
            // equal.
            return string.Equals(Model, other.Model) && UnitSerialNumber == other.UnitSerialNumber;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IntegratedFinancialSystemsSerialNumber)) return base.Equals(obj);
            return Equals((IntegratedFinancialSystemsSerialNumber)obj);
        }

        public override string ToString()
        {
            // String.Format throws FormatException if FormatString uses a placeholder beyond {1}.
            // It throws ArgumentNullException if FormatString is null, which includes
            // default(IntegratedFinancialSystemsSerialNumber).
            return string.Format(FormatString, Model, UnitSerialNumber);
        }
    }
}
