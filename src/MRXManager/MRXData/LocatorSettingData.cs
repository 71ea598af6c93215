/*
 * Holds the locator settings as plain mutable objects. LocatorSettingData groups one
 * GlobalModeData, one MenuAndLogData, two MarkerData instances, two uint flag lists and a list of
 * custom frequencies. Each leaf class zeroes its values in its own Clear, which its constructor
 * also calls. The aggregate's Clear calls those leaf Clear methods and empties the flag lists.
 * Only a flag equal to exactly 1 counts as set in AnyModeEnabled and AnyMarkerEnabled. No setter
 * in the file checks ranges or nulls.
 */
using System;
using System.Collections.Generic;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using MRXManager.MRXThread;

namespace MRXManager.MRXData
{
	/// <summary>
	/// All locator settings edited together: global, menu and log, marker, antenna and mode flags,
	/// and custom frequencies.
	/// </summary>
	public class LocatorSettingData
	{
		#region Property

		/// <summary>
		/// An empty list gives false. For example, flags [0, 2, 1] give true and [2, 2] give false.
		/// The getter has no try block, so if ModeEnabledFlags was set to null, Contains throws to
		/// the caller.
		/// </summary>
		public bool AnyModeEnabled
		{
			// True only when some flag is exactly 1. Any other non-zero value does not count as
			// enabled.
			get { return this.ModeEnabledFlags.Contains(1u); }
		}

		/// <summary>
		/// The getter returns the held instance itself, so changes made through it change this
		/// object's settings directly. The setter stores any instance it is given, including null,
		/// which makes a later Clear stop at that step.
		/// </summary>
		public GlobalModeData GlobalModeData
		{
			get { return this.mGlobalModeData; }
			set { this.mGlobalModeData = value; }
		}

		/// <summary>
		/// The same instance is handed out and replaced as given, just like GlobalModeData.
		/// </summary>
		public MenuAndLogData MenuAndLogData
		{
			get { return this.mMenuAndLogData; }
			set { this.mMenuAndLogData = value; }
		}

		/// <summary>
		/// The list is returned by reference and has no fixed length or value range here. After
		/// Clear it is empty, with a count of 0, rather than a list of zeros.
		/// </summary>
		public List<uint> AntennaEnabledFlags
		{
            get { return this.mAntennaEnabledFlags; }
			set { this.mAntennaEnabledFlags = value; }
		}

		/// <summary>
		/// AnyModeEnabled reads this list, so emptying or replacing it changes that result at once.
		/// </summary>
		public List<uint> ModeEnabledFlags
		{
			get { return this.mModeEnabledFlags; }
			set { this.mModeEnabledFlags = value; }
		}

        /// <summary>
        /// This instance and MarkerEnabledEnabledData are created separately in the constructor, so
        /// they do not share state unless a setter assigns the same object to both.
        /// </summary>
        public MarkerData MarkerEnabledData
        {
            get { return this.mMarkerEnabledData; }
            set { this.mMarkerEnabledData = value; }
        }

        public MarkerData MarkerEnabledEnabledData
        {
            get { return this.mMarkerEnabledEnabledData; }
            set { this.mMarkerEnabledEnabledData = value; }
        }

		/// <summary>
		/// The constructor sets this to false, and nothing else in this class assigns it.
		/// </summary>
		public bool ReadLocatorSetting { get; set; }
		/// <summary>
		/// Starts as an empty list, and Clear does not touch it.
		/// </summary>
		public List<CustomFrequency> CustomFrequencies { get; set; }
		#endregion

		#region Constructor
		public LocatorSettingData()
		{
			// If construction fails, the exception is logged and swallowed, so some members may be
			// left null.
			try
			{
				// Each nested object's constructor calls its own Clear, so every nested value
				// starts at zero and every list starts empty.
				this.ReadLocatorSetting = false;
				this.mAntennaEnabledFlags = new List<uint>();
				this.mGlobalModeData = new GlobalModeData();
				this.mModeEnabledFlags = new List<uint>();
				this.mMarkerEnabledData = new MarkerData();
				this.mMarkerEnabledEnabledData = new MarkerData();
				this.CustomFrequencies = new List<CustomFrequency>();
				this.mMenuAndLogData = new MenuAndLogData();
			}
			catch (Exception ex)
			{
				ExceptionLog.Instance.Write("MenuEditorData.LocatorSettingData", ex);
			}
		}
		#endregion

