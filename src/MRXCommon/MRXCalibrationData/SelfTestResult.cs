/*
 * Holds one self-test outcome as plain mutable state: a battery voltage with its low limit, an
 * unsigned identifier, a status flag, an overall status flag, a clock timestamp, and four parallel
 * groups of measurement records. Each group has seven sets. Every set is a measured value, a high
 * limit, a low limit and a pass flag, each exposed through a get/set property that stores and
 * returns the value unchanged. No member compares a value with its limits or derives any flag, so
 * whoever fills the object decides every status. Clear returns every field to the defaults its
 * initializer gives, so one instance can be reused between runs without stale readings carrying
 * over.
 */
using System;

namespace MRXCommon.MRXCalibrationData
{
    /// <summary>
    /// Properties can be set in any order and independently, because no setter touches any field
    /// but its own. A property that is never set keeps its default of zero, false or
    /// DateTime.MinValue. The class is a reference type with no copy or clone member, so every
    /// holder of a reference sees later writes and a later Clear on the same instance.
    /// </summary>
    public class SelfTestResult
    {
        /// <summary>
        /// The battery reading and its lower bound are stored side by side but never compared here.
        /// For example, a reading of 3.2 with a low limit of 3.5 leaves Status at whatever the
        /// caller last assigned, which is false by default.
        /// </summary>
        private float _BatteryVoltage = 0.0f;
        private float _BatteryVoltageLowLimit = 0.0f;
        /// <summary>
        /// Unsigned, so it holds 0 to 4294967295 and can never be negative. Zero is both the
        /// initial and the cleared value, so a stored zero cannot on its own show whether an
        /// identifier was ever assigned.
        /// </summary>
        private uint _Gpio_LithiumIon_Id = 0;
        /// <summary>
        /// Kept separate from _OverallStatus and from every group flag. None of these flags is
        /// computed from the others, so they can disagree if callers set them inconsistently.
        /// </summary>
        private bool _Status = false;
        /// <summary>
        /// First of four groups with the same shape, declared in the order LF high gain, HF high
        /// gain, LF low gain, HF low gain. Each group repeats seven sets named Top, Bottom,
        /// TopVert, BottomVert, M90, HorizontalRatio and VerticalRatio, each with value, high
        /// limit, low limit and flag. That gives 28 fields per group and 112 in all. The four
        /// groups follow the same naming pattern, except for the M90 limit names in the HF
        /// high-gain group.
        /// </summary>
        private float _TopMagnitudeLFHighGain = 0.0F;
        private float _TopHighLimitLFHighGain = 0.0F;
        private float _TopLowLimitLFHighGain = 0.0F;
        private bool _TopStatusLFHighGain = false;
        private float _BottomMagnitudeLFHighGain = 0.0F;
        private float _BottomHighLimitLFHighGain = 0.0F;
        private float _BottomLowLimitLFHighGain = 0.0F;
        private bool _BottomStatusLFHighGain = false;
        private float _TopVertMagnitudeLFHighGain = 0.0F;
        private float _TopVertHighLimitLFHighGain = 0.0F;
        private float _TopVertLowLimitLFHighGain = 0.0F;
        private bool _TopVertStatusLFHighGain = false;
        private float _BottomVertMagnitudeLFHighGain = 0.0F;
        private float _BottomVertHighLimitLFHighGain = 0.0F;
        private float _BottomVertLowLimitLFHighGain = 0.0F;
        private bool _BottomVertStatusLFHighGain = false;
        private float _M90MagnitudeLFHighGain = 0.0F;
        private float _M90HighLimitLFHighGain = 0.0F;
        private float _M90LowLimitLFHighGain = 0.0F;
        private bool _M90StatusLFHighGain = false;
        /// <summary>
        /// The two ratio sets use the same value, high limit, low limit, flag pattern as the
        /// magnitude sets above. The class does not compute a ratio from the Top or Bottom
        /// magnitudes. It only stores the number a caller assigns, so a ratio and its magnitudes
        /// can be set inconsistently without any error.
        /// </summary>
        private float _HorizontalRatioLFHighGain = 0.0F;
        private float _HorizontalRatioHighLimitLFHighGain = 0.0F;
        private float _HorizontalRatioLowLimitLFHighGain = 0.0F;
        private bool _HorizontalRatioStatusLFHighGain = false;
        private float _VerticalRatioLFHighGain = 0.0F;
        private float _VerticalRatioHighLimitLFHighGain = 0.0F;
        private float _VerticalRatioLowLimitLFHighGain = 0.0F;
        private bool _VerticalRatioStatusLFHighGain = false;

