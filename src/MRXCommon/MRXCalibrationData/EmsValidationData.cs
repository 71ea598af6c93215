/*
 * Holds one set of EMS self-test data: eight float values named Ll and Hl, six unsigned results,
 * and seven pass/fail flags, each readable and writable through a matching property. No property
 * validates or relates these values to each other, so whoever fills an instance decides what each
 * flag means. The only derived value is OverallStatus, which combines every flag on each read.
 * Clear returns an instance to its freshly constructed state so it can be reused.
 */
using System;

namespace MRXCommon.MRXCalibrationData
{
    /// <summary>
    /// Serializable lets the runtime's binary serialization store every private field, so renaming
    /// or removing a field can stop previously stored instances from loading.
    /// </summary>
    [Serializable]
    public class EmsValidationData
    {
        /// <summary>
        /// The float values come in Ll/Hl pairs for four groups: low top, low bottom, medium and
        /// high. Medium and high have a single pair each, while the results and flags below split
        /// them into top and bottom.
        /// </summary>
        private float _selfTestLowTopLl;

        private float _selfTestLowTopHl;

        private float _selfTestLowBottomLl;

        private float _selfTestLowBottomHl;

        private float _selfTestMediumLl;

        private float _selfTestMediumHl;

        private float _selfTestHighLl;

        private float _selfTestHighHl;
        /// <summary>
        /// There is one result for each of the six test positions. Nothing in this class compares a
        /// result with the Ll/Hl pairs.
        /// </summary>
        private uint _mLowTopResult;
        private uint _mLowBottomResult;
        private uint _mediumTopResult;
        private uint _mediumBottomResult;
        private uint _mHighTopResult;
        private uint _mHighBottomResult;
        /// <summary>
        /// All seven flags, the boot flag included, feed OverallStatus, so a new flag must also be
        /// added there to count.
        /// </summary>
        private bool _mLowTopStatus;
        private bool _mLowBottomStatus;
        private bool _mediumTopStatus;
        private bool _mediumBottomStatus;
        private bool _mHighTopStatus;
        private bool _mHighBottomStatus;
        private bool _mBootStatus;

        /// <summary>
        /// These assignments repeat Clear and match the C# defaults for these types. Keep both
        /// lists in step when fields change.
        /// </summary>
        public EmsValidationData()
        {
            _selfTestLowTopLl = 0.0f;
            _selfTestLowTopHl = 0.0f;

            _selfTestLowBottomLl = 0.0f;
            _selfTestLowBottomHl = 0.0f;

            _selfTestMediumLl = 0.0f;
            _selfTestMediumHl = 0.0f;

            _selfTestHighLl = 0.0f;
            _selfTestHighHl = 0.0f;
            _mLowTopResult = 0;
            _mLowBottomResult = 0;
            _mediumTopResult = 0;
            _mediumBottomResult = 0;
            _mHighTopResult = 0;
            _mHighBottomResult = 0;
            _mLowTopStatus = false;
            _mLowBottomStatus = false;
            _mediumTopStatus = false;
            _mediumBottomStatus = false;
            _mHighTopStatus = false;
            _mHighBottomStatus = false;
            _mBootStatus = false;

        }
        /// <summary>
        /// Resets every field to zero or false. After this call OverallStatus reads false, because
        /// every flag it combines is false.
        /// </summary>
        public void Clear()
        {
            _selfTestLowTopLl = 0.0f;
            _selfTestLowTopHl = 0.0f;

            _selfTestLowBottomLl = 0.0f;
            _selfTestLowBottomHl = 0.0f;

            _selfTestMediumLl = 0.0f;
            _selfTestMediumHl = 0.0f;

            _selfTestHighLl = 0.0f;
            _selfTestHighHl = 0.0f;
            _mLowTopResult = 0;
            _mLowBottomResult = 0;
            _mediumTopResult = 0;
            _mediumBottomResult = 0;
            _mHighTopResult = 0;
            _mHighBottomResult = 0;
            _mLowTopStatus = false;
            _mLowBottomStatus = false;
            _mediumTopStatus = false;
            _mediumBottomStatus = false;
            _mHighTopStatus = false;
            _mHighBottomStatus = false;
            _mBootStatus = false;
        }