		#region Method

		/// <summary>
		/// Clear leaves CustomFrequencies and ReadLocatorSetting unchanged. The collections
		/// themselves are emptied, not replaced, so references held elsewhere see the change.
		/// </summary>
		public void Clear()
		{
			try
			{
				// Steps run in this order and stop at the first exception. For example, a null
				// mGlobalModeData leaves the mode flags, both marker sets and the menu data
				// uncleared, while the antenna flags are already emptied.
				this.mAntennaEnabledFlags.Clear();
				this.mGlobalModeData.Clear();
				this.mModeEnabledFlags.Clear();
				this.mMarkerEnabledData.Clear();
				this.mMarkerEnabledEnabledData.Clear();
				this.mMenuAndLogData.Clear();
			}
			catch (Exception ex)
			{
                // Errors are logged only, so a caller cannot tell whether Clear completed.
                ExceptionLog.Instance.Write("MenuEditorData.Clear", ex);
			}
		}
		#endregion

		#region Variable
		/// <summary>
		/// Only these members have explicit backing fields. ReadLocatorSetting and
		/// CustomFrequencies are auto-properties.
		/// </summary>
		private GlobalModeData mGlobalModeData;
        private MenuAndLogData mMenuAndLogData;
		private List<uint> mAntennaEnabledFlags;
		private List<uint> mModeEnabledFlags;
        private MarkerData mMarkerEnabledData;
        private MarkerData mMarkerEnabledEnabledData;
		#endregion
	}

    #region MenuAndLogData Class
    /// <summary>
    /// Menu, Bluetooth and logging settings. Every value starts at zero.
    /// </summary>
    public class MenuAndLogData
    {
        #region Property

        /// <summary>
        /// Auto-properties accept any uint value. Nothing here maps values to meanings or checks
        /// them.
        /// </summary>
        public UInt32 BluetoothState{ get; set; }
        public UInt32 TransmiterPower { get; set; }
        public UInt32 BluetoothClass { get; set; }
        public UInt32 BluetoothProtocol { get; set; }
        public UInt32 AssciiFormat { get; set; }
        public UInt32 AssciiMData { get; set; }
        public UInt32 LogPcPda { get; set; }
        public UInt32 GpsMode { get; set; }
        public UInt32 MarkerType { get; set; }
        public UInt32 MarkerLoopState { get; set; }
        public UInt32 ArrowType { get; set; }
        public UInt32 CompassState { get; set; }
        public UInt32 LogMode { get; set; }
        /// <summary>
        /// Checksum is stored like the other values. Nothing in this class computes or checks it
        /// against the rest of the data.
        /// </summary>
        public UInt32 Checksum { get; set; }
        #endregion

        #region Constructor
        /// <summary>
        /// Calling Clear gives a new instance the same all-zero state that a later reset produces.
        /// </summary>
        public MenuAndLogData() 
        {
            this.Clear();
        }
        #endregion

        #region Method
        /// <summary>
        /// Each of the fourteen properties is set to zero. A new property needs a line here to be
        /// reset.
        /// </summary>
        public void Clear()
        {
            this.BluetoothState = 0;
            this.TransmiterPower = 0;
            this.BluetoothClass = 0;
            this.BluetoothProtocol = 0;
            this.AssciiFormat = 0;
            this.AssciiMData = 0;
            this.LogPcPda = 0;
            this.GpsMode = 0;
            this.MarkerType = 0;
            this.MarkerLoopState = 0;
            this.ArrowType = 0;
            this.CompassState = 0;
            this.LogMode = 0;
            this.Checksum = 0;
        }
        #endregion
    }
    #endregion

    #region GlobalModeData Class
	/// <summary>
	/// Locator-wide settings shared by all modes. Every value starts at zero.
	/// </summary>
	public class GlobalModeData
	{
		#region Property

        /// <summary>
        /// Like every property in this class, Mode is a plain uint store with no range check.
        /// </summary>
        public UInt32 Mode
		{
			get { return this.mMode; }
			set { this.mMode = value; }
		}

        public UInt32 Volume
		{
			get { return this.mVolume; }
			set { this.mVolume = value; }
		}

        public UInt32 PowerFrequency
		{
			get { return this.mPowerFrequency; }
			set { this.mPowerFrequency = value; }
		}