        /// <summary>
        /// Second group, laid out like the LF high-gain group above. Its magnitudes, limits and
        /// flags are stored in their own fields, so writing an HF value never changes the LF set of
        /// the same name.
        /// </summary>
        private float _TopMagnitudeHFHighGain = 0.0F;
        private float _TopHighLimitHFHighGain = 0.0F;
        private float _TopLowLimitHFHighGain = 0.0F;
        private bool _TopStatusHFHighGain = false;
        private float _BottomMagnitudeHFHighGain = 0.0F;
        private float _BottomHighLimitHFHighGain = 0.0F;
        private float _BottomLowLimitHFHighGain = 0.0F;
        private bool _BottomStatusHFHighGain = false;
        private float _TopVertMagnitudeHFHighGain = 0.0F;
        private float _TopVertHighLimitHFHighGain = 0.0F;
        private float _TopVertLowLimitHFHighGain = 0.0F;
        private bool _TopVertStatusHFHighGain = false;
        private float _BottomVertMagnitudeHFHighGain = 0.0F;
        private float _BottomVertHighLimitHFHighGain = 0.0F;
        private float _BottomVertLowLimitHFHighGain = 0.0F;
        private bool _BottomVertStatusHFHighGain = false;
        private float _M90MagnitudeHFHighGain = 0.0F;
        /// <summary>
        /// In this set the two M90 limits use the fields _M90LimitHFHighGain and _M90LimitHFLowGain
        /// instead of the HighLimit/LowLimit names the other sets use. Clear resets both together
        /// with the HF high-gain fields. Neither is the same field as _M90HighLimitHFLowGain or
        /// _M90LowLimitHFLowGain in the HF low-gain group, so writing one pair leaves the other
        /// pair untouched.
        /// </summary>
        private float _M90LimitHFHighGain = 0.0F;
        private float _M90LimitHFLowGain = 0.0F;
        private bool _M90StatusHFHighGain = false;
        private float _HorizontalRatioHFHighGain = 0.0F;
        private float _HorizontalRatioHighLimitHFHighGain = 0.0F;
        private float _HorizontalRatioLowLimitHFHighGain = 0.0F;
        private bool _HorizontalRatioStatusHFHighGain = false;
        private float _VerticalRatioHFHighGain = 0.0F;
        private float _VerticalRatioHighLimitHFHighGain = 0.0F;
        private float _VerticalRatioLowLimitHFHighGain = 0.0F;
        private bool _VerticalRatioStatusHFHighGain = false;

        /// <summary>
        /// Third group, mirroring the two above for LF low gain. Each field starts at zero or false
        /// and returns to that value on Clear.
        /// </summary>
        private float _TopMagnitudeLFLowGain = 0.0F;
        private float _TopHighLimitLFLowGain = 0.0F;
        private float _TopLowLimitLFLowGain = 0.0F;
        private bool _TopStatusLFLowGain = false;
        private float _BottomMagnitudeLFLowGain = 0.0F;
        private float _BottomHighLimitLFLowGain = 0.0F;
        private float _BottomLowLimitLFLowGain = 0.0F;
        private bool _BottomStatusLFLowGain = false;
        private float _TopVertMagnitudeLFLowGain = 0.0F;
        private float _TopVertHighLimitLFLowGain = 0.0F;
        private float _TopVertLowLimitLFLowGain = 0.0F;
        private bool _TopVertStatusLFLowGain = false;
        private float _BottomVertMagnitudeLFLowGain = 0.0F;
        private float _BottomVertHighLimitLFLowGain = 0.0F;
        private float _BottomVertLowLimitLFLowGain = 0.0F;
        private bool _BottomVertStatusLFLowGain = false;
        private float _M90MagnitudeLFLowGain = 0.0F;
        private float _M90HighLimitLFLowGain = 0.0F;
        private float _M90LowLimitLFLowGain = 0.0F;
        private bool _M90StatusLFLowGain = false;
        private float _HorizontalRatioLFLowGain = 0.0F;
        private float _HorizontalRatioHighLimitLFLowGain = 0.0F;
        private float _HorizontalRatioLowLimitLFLowGain = 0.0F;
        private bool _HorizontalRatioStatusLFLowGain = false;
        private float _VerticalRatioLFLowGain = 0.0F;
        private float _VerticalRatioHighLimitLFLowGain = 0.0F;
        private float _VerticalRatioLowLimitLFLowGain = 0.0F;
        private bool _VerticalRatioStatusLFLowGain = false;

