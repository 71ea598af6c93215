/*
 * Two serializable holders for calibration validation results. The first stores a divisor and
 * pre-scaler setting. It also stores factory and measured readings for six checks (horizontal top
 * and bottom, vertical top and bottom, M90 high and low), each with a pass flag. The second stores
 * six gain readings (top and bottom at low, medium and high gain), each with a high limit, a low
 * limit and a pass flag. Neither class compares a reading with anything: callers write every value
 * and every flag through the setters. The overall properties only AND the six flags together.
 */
using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData
{
    /// <summary>
    /// The runtime serializers enabled by this attribute work on the private fields by name, so
    /// renaming a field or changing its type breaks reading data written with the old layout.
    /// </summary>
    [Serializable]
    public class ValidationFrequencyData
    {
        /// <summary>
        /// The divisor is unsigned while the pre-scaler is a signed int. Neither setter checks a
        /// range, so a negative pre-scaler is stored as given, and zero doubles as the unset value.
        /// </summary>
        uint _divisor;
        int _preScaler;

        /// <summary>
        /// Factory readings sit next to the measured readings for the same six checks. The class
        /// never compares the two, so any tolerance decision is made outside and reported back
        /// through the status flags.
        /// </summary>
        float _factoryHorizontalTopResult;
        float _factoryHorizontalBottomResult;
        float _factoryVerticalTopResult;
        float _factoryVerticalBottomResult;
        float _factoryM90HighResult;
        float _factoryM90LowResult;

        /// <summary>
        /// Measured readings are plain floats with no bounds. NaN or infinity is kept as written
        /// and has no effect on any status.
        /// </summary>
        float _measuredHorizontalTopResult;
        float _measuredHorizontalBottomResult;
        float _measuredVerticalTopResult;
        float _measuredVerticalBottomResult;
        float _measuredM90LowResult;
        float _measuredM90HighResult;

        /// <summary>
        /// A check counts as passed only once a caller sets its flag true. The default false makes
        /// a fresh or cleared instance report failure rather than success.
        /// </summary>
        bool _measuredHorizontalTopStatus;
        bool _measuredHorizontalBottomStatus;
        bool _measuredVerticalTopStatus;
        bool _measuredVerticalBottomStatus;
        bool _measuredM90LowStatus;
        bool _measuredM90HighStatus;

        /// <summary>
        /// An instance built here is in the same state Clear produces: every number is zero and
        /// every flag false, so OverallStatus reads false until all six flags are set.
        /// </summary>
        public ValidationFrequencyData()
        {
            this._divisor = 0;
            this._preScaler = 0;

            this._factoryHorizontalTopResult = 0.0f;
            this._factoryHorizontalBottomResult = 0.0f;
            this._factoryVerticalTopResult = 0.0f;
            this._factoryVerticalBottomResult = 0.0f;
            this._factoryM90HighResult = 0.0f;
            this._factoryM90LowResult = 0.0f;

            this._measuredHorizontalTopResult = 0.0f;
            this._measuredHorizontalBottomResult = 0.0f;
            this._measuredVerticalTopResult = 0.0f;
            this._measuredVerticalBottomResult = 0.0f;
            this._measuredM90HighResult = 0.0f;

            this._measuredHorizontalTopStatus = false;
            this._measuredHorizontalBottomStatus = false;
            this._measuredVerticalTopStatus = false;
            this._measuredVerticalBottomStatus = false;
            this._measuredM90LowStatus = false;
            this._measuredM90HighStatus = false;
        }

        /// <summary>
        /// Both the factory and the measured pairs take M90 high before M90 low, so positional
        /// callers must keep that order. Swapping them stores each reading under the other check
        /// without any error.
        /// </summary>
        public ValidationFrequencyData(uint divisor, int preScalar,
            float factoryHorizontalTopResult, float factoryHorizontalBottomResult, float factoryVerticalTopResult,
            float factoryVerticalBottomResult, float factoryM90HighResult, float factoryM90LowResult,
            float measuredHorizontalTopResult, float measuredHorizontalBottomResult, float measuredVerticalTopResult,
            float measuredVerticalBottomResult, float measuredM90HighResult, float measuredM90LowResult, bool status)
        {
            this._divisor = divisor;
            this._preScaler = preScalar;

            this._factoryHorizontalTopResult = factoryHorizontalTopResult;
            this._factoryHorizontalBottomResult = factoryHorizontalBottomResult;
            this._factoryVerticalTopResult = factoryVerticalTopResult;
            this._factoryVerticalBottomResult = factoryVerticalBottomResult;
            this._factoryM90HighResult = factoryM90HighResult;
            this._factoryM90LowResult = factoryM90LowResult;


            this._measuredHorizontalTopResult = measuredHorizontalTopResult;
            this._measuredHorizontalBottomResult = measuredHorizontalBottomResult;
            this._measuredVerticalTopResult = measuredVerticalTopResult;
            this._measuredVerticalBottomResult = measuredVerticalBottomResult;
            this._measuredM90HighResult = measuredM90HighResult;
            this._measuredM90LowResult = measuredM90LowResult;
        }

        /// <summary>
        /// Resets the object in place, so code holding a reference to it sees the cleared values.
        /// This lets one instance be reused across validation runs instead of being replaced.
        /// </summary>
        public void Clear()
        {
            this._divisor = 0;
            this._preScaler = 0;

            this._factoryHorizontalTopResult = 0.0f;
            this._factoryHorizontalBottomResult = 0.0f;
            this._factoryVerticalTopResult = 0.0f;
            this._factoryVerticalBottomResult = 0.0f;
            this._factoryM90HighResult = 0.0f;
            this._factoryM90LowResult = 0.0f;

            this._measuredHorizontalTopResult = 0.0f;
            this._measuredHorizontalBottomResult = 0.0f;
            this._measuredVerticalTopResult = 0.0f;
            this._measuredVerticalBottomResult = 0.0f;
            this._measuredM90HighResult = 0.0f;
            this._measuredM90LowResult = 0.0f;

            this._measuredHorizontalTopStatus = false;
            this._measuredHorizontalBottomStatus = false;
            this._measuredVerticalTopStatus = false;
            this._measuredVerticalBottomStatus = false;
            this._measuredM90LowStatus = false;
            this._measuredM90HighStatus = false;
        }

        /// <summary>
        /// Like every property here, these are bare accessors over the fields, with no validation
        /// and no change notification.
        /// </summary>
        public uint Divisor
        {
            get { return this._divisor; }
            set { this._divisor = value; }
        }

        public int PreScaler
        {
            get { return this._preScaler; }
            set { this._preScaler = value; }
        }

        /// <summary>
        /// The factory properties accept any float. Nothing ties a top result to its bottom result
        /// or a high result to its low one, so inverted pairs are stored unchanged.
        /// </summary>
        public float FactoryHorizontalTopResult
        {
            get { return this._factoryHorizontalTopResult; }
            set { this._factoryHorizontalTopResult = value; }
        }

        public float FactoryHorizontalBottomResult
        {
            get { return this._factoryHorizontalBottomResult; }
            set { this._factoryHorizontalBottomResult = value; }
        }

        public float FactoryVerticalTopResult
        {
            get { return this._factoryVerticalTopResult; }
            set { this._factoryVerticalTopResult = value; }
        }

        public float FactoryVerticalBottomResult
        {
            get { return this._factoryVerticalBottomResult; }
            set { this._factoryVerticalBottomResult = value; }
        }

        public float FactoryM90HighResult
        {
            get { return this._factoryM90HighResult; }
            set { this._factoryM90HighResult = value; }
        }

        public float FactoryM90LowResult
        {
            get { return this._factoryM90LowResult; }
            set { this._factoryM90LowResult = value; }
        }

        /// <summary>
        /// The measured properties mirror the factory ones one for one, so a comparison can pair
        /// each measured reading with the factory reading of the same name.
        /// </summary>
        public float MeasuredHorizontalTopResult
        {
            get { return this._measuredHorizontalTopResult; }
            set { this._measuredHorizontalTopResult = value; }
        }

        public float MeasuredHorizontalBottomResult
        {
            get { return this._measuredHorizontalBottomResult; }
            set { this._measuredHorizontalBottomResult = value; }
        }

        public float MeasuredVerticalTopResult
        {
            get { return this._measuredVerticalTopResult; }
            set { this._measuredVerticalTopResult = value; }
        }

        public float MeasuredVerticalBottomResult
        {
            get { return this._measuredVerticalBottomResult; }
            set { this._measuredVerticalBottomResult = value; }
        }

        public float MeasuredM90HighResult
        {
            get { return this._measuredM90HighResult; }
            set { this._measuredM90HighResult = value; }
        }

        public float MeasuredM90LowResult
        {
            get { return this._measuredM90LowResult; }
            set { this._measuredM90LowResult = value; }
        }

        /// <summary>
        /// Setting these flags is the only way a check passes. Writing a measured result leaves its
        /// flag untouched, so a stale true survives a new reading until the caller updates it.
        /// </summary>
        public bool MeasuredHorizontalTopStatus
        {
            get { return this._measuredHorizontalTopStatus; }
            set { this._measuredHorizontalTopStatus = value; }
        }

        public bool MeasuredHorizontalBottomStatus
        {
            get { return this._measuredHorizontalBottomStatus; }
            set { this._measuredHorizontalBottomStatus = value; }
        }

        public bool MeasuredVerticalTopStatus
        {
            get { return this._measuredVerticalTopStatus; }
            set { this._measuredVerticalTopStatus = value; }
        }

        public bool MeasuredVerticalBottomStatus
        {
            get { return this._measuredVerticalBottomStatus; }
            set { this._measuredVerticalBottomStatus = value; }
        }

        public bool MeasuredM90HighStatus
        {
            get { return this._measuredM90HighStatus; }
            set { this._measuredM90HighStatus = value; }
        }

        public bool MeasuredM90LowStatus
        {
            get { return this._measuredM90LowStatus; }
            set { this._measuredM90LowStatus = value; }
        }

        /// <summary>
        /// Computed on every read and backed by no field, so it is never serialized and cannot
        /// drift from the six flags. With five flags true and M90 low false, the &amp;&amp; chain
        /// stops at that flag and returns false.
        /// </summary>
        public bool OverallStatus
        {
            get
            {
                return (this._measuredHorizontalTopStatus && this._measuredHorizontalBottomStatus &&
                        this._measuredVerticalTopStatus && this._measuredVerticalBottomStatus &&
                        this._measuredM90LowStatus && this._measuredM90HighStatus);
            }
        }
    }

    /// <summary>
    /// Same serialization rule as above: the private field names and types form the stored layout.
    /// </summary>
    [Serializable]
    public class EmsValidationData
    {
        /// <summary>
        /// Each gain channel keeps a triplet of reading, high limit and low limit. The class never
        /// checks that the reading lies between its limits. For example, a gain of 1.2 with limits
        /// 1.5 and 1.0 still reports false until its status is set.
        /// </summary>
        float m_TopLowGain;
        float m_TopLowGainHighLimit;
        float m_TopLowGainLowLimit;

        float m_BottomLowGain;
        float m_BottomLowGainHighLimit;
        float m_BottomLowGainLowLimit;

        float m_TopMedGain;
        float m_TopMedGainHighLimit;
        float m_TopMedGainLowLimit;

        float m_BottomMedGain;
        float m_BottomMedGainHighLimit;
        float m_BottomMedGainLowLimit;

        float m_TopHighGain;
        float m_TopHighGainHighLimit;
        float m_TopHighGainLowLimit;

        float m_BottomHighGain;
        float m_BottomHighGainHighLimit;
        float m_BottomHighGainLowLimit;

        /// <summary>
        /// One pass flag per gain channel, all false by default, so a fresh instance reports
        /// failure on every channel.
        /// </summary>
        bool m_TopLowGainStatus;
        bool m_BottomLowGainStatus;
        bool m_TopMedGainStatus;
        bool m_BottomMedGainStatus;
        bool m_TopHighGainStatus;
        bool m_BottomHighGainStatus;
        bool _mBootStatus;

        /// <summary>
        /// Leaves every exposed value at zero or false, the same state Clear produces, so
        /// EMSOverallStatus reads false.
        /// </summary>
        public EmsValidationData()
        {
            this.m_TopLowGain = 0.0f;
            this.m_TopLowGainHighLimit = 0.0f;
            this.m_TopLowGainLowLimit = 0.0f;

            this.m_BottomLowGain = 0.0f;
            this.m_BottomLowGainHighLimit = 0.0f;
            this.m_BottomLowGainLowLimit = 0.0f;

            this.m_TopMedGain = 0.0f;
            this.m_TopMedGainHighLimit = 0.0f;
            this.m_TopMedGainLowLimit = 0.0f;

            this.m_BottomMedGain = 0.0f;
            this.m_BottomMedGainHighLimit = 0.0f;
            this.m_BottomMedGainLowLimit = 0.0f;

            this.m_TopHighGain = 0.0f;
            this.m_TopHighGainHighLimit = 0.0f;
            this.m_TopHighGainLowLimit = 0.0f;

            this.m_BottomHighGain = 0.0f;
            this.m_BottomHighGainHighLimit = 0.0f;
            this.m_BottomHighGainLowLimit = 0.0f;

            this.m_TopLowGainStatus = false;
            this.m_BottomLowGainStatus = false;
            this.m_TopMedGainStatus = false;
            this.m_BottomMedGainStatus = false;
            this.m_TopHighGainStatus = false;
            this.m_BottomHighGainStatus = false;
            this.m_BottomHighGainStatus = false;
        }

        /// <summary>
        /// Resets all eighteen gain and limit values and the six channel flags in place for reuse,
        /// without allocating a new instance.
        /// </summary>
        public void Clear()
        {
            this.m_TopLowGain = 0.0f;
            this.m_TopLowGainHighLimit = 0.0f;
            this.m_TopLowGainLowLimit = 0.0f;

            this.m_BottomLowGain = 0.0f;
            this.m_BottomLowGainHighLimit = 0.0f;
            this.m_BottomLowGainLowLimit = 0.0f;

            this.m_TopMedGain = 0.0f;
            this.m_TopMedGainHighLimit = 0.0f;
            this.m_TopMedGainLowLimit = 0.0f;

            this.m_BottomMedGain = 0.0f;
            this.m_BottomMedGainHighLimit = 0.0f;
            this.m_BottomMedGainLowLimit = 0.0f;

            this.m_TopHighGain = 0.0f;
            this.m_TopHighGainHighLimit = 0.0f;
            this.m_TopHighGainLowLimit = 0.0f;

            this.m_BottomHighGain = 0.0f;
            this.m_BottomHighGainHighLimit = 0.0f;
            this.m_BottomHighGainLowLimit = 0.0f;

            this.m_TopLowGainStatus = false;
            this.m_BottomLowGainStatus = false;
            this.m_TopMedGainStatus = false;
            this.m_BottomMedGainStatus = false;
            this.m_TopHighGainStatus = false;
            this.m_BottomHighGainStatus = false;
            this.m_BottomHighGainStatus = false;
        }

        /// <summary>
        /// Properties come in groups of four per channel: reading, high limit, low limit, status.
        /// None of the setters cross-checks the others in its group.
        /// </summary>
        public float TopLowGain
        {
            get { return this.m_TopLowGain; }
            set { this.m_TopLowGain = value; }
        }

        /// <summary>
        /// Nothing keeps the high limit above the low limit. If a caller swaps them, both are
        /// stored exactly as written.
        /// </summary>
        public float TopLowGainHighLimit
        {
            get { return this.m_TopLowGainHighLimit; }
            set { this.m_TopLowGainHighLimit = value; }
        }

        public float TopLowGainLowLimit
        {
            get { return this.m_TopLowGainLowLimit; }
            set { this.m_TopLowGainLowLimit = value; }
        }

        /// <summary>
        /// Independent of the three values above it. Changing the gain or its limits does not
        /// recompute this flag.
        /// </summary>
        public bool TopLowGainStatus
        {
            get { return this.m_TopLowGainStatus; }
            set { this.m_TopLowGainStatus = value; }
        }

        public float BottomLowGain
        {
            get { return this.m_BottomLowGain; }
            set { this.m_BottomLowGain = value; }
        }

        public float BottomLowGainHighLimit
        {
            get { return this.m_BottomLowGainHighLimit; }
            set { this.m_BottomLowGainHighLimit = value; }
        }

        public float BottomLowGainLowLimit
        {
            get { return this.m_BottomLowGainLowLimit; }
            set { this.m_BottomLowGainLowLimit = value; }
        }

        public bool BottomLowGainStatus
        {
            get { return this.m_BottomLowGainStatus; }
            set { this.m_BottomLowGainStatus = value; }
        }

        /// <summary>
        /// The medium-gain group follows the same pattern as low gain, with no shared state between
        /// channels.
        /// </summary>
        public float TopMedGain
        {
            get { return this.m_TopMedGain; }
            set { this.m_TopMedGain = value; }
        }

        public float TopMedGainHighLimit
        {
            get { return this.m_TopMedGainHighLimit; }
            set { this.m_TopMedGainHighLimit = value; }
        }

        public float TopMedGainLowLimit
        {
            get { return this.m_TopMedGainLowLimit; }
            set { this.m_TopMedGainLowLimit = value; }
        }

        public bool TopMedGainStatus
        {
            get { return this.m_TopMedGainStatus; }
            set { this.m_TopMedGainStatus = value; }
        }

        public float BottomMedGain
        {
            get { return this.m_BottomMedGain; }
            set { this.m_BottomMedGain = value; }
        }

        public float BottomMedGainHighLimit
        {
            get { return this.m_BottomMedGainHighLimit; }
            set { this.m_BottomMedGainHighLimit = value; }
        }

        public float BottomMedGainLowLimit
        {
            get { return this.m_BottomMedGainLowLimit; }
            set { this.m_BottomMedGainLowLimit = value; }
        }

        public bool BottomMedGainStatus
        {
            get { return this.m_BottomMedGainStatus; }
            set { this.m_BottomMedGainStatus = value; }
        }

        /// <summary>
        /// The high-gain group repeats the pattern. Each channel's limits are stored separately, so
        /// top and bottom may carry different ranges.
        /// </summary>
        public float TopHighGain
        {
            get { return this.m_TopHighGain; }
            set { this.m_TopHighGain = value; }
        }

        public float TopHighGainHighLimit
        {
            get { return this.m_TopHighGainHighLimit; }
            set { this.m_TopHighGainHighLimit = value; }
        }

        public float TopHighGainLowLimit
        {
            get { return this.m_TopHighGainLowLimit; }
            set { this.m_TopHighGainLowLimit = value; }
        }

        public bool TopHighGainStatus
        {
            get { return this.m_TopHighGainStatus; }
            set { this.m_TopHighGainStatus = value; }
        }

        public float BottomHighGain
        {
            get { return this.m_BottomHighGain; }
            set { this.m_BottomHighGain = value; }
        }

        public float BottomHighGainHighLimit
        {
            get { return this.m_BottomHighGainHighLimit; }
            set { this.m_BottomHighGainHighLimit = value; }
        }

        public float BottomHighGainLowLimit
        {
            get { return this.m_BottomHighGainLowLimit; }
            set { this.m_BottomHighGainLowLimit = value; }
        }

        /// <summary>
        /// Feeds EMSOverallStatus like the other five channel flags.
        /// </summary>
        public bool BottomHighGainStatus
        {
            get { return this.m_BottomHighGainStatus; }
            set { this.m_BottomHighGainStatus = value; }
        }


        /// <summary>
        /// Reads the six flags through their properties in an order that differs from the
        /// declarations. &amp;&amp; is order-independent for plain booleans, so the result is true
        /// only when all six are true and false as soon as any one is false.
        /// </summary>
        public bool EMSOverallStatus
        {
            get { return (this.TopLowGainStatus && this.BottomLowGainStatus && this.BottomMedGainStatus && this.BottomHighGainStatus && this.TopHighGainStatus && this.TopMedGainStatus); }
        }
    }
}