        public UInt32 ActiveType
		{
			get { return this.mActiveType; }
			set { this.mActiveType = value; }
		}

        public UInt32 Measure
		{
			get { return this.mMeasure; }
			set { this.mMeasure = value; }
		}

        public UInt32 DepthUnits
		{
			get { return this.mDepthUnits; }
			set { this.mDepthUnits = value; }
		}

        public UInt32 BatteryType
		{
			get { return this.mBatteryType; }
			set { this.mBatteryType = value; }
		}

        public UInt32 Gain
		{
			get { return this.mGain; }
			set { this.mGain = value; }
		}

        public UInt32 HardwareGain
		{
			get { return this.mHardwareGain; }
			set { this.mHardwareGain = value; }
		}

        public UInt32 StrikeAlert
		{
			get { return this.mStrikeAlert; }
			set { this.mStrikeAlert = value; }
		}
        public UInt32 VibrationMotor
		{
			get { return this.mVibrationMotor; }
			set { this.mVibrationMotor = value; }
		}

        public UInt32 Audio
		{
			get { return this.mAudio; }
			set { this.mAudio = value; }
		}

        public UInt32 SwingWarning
		{
			get { return this.mSwingWarning; }
			set { this.mSwingWarning = value; }
		}

        public UInt32 Utility
		{
			get { return this.mUtility; }
			set { this.mUtility = value; }
		}

        public UInt32 Compass
        {
            get { return this.mCompass; }
            set { this.mCompass = value; }
        }

        public UInt32 GpsMode
        {
            get { return this.mGpsMode; }
            set { this.mGpsMode = value; }
        }

        public UInt32 PeakPlusArrowType
        {
            get { return this.mPeakPlusArrowType; }
            set { this.mPeakPlusArrowType = value; }
        }

        public UInt32 MenuMarkerSelected
        {
            get { return this.mMenuMarkerSelected; }
            set { this.mMenuMarkerSelected = value; }
        }

        public UInt32 MenuLoopState
        {
            get { return this.mMenuLoopState; }
            set { this.mMenuLoopState = value; }
        }

        /// <summary>
        /// Both values are held as given and are not derived from other fields here. No
        /// GpsChecksum2 exists in this class.
        /// </summary>
        public UInt32 GpsChecksum1
        {
            get { return this.mGpsChecksum1; }
            set { this.mGpsChecksum1 = value; }
        }

        public UInt32 GpsChecksum3
        {
            get { return this.mGpsChecksum3; }
            set { this.mGpsChecksum3 = value; }
        }

        public UInt32 ResetState
        {
            get { return this.mResetState; }
            set { this.mResetState = value; }
        }

        public UInt32 OffTimer
        {
            get { return this.mOffTimer; }
            set { this.mOffTimer = value; }
        }

        public UInt32 BatteryLevel
        {
            get { return this.mBatteryLevel; }
            set { this.mBatteryLevel = value; }
        }

        public UInt32 Language
        {
            get { return this.mLanguage; }
            set { this.mLanguage = value; }
        }

        /// <summary>
        /// The constructor relies on Clear, so a new instance and a cleared one have identical
        /// values.
        /// </summary>
        public GlobalModeData() 
        {
            this.Clear();
        }
		#endregion

		#region Method
		/// <summary>
		/// Resets every global setting to zero.
		/// </summary>
		public void Clear()
		{
            // The assignments follow a different order from the field declarations, but all
            // twenty-five fields are reset. The order has no effect, because each assignment is
            // independent. Any new field must be added here as well.
            this.mMode = 0;
            this.mVolume = 0;
            this.mPowerFrequency = 0;
            this.mActiveType = 0;
            this.mMeasure = 0;
            this.mDepthUnits = 0;
            this.mBatteryType = 0;
            this.mGain = 0;
            this.mHardwareGain = 0;
            this.mStrikeAlert = 0;
            this.mVibrationMotor = 0;
            this.mAudio = 0;
            this.mSwingWarning = 0;
            this.mUtility = 0;
            this.mResetState = 0;
            this.mOffTimer = 0;
            this.mBatteryLevel = 0;
            this.mLanguage = 0;
            this.mCompass = 0;
            this.mGpsMode = 0;
            this.mMenuLoopState = 0;
            this.mMenuMarkerSelected = 0;
            this.mGpsChecksum1 = 0;
            this.mGpsChecksum3 = 0;
            this.mPeakPlusArrowType = 0;
		}
		#endregion