        /// <summary>
        /// Fourth group, with the same 28-field layout for HF low gain. Its M90 limits use the
        /// HighLimit/LowLimit names, as in the two LF groups.
        /// </summary>
        private float _TopMagnitudeHFLowGain = 0.0F;
        private float _TopHighLimitHFLowGain = 0.0F;
        private float _TopLowLimitHFLowGain = 0.0F;
        private bool _TopStatusHFLowGain = false;
        private float _BottomMagnitudeHFLowGain = 0.0F;
        private float _BottomHighLimitHFLowGain = 0.0F;
        private float _BottomLowLimitHFLowGain = 0.0F;
        private bool _BottomStatusHFLowGain = false;
        private float _TopVertMagnitudeHFLowGain = 0.0F;
        private float _TopVertHighLimitHFLowGain = 0.0F;
        private float _TopVertLowLimitHFLowGain = 0.0F;
        private bool _TopVertStatusHFLowGain = false;
        private float _BottomVertMagnitudeHFLowGain = 0.0F;
        private float _BottomVertHighLimitHFLowGain = 0.0F;
        private float _BottomVertLowLimitHFLowGain = 0.0F;
        private bool _BottomVertStatusHFLowGain = false;
        private float _M90MagnitudeHFLowGain = 0.0F;
        private float _M90HighLimitHFLowGain = 0.0F;
        private float _M90LowLimitHFLowGain = 0.0F;
        private bool _M90StatusHFLowGain = false;
        private float _HorizontalRatioHFLowGain = 0.0F;
        private float _HorizontalRatioHighLimitHFLowGain = 0.0F;
        private float _HorizontalRatioLowLimitHFLowGain = 0.0F;
        private bool _HorizontalRatioStatusHFLowGain = false;
        private float _VerticalRatioHFLowGain = 0.0F;
        private float _VerticalRatioHighLimitHFLowGain = 0.0F;
        private float _VerticalRatioLowLimitHFLowGain = 0.0F;
        private bool _VerticalRatioStatusHFLowGain = false;
        /// <summary>
        /// Not computed from _Status or from any of the 28 group flags. It stays false until a
        /// caller assigns it, and Clear puts it back to false, so a reader cannot tell a failed
        /// overall result from one never recorded.
        /// </summary>
        private bool _OverallStatus = false;
        
        // LF High Gain
        public bool M90StatusLFHighGain
        {
            get { return _M90StatusLFHighGain; }
            set { _M90StatusLFHighGain = value; }
        }
        /// <summary>
        /// Stored exactly as given. A ratio of 1.08 with limits 0.9 and 1.1 still leaves
        /// HorizontalRatioStatusLFHighGain at its previous value until the caller sets that flag
        /// too.
        /// </summary>
        public float HorizontalRatioLFHighGain
        {
            get { return _HorizontalRatioLFHighGain; }
            set { _HorizontalRatioLFHighGain = value; }
        }
        /// <summary>
        /// No setter checks that the high limit is above the low limit. A pair such as 0.9 high and
        /// 1.1 low is kept as written.
        /// </summary>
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
        /// Independent of the ratio value and its limits. It holds only what was last assigned, or
        /// false after construction or Clear.
        /// </summary>
        public bool HorizontalRatioStatusLFHighGain
        {
            get { return _HorizontalRatioStatusLFHighGain; }
            set { _HorizontalRatioStatusLFHighGain = value; }
        }
        /// <summary>
        /// Behaves like the horizontal ratio above: the value and its two limits are plain stored
        /// floats. Assigning any of them leaves VerticalRatioStatusLFHighGain unchanged.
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
        /// The last LF high-gain member in this block. The remaining LF high-gain members appear
        /// later in the class, in the longer block form.
        /// </summary>
        public bool VerticalRatioStatusLFHighGain
        {
            get { return _VerticalRatioStatusLFHighGain; }
            set { _VerticalRatioStatusLFHighGain = value; }
        }

