/*
 * Holds one 216-byte configuration record of unsigned integers, floats and three fixed-length
 * unsigned integer arrays, laid out field by field with no padding so it can be rebuilt from a raw
 * uint array and turned back into one. Both constructors allocate the arrays first. The default
 * one then zeroes the fields through Clear, while the copy constructor takes another instance's
 * values and clones its arrays. ConvertToRecord and ConvertToArray move the record through a block
 * of unmanaged memory with Marshal, log any exception, and return 0 for success or 55 for failure.
 */
using System;
using System.Runtime.InteropServices;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;


namespace MRXManager.MRXData
{
    /// <summary>
    /// Sequential layout with Pack = 1 makes the field declaration order the byte order, with no
    /// gaps between fields, so moving, adding or removing a field shifts every later offset and
    /// must be matched in Length.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public class ConfigurationMode
    {
        /// <summary>
        /// The arrays have to exist before Clear runs, because Array.Clear throws on a null array.
        /// </summary>
        public ConfigurationMode()
        {
            // These sizes match the SizeConst values on the array fields, which the marshaled
            // layout relies on.
            this.mAntennaModes = new uint[5];
            this.mAdcSamples = new uint[9];
            this.mRepeatControl = new uint[9];
            this.Clear();
        }

        /// <summary>
        /// A null mode throws at the first read. The private properties such as SignalPath can be
        /// read from mode here because private access in C# is per type, not per instance.
        /// </summary>
        public ConfigurationMode(ConfigurationMode mode)
        {
            this.mAntennaModes = new uint[5];
            this.mAdcSamples = new uint[9];
            this.mRepeatControl = new uint[9];

            this.mDspFunction = mode.DspFunction;
            this.mPassiveFunction = mode.PassiveFunction;
            this.mModeIcons = mode.ModeIcons;
            this.mCalibrationFrequencyIndex = mode.CalibrationFrequencyIndex;
            this.mSignalUnits = mode.SignalUnits;
            this.mGradientMethod = mode.GradientMethod;
            this.mK1 = mode.K1;
            this.mK2 = mode.K2;
            this.mK3 = mode.K3;
            // The array properties hand back the source's own arrays, so they are cloned to keep
            // this copy from holding the same array objects.
            this.mAntennaModes = (uint[])mode.AntennaModes.Clone();
            this.mNumberOfAntennaModes = mode.NumberOfAntennaModes;
            this.mPowerSwitch = mode.PowerSwitch;
            this.mDepthSwitch = mode.DepthSwitch;
            this.mFrequency = mode.Frequency;
            this.mFrequencyEnabled = mode.FrequencyEnabled;
            this.mFaultFindEnabled = mode.FaultFindEnabled;
            this.mCdEnabled = mode.CdEnabled;
            this.mCdRatio = mode.mCdRatio;
            this.mDecimation = mode.Decimation;
            this.mSincOrder = mode.SincOrder;
            this.mFirBandwidth = mode.FirBandwidth;
            this.mCompassEnabled = mode.CompassEnabled;
            this.mLoTracking = mode.LoTracking;
            this.mSignalPath = mode.SignalPath;
            this.mIntermediateFrequency = mode.IntermediateFrequency;
            this.mFpgaPrescaler = mode.FpgaPrescaler;
            this.mWaveform = mode.Waveform;
            this.mTransform = mode.Transform;
            this.mAlphanumericIndicator = mode.AlphanumericIndicator;
            this.mSound = mode.Sound;
            this.mHardwareHighGainEnabled = mode.HardwareHighGainEnabled;
            this.mAdcSamples = (uint[])mode.AdcSamples.Clone();
            this.mRepeatControl = (uint[])mode.RepeatControl.Clone();
        }
        
        /// <summary>
        /// Arrays are zeroed in place rather than replaced, so a reference obtained earlier from
        /// AntennaModes still points at this record's array and sees the zeros.
        /// </summary>
        public void Clear()
        {
            this.mDspFunction = 0;
            this.mPassiveFunction = 0;
            this.mModeIcons = 0;
            this.mCalibrationFrequencyIndex = 0;
            this.mSignalUnits = 0;
            this.mGradientMethod = 0;
            this.mK1 = 0f;
            this.mK2 = 0f;
            this.mK3 = 0f;
            Array.Clear(this.mAntennaModes, 0, this.mAntennaModes.Length);
            this.mNumberOfAntennaModes = 0;
            this.mPowerSwitch = 0;
            this.mDepthSwitch = 0;
            this.mFrequency = 0f;
            this.mFrequencyEnabled = 0;
            this.mFaultFindEnabled = 0;
            this.mCdEnabled = 0;
            this.mCdRatio = 0f;
            this.mDecimation = 0;
            this.mSincOrder = 0;
            this.mFirBandwidth = 0;
            this.mCompassEnabled = 0;
            this.mLoTracking = 0;
            this.mSignalPath = 0;
            this.mIntermediateFrequency = 0;
            this.mFpgaPrescaler = 0;
            this.mWaveform = 0;
            this.mTransform = 0;
            this.mSound = 0;
            this.mHardwareHighGainEnabled = 0;
            Array.Clear(this.mAdcSamples, 0, this.mAdcSamples.Length);
            Array.Clear(this.mRepeatControl, 0, this.mRepeatControl.Length);
        }

        public UInt32 DspFunction
        {
            get { return this.mDspFunction; }
            set { this.mDspFunction = value; }
        }
        public UInt32 PassiveFunction
        {
            get { return this.mPassiveFunction; }
            set { this.mPassiveFunction = value; }
        }
        public UInt32 ModeIcons
        {
            get { return this.mModeIcons; }
            set { this.mModeIcons = value; }
        }
        public UInt32 CalibrationFrequencyIndex
        {
            get { return this.mCalibrationFrequencyIndex; }
            set { this.mCalibrationFrequencyIndex = value; }
        }
        public UInt32 SignalUnits
        {
            get { return this.mSignalUnits; }
            set { this.mSignalUnits = value; }
        }
        public UInt32 GradientMethod
        {
            get { return this.mGradientMethod; }
            set { this.mGradientMethod = value; }
        }
        public float K1
        {
            get { return this.mK1; }
            set { this.mK1 = value; }
        }
        public float K2
        {
            get { return this.mK2; }
            set { this.mK2 = value; }
        }
        public float K3
        {
            get { return this.mK3; }
            set { this.mK3 = value; }
        }
        /// <summary>
        /// The getter hands out the live array and the setter stores the caller's array itself, so
        /// a change made through either reference shows up in this record; the marshaled layout
        /// declares exactly five elements for it.
        /// </summary>
        public UInt32[] AntennaModes
        {
            get { return this.mAntennaModes; }
            set { this.mAntennaModes = value; }
        }
        public UInt32 NumberOfAntennaModes
        {
            get { return this.mNumberOfAntennaModes; }
            set { this.mNumberOfAntennaModes = value; }
        }
        public UInt32 PowerSwitch
        {
            get { return this.mPowerSwitch; }
            set { this.mPowerSwitch = value; }
        }
        public UInt32 DepthSwitch
        {
            get { return this.mDepthSwitch; }
            set { this.mDepthSwitch = value; }
        }
        public float Frequency
        {
            get { return this.mFrequency; }
            set { this.mFrequency = value; }
        }
        public UInt32 FrequencyEnabled
        {
            get { return this.mFrequencyEnabled; }
            set { this.mFrequencyEnabled = value; }
        }
        public UInt32 FaultFindEnabled
        {
            get { return this.mFaultFindEnabled; }
            set { this.mFaultFindEnabled = value; }
        }
        public UInt32 CdEnabled
        {
            get { return this.mCdEnabled; }
            set { this.mCdEnabled = value; }
        }
        public float CdRatio
        {
            get { return this.mCdRatio; }
            set { this.mCdRatio = value; }
        }
        public UInt32 Decimation
        {
            get { return this.mDecimation; }
            set { this.mDecimation = value; }
        }
        public UInt32 SincOrder
        {
            get { return this.mSincOrder; }
            set { this.mSincOrder = value; }
        }
        public UInt32 FirBandwidth
        {
            get { return this.mFirBandwidth; }
            set { this.mFirBandwidth = value; }
        }
        public UInt32 CompassEnabled
        {
            get { return this.mCompassEnabled; }
            set { this.mCompassEnabled = value; }
        }
        public UInt32 LoTracking
        {
            get { return this.mLoTracking; }
            set { this.mLoTracking = value; }
        }
        /// <summary>
        /// Being private, these properties are reachable only inside the class, where the copy
        /// constructor reads them from its source instance.
        /// </summary>
        private UInt32 SignalPath
        {
            get { return this.mSignalPath; }
            set { this.mSignalPath = value; }
        }
        private UInt32 IntermediateFrequency
        {
            get { return this.mIntermediateFrequency; }
            set { this.mIntermediateFrequency = value; }
        }
        private UInt32 FpgaPrescaler
        {
            get { return this.mFpgaPrescaler; }
            set { this.mFpgaPrescaler = value; }
        }
        private UInt32 Waveform
        {
            get { return this.mWaveform; }
            set { this.mWaveform = value; }
        }
        private UInt32 Transform
        {
            get { return this.mTransform; }
            set { this.mTransform = value; }
        }
        private UInt32 AlphanumericIndicator
        {
            get { return this.mAlphanumericIndicator; }
            set { this.mAlphanumericIndicator = value; }
        }
        private UInt32 Sound
        {
            get { return this.mSound; }
            set { this.mSound = value; }
        }
        private UInt32 HardwareHighGainEnabled
        {
            get { return this.mHardwareHighGainEnabled; }
            set { this.mHardwareHighGainEnabled = value; }
        }
        private UInt32[] AdcSamples
        {
            get { return this.mAdcSamples; }
            set { this.mAdcSamples = value; }
        }
        private UInt32[] RepeatControl
        {
            get { return this.mRepeatControl; }
            set { this.mRepeatControl = value; }
        }

        private UInt32 mDspFunction;
        private UInt32 mPassiveFunction;
        private UInt32 mModeIcons;
        private UInt32 mCalibrationFrequencyIndex;
        private UInt32 mSignalUnits;
        private UInt32 mGradientMethod;
        private float mK1;
        private float mK2;
        private float mK3;

        /// <summary>
        /// Marshaled inline as five uints, 20 bytes starting at byte offset 36, right after six
        /// uints and three floats.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5)]
        private UInt32[] mAntennaModes;

        private UInt32 mNumberOfAntennaModes;
        private UInt32 mPowerSwitch;
        private UInt32 mDepthSwitch;
        private float mFrequency;
        private UInt32 mFrequencyEnabled;
        private UInt32 mFaultFindEnabled;
        private UInt32 mCdEnabled;
        private float mCdRatio;
        private UInt32 mDecimation;
        private UInt32 mSincOrder;
        private UInt32 mFirBandwidth;
        private UInt32 mCompassEnabled;
        private UInt32 mLoTracking;
        private UInt32 mSignalPath;
        private UInt32 mIntermediateFrequency;
        private UInt32 mFpgaPrescaler;
        private UInt32 mWaveform;
        private UInt32 mTransform;
        /// <summary>
        /// It has no property; it fills the four bytes at offset 128 so that the fields after it
        /// keep their offsets, and its value is set only when ConvertToRecord unmarshals a record
        /// and read only when ConvertToArray marshals one.
        /// </summary>
        private UInt32 mSpare;
        private UInt32 mAlphanumericIndicator;
        private UInt32 mSound;
        private UInt32 mHardwareHighGainEnabled;

        /// <summary>
        /// Nine uints inline at offsets 144 to 179; mRepeatControl follows at 180 to 215, which
        /// ends the 216-byte record.
        /// </summary>
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        private UInt32[] mAdcSamples;

        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9)]
        private UInt32[] mRepeatControl;


        /// <summary>
        /// Counts the marshaled bytes: 31 single four-byte fields plus 5 + 9 + 9 array elements
        /// give 54 values, and 54 × 4 = 216. Both conversion methods size their buffers from this
        /// value, so it has to track the field list.
        /// </summary>
        public static Int32 Length
        {
            get { return 216; }
        }


        /// <summary>
        /// Converts an array of type UInt32 to a structured ConfigurationMode object.
        /// </summary>
        /// <param name="uintArray">The source array.</param>
        /// <param name="configurationMode">The destination.</param>
        /// <returns>Returns 0 on success, 55 otherwise.</returns>
        public static Int32 ConvertToRecord(UInt32[] uintArray, ref ConfigurationMode configurationMode)
        {
            try
            {
                Int32 destLength = ConfigurationMode.Length;

                byte[] bArray = Utilities.ConvertFromUintArray(uintArray);
                // Array.Resize pads a short array with zero bytes and drops anything past Length,
                // so the copy into unmanaged memory always has exactly 216 bytes to read and any
                // missing trailing fields come out as zero.
                Array.Resize<byte>(ref bArray, destLength);

                IntPtr pointer = Marshal.AllocHGlobal(destLength);
                Marshal.Copy(bArray, 0, pointer, destLength);
                // PtrToStructure builds a new ConfigurationMode from the bytes, so the caller's
                // reference is replaced rather than the object it pointed to being filled; if
                // anything throws before this assignment, the caller keeps its original reference.
                configurationMode = (ConfigurationMode)Marshal.PtrToStructure(pointer, typeof(ConfigurationMode));
                Marshal.FreeHGlobal(pointer);

                return 0;
            }
            catch (Exception ex)
            {
                // Exceptions are not passed on: they are logged under this method's name and
                // turned into the return value 55.
                ExceptionLog.Instance.Write("ConfigurationMode.ConvertToRecord", ex);
                return 55;
            }
        }

        /// <summary>
        /// Get the struct as an array of type UInt32.
        /// </summary>
        /// <param name="configurationMode">The source object.</param>
        /// <param name="uintArray">The destination array.</param>
        /// <returns>Returns 0 on success, 55 otherwise.</returns>
        public static Int32 ConvertToArray(ConfigurationMode configurationMode, ref uint[] uintArray)
        {
            try
            {
                Int32 sourceLength = ConfigurationMode.Length;

                byte[] bArray = new byte[sourceLength];
                IntPtr pointer = Marshal.AllocHGlobal(sourceLength);
                // The block is freshly allocated and holds no earlier structure, which is why
                // fDeleteOld is false.
                Marshal.StructureToPtr(configurationMode, pointer, false);
                Marshal.Copy(pointer, bArray, 0, sourceLength);
                Marshal.FreeHGlobal(pointer);
                // uintArray is replaced only after every earlier step succeeded; if one throws,
                // the caller's array reference is left as passed in.
                uintArray = Utilities.ConvertFromByteArray(bArray);
                return 0;
            }
            catch (Exception ex)
            {
                // A null configurationMode makes StructureToPtr throw, so it also ends here,
                // logged and returned as 55.
                ExceptionLog.Instance.Write("ConfigurationMode.ConvertToArray", ex);
                return 55;
            }
        }
    }
}