		#region Variable
		/// <summary>
		/// Each field backs exactly one public property of the same name without the m prefix.
		/// </summary>
		private UInt32 mMode;
		private UInt32 mVolume;
		private UInt32 mPowerFrequency;
		private UInt32 mActiveType;
		private UInt32 mMeasure;
		private UInt32 mDepthUnits;
		private UInt32 mBatteryType;
		private UInt32 mGain;
		private UInt32 mHardwareGain;
		private UInt32 mStrikeAlert;
		private UInt32 mVibrationMotor;
		private UInt32 mAudio;
		private UInt32 mSwingWarning;
		private UInt32 mUtility;
        private UInt32 mCompass;
        private UInt32 mGpsMode;
        private UInt32 mMenuMarkerSelected;
        private UInt32 mMenuLoopState;
        private UInt32 mGpsChecksum1;
        private UInt32 mGpsChecksum3;
        private UInt32 mResetState;
        private UInt32 mOffTimer;
        private UInt32 mBatteryLevel;
        private UInt32 mLanguage;
        private UInt32 mPeakPlusArrowType;
		#endregion
	}
    #endregion

    #region MarkerData Class
    /// <summary>
    /// Per-utility marker flags, where 1 means enabled.
    /// </summary>
    public class MarkerData
    {
        #region Property

        /// <summary>
        /// All nine flags are checked. For example, Power = 0 and Gas = 1 give true, while all
        /// flags at zero give false.
        /// </summary>
        public bool AnyMarkerEnabled
        {
            // Only a value of exactly 1 counts as enabled, so a flag holding 2 reads as disabled
            // here.
            get { return this.Power == 1u || this.Water == 1u || this.PDEPower == 1u || this.Sanitary == 1u || this.Telephone == 1u || this.Gas == 1u || this.Catv == 1u || this.NonPotable == 1u || this.PFRPower == 1u; }
        }

        public UInt32 Power
        {
            get { return this.mPower; }
            set { this.mPower = value; }
        }

        public UInt32 Water
        {
            get { return this.mWater; }
            set { this.mWater = value; }
        }

        public UInt32 PDEPower
        {
            get { return this.mPDEPower; }
            set { this.mPDEPower = value; }
        }

        public UInt32 Sanitary
        {
            get { return this.mSanitary; }
            set { this.mSanitary = value; }
        }

        public UInt32 Telephone
        {
            get { return this.mTelephone; }
            set { this.mTelephone = value; }
        }

        public UInt32 Gas
        {
            get { return this.mGas; }
            set { this.mGas = value; }
        }

        public UInt32 Catv
        {
            get { return this.mCatv; }
            set { this.mCatv = value; }
        }

        public UInt32 NonPotable
        {
            get { return this.mNonPotable; }
            set { this.mNonPotable = value; }
        }

        public UInt32 PFRPower
        {
            get { return this.mPFRPower; }
            set { this.mPFRPower = value; }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// A new instance starts with all nine flags at zero, so AnyMarkerEnabled is false until a
        /// flag is set to 1.
        /// </summary>
        public MarkerData()
        {
            this.Clear();
        }
        #endregion

        #region Method
        /// <summary>
        /// Every one of the nine flags is set to zero, so AnyMarkerEnabled returns false right
        /// after Clear.
        /// </summary>
        public void Clear()
        {
            this.mPower = 0;
            this.mWater = 0;
            this.mPDEPower = 0;
            this.mSanitary = 0;
            this.mTelephone = 0;
            this.mGas = 0;
            this.mCatv = 0;
            this.mNonPotable = 0;
            this.mPFRPower = 0;
        }
        #endregion

        #region Variable
        /// <summary>
        /// Each field backs the public property of the same name without the m prefix.
        /// AnyMarkerEnabled reads all nine through those properties.
        /// </summary>
        private UInt32 mPower;
        private UInt32 mWater;
        private UInt32 mPDEPower;
        private UInt32 mSanitary;
        private UInt32 mTelephone;
        private UInt32 mGas;
        private UInt32 mCatv;
        private UInt32 mNonPotable;
        private UInt32 mPFRPower;
        #endregion
    }
    #endregion
}