        // HF High Gain
        public float TopMagnitudeHFHighGain
        {
            get { return _TopMagnitudeHFHighGain; }
            set { _TopMagnitudeHFHighGain = value; }
        }
        /// <summary>
        /// The upper bound for TopMagnitudeHFHighGain. It is only stored here, never compared with
        /// the magnitude.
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
        /// <summary>
        /// Not derived from TopMagnitudeHFHighGain and its limits. It stays false until assigned,
        /// so after construction or Clear every HF high-gain set reads as not passed.
        /// </summary>
        public bool TopStatusHFHighGain
        {
            get { return _TopStatusHFHighGain; }
            set { _TopStatusHFHighGain = value; }
        }

        /// <summary>
        /// Same four-part pattern as the Top set, for the Bottom reading. Its fields are separate
        /// from the Top fields, so the two sets can be filled in any order.
        /// </summary>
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
        public bool BottomStatusHFHighGain
        {
            get { return _BottomStatusHFHighGain; }
            set { _BottomStatusHFHighGain = value; }
        }

        /// <summary>
        /// The TopVert and BottomVert sets follow the Top and Bottom pattern. Each keeps its own
        /// value, limits and flag with no link to the non-Vert sets.
        /// </summary>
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
        /// The HF high-gain M90 reading. Its limits are exposed through M90LimitHFHighGain and
        /// M90LimitHFLowGain below, not through HighLimit/LowLimit names.
        /// </summary>
        public float M90MagnitudeHFHighGain
        {
            get { return _M90MagnitudeHFHighGain; }
            set { _M90MagnitudeHFHighGain = value; }
        }
        /// <summary>
        /// Backed by _M90LimitHFHighGain. Clear resets it with the other HF high-gain fields.
        /// </summary>
        public float M90LimitHFHighGain
        {
            get { return _M90LimitHFHighGain; }
            set { _M90LimitHFHighGain = value; }
        }
        /// <summary>
        /// Backed by _M90LimitHFLowGain, which is declared and cleared with the HF high-gain set.
        /// It is a different field from M90LowLimitHFLowGain, so writing one does not change the
        /// other.
        /// </summary>
        public float M90LimitHFLowGain
        {
            get { return _M90LimitHFLowGain; }
            set { _M90LimitHFLowGain = value; }
        }
        /// <summary>
        /// Set only by callers. No member compares M90MagnitudeHFHighGain with the two M90 limits
        /// above.
        /// </summary>
        public bool M90StatusHFHighGain
        {
            get { return _M90StatusHFHighGain; }
            set { _M90StatusHFHighGain = value; }
        }

        /// <summary>
        /// The HF high-gain ratio sets store assigned numbers only. The class never divides the Top
        /// or Bottom magnitudes to produce them.
        /// </summary>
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
        /// <summary>
        /// The last HF high-gain member. It is as independent of OverallStatus as every other group
        /// flag.
        /// </summary>
        public bool VerticalRatioStatusHFHighGain
        {
            get { return _VerticalRatioStatusHFHighGain; }
            set { _VerticalRatioStatusHFHighGain = value; }
        }
        
        // LF Low Gain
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
        /// <summary>
        /// Holds only what was last assigned. Changing TopMagnitudeLFLowGain or either Top limit
        /// never updates it.
        /// </summary>
        public bool TopStatusLFLowGain
        {
            get { return _TopStatusLFLowGain; }
            set { _TopStatusLFLowGain = value; }
        }

        /// <summary>
        /// Like the Top set, the Bottom set has its own value, limits and flag, separate from the
        /// high-gain Bottom sets of the same name.
        /// </summary>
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
        /// The Vert sets in this group store values exactly as assigned, just as in the high-gain
        /// groups.
        /// </summary>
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
        /// The LF low-gain M90 set uses the HighLimit/LowLimit names, so its bounds are
        /// M90HighLimitLFLowGain and M90LowLimitLFLowGain.
        /// </summary>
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
        /// Ratio values in this group are stored, not computed. A caller that updates a magnitude
        /// must also update any ratio it depends on.
        /// </summary>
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
        /// <summary>
        /// Last LF low-gain flag. Like the rest, it is false until set and false again after Clear.
        /// </summary>
        public bool VerticalRatioStatusLFLowGain
        {
            get { return _VerticalRatioStatusLFLowGain; }
            set { _VerticalRatioStatusLFLowGain = value; }
        }