        #region Display

        /// <summary>
        /// Like every property below, this only passes the value through. NaN, negative values, or
        /// an Ll greater than its Hl are stored as given.
        /// </summary>
        public float SelfTestLowTopLl
        {
            get { return _selfTestLowTopLl; }
            set { _selfTestLowTopLl = value; }
        }

        public float SelfTestLowTopHl
        {
            get { return _selfTestLowTopHl; }
            set { _selfTestLowTopHl = value; }
        }

        public float SelfTestLowBottomLl
        {
            get { return _selfTestLowBottomLl; }
            set { _selfTestLowBottomLl = value; }
        }

        public float SelfTestLowBottomHl
        {
            get { return _selfTestLowBottomHl; }
            set { _selfTestLowBottomHl = value; }
        }

        public float SelfTestMediumLl
        {
            get { return _selfTestMediumLl; }
            set { _selfTestMediumLl = value; }
        }

        public float SelfTestMediumHl
        {
            get { return _selfTestMediumHl; }
            set { _selfTestMediumHl = value; }
        }

        public float SelfTestHighLl
        {
            get { return _selfTestHighLl; }
            set { _selfTestHighLl = value; }
        }

        public float SelfTestHighHl
        {
            get { return _selfTestHighHl; }
            set { _selfTestHighHl = value; }
        }


        /// <summary>
        /// The results are stored as written. No status flag is set from them here, so callers must
        /// set the matching flag themselves.
        /// </summary>
        public uint LowTopResult
        {
            get { return _mLowTopResult; }
            set { _mLowTopResult = value; }
        }

        public uint LowBottomResult
        {
            get { return _mLowBottomResult; }
            set { _mLowBottomResult = value; }
        }

        public uint MediumTopResult
        {
            get { return _mediumTopResult; }
            set { _mediumTopResult = value; }
        }

        public uint MediumBottomResult
        {
            get { return _mediumBottomResult; }
            set { _mediumBottomResult = value; }
        }

        public uint HighTopResult
        {
            get { return _mHighTopResult; }
            set { _mHighTopResult = value; }
        }

        public uint HighBottomResult
        {
            get { return _mHighBottomResult; }
            set { _mHighBottomResult = value; }
        }

        public bool LowTopStatus
        {
            get { return _mLowTopStatus; }
            set { _mLowTopStatus = value; }
        }

        public bool LowBottomStatus
        {
            get { return _mLowBottomStatus; }
            set { _mLowBottomStatus = value; }
        }

        /// <summary>
        /// The medium flags, unlike the low and high ones, have no m prefix on their backing
        /// fields. Use the names as shown when editing.
        /// </summary>
        public bool MediumTopStatus
        {
            get { return _mediumTopStatus; }
            set { _mediumTopStatus = value; }
        }
        public bool MediumBottomStatus
        {
            get { return _mediumBottomStatus; }
            set { _mediumBottomStatus = value; }
        }

        public bool HighTopStatus
        {
            get { return _mHighTopStatus; }
            set { _mHighTopStatus = value; }
        }

        public bool HighBottomStatus
        {
            get { return _mHighBottomStatus; }
            set { _mHighBottomStatus = value; }
        }

        /// <summary>
        /// BootStatus is not tied to any result value, but it still decides OverallStatus.
        /// </summary>
        public bool BootStatus
        {
            get { return _mBootStatus; }
            set { _mBootStatus = value; }
        }

        //Overall EMS status.
        public bool OverallStatus
        {
            // Computed on each read and never stored. For example, all six test flags true with
            // BootStatus false gives false, and it is true only when all seven flags are true.
            get { return (_mLowTopStatus && _mLowBottomStatus && _mediumTopStatus && _mediumBottomStatus &&
                          _mHighTopStatus && _mHighBottomStatus && _mBootStatus); }
        }
        #endregion

    }
}
