/*
 * Keeps one validation frequency's record: a divisor and a prescaler, six factory results, six
 * measured results, and a pass flag for each measured result. The constructors and Clear put every
 * field into a known state, and the properties then read and write each field directly with no
 * checks. OverallStatus combines the six flags into one pass result. The full constructor fills
 * the values but not the flags, so each status property must be set before OverallStatus can be
 * true. Nothing in this class compares a measured value with its factory value, so the flags hold
 * only what callers write.
 */
using System;

namespace MRXCommon.MRXCalibrationData
{
    /// <summary>
    /// Factory and measured values for one validation frequency, with a pass flag for each measured
    /// value. The class is marked Serializable without ISerializable, so field names form the
    /// stored layout; renaming a field breaks loading of saved data.
    /// </summary>
    [Serializable]
    public class ValidationFrequencyData
    {
        /// <summary>
        /// The divisor is unsigned, so it cannot go negative, while the prescaler is a signed int
        /// and accepts negative values.
        /// </summary>
        private uint _divisor;
        private int _preScaler;

        /// <summary>
        /// There are six factory results, six measured results with the same name endings, and six
        /// status flags, one for each measured result.
        /// </summary>
        private float _factoryHorizontalTopResult;
        private float _factoryHorizontalBottomResult;
        private float _factoryVerticalTopResult;
        private float _factoryVerticalBottomResult;
        private float _factoryM90HighResult;
        private float _factoryM90LowResult;

        private float _measuredHorizontalTopResult;
        private float _measuredHorizontalBottomResult;
        private float _measuredVerticalTopResult;
        private float _measuredVerticalBottomResult;
        /// <summary>
        /// The measured M90 pair is declared low before high, the reverse of the factory pair, but
        /// both constructors take high before low.
        /// </summary>
        private float _measuredM90LowResult;
        private float _measuredM90HighResult;

        private bool _measuredHorizontalTopStatus;
        private bool _measuredHorizontalBottomStatus;
        private bool _measuredVerticalTopStatus;
        private bool _measuredVerticalBottomStatus;
        private bool _measuredM90LowStatus;
        private bool _measuredM90HighStatus;

        /// <summary>
        /// This constructor leaves the same state as Clear: every value is 0 and every flag is
        /// false.
        /// </summary>
        public ValidationFrequencyData()
        {
            _divisor = 0;
            _preScaler = 0;

            _factoryHorizontalTopResult = 0;
            _factoryHorizontalBottomResult = 0;
            _factoryVerticalTopResult = 0;
            _factoryVerticalBottomResult = 0;
            _factoryM90HighResult = 0;
            _factoryM90LowResult = 0;

            _measuredHorizontalTopResult = 0;
            _measuredHorizontalBottomResult = 0;
            _measuredVerticalTopResult = 0;
            _measuredVerticalBottomResult = 0;
            // The measured M90 low value is not assigned here; as a float field it already starts
            // at 0.
            _measuredM90HighResult = 0;

            _measuredHorizontalTopStatus = false;
            _measuredHorizontalBottomStatus = false;
            _measuredVerticalTopStatus = false;
            _measuredVerticalBottomStatus = false;
            _measuredM90LowStatus = false;
            _measuredM90HighStatus = false;
        }
        /// <summary>
        /// All six status flags are left false by this constructor, so OverallStatus stays false
        /// until each status property has been set.
        /// </summary>
        public ValidationFrequencyData(
            uint divisor,
            int preScalar,

            float factoryHorizontalTopResult,
            float factoryHorizontalBottomResult,
            float factoryVerticalTopResult,
            float factoryVerticalBottomResult,
            float factoryM90HighResult,
            float factoryM90LowResult,

            float measuredHorizontalTopResult,
            float measuredHorizontalBottomResult,
            float measuredVerticalTopResult,
            float measuredVerticalBottomResult,
            float measuredM90HighResult,
            float measuredM90LowResult,

            bool status
            )
        {
            // The preScalar parameter is stored in _preScaler as given, with no range check.
            _divisor = divisor;
            _preScaler = preScalar;

            _factoryHorizontalTopResult = factoryHorizontalTopResult;
            _factoryHorizontalBottomResult = factoryHorizontalBottomResult;
            _factoryVerticalTopResult = factoryVerticalTopResult;
            _factoryVerticalBottomResult = factoryVerticalBottomResult;
            // For both the factory and the measured M90 pairs, the constructor takes high before
            // low. All of these are floats, so passing them in the wrong order still compiles and
            // silently swaps the values.
            _factoryM90HighResult = factoryM90HighResult;
            _factoryM90LowResult = factoryM90LowResult;

            _measuredHorizontalTopResult = measuredHorizontalTopResult;
            _measuredHorizontalBottomResult = measuredHorizontalBottomResult;
            _measuredVerticalTopResult = measuredVerticalTopResult;
            _measuredVerticalBottomResult = measuredVerticalBottomResult;
            _measuredM90HighResult = measuredM90HighResult;
            _measuredM90LowResult = measuredM90LowResult;
        }
        /// <summary>
        /// Returns every value to zero and every status to false, which leaves OverallStatus false.
        /// </summary>
        public void Clear()
        {
            // Clear resets this instance in place, so every holder of the same reference sees the
            // zeroed values.
            _divisor = 0;
            _preScaler = 0;

            _factoryHorizontalTopResult = 0;
            _factoryHorizontalBottomResult = 0;
            _factoryVerticalTopResult = 0;
            _factoryVerticalBottomResult = 0;
            _factoryM90HighResult = 0;
            _factoryM90LowResult = 0;

            _measuredHorizontalTopResult = 0;
            _measuredHorizontalBottomResult = 0;
            _measuredVerticalTopResult = 0;
            _measuredVerticalBottomResult = 0;
            _measuredM90HighResult = 0;
            _measuredM90LowResult = 0;

            _measuredHorizontalTopStatus = false;
            _measuredHorizontalBottomStatus = false;
            _measuredVerticalTopStatus = false;
            _measuredVerticalBottomStatus = false;
            _measuredM90LowStatus = false;
            _measuredM90HighStatus = false;
        }