        // HF Low Gain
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
        /// <summary>
        /// Not computed from TopMagnitudeHFLowGain or its limits. Only a caller assignment changes
        /// it.
        /// </summary>
        public bool TopStatusHFLowGain
        {
            get { return _TopStatusHFLowGain; }
            set { _TopStatusHFLowGain = value; }
        }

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
        /// The TopVert and BottomVert sets here keep their own storage, separate from the matching
        /// sets in the other three groups.
        /// </summary>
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

        public float M90MagnitudeHFLowGain
        {
            get { return _M90MagnitudeHFLowGain; }
            set { _M90MagnitudeHFLowGain = value; }
        }
        /// <summary>
        /// The HF low-gain M90 upper bound. It is a separate field from M90LimitHFLowGain, which
        /// belongs with the HF high-gain M90 set, so writing one leaves the other unchanged.
        /// </summary>
        public float M90HighLimitHFLowGain
        {
            get { return _M90HighLimitHFLowGain; }
            set { _M90HighLimitHFLowGain = value; }
        }
        /// <summary>
        /// The HF low-gain M90 lower bound, paired with M90HighLimitHFLowGain above. No check keeps
        /// it at or below that upper bound.
        /// </summary>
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
        /// As in the other groups, the HF low-gain ratios are stored numbers. Nothing here ties
        /// them to the HF low-gain magnitudes.
        /// </summary>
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
        /// <summary>
        /// The last group flag in the class. OverallStatus below does not read it or any other
        /// group flag.
        /// </summary>
        public bool VerticalRatioStatusHFLowGain
        {
            get { return _VerticalRatioStatusHFLowGain; }
            set { _VerticalRatioStatusHFLowGain = value; }
        }

        // OverallStatus
        public bool OverallStatus
        {
            get { return _OverallStatus; }
            set { _OverallStatus = value; }
        }

        /// <summary>
        /// Starts at DateTime.MinValue, and Clear restores that value, so it stands for a timestamp
        /// that was never assigned. An assigned DateTime.MinValue cannot be told apart from an
        /// unset one.
        /// </summary>
        private DateTime _RTCTime = DateTime.MinValue;
        /// <summary>
        /// The setter keeps the given value, including its Kind, without converting it between
        /// local time and UTC.
        /// </summary>
        public DateTime RTCTime
        {
            get { return _RTCTime; }
            set { _RTCTime = value; }
        }
        /// <summary>
        /// Stored unchanged. The class never compares it with BatteryVoltageLowLimit, so a reading
        /// below the limit does not change Status or OverallStatus.
        /// </summary>
        public float BatteryVoltage
        {
            get
            {
                return _BatteryVoltage;
            }
            set
            {
                _BatteryVoltage = value;
            }
        }

        /// <summary>
        /// The lower bound paired with BatteryVoltage. The class does not use it in any comparison,
        /// so it matters only to the caller that reads both.
        /// </summary>
        public float BatteryVoltageLowLimit
        {
            get
            {
                return _BatteryVoltageLowLimit;
            }

            set
            {
                _BatteryVoltageLowLimit = value;
            }
        }

        /// <summary>
        /// Any uint is accepted. Zero is also the initial and the cleared value.
        /// </summary>
        public uint Gpio_LithiumIon_Id
        {
            get
            {
                return _Gpio_LithiumIon_Id;
            }

            set
            {
                _Gpio_LithiumIon_Id = value;
            }
        }

        /// <summary>
        /// Independent of OverallStatus and of the group flags. It is false after construction or
        /// Clear until a caller sets it.
        /// </summary>
        public bool Status
        {
            get
            {
                return _Status;
            }

            set
            {
                _Status = value;
            }
        }

        /// <summary>
        /// Start of the remaining LF high-gain properties. They are written in a longer block form
        /// but behave like the one-line accessors earlier: each returns or replaces its field with
        /// no side effect.
        /// </summary>
        public float TopMagnitudeLFHighGain
        {
            get
            {
                return _TopMagnitudeLFHighGain;
            }

            set
            {
                _TopMagnitudeLFHighGain = value;
            }
        }

        /// <summary>
        /// Upper bound for TopMagnitudeLFHighGain, stored only. No setter rejects a high limit
        /// below TopLowLimitLFHighGain.
        /// </summary>
        public float TopHighLimitLFHighGain
        {
            get
            {
                return _TopHighLimitLFHighGain;
            }

            set
            {
                _TopHighLimitLFHighGain = value;
            }
        }

        public float TopLowLimitLFHighGain
        {
            get
            {
                return _TopLowLimitLFHighGain;
            }

            set
            {
                _TopLowLimitLFHighGain = value;
            }
        }

