/*
 * Holds one self-test record as a flat bag of values that other code fills in through property
 * setters and reads back through getters. Most checks come as a group of four: a float reading, a
 * float high limit, a float low limit and a bool status. These groups are repeated for Top,
 * Bottom, TopVert, BottomVert, M90, HorizontalRatio and VerticalRatio under each LF/HF and
 * HighGain/LowGain pairing. Further groups cover battery voltage, Low/Med/High gain readings, an
 * overall status and an RTC timestamp. No member computes a status from its reading and limits,
 * and no setter validates input. Clear puts every field back to its declared default so that one
 * instance can be reused between runs.
 */
using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXCalibrationData
{
    /// <summary>
    /// A plain mutable class with no constructor logic, no locking and no derived values, so the
    /// field initializers and Clear together define the empty state. When adding a reading, add its
    /// private field with a default, a get/set property, and a matching reset line in Clear. If the
    /// reset line is left out, a reused instance carries the old value into the next result.
    /// </summary>
    public class SelfTestResult
    {
        /// <summary>
        /// The battery reading and its lower bound start at 0. No upper limit exists for the
        /// battery in this class, only the low limit.
        /// </summary>
        private float _BatteryVoltage = 0;
        private float _BatteryVoltageLowLimit = 0;
        /// <summary>
        /// Declared as UInt32, while its property further down uses the C# alias uint, which is the
        /// same type, so no conversion happens between them. The default is 0.
        /// </summary>
        private UInt32 _Gpio_LithiumIon_Id = 0;
        /// <summary>
        /// This bool stands alone and is separate from OverallStatus and from every per-check
        /// status. Nothing in the class ties it to the battery fields or to any other field, so
        /// callers must set it themselves.
        /// </summary>
        private bool _Status = false;

        /// <summary>
        /// These are the Top and Bottom groups for LF at HighGain, each with a reading, high limit,
        /// low limit and status. Their public properties are declared much further down, after
        /// RTCTime, rather than next to these fields.
        /// </summary>
        private float _TopMagnitudeLFHighGain = 0;
        private float _TopHighLimitLFHighGain = 0;
        private float _TopLowLimitLFHighGain = 0;
        private bool _TopStatusLFHighGain = false;
        private float _BottomMagnitudeLFHighGain = 0;
        private float _BottomHighLimitLFHighGain = 0;
        private float _BottomLowLimitLFHighGain = 0;
        private bool _BottomStatusLFHighGain = false;

        /// <summary>
        /// The TopVert and BottomVert groups for LF at HighGain have the same four-field shape as
        /// the Top/Bottom groups above. Their properties also appear later in the class, near the
        /// Top/Bottom LF HighGain properties.
        /// </summary>
        private float _TopVertMagnitudeLFHighGain = 0;
        private float _TopVertHighLimitLFHighGain = 0;
        private float _TopVertLowLimitLFHighGain = 0;
        private bool _TopVertStatusLFHighGain = false;
        private float _BottomVertMagnitudeLFHighGain = 0;
        private float _BottomVertHighLimitLFHighGain = 0;
        private float _BottomVertLowLimitLFHighGain = 0;
        private bool _BottomVertStatusLFHighGain = false;

        /// <summary>
        /// The M90 group for LF at HighGain. Only its status property sits right here. The
        /// magnitude, high-limit and low-limit properties are declared at the end of the LF
        /// HighGain property block, just before Clear.
        /// </summary>
        private float _M90MagnitudeLFHighGain = 0;
        private float _M90HighLimitLFHighGain = 0;
        private float _M90LowLimitLFHighGain = 0;
        private bool _M90StatusLFHighGain = false;
        /// <summary>
        /// The status is stored exactly as given. For example, setting M90MagnitudeLFHighGain to 5
        /// with limits 1 and 3 leaves this flag at whatever the caller last wrote, because nothing
        /// compares the reading to the limits.
        /// </summary>
        public bool M90StatusLFHighGain
        {
            get { return _M90StatusLFHighGain; }
            set { _M90StatusLFHighGain = value; }
        }

        /// <summary>
        /// This is the horizontal ratio check for LF at HighGain. From here on, each group declares
        /// its fields and then its four pass-through properties right below them.
        /// </summary>
        private float _HorizontalRatioLFHighGain = 0;
        private float _HorizontalRatioHighLimitLFHighGain = 0;
        private float _HorizontalRatioLowLimitLFHighGain = 0;
        private bool _HorizontalRatioStatusLFHighGain = false;
        /// <summary>
        /// A pass-through accessor: get returns the field and set overwrites it without range or
        /// NaN checks. Any float, including a negative value or NaN, is kept as is.
        /// </summary>
        public float HorizontalRatioLFHighGain
        {
            get { return _HorizontalRatioLFHighGain; }
            set { _HorizontalRatioLFHighGain = value; }
        }
        public float HorizontalRatioHighLimitLFHighGain
        {
            get { return _HorizontalRatioHighLimitLFHighGain; }
            set { _HorizontalRatioHighLimitLFHighGain = value; }
        }
        public float HorizontalRatioLowLimitLFHighGain
        {
            get { return _HorizontalRatioLowLimitLFHighGain; }
            set { _HorizontalRatioLowLimitLFHighGain = value; }
        }
        /// <summary>
        /// Defaults to false, so a freshly built or cleared record reports this check as not passed
        /// until a caller sets it.
        /// </summary>
        public bool HorizontalRatioStatusLFHighGain
        {
            get { return _HorizontalRatioStatusLFHighGain; }
            set { _HorizontalRatioStatusLFHighGain = value; }
        }

        /// <summary>
        /// The vertical ratio group for LF at HighGain has the same reading, high limit, low limit
        /// and status layout as the horizontal ratio group above.
        /// </summary>
        private float _VerticalRatioLFHighGain = 0;
        private float _VerticalRatioHighLimitLFHighGain = 0;
        private float _VerticalRatioLowLimitLFHighGain = 0;
        private bool _VerticalRatioStatusLFHighGain = false;
        /// <summary>
        /// A stored value only; it is not computed from the Top/Bottom or TopVert/BottomVert
        /// readings in this class, even though a ratio could come from them.
        /// </summary>
        public float VerticalRatioLFHighGain
        {
            get { return _VerticalRatioLFHighGain; }
            set { _VerticalRatioLFHighGain = value; }
        }
        public float VerticalRatioHighLimitLFHighGain
        {
            get { return _VerticalRatioHighLimitLFHighGain; }
            set { _VerticalRatioHighLimitLFHighGain = value; }
        }
        public float VerticalRatioLowLimitLFHighGain
        {
            get { return _VerticalRatioLowLimitLFHighGain; }
            set { _VerticalRatioLowLimitLFHighGain = value; }
        }
        /// <summary>
        /// Set independently of the vertical ratio reading and its limits, so it can disagree with
        /// them if the caller does not keep them in step.
        /// </summary>
        public bool VerticalRatioStatusLFHighGain
        {
            get { return _VerticalRatioStatusLFHighGain; }
            set { _VerticalRatioStatusLFHighGain = value; }
        }

        /// <summary>
        /// This is the first HF group at HighGain, for the Top reading. It mirrors the LF HighGain
        /// Top group, but its properties are declared right here instead of later in the file.
        /// </summary>
        private float _TopMagnitudeHFHighGain = 0;
        private float _TopHighLimitHFHighGain = 0;
        private float _TopLowLimitHFHighGain = 0;
        private bool _TopStatusHFHighGain = false;
        /// <summary>
        /// Setting this changes only this field. TopStatusHFHighGain is not recalculated, so a
        /// caller that updates the reading must also update the status.
        /// </summary>
        public float TopMagnitudeHFHighGain
        {
            get { return _TopMagnitudeHFHighGain; }
            set { _TopMagnitudeHFHighGain = value; }
        }
        /// <summary>
        /// After construction or Clear, this limit and its partner TopLowLimitHFHighGain are both
        /// 0, until a caller loads real limits.
        /// </summary>
        public float TopHighLimitHFHighGain
        {
            get { return _TopHighLimitHFHighGain; }
            set { _TopHighLimitHFHighGain = value; }
        }
        public float TopLowLimitHFHighGain
        {
            get { return _TopLowLimitHFHighGain; }
            set { _TopLowLimitHFHighGain = value; }
        }
        public bool TopStatusHFHighGain
        {
            get { return _TopStatusHFHighGain; }
            set { _TopStatusHFHighGain = value; }
        }

        /// <summary>
        /// The Bottom group for HF at HighGain is stored separately from the Top group above, with
        /// its own limits and status.
        /// </summary>
        private float _BottomMagnitudeHFHighGain = 0;
        private float _BottomHighLimitHFHighGain = 0;
        private float _BottomLowLimitHFHighGain = 0;
        private bool _BottomStatusHFHighGain = false;
        public float BottomMagnitudeHFHighGain
        {
            get { return _BottomMagnitudeHFHighGain; }
            set { _BottomMagnitudeHFHighGain = value; }
        }
        public float BottomHighLimitHFHighGain
        {
            get { return _BottomHighLimitHFHighGain; }
            set { _BottomHighLimitHFHighGain = value; }
        }
        public float BottomLowLimitHFHighGain
        {
            get { return _BottomLowLimitHFHighGain; }
            set { _BottomLowLimitHFHighGain = value; }
        }
        /// <summary>
        /// Set independently; nothing here combines it with TopStatusHFHighGain or feeds it into
        /// OverallStatus.
        /// </summary>
        public bool BottomStatusHFHighGain
        {
            get { return _BottomStatusHFHighGain; }
            set { _BottomStatusHFHighGain = value; }
        }

        /// <summary>
        /// The TopVert group for HF at HighGain has the same four-field layout as the other
        /// per-check groups.
        /// </summary>
        private float _TopVertMagnitudeHFHighGain = 0;
        private float _TopVertHighLimitHFHighGain = 0;
        private float _TopVertLowLimitHFHighGain = 0;
        private bool _TopVertStatusHFHighGain = false;
        public float TopVertMagnitudeHFHighGain
        {
            get { return _TopVertMagnitudeHFHighGain; }
            set { _TopVertMagnitudeHFHighGain = value; }
        }
        public float TopVertHighLimitHFHighGain
        {
            get { return _TopVertHighLimitHFHighGain; }
            set { _TopVertHighLimitHFHighGain = value; }
        }
        public float TopVertLowLimitHFHighGain
        {
            get { return _TopVertLowLimitHFHighGain; }
            set { _TopVertLowLimitHFHighGain = value; }
        }
        public bool TopVertStatusHFHighGain
        {
            get { return _TopVertStatusHFHighGain; }
            set { _TopVertStatusHFHighGain = value; }
        }

        /// <summary>
        /// The BottomVert group for HF at HighGain is kept separate from TopVert, with its own
        /// limits and status.
        /// </summary>
        private float _BottomVertMagnitudeHFHighGain = 0;
        private float _BottomVertHighLimitHFHighGain = 0;
        private float _BottomVertLowLimitHFHighGain = 0;
        private bool _BottomVertStatusHFHighGain = false;
        public float BottomVertMagnitudeHFHighGain
        {
            get { return _BottomVertMagnitudeHFHighGain; }
            set { _BottomVertMagnitudeHFHighGain = value; }
        }
        public float BottomVertHighLimitHFHighGain
        {
            get { return _BottomVertHighLimitHFHighGain; }
            set { _BottomVertHighLimitHFHighGain = value; }
        }
        public float BottomVertLowLimitHFHighGain
        {
            get { return _BottomVertLowLimitHFHighGain; }
            set { _BottomVertLowLimitHFHighGain = value; }
        }
        public bool BottomVertStatusHFHighGain
        {
            get { return _BottomVertStatusHFHighGain; }
            set { _BottomVertStatusHFHighGain = value; }
        }

        /// <summary>
        /// Unlike the other groups, the M90 HF HighGain group has no High/Low limit pair. Its two
        /// float limits are named M90LimitHFHighGain and M90LimitHFLowGain. Clear resets both along
        /// with the reading and status.
        /// </summary>
        private float _M90MagnitudeHFHighGain = 0;
        private float _M90LimitHFHighGain = 0;
        private float _M90LimitHFLowGain = 0;
        private bool _M90StatusHFHighGain = false;
        public float M90MagnitudeHFHighGain
        {
            get { return _M90MagnitudeHFHighGain; }
            set { _M90MagnitudeHFHighGain = value; }
        }
        /// <summary>
        /// A single limit value for the M90 HF HighGain check. It is stored and returned unchanged,
        /// like every other limit here.
        /// </summary>
        public float M90LimitHFHighGain
        {
            get { return _M90LimitHFHighGain; }
            set { _M90LimitHFHighGain = value; }
        }
        /// <summary>
        /// This property and its field are distinct from M90HighLimitHFLowGain and
        /// M90LowLimitHFLowGain in the M90 HF LowGain group. Writing one does not change the
        /// others, so readers must use whichever member the producer actually filled.
        /// </summary>
        public float M90LimitHFLowGain
        {
            get { return _M90LimitHFLowGain; }
            set { _M90LimitHFLowGain = value; }
        }
        public bool M90StatusHFHighGain
        {
            get { return _M90StatusHFHighGain; }
            set { _M90StatusHFHighGain = value; }
        }

        /// <summary>
        /// The horizontal ratio group for HF at HighGain is stored independently of the LF HighGain
        /// ratio group above.
        /// </summary>
        private float _HorizontalRatioHFHighGain = 0;
        private float _HorizontalRatioHighLimitHFHighGain = 0;
        private float _HorizontalRatioLowLimitHFHighGain = 0;
        private bool _HorizontalRatioStatusHFHighGain = false;
        public float HorizontalRatioHFHighGain
        {
            get { return _HorizontalRatioHFHighGain; }
            set { _HorizontalRatioHFHighGain = value; }
        }
        public float HorizontalRatioHighLimitHFHighGain
        {
            get { return _HorizontalRatioHighLimitHFHighGain; }
            set { _HorizontalRatioHighLimitHFHighGain = value; }
        }
        public float HorizontalRatioLowLimitHFHighGain
        {
            get { return _HorizontalRatioLowLimitHFHighGain; }
            set { _HorizontalRatioLowLimitHFHighGain = value; }
        }
        public bool HorizontalRatioStatusHFHighGain
        {
            get { return _HorizontalRatioStatusHFHighGain; }
            set { _HorizontalRatioStatusHFHighGain = value; }
        }

        /// <summary>
        /// The vertical ratio group for HF at HighGain completes the HF HighGain set of seven
        /// checks: Top, Bottom, TopVert, BottomVert, M90, horizontal ratio and vertical ratio.
        /// </summary>
        private float _VerticalRatioHFHighGain = 0;
        private float _VerticalRatioHighLimitHFHighGain = 0;
        private float _VerticalRatioLowLimitHFHighGain = 0;
        private bool _VerticalRatioStatusHFHighGain = false;
        public float VerticalRatioHFHighGain
        {
            get { return _VerticalRatioHFHighGain; }
            set { _VerticalRatioHFHighGain = value; }
        }
        public float VerticalRatioHighLimitHFHighGain
        {
            get { return _VerticalRatioHighLimitHFHighGain; }
            set { _VerticalRatioHighLimitHFHighGain = value; }
        }
        public float VerticalRatioLowLimitHFHighGain
        {
            get { return _VerticalRatioLowLimitHFHighGain; }
            set { _VerticalRatioLowLimitHFHighGain = value; }
        }
        public bool VerticalRatioStatusHFHighGain
        {
            get { return _VerticalRatioStatusHFHighGain; }
            set { _VerticalRatioStatusHFHighGain = value; }
        }

        /// <summary>
        /// Here the LowGain half begins, first for LF. It has the same seven checks as LF HighGain,
        /// each with reading, high limit, low limit and status, and its properties sit next to
        /// their fields.
        /// </summary>
        private float _TopMagnitudeLFLowGain = 0;
        private float _TopHighLimitLFLowGain = 0;
        private float _TopLowLimitLFLowGain = 0;
        private bool _TopStatusLFLowGain = false;
        /// <summary>
        /// Kept apart from TopMagnitudeLFHighGain. The two gains never share storage, so filling
        /// one leaves the other at its previous value or 0.
        /// </summary>
        public float TopMagnitudeLFLowGain
        {
            get { return _TopMagnitudeLFLowGain; }
            set { _TopMagnitudeLFLowGain = value; }
        }
        public float TopHighLimitLFLowGain
        {
            get { return _TopHighLimitLFLowGain; }
            set { _TopHighLimitLFLowGain = value; }
        }
        public float TopLowLimitLFLowGain
        {
            get { return _TopLowLimitLFLowGain; }
            set { _TopLowLimitLFLowGain = value; }
        }
        public bool TopStatusLFLowGain
        {
            get { return _TopStatusLFLowGain; }
            set { _TopStatusLFLowGain = value; }
        }

        /// <summary>
        /// The Bottom group for LF at LowGain.
        /// </summary>
        private float _BottomMagnitudeLFLowGain = 0;
        private float _BottomHighLimitLFLowGain = 0;
        private float _BottomLowLimitLFLowGain = 0;
        private bool _BottomStatusLFLowGain = false;
        public float BottomMagnitudeLFLowGain
        {
            get { return _BottomMagnitudeLFLowGain; }
            set { _BottomMagnitudeLFLowGain = value; }
        }
        public float BottomHighLimitLFLowGain
        {
            get { return _BottomHighLimitLFLowGain; }
            set { _BottomHighLimitLFLowGain = value; }
        }
        public float BottomLowLimitLFLowGain
        {
            get { return _BottomLowLimitLFLowGain; }
            set { _BottomLowLimitLFLowGain = value; }
        }
        public bool BottomStatusLFLowGain
        {
            get { return _BottomStatusLFLowGain; }
            set { _BottomStatusLFLowGain = value; }
        }

        /// <summary>
        /// The TopVert group for LF at LowGain.
        /// </summary>
        private float _TopVertMagnitudeLFLowGain = 0;
        private float _TopVertHighLimitLFLowGain = 0;
        private float _TopVertLowLimitLFLowGain = 0;
        private bool _TopVertStatusLFLowGain = false;
        public float TopVertMagnitudeLFLowGain
        {
            get { return _TopVertMagnitudeLFLowGain; }
            set { _TopVertMagnitudeLFLowGain = value; }
        }
        public float TopVertHighLimitLFLowGain
        {
            get { return _TopVertHighLimitLFLowGain; }
            set { _TopVertHighLimitLFLowGain = value; }
        }
        public float TopVertLowLimitLFLowGain
        {
            get { return _TopVertLowLimitLFLowGain; }
            set { _TopVertLowLimitLFLowGain = value; }
        }
        public bool TopVertStatusLFLowGain
        {
            get { return _TopVertStatusLFLowGain; }
            set { _TopVertStatusLFLowGain = value; }
        }

        /// <summary>
        /// The BottomVert group for LF at LowGain.
        /// </summary>
        private float _BottomVertMagnitudeLFLowGain = 0;
        private float _BottomVertHighLimitLFLowGain = 0;
        private float _BottomVertLowLimitLFLowGain = 0;
        private bool _BottomVertStatusLFLowGain = false;
        public float BottomVertMagnitudeLFLowGain
        {
            get { return _BottomVertMagnitudeLFLowGain; }
            set { _BottomVertMagnitudeLFLowGain = value; }
        }
        public float BottomVertHighLimitLFLowGain
        {
            get { return _BottomVertHighLimitLFLowGain; }
            set { _BottomVertHighLimitLFLowGain = value; }
        }
        public float BottomVertLowLimitLFLowGain
        {
            get { return _BottomVertLowLimitLFLowGain; }
            set { _BottomVertLowLimitLFLowGain = value; }
        }
        public bool BottomVertStatusLFLowGain
        {
            get { return _BottomVertStatusLFLowGain; }
            set { _BottomVertStatusLFLowGain = value; }
        }

        /// <summary>
        /// Unlike M90 HF HighGain, the M90 LF LowGain group has the usual High/Low limit pair.
        /// </summary>
        private float _M90MagnitudeLFLowGain = 0;
        private float _M90HighLimitLFLowGain = 0;
        private float _M90LowLimitLFLowGain = 0;
        private bool _M90StatusLFLowGain = false;
        public float M90MagnitudeLFLowGain
        {
            get { return _M90MagnitudeLFLowGain; }
            set { _M90MagnitudeLFLowGain = value; }
        }
        public float M90HighLimitLFLowGain
        {
            get { return _M90HighLimitLFLowGain; }
            set { _M90HighLimitLFLowGain = value; }
        }
        public float M90LowLimitLFLowGain
        {
            get { return _M90LowLimitLFLowGain; }
            set { _M90LowLimitLFLowGain = value; }
        }
        public bool M90StatusLFLowGain
        {
            get { return _M90StatusLFLowGain; }
            set { _M90StatusLFLowGain = value; }
        }

        /// <summary>
        /// The horizontal ratio group for LF at LowGain.
        /// </summary>
        private float _HorizontalRatioLFLowGain = 0;
        private float _HorizontalRatioHighLimitLFLowGain = 0;
        private float _HorizontalRatioLowLimitLFLowGain = 0;
        private bool _HorizontalRatioStatusLFLowGain = false;
        public float HorizontalRatioLFLowGain
        {
            get { return _HorizontalRatioLFLowGain; }
            set { _HorizontalRatioLFLowGain = value; }
        }
        public float HorizontalRatioHighLimitLFLowGain
        {
            get { return _HorizontalRatioHighLimitLFLowGain; }
            set { _HorizontalRatioHighLimitLFLowGain = value; }
        }
        public float HorizontalRatioLowLimitLFLowGain
        {
            get { return _HorizontalRatioLowLimitLFLowGain; }
            set { _HorizontalRatioLowLimitLFLowGain = value; }
        }
        public bool HorizontalRatioStatusLFLowGain
        {
            get { return _HorizontalRatioStatusLFLowGain; }
            set { _HorizontalRatioStatusLFLowGain = value; }
        }

        /// <summary>
        /// The vertical ratio group for LF at LowGain, the last of the seven LF LowGain checks.
        /// </summary>
        private float _VerticalRatioLFLowGain = 0;
        private float _VerticalRatioHighLimitLFLowGain = 0;
        private float _VerticalRatioLowLimitLFLowGain = 0;
        private bool _VerticalRatioStatusLFLowGain = false;
        public float VerticalRatioLFLowGain
        {
            get { return _VerticalRatioLFLowGain; }
            set { _VerticalRatioLFLowGain = value; }
        }
        public float VerticalRatioHighLimitLFLowGain
        {
            get { return _VerticalRatioHighLimitLFLowGain; }
            set { _VerticalRatioHighLimitLFLowGain = value; }
        }
        public float VerticalRatioLowLimitLFLowGain
        {
            get { return _VerticalRatioLowLimitLFLowGain; }
            set { _VerticalRatioLowLimitLFLowGain = value; }
        }
        public bool VerticalRatioStatusLFLowGain
        {
            get { return _VerticalRatioStatusLFLowGain; }
            set { _VerticalRatioStatusLFLowGain = value; }
        }

        /// <summary>
        /// The HF LowGain half begins here. It has the same seven checks as LF LowGain, declared in
        /// the same order.
        /// </summary>
        private float _TopMagnitudeHFLowGain = 0;
        private float _TopHighLimitHFLowGain = 0;
        private float _TopLowLimitHFLowGain = 0;
        private bool _TopStatusHFLowGain = false;
        public float TopMagnitudeHFLowGain
        {
            get { return _TopMagnitudeHFLowGain; }
            set { _TopMagnitudeHFLowGain = value; }
        }
        public float TopHighLimitHFLowGain
        {
            get { return _TopHighLimitHFLowGain; }
            set { _TopHighLimitHFLowGain = value; }
        }
        public float TopLowLimitHFLowGain
        {
            get { return _TopLowLimitHFLowGain; }
            set { _TopLowLimitHFLowGain = value; }
        }
        public bool TopStatusHFLowGain
        {
            get { return _TopStatusHFLowGain; }
            set { _TopStatusHFLowGain = value; }
        }

        /// <summary>
        /// The Bottom group for HF at LowGain.
        /// </summary>
        private float _BottomMagnitudeHFLowGain = 0;
        private float _BottomHighLimitHFLowGain = 0;
        private float _BottomLowLimitHFLowGain = 0;
        private bool _BottomStatusHFLowGain = false;
        public float BottomMagnitudeHFLowGain
        {
            get { return _BottomMagnitudeHFLowGain; }
            set { _BottomMagnitudeHFLowGain = value; }
        }
        public float BottomHighLimitHFLowGain
        {
            get { return _BottomHighLimitHFLowGain; }
            set { _BottomHighLimitHFLowGain = value; }
        }
        public float BottomLowLimitHFLowGain
        {
            get { return _BottomLowLimitHFLowGain; }
            set { _BottomLowLimitHFLowGain = value; }
        }
        public bool BottomStatusHFLowGain
        {
            get { return _BottomStatusHFLowGain; }
            set { _BottomStatusHFLowGain = value; }
        }

        /// <summary>
        /// The TopVert group for HF at LowGain.
        /// </summary>
        private float _TopVertMagnitudeHFLowGain = 0;
        private float _TopVertHighLimitHFLowGain = 0;
        private float _TopVertLowLimitHFLowGain = 0;
        private bool _TopVertStatusHFLowGain = false;
        public float TopVertMagnitudeHFLowGain
        {
            get { return _TopVertMagnitudeHFLowGain; }
            set { _TopVertMagnitudeHFLowGain = value; }
        }
        public float TopVertHighLimitHFLowGain
        {
            get { return _TopVertHighLimitHFLowGain; }
            set { _TopVertHighLimitHFLowGain = value; }
        }
        public float TopVertLowLimitHFLowGain
        {
            get { return _TopVertLowLimitHFLowGain; }
            set { _TopVertLowLimitHFLowGain = value; }
        }
        public bool TopVertStatusHFLowGain
        {
            get { return _TopVertStatusHFLowGain; }
            set { _TopVertStatusHFLowGain = value; }
        }

        /// <summary>
        /// The BottomVert group for HF at LowGain.
        /// </summary>
        private float _BottomVertMagnitudeHFLowGain = 0;
        private float _BottomVertHighLimitHFLowGain = 0;
        private float _BottomVertLowLimitHFLowGain = 0;
        private bool _BottomVertStatusHFLowGain = false;
        public float BottomVertMagnitudeHFLowGain
        {
            get { return _BottomVertMagnitudeHFLowGain; }
            set { _BottomVertMagnitudeHFLowGain = value; }
        }
        public float BottomVertHighLimitHFLowGain
        {
            get { return _BottomVertHighLimitHFLowGain; }
            set { _BottomVertHighLimitHFLowGain = value; }
        }
        public float BottomVertLowLimitHFLowGain
        {
            get { return _BottomVertLowLimitHFLowGain; }
            set { _BottomVertLowLimitHFLowGain = value; }
        }
        public bool BottomVertStatusHFLowGain
        {
            get { return _BottomVertStatusHFLowGain; }
            set { _BottomVertStatusHFLowGain = value; }
        }

        /// <summary>
        /// The M90 group for HF at LowGain uses a High/Low limit pair. M90LimitHFLowGain, declared
        /// with the HF HighGain group, is a separate field from both of these limits.
        /// </summary>
        private float _M90MagnitudeHFLowGain = 0;
        private float _M90HighLimitHFLowGain = 0;
        private float _M90LowLimitHFLowGain = 0;
        private bool _M90StatusHFLowGain = false;
        public float M90MagnitudeHFLowGain
        {
            get { return _M90MagnitudeHFLowGain; }
            set { _M90MagnitudeHFLowGain = value; }
        }
        public float M90HighLimitHFLowGain
        {
            get { return _M90HighLimitHFLowGain; }
            set { _M90HighLimitHFLowGain = value; }
        }
        public float M90LowLimitHFLowGain
        {
            get { return _M90LowLimitHFLowGain; }
            set { _M90LowLimitHFLowGain = value; }
        }
        public bool M90StatusHFLowGain
        {
            get { return _M90StatusHFLowGain; }
            set { _M90StatusHFLowGain = value; }
        }

        /// <summary>
        /// The horizontal ratio group for HF at LowGain.
        /// </summary>
        private float _HorizontalRatioHFLowGain = 0;
        private float _HorizontalRatioHighLimitHFLowGain = 0;
        private float _HorizontalRatioLowLimitHFLowGain = 0;
        private bool _HorizontalRatioStatusHFLowGain = false;
        public float HorizontalRatioHFLowGain
        {
            get { return _HorizontalRatioHFLowGain; }
            set { _HorizontalRatioHFLowGain = value; }
        }
        public float HorizontalRatioHighLimitHFLowGain
        {
            get { return _HorizontalRatioHighLimitHFLowGain; }
            set { _HorizontalRatioHighLimitHFLowGain = value; }
        }
        public float HorizontalRatioLowLimitHFLowGain
        {
            get { return _HorizontalRatioLowLimitHFLowGain; }
            set { _HorizontalRatioLowLimitHFLowGain = value; }
        }
        public bool HorizontalRatioStatusHFLowGain
        {
            get { return _HorizontalRatioStatusHFLowGain; }
            set { _HorizontalRatioStatusHFLowGain = value; }
        }

        /// <summary>
        /// The vertical ratio group for HF at LowGain, the last of the 28 per-check groups that
        /// cover LF/HF at HighGain/LowGain.
        /// </summary>
        private float _VerticalRatioHFLowGain = 0;
        private float _VerticalRatioHighLimitHFLowGain = 0;
        private float _VerticalRatioLowLimitHFLowGain = 0;
        private bool _VerticalRatioStatusHFLowGain = false;
        public float VerticalRatioHFLowGain
        {
            get { return _VerticalRatioHFLowGain; }
            set { _VerticalRatioHFLowGain = value; }
        }
        public float VerticalRatioHighLimitHFLowGain
        {
            get { return _VerticalRatioHighLimitHFLowGain; }
            set { _VerticalRatioHighLimitHFLowGain = value; }
        }
        public float VerticalRatioLowLimitHFLowGain
        {
            get { return _VerticalRatioLowLimitHFLowGain; }
            set { _VerticalRatioLowLimitHFLowGain = value; }
        }
        public bool VerticalRatioStatusHFLowGain
        {
            get { return _VerticalRatioStatusHFLowGain; }
            set { _VerticalRatioStatusHFLowGain = value; }
        }

        /// <summary>
        /// Stored like any other flag, not computed from the per-check statuses. With every
        /// individual status true, this stays false until a caller sets it, and it can be true
        /// while some check status is false.
        /// </summary>
        private bool _OverallStatus = false;
        public bool OverallStatus
        {
            get { return _OverallStatus; }
            set { _OverallStatus = value; }
        }

        /// <summary>
        /// DateTime.MinValue is the default and the value Clear restores. A reader can compare
        /// against it to spot a record whose time was never filled or was cleared.
        /// </summary>
        private DateTime _RTCTime = DateTime.MinValue;
        public DateTime RTCTime
        {
            get { return _RTCTime; }
            set { _RTCTime = value; }
        }

        /// <summary>
        /// The battery properties and the Status/LF HighGain properties below belong to fields
        /// declared at the top of the class. They sit here, away from those fields, but behave the
        /// same as every other pass-through accessor.
        /// </summary>
        public float BatteryVoltage
        {
            get { return _BatteryVoltage; }
            set { _BatteryVoltage = value; }
        }

        /// <summary>
        /// Only a lower bound is kept. Any pass/fail decision about the battery against this value
        /// is made outside this class, and the result goes into Status.
        /// </summary>
        public float BatteryVoltageLowLimit
        {
            get { return _BatteryVoltageLowLimit; }
            set { _BatteryVoltageLowLimit = value; }
        }

        /// <summary>
        /// Exposed as uint, so negative values cannot be stored. The full 0 to 4294967295 range is
        /// accepted without checks.
        /// </summary>
        public uint Gpio_LithiumIon_Id
        {
            get { return _Gpio_LithiumIon_Id; }
            set { _Gpio_LithiumIon_Id = value; }
        }

        /// <summary>
        /// Accessor for the standalone Status flag declared at the top. Clear resets it to false.
        /// </summary>
        public bool Status
        {
            get { return _Status; }
            set { _Status = value; }
        }

        /// <summary>
        /// Accessors for the Top and Bottom LF HighGain groups declared at the top of the class.
        /// These fields are otherwise reachable only through Clear.
        /// </summary>
        public float TopMagnitudeLFHighGain
        {
            get { return _TopMagnitudeLFHighGain; }
            set { _TopMagnitudeLFHighGain = value; }
        }

        public float TopHighLimitLFHighGain
        {
            get { return _TopHighLimitLFHighGain; }
            set { _TopHighLimitLFHighGain = value; }
        }

        public float TopLowLimitLFHighGain
        {
            get { return _TopLowLimitLFHighGain; }
            set { _TopLowLimitLFHighGain = value; }
        }

        public bool TopStatusLFHighGain
        {
            get { return _TopStatusLFHighGain; }
            set { _TopStatusLFHighGain = value; }
        }

        /// <summary>
        /// The Bottom LF HighGain accessors follow the same pass-through pattern as the Top ones
        /// above.
        /// </summary>
        public float BottomMagnitudeLFHighGain
        {
            get { return _BottomMagnitudeLFHighGain; }
            set { _BottomMagnitudeLFHighGain = value; }
        }

        public float BottomHighLimitLFHighGain
        {
            get { return _BottomHighLimitLFHighGain; }
            set { _BottomHighLimitLFHighGain = value; }
        }

        public float BottomLowLimitLFHighGain
        {
            get { return _BottomLowLimitLFHighGain; }
            set { _BottomLowLimitLFHighGain = value; }
        }

        public bool BottomStatusLFHighGain
        {
            get { return _BottomStatusLFHighGain; }
            set { _BottomStatusLFHighGain = value; }
        }

        /// <summary>
        /// Accessors for the TopVert LF HighGain fields. Reading them before any set returns 0 and
        /// false.
        /// </summary>
        public float TopVertMagnitudeLFHighGain
        {
            get { return _TopVertMagnitudeLFHighGain; }
            set { _TopVertMagnitudeLFHighGain = value; }
        }

        public float TopVertHighLimitLFHighGain
        {
            get { return _TopVertHighLimitLFHighGain; }
            set { _TopVertHighLimitLFHighGain = value; }
        }

        public float TopVertLowLimitLFHighGain
        {
            get { return _TopVertLowLimitLFHighGain; }
            set { _TopVertLowLimitLFHighGain = value; }
        }

        public bool TopVertStatusLFHighGain
        {
            get { return _TopVertStatusLFHighGain; }
            set { _TopVertStatusLFHighGain = value; }
        }

        /// <summary>
        /// Accessors for the BottomVert LF HighGain fields.
        /// </summary>
        public float BottomVertMagnitudeLFHighGain
        {
            get { return _BottomVertMagnitudeLFHighGain; }
            set { _BottomVertMagnitudeLFHighGain = value; }
        }

        public float BottomVertHighLimitLFHighGain
        {
            get { return _BottomVertHighLimitLFHighGain; }
            set { _BottomVertHighLimitLFHighGain = value; }
        }

        public float BottomVertLowLimitLFHighGain
        {
            get { return _BottomVertLowLimitLFHighGain; }
            set { _BottomVertLowLimitLFHighGain = value; }
        }

        public bool BottomVertStatusLFHighGain
        {
            get { return _BottomVertStatusLFHighGain; }
            set { _BottomVertStatusLFHighGain = value; }
        }

        /// <summary>
        /// These three accessors, together with M90StatusLFHighGain declared earlier, expose the
        /// full M90 LF HighGain group. Keep them in step with that status property when renaming or
        /// moving members.
        /// </summary>
        public float M90MagnitudeLFHighGain
        {
            get { return _M90MagnitudeLFHighGain; }
            set { _M90MagnitudeLFHighGain = value; }
        }

        public float M90HighLimitLFHighGain
        {
            get { return _M90HighLimitLFHighGain; }
            set { _M90HighLimitLFHighGain = value; }
        }

        public float M90LowLimitLFHighGain
        {
            get { return _M90LowLimitLFHighGain; }
            set { _M90LowLimitLFHighGain = value; }
        }

        /// <summary>
        /// Resets the instance to the same state a new object has: each float reading and limit to
        /// 0, each status flag to false, the GPIO id to 0, and RTCTime to DateTime.MinValue. It
        /// covers the battery fields, all 28 per-check groups, OverallStatus and the six
        /// Low/Med/High gain groups. Call it before refilling a reused instance, or values from the
        /// previous run that the new run does not set will stay in place.
        /// </summary>
        public void Clear()
        {
            // The battery and standalone Status fields are reset first. The order inside Clear
            // does not matter, since it makes no reads and runs no other code.
            _BatteryVoltage = 0;
            _BatteryVoltageLowLimit = 0;
            _Gpio_LithiumIon_Id = 0;
            _Status = false;

            // The resets for the LF HighGain groups follow the same Top, Bottom, TopVert,
            // BottomVert, M90, horizontal ratio, vertical ratio order as the declarations.
            _TopMagnitudeLFHighGain = 0;
            _TopHighLimitLFHighGain = 0;
            _TopLowLimitLFHighGain = 0;
            _TopStatusLFHighGain = false;
            _BottomMagnitudeLFHighGain = 0;
            _BottomHighLimitLFHighGain = 0;
            _BottomLowLimitLFHighGain = 0;
            _BottomStatusLFHighGain = false;

            _TopVertMagnitudeLFHighGain = 0;
            _TopVertHighLimitLFHighGain = 0;
            _TopVertLowLimitLFHighGain = 0;
            _TopVertStatusLFHighGain = false;
            _BottomVertMagnitudeLFHighGain = 0;
            _BottomVertHighLimitLFHighGain = 0;
            _BottomVertLowLimitLFHighGain = 0;
            _BottomVertStatusLFHighGain = false;

            // Resets the M90 LF HighGain group, whose status property and value properties are
            // declared in different places.
            _M90MagnitudeLFHighGain = 0;
            _M90HighLimitLFHighGain = 0;
            _M90LowLimitLFHighGain = 0;
            _M90StatusLFHighGain = false;

            _HorizontalRatioLFHighGain = 0;
            _HorizontalRatioHighLimitLFHighGain = 0;
            _HorizontalRatioLowLimitLFHighGain = 0;
            _HorizontalRatioStatusLFHighGain = false;

            _VerticalRatioLFHighGain = 0;
            _VerticalRatioHighLimitLFHighGain = 0;
            _VerticalRatioLowLimitLFHighGain = 0;
            _VerticalRatioStatusLFHighGain = false;

            _TopMagnitudeHFHighGain = 0;
            _TopHighLimitHFHighGain = 0;
            _TopLowLimitHFHighGain = 0;
            _TopStatusHFHighGain = false;

            _BottomMagnitudeHFHighGain = 0;
            _BottomHighLimitHFHighGain = 0;
            _BottomLowLimitHFHighGain = 0;
            _BottomStatusHFHighGain = false;

            _TopVertMagnitudeHFHighGain = 0;
            _TopVertHighLimitHFHighGain = 0;
            _TopVertLowLimitHFHighGain = 0;
            _TopVertStatusHFHighGain = false;

            _BottomVertMagnitudeHFHighGain = 0;
            _BottomVertHighLimitHFHighGain = 0;
            _BottomVertLowLimitHFHighGain = 0;
            _BottomVertStatusHFHighGain = false;

            // Resets the M90 HF HighGain group, including its two single-limit fields
            // M90LimitHFHighGain and M90LimitHFLowGain.
            _M90MagnitudeHFHighGain = 0;
            _M90LimitHFHighGain = 0;
            _M90LimitHFLowGain = 0;
            _M90StatusHFHighGain = false;

            _HorizontalRatioHFHighGain = 0;
            _HorizontalRatioHighLimitHFHighGain = 0;
            _HorizontalRatioLowLimitHFHighGain = 0;
            _HorizontalRatioStatusHFHighGain = false;

            _VerticalRatioHFHighGain = 0;
            _VerticalRatioHighLimitHFHighGain = 0;
            _VerticalRatioLowLimitHFHighGain = 0;
            _VerticalRatioStatusHFHighGain = false;

            // The LF LowGain resets follow the same seven-group order as the HighGain resets.
            _TopMagnitudeLFLowGain = 0;
            _TopHighLimitLFLowGain = 0;
            _TopLowLimitLFLowGain = 0;
            _TopStatusLFLowGain = false;
            _BottomMagnitudeLFLowGain = 0;
            _BottomHighLimitLFLowGain = 0;
            _BottomLowLimitLFLowGain = 0;
            _BottomStatusLFLowGain = false;

            _TopVertMagnitudeLFLowGain = 0;
            _TopVertHighLimitLFLowGain = 0;
            _TopVertLowLimitLFLowGain = 0;
            _TopVertStatusLFLowGain = false;
            _BottomVertMagnitudeLFLowGain = 0;
            _BottomVertHighLimitLFLowGain = 0;
            _BottomVertLowLimitLFLowGain = 0;
            _BottomVertStatusLFLowGain = false;

            _M90MagnitudeLFLowGain = 0;
            _M90HighLimitLFLowGain = 0;
            _M90LowLimitLFLowGain = 0;
            _M90StatusLFLowGain = false;

            _HorizontalRatioLFLowGain = 0;
            _HorizontalRatioHighLimitLFLowGain = 0;
            _HorizontalRatioLowLimitLFLowGain = 0;
            _HorizontalRatioStatusLFLowGain = false;

            _VerticalRatioLFLowGain = 0;
            _VerticalRatioHighLimitLFLowGain = 0;
            _VerticalRatioLowLimitLFLowGain = 0;
            _VerticalRatioStatusLFLowGain = false;

            // The HF LowGain resets are the last of the 28 per-check groups.
            _TopMagnitudeHFLowGain = 0;
            _TopHighLimitHFLowGain = 0;
            _TopLowLimitHFLowGain = 0;
            _TopStatusHFLowGain = false;

            _BottomMagnitudeHFLowGain = 0;
            _BottomHighLimitHFLowGain = 0;
            _BottomLowLimitHFLowGain = 0;
            _BottomStatusHFLowGain = false;

            _TopVertMagnitudeHFLowGain = 0;
            _TopVertHighLimitHFLowGain = 0;
            _TopVertLowLimitHFLowGain = 0;
            _TopVertStatusHFLowGain = false;

            _BottomVertMagnitudeHFLowGain = 0;
            _BottomVertHighLimitHFLowGain = 0;
            _BottomVertLowLimitHFLowGain = 0;
            _BottomVertStatusHFLowGain = false;

            _M90MagnitudeHFLowGain = 0;
            _M90HighLimitHFLowGain = 0;
            _M90LowLimitHFLowGain = 0;
            _M90StatusHFLowGain = false;

            _HorizontalRatioHFLowGain = 0;
            _HorizontalRatioHighLimitHFLowGain = 0;
            _HorizontalRatioLowLimitHFLowGain = 0;
            _HorizontalRatioStatusHFLowGain = false;

            _VerticalRatioHFLowGain = 0;
            _VerticalRatioHighLimitHFLowGain = 0;
            _VerticalRatioLowLimitHFLowGain = 0;
            _VerticalRatioStatusHFLowGain = false;

            // OverallStatus is cleared to false along with the individual statuses. After Clear,
            // no check, the overall flag included, reports a pass.
            _OverallStatus = false;
            // Restores the MinValue marker so a cleared record cannot be mistaken for one with a
            // real RTC time.
            _RTCTime = DateTime.MinValue;

            // The Low/Med/High gain fields are declared at the bottom of the class, after this
            // method. C# allows a method to use fields declared later in the class, so these lines
            // compile and reset them like the rest.
            _TopLowGain = 0;
            _TopLowGainHighLimit = 0;
            _TopLowGainLowLimit = 0;
            _TopLowGainStatus = false;
            _BottomLowGain = 0;
            _BottomLowGainHighLimit = 0;
            _BottomLowGainLowLimit = 0;
            _BottomLowGainStatus = false;
            _TopMedGain = 0;
            _TopMedGainHighLimit = 0;
            _TopMedGainLowLimit = 0;
            _TopMedGainStatus = false;
            _BottomMedGain = 0;
            _BottomMedGainHighLimit = 0;
            _BottomMedGainLowLimit = 0;
            _BottomMedGainStatus = false;
            _TopHighGain = 0;
            _TopHighGainHighLimit = 0;
            _TopHighGainLowLimit = 0;
            _TopHighGainStatus = false;
            _BottomHighGain = 0;
            _BottomHighGainHighLimit = 0;
            _BottomHighGainLowLimit = 0;
            _BottomHighGainStatus = false;
        }

        /// <summary>
        /// These accessors cover Top and Bottom readings at Low, Med and High gain, each with high
        /// and low limits and a status. They are a set apart from the LF/HF per-check groups and
        /// share no fields with them.
        /// </summary>
        public float TopLowGain
        {
            get { return _TopLowGain; }
            set { _TopLowGain = value; }
        }
        public float TopLowGainHighLimit
        {
            get { return _TopLowGainHighLimit; }
            set { _TopLowGainHighLimit = value; }
        }
        public float TopLowGainLowLimit
        {
            get { return _TopLowGainLowLimit; }
            set { _TopLowGainLowLimit = value; }
        }
        public bool TopLowGainStatus
        {
            get { return _TopLowGainStatus; }
            set { _TopLowGainStatus = value; }
        }
        /// <summary>
        /// The Bottom low-gain accessors are independent of the Top ones, with separate limits and
        /// status.
        /// </summary>
        public float BottomLowGain
        {
            get { return _BottomLowGain; }
            set { _BottomLowGain = value; }
        }
        public float BottomLowGainHighLimit
        {
            get { return _BottomLowGainHighLimit; }
            set { _BottomLowGainHighLimit = value; }
        }
        public float BottomLowGainLowLimit
        {
            get { return _BottomLowGainLowLimit; }
            set { _BottomLowGainLowLimit = value; }
        }
        public bool BottomLowGainStatus
        {
            get { return _BottomLowGainStatus; }
            set { _BottomLowGainStatus = value; }
        }

        /// <summary>
        /// Accessors for the Top and Bottom Med gain group, in the same layout as the Low gain
        /// group above.
        /// </summary>
        public float TopMedGain
        {
            get { return _TopMedGain; }
            set { _TopMedGain = value; }
        }
        public float TopMedGainHighLimit
        {
            get { return _TopMedGainHighLimit; }
            set { _TopMedGainHighLimit = value; }
        }
        public float TopMedGainLowLimit
        {
            get { return _TopMedGainLowLimit; }
            set { _TopMedGainLowLimit = value; }
        }
        public bool TopMedGainStatus
        {
            get { return _TopMedGainStatus; }
            set { _TopMedGainStatus = value; }
        }
        public float BottomMedGain
        {
            get { return _BottomMedGain; }
            set { _BottomMedGain = value; }
        }
        public float BottomMedGainHighLimit
        {
            get { return _BottomMedGainHighLimit; }
            set { _BottomMedGainHighLimit = value; }
        }
        public float BottomMedGainLowLimit
        {
            get { return _BottomMedGainLowLimit; }
            set { _BottomMedGainLowLimit = value; }
        }
        public bool BottomMedGainStatus
        {
            get { return _BottomMedGainStatus; }
            set { _BottomMedGainStatus = value; }
        }

        /// <summary>
        /// Accessors for the Top and Bottom High gain group. TopHighGain is a separate field from
        /// TopHighLimitHFHighGain and from the other HighGain members above.
        /// </summary>
        public float TopHighGain
        {
            get { return _TopHighGain; }
            set { _TopHighGain = value; }
        }
        public float TopHighGainHighLimit
        {
            get { return _TopHighGainHighLimit; }
            set { _TopHighGainHighLimit = value; }
        }
        public float TopHighGainLowLimit
        {
            get { return _TopHighGainLowLimit; }
            set { _TopHighGainLowLimit = value; }
        }
        public bool TopHighGainStatus
        {
            get { return _TopHighGainStatus; }
            set { _TopHighGainStatus = value; }
        }
        public float BottomHighGain
        {
            get { return _BottomHighGain; }
            set { _BottomHighGain = value; }
        }
        public float BottomHighGainHighLimit
        {
            get { return _BottomHighGainHighLimit; }
            set { _BottomHighGainHighLimit = value; }
        }
        public float BottomHighGainLowLimit
        {
            get { return _BottomHighGainLowLimit; }
            set { _BottomHighGainLowLimit = value; }
        }
        /// <summary>
        /// The last status flag in the class. Like the others, it is stored exactly as set, and
        /// Clear resets it to false.
        /// </summary>
        public bool BottomHighGainStatus
        {
            get { return _BottomHighGainStatus; }
            set { _BottomHighGainStatus = value; }
        }

        /// <summary>
        /// Backing fields for the Low/Med/High gain accessors. Their initializers match the values
        /// Clear writes, so a new instance and a cleared one look the same.
        /// </summary>
        private float _TopLowGain = 0;
        private float _TopLowGainHighLimit = 0;
        private float _TopLowGainLowLimit = 0;
        private bool _TopLowGainStatus = false;
        private float _BottomLowGain = 0;
        private float _BottomLowGainHighLimit = 0;
        private float _BottomLowGainLowLimit = 0;
        private bool _BottomLowGainStatus = false;

        private float _TopMedGain = 0;
        private float _TopMedGainHighLimit = 0;
        private float _TopMedGainLowLimit = 0;
        private bool _TopMedGainStatus = false;
        private float _BottomMedGain = 0;
        private float _BottomMedGainHighLimit = 0;
        private float _BottomMedGainLowLimit = 0;
        private bool _BottomMedGainStatus = false;

        private float _TopHighGain = 0;
        private float _TopHighGainHighLimit = 0;
        private float _TopHighGainLowLimit = 0;
        private bool _TopHighGainStatus = false;
        private float _BottomHighGain = 0;
        private float _BottomHighGainHighLimit = 0;
        private float _BottomHighGainLowLimit = 0;
        private bool _BottomHighGainStatus = false;
    }
}