        #region Accessors
        /// <summary>
        /// The accessors store any value unchecked, including negative numbers or NaN, and the
        /// status flags can be set in any order.
        /// </summary>
        public uint Divisor
        {
            get { return _divisor; }
            set { _divisor = value; }
        }
        public int PreScaler
        {
            get { return _preScaler; }
            set { _preScaler = value; }
        }

        public float FactoryHorizontalTopResult
        {
            get { return _factoryHorizontalTopResult; }
            set { _factoryHorizontalTopResult = value; }
        }
        public float FactoryHorizontalBottomResult
        {
            get { return _factoryHorizontalBottomResult; }
            set { _factoryHorizontalBottomResult = value; }
        }
        public float FactoryVerticalTopResult
        {
            get { return _factoryVerticalTopResult; }
            set { _factoryVerticalTopResult = value; }
        }
        public float FactoryVerticalBottomResult
        {
            get { return _factoryVerticalBottomResult; }
            set { _factoryVerticalBottomResult = value; }
        }
        public float FactoryM90HighResult
        {
            get { return _factoryM90HighResult; }
            set { _factoryM90HighResult = value; }
        }
        public float FactoryM90LowResult
        {
            get { return _factoryM90LowResult; }
            set { _factoryM90LowResult = value; }
        }

        public float MeasuredHorizontalTopResult
        {
            get { return _measuredHorizontalTopResult; }
            set { _measuredHorizontalTopResult = value; }
        }
        public float MeasuredHorizontalBottomResult
        {
            get { return _measuredHorizontalBottomResult; }
            set { _measuredHorizontalBottomResult = value; }
        }
        public float MeasuredVerticalTopResult
        {
            get { return _measuredVerticalTopResult; }
            set { _measuredVerticalTopResult = value; }
        }
        public float MeasuredVerticalBottomResult
        {
            get { return _measuredVerticalBottomResult; }
            set { _measuredVerticalBottomResult = value; }
        }
        public float MeasuredM90HighResult
        {
            get { return _measuredM90HighResult; }
            set { _measuredM90HighResult = value; }
        }
        public float MeasuredM90LowResult
        {
            get { return _measuredM90LowResult; }
            set { _measuredM90LowResult = value; }
        }

        /// <summary>
        /// Setting a status does not look at the matching measured or factory result. The flag is
        /// exactly what the caller writes.
        /// </summary>
        public bool MeasuredHorizontalTopStatus
        {
            get { return _measuredHorizontalTopStatus; }
            set { _measuredHorizontalTopStatus = value; }
        }
        public bool MeasuredHorizontalBottomStatus
        {
            get { return _measuredHorizontalBottomStatus; }
            set { _measuredHorizontalBottomStatus = value; }
        }
        public bool MeasuredVerticalTopStatus
        {
            get { return _measuredVerticalTopStatus; }
            set { _measuredVerticalTopStatus = value; }
        }
        public bool MeasuredVerticalBottomStatus
        {
            get { return _measuredVerticalBottomStatus; }
            set { _measuredVerticalBottomStatus = value; }
        }
        public bool MeasuredM90HighStatus
        {
            get { return _measuredM90HighStatus; }
            set { _measuredM90HighStatus = value; }
        }
        public bool MeasuredM90LowStatus
        {
            get { return _measuredM90LowStatus; }
            set { _measuredM90LowStatus = value; }
        }

        /// <summary>
        /// True only when all six measured statuses are true. A single unset flag, which defaults
        /// to false, makes the frequency fail.
        /// </summary>
        public bool OverallStatus
        {
            // The value is computed on each read and has no backing field. It always reflects the
            // current flags and is not stored when the object is serialized.
            get
            {
                // The && operators stop at the first false flag. For example, if five flags are
                // true and MeasuredM90HighStatus is false, the result is false.
                return (_measuredHorizontalTopStatus &&
                    _measuredHorizontalBottomStatus &&
                    _measuredVerticalTopStatus &&
                    _measuredVerticalBottomStatus &&
                    _measuredM90LowStatus &&
                    _measuredM90HighStatus);
            }
        }
        #endregion
    }

}