        /// <summary>
        /// Holds the caller's verdict for the LF high-gain Top set. Changing the magnitude or
        /// limits above does not update it.
        /// </summary>
        public bool TopStatusLFHighGain
        {
            get
            {
                return _TopStatusLFHighGain;
            }

            set
            {
                _TopStatusLFHighGain = value;
            }
        }

        /// <summary>
        /// The LF high-gain Bottom set follows the Top pattern, with separate storage for the
        /// value, both limits and the flag.
        /// </summary>
        public float BottomMagnitudeLFHighGain
        {
            get
            {
                return _BottomMagnitudeLFHighGain;
            }

            set
            {
                _BottomMagnitudeLFHighGain = value;
            }
        }

        public float BottomHighLimitLFHighGain
        {
            get
            {
                return _BottomHighLimitLFHighGain;
            }

            set
            {
                _BottomHighLimitLFHighGain = value;
            }
        }

        public float BottomLowLimitLFHighGain
        {
            get
            {
                return _BottomLowLimitLFHighGain;
            }

            set
            {
                _BottomLowLimitLFHighGain = value;
            }
        }

        /// <summary>
        /// Only a caller assignment changes this flag. It stays false after construction and after
        /// Clear.
        /// </summary>
        public bool BottomStatusLFHighGain
        {
            get
            {
                return _BottomStatusLFHighGain;
            }

            set
            {
                _BottomStatusLFHighGain = value;
            }
        }

        /// <summary>
        /// The LF high-gain TopVert set. Its fields are distinct from the Top set above, so the two
        /// can hold different values and verdicts.
        /// </summary>
        public float TopVertMagnitudeLFHighGain
        {
            get
            {
                return _TopVertMagnitudeLFHighGain;
            }

            set
            {
                _TopVertMagnitudeLFHighGain = value;
            }
        }

        public float TopVertHighLimitLFHighGain
        {
            get
            {
                return _TopVertHighLimitLFHighGain;
            }

            set
            {
                _TopVertHighLimitLFHighGain = value;
            }
        }

        public float TopVertLowLimitLFHighGain
        {
            get
            {
                return _TopVertLowLimitLFHighGain;
            }

            set
            {
                _TopVertLowLimitLFHighGain = value;
            }
        }

        /// <summary>
        /// Set independently of TopVertMagnitudeLFHighGain and its limits.
        /// </summary>
        public bool TopVertStatusLFHighGain
        {
            get
            {
                return _TopVertStatusLFHighGain;
            }

            set
            {
                _TopVertStatusLFHighGain = value;
            }
        }

        /// <summary>
        /// The LF high-gain BottomVert set, laid out the same way as TopVert.
        /// </summary>
        public float BottomVertMagnitudeLFHighGain
        {
            get
            {
                return _BottomVertMagnitudeLFHighGain;
            }

            set
            {
                _BottomVertMagnitudeLFHighGain = value;
            }
        }

        public float BottomVertHighLimitLFHighGain
        {
            get
            {
                return _BottomVertHighLimitLFHighGain;
            }

            set
            {
                _BottomVertHighLimitLFHighGain = value;
            }
        }

        public float BottomVertLowLimitLFHighGain
        {
            get
            {
                return _BottomVertLowLimitLFHighGain;
            }

            set
            {
                _BottomVertLowLimitLFHighGain = value;
            }
        }

        /// <summary>
        /// Like every group flag, it is never computed here, and OverallStatus does not depend on
        /// it.
        /// </summary>
        public bool BottomVertStatusLFHighGain
        {
            get
            {
                return _BottomVertStatusLFHighGain;
            }

            set
            {
                _BottomVertStatusLFHighGain = value;
            }
        }

        /// <summary>
        /// Together with M90StatusLFHighGain, declared near the top of the properties, this and the
        /// two limits below make up the LF high-gain M90 set.
        /// </summary>
        public float M90MagnitudeLFHighGain
        {
            get
            {
                return _M90MagnitudeLFHighGain;
            }

            set
            {
                _M90MagnitudeLFHighGain = value;
            }
        }

        public float M90HighLimitLFHighGain
        {
            get
            {
                return _M90HighLimitLFHighGain;
            }

            set
            {
                _M90HighLimitLFHighGain = value;
            }
        }

        /// <summary>
        /// The lower M90 bound for LF high gain. It is stored without comparison against
        /// M90HighLimitLFHighGain or the magnitude.
        /// </summary>
        public float M90LowLimitLFHighGain
        {
            get
            {
                return _M90LowLimitLFHighGain;
            }

            set
            {
                _M90LowLimitLFHighGain = value;
            }
        }

        /// <summary>
        /// Writes every field back to the exact value its initializer uses, including RTCTime.
        /// After Clear the instance reads the same as a newly constructed one. It is the only
        /// member that changes more than one field. It assigns the fields directly, allocates
        /// nothing and can be called repeatedly. A new field added to the class must also be reset
        /// here, or it will keep its last value across a Clear.
        /// </summary>
        public void Clear()
        {
            // Battery reading, battery low limit, identifier and Status go back to zero, zero,
            // zero and false.
            _BatteryVoltage                     = 0.0f;
            _BatteryVoltageLowLimit             = 0.0f;
            _Gpio_LithiumIon_Id                 = 0;
            _Status                             = false;

            // The 28 LF high-gain fields are reset set by set, in the same order as their
            // declarations.
            _TopMagnitudeLFHighGain             = 0.0F;
            _TopHighLimitLFHighGain             = 0.0F;
            _TopLowLimitLFHighGain              = 0.0F;
            _TopStatusLFHighGain                = false;

            _BottomMagnitudeLFHighGain          = 0.0F;
            _BottomHighLimitLFHighGain          = 0.0F;
            _BottomLowLimitLFHighGain           = 0.0F;
            _BottomStatusLFHighGain             = false;

            _TopVertMagnitudeLFHighGain         = 0.0F;
            _TopVertHighLimitLFHighGain         = 0.0F;
            _TopVertLowLimitLFHighGain          = 0.0F;
            _TopVertStatusLFHighGain            = false;

            _BottomVertMagnitudeLFHighGain      = 0.0F;
            _BottomVertHighLimitLFHighGain      = 0.0F;
            _BottomVertLowLimitLFHighGain       = 0.0F;
            _BottomVertStatusLFHighGain         = false;

            _M90MagnitudeLFHighGain             = 0.0F;
            _M90HighLimitLFHighGain             = 0.0F;
            _M90LowLimitLFHighGain              = 0.0F;
            _M90StatusLFHighGain                = false;

            _HorizontalRatioLFHighGain          = 0.0F;
            _HorizontalRatioHighLimitLFHighGain = 0.0F;
            _HorizontalRatioLowLimitLFHighGain  = 0.0F;
            _HorizontalRatioStatusLFHighGain    = false;

            _VerticalRatioLFHighGain            = 0.0F;
            _VerticalRatioHighLimitLFHighGain   = 0.0F;
            _VerticalRatioLowLimitLFHighGain    = 0.0F;
            _VerticalRatioStatusLFHighGain      = false; 

            // The HF high-gain fields are reset next. This includes the M90 limit pair with its
            // distinct field names.
            _TopMagnitudeHFHighGain             = 0.0F;
            _TopHighLimitHFHighGain             = 0.0F;
            _TopLowLimitHFHighGain              = 0.0F;
            _TopStatusHFHighGain                = false;
            
            _BottomMagnitudeHFHighGain          = 0.0F;
            _BottomHighLimitHFHighGain          = 0.0F;
            _BottomLowLimitHFHighGain           = 0.0F;
            _BottomStatusHFHighGain             = false;

            _TopVertMagnitudeHFHighGain         = 0.0F;
            _TopVertHighLimitHFHighGain         = 0.0F;
            _TopVertLowLimitHFHighGain          = 0.0F;
            _TopVertStatusHFHighGain            = false;
            
            _BottomVertMagnitudeHFHighGain      = 0.0F;
            _BottomVertHighLimitHFHighGain      = 0.0F;
            _BottomVertLowLimitHFHighGain       = 0.0F;
            _BottomVertStatusHFHighGain         = false;
            
            // Resets the M90 magnitude, both differently named M90 limits and the flag for the HF
            // high-gain set. This leaves the HF low-gain M90 fields to their own block further
            // down.
            _M90MagnitudeHFHighGain             = 0.0F;
            _M90LimitHFHighGain                 = 0.0F;
            _M90LimitHFLowGain                  = 0.0F;
            _M90StatusHFHighGain                = false;
            
            _HorizontalRatioHFHighGain          = 0.0F;
            _HorizontalRatioHighLimitHFHighGain = 0.0F;
            _HorizontalRatioLowLimitHFHighGain  = 0.0F;
            _HorizontalRatioStatusHFHighGain    = false;
            
            _VerticalRatioHFHighGain            = 0.0F;
            _VerticalRatioHighLimitHFHighGain   = 0.0F;
            _VerticalRatioLowLimitHFHighGain    = 0.0F;
            _VerticalRatioStatusHFHighGain      = false;

            // The LF low-gain fields are reset in declaration order, all floats to zero and all
            // flags to false.
            _TopMagnitudeLFLowGain              = 0.0F;
            _TopHighLimitLFLowGain              = 0.0F;
            _TopLowLimitLFLowGain               = 0.0F;
            _TopStatusLFLowGain                 = false;

            _BottomMagnitudeLFLowGain           = 0.0F;
            _BottomHighLimitLFLowGain           = 0.0F;
            _BottomLowLimitLFLowGain            = 0.0F;
            _BottomStatusLFLowGain              = false;

            _TopVertMagnitudeLFLowGain          = 0.0F;
            _TopVertHighLimitLFLowGain          = 0.0F;
            _TopVertLowLimitLFLowGain           = 0.0F;
            _TopVertStatusLFLowGain             = false;

            _BottomVertMagnitudeLFLowGain       = 0.0F;
            _BottomVertHighLimitLFLowGain       = 0.0F;
            _BottomVertLowLimitLFLowGain        = 0.0F;
            _BottomVertStatusLFLowGain          = false;

            _M90MagnitudeLFLowGain              = 0.0F;
            _M90HighLimitLFLowGain              = 0.0F;
            _M90LowLimitLFLowGain               = 0.0F;
            _M90StatusLFLowGain                 = false;

            _HorizontalRatioLFLowGain           = 0.0F;
            _HorizontalRatioHighLimitLFLowGain  = 0.0F;
            _HorizontalRatioLowLimitLFLowGain   = 0.0F;
            _HorizontalRatioStatusLFLowGain     = false;

            _VerticalRatioLFLowGain             = 0.0F;
            _VerticalRatioHighLimitLFLowGain    = 0.0F;
            _VerticalRatioLowLimitLFLowGain     = 0.0F;
            _VerticalRatioStatusLFLowGain       = false;

            // The HF low-gain fields are reset last among the groups, including its own M90 high
            // and low limits.
            _TopMagnitudeHFLowGain              = 0.0F;
            _TopHighLimitHFLowGain              = 0.0F;
            _TopLowLimitHFLowGain               = 0.0F;
            _TopStatusHFLowGain                 = false;

            _BottomMagnitudeHFLowGain           = 0.0F;
            _BottomHighLimitHFLowGain           = 0.0F;
            _BottomLowLimitHFLowGain            = 0.0F;
            _BottomStatusHFLowGain              = false;

            _TopVertMagnitudeHFLowGain          = 0.0F;
            _TopVertHighLimitHFLowGain          = 0.0F;
            _TopVertLowLimitHFLowGain           = 0.0F;
            _TopVertStatusHFLowGain             = false;

            _BottomVertMagnitudeHFLowGain       = 0.0F;
            _BottomVertHighLimitHFLowGain       = 0.0F;
            _BottomVertLowLimitHFLowGain        = 0.0F;
            _BottomVertStatusHFLowGain          = false;

            _M90MagnitudeHFLowGain              = 0.0F;
            _M90HighLimitHFLowGain              = 0.0F;
            _M90LowLimitHFLowGain               = 0.0F;
            _M90StatusHFLowGain                 = false;

            _HorizontalRatioHFLowGain           = 0.0F;
            _HorizontalRatioHighLimitHFLowGain  = 0.0F;
            _HorizontalRatioLowLimitHFLowGain   = 0.0F;
            _HorizontalRatioStatusHFLowGain     = false;

            _VerticalRatioHFLowGain             = 0.0F;
            _VerticalRatioHighLimitHFLowGain    = 0.0F;
            _VerticalRatioLowLimitHFLowGain     = 0.0F;
            _VerticalRatioStatusHFLowGain       = false;

            // Cleared after the group flags, although the order does not matter because no
            // assignment reads another field.
            _OverallStatus                      = false;
            // Restores the never-assigned timestamp value used by the field initializer.
            _RTCTime                            = DateTime.MinValue;
        }
    }
}
