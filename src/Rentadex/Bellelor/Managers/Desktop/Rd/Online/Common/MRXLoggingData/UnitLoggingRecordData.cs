/*
 * Defines four record types for logged unit data: a locator snapshot, a reading made of a type
 * byte and three floats, a clock entry and a free-text description. The first three mirror fixed
 * binary layouts. Sequential layout with one-byte packing places each field at the offset implied
 * by the fields before it. A static ConvertToRecord copies Length bytes from a received buffer at
 * a given index into unmanaged memory and marshals them into a new instance. All four implement
 * ISerializable by writing each field under a string key in GetObjectData and reading the same
 * keys back in a matching constructor. Every constructor and method catches its own exceptions and
 * logs them with the class and member name, so a failing step leaves later fields untouched rather
 * than throwing to the caller.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXLoggingData
{
	#region Unit Logging Locator Data
	/// <summary>
	/// The field order below is the wire layout, and Pack = 1 removes all padding, so each field
	/// begins right after the previous one. Moving, adding or retyping any field shifts every later
	/// offset and must be matched in Length.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1), Serializable()]
	public class UnitLoggingLocatorData : ISerializable
	{
		#region Private Variables
		private Byte mMrxMode;
		private Byte mAccessoryEnabled;
		private Byte mOperatingMode;
		private UInt32 mAdditionalData;
		private float mLocateFrequency;

		/// <summary>
		/// ByValArray with SizeConst 4 makes the marshaler read four bytes inline at this position,
		/// offsets 11 to 14, instead of a pointer.
		/// </summary>
		[MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
		private Byte[] mLogID;
		
		private float mSignalStrength;
		private float mDepth;
		private float mCurrent;
		private float mCdPhase;
		/// <summary>
		/// These and the following byte fields are kept as the raw values received; within this
		/// class only KeyStroke is decoded, by KeyStrokeString.
		/// </summary>
		private Byte mFaultFindArrow;
		private Byte mUserWarnings;
		private Byte mStrikeAlertSounding;
		private Byte mGain;
		/// <summary>
		/// Two bytes at offsets 35 and 36 of the packed record, read in the machine's native byte
		/// order because the marshaler copies raw memory.
		/// </summary>
		private UInt16 mTemperature;
		private Byte mDopStatus;
		private Byte mOverloadWarning;
		private Byte mAudioIndication;
		private Byte mGpsMode;
		private Byte mCdReset;
		/// <summary>
		/// Sits at offset 42 and holds a bit mask of pressed keys that KeyStrokeString turns into
		/// text.
		/// </summary>
		private Byte mKeyStroke;
		private Byte mMenuActive;
		private Byte mBluetoothEnanbled;
		private Byte mSideStepActive;
		private Byte mLanguage;
		private Byte mDepthUnits;
		private Byte mPowerSetting;
		private Byte mCompassEnabled;
		#endregion Private Variables

		#region Construction
		/// <summary>
		/// Produces an all-zero record that owns its own four-byte LogID array, so Clear and
		/// GetObjectData have an array to work on.
		/// </summary>
		public UnitLoggingLocatorData()
		{
			try
			{
				mMrxMode = 0;
				mAccessoryEnabled = 0;
				mOperatingMode = 0;
				mAdditionalData = 0;
				mLocateFrequency = 0F;
				// A new byte array is already zero-filled, and its length of four matches
				// SizeConst.
				mLogID = new Byte[4];
				mLogID.Initialize();
				mSignalStrength = 0F;
				mDepth = 0F;
				mCurrent = 0F;
				mCdPhase = 0F;
				mFaultFindArrow = 0;
				mUserWarnings = 0;
				mStrikeAlertSounding = 0;
				mGain = 0;
				mTemperature = 0;
				mDopStatus = 0;
				mOverloadWarning = 0;
				mAudioIndication = 0;
				mGpsMode = 0;
				mCdReset = 0;
				mKeyStroke = 0;
				mMenuActive = 0;
				mBluetoothEnanbled = 0;
				mSideStepActive = 0;
				mLanguage = 0;
				mDepthUnits = 0;
				mPowerSetting = 0;
				mCompassEnabled = 0;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingLocatorData.UnitLoggingLocatorData", e);
			}
		}

		/// <summary>
		/// Values are stored as given. logID is kept by reference, so the caller's array and this
		/// record share it, and a null or wrong-length array is accepted without a check.
		/// </summary>
		public UnitLoggingLocatorData(Byte mrxMode, Byte accessoryEnabled, Byte operatingMode, UInt32 additionalData, float locateFrequency, Byte[] logID, float signalStrength, float depth, float current, float cdPhase, Byte faultFindArrow, Byte userWarnings, Byte strikeAlertSounding, Byte gain, UInt16 temperature, Byte dopStatus, Byte overloadWarning, Byte audioIndication, Byte gpsMode, Byte cdReset, Byte keyStroke, Byte menuActive, Byte bluetoothEnanbled, Byte sideStepActive, Byte language, Byte depthUnits, Byte powerSetting, Byte compassEnabled)
		{
			try
			{
				mMrxMode = mrxMode;
				mAccessoryEnabled = accessoryEnabled;
				mOperatingMode = operatingMode;
				mAdditionalData = additionalData;
				mLocateFrequency = locateFrequency;
				mLogID = logID;
				mSignalStrength = signalStrength;
				mDepth = depth;
				mCurrent = current;
				mCdPhase = cdPhase;
				mFaultFindArrow = faultFindArrow;
				mUserWarnings = userWarnings;
				mStrikeAlertSounding = strikeAlertSounding;
				mGain = gain;
				mTemperature = temperature;
				mDopStatus = dopStatus;
				mOverloadWarning = overloadWarning;
				mAudioIndication = audioIndication;
				mGpsMode = gpsMode;
				mCdReset = cdReset;
				mKeyStroke = keyStroke;
				mMenuActive = menuActive;
				mBluetoothEnanbled = bluetoothEnanbled;
				mSideStepActive = sideStepActive;
				mLanguage = language;
				mDepthUnits = depthUnits;
				mPowerSetting = powerSetting;
				mCompassEnabled = compassEnabled;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingLocatorData.UnitLoggingLocatorData", e);
			}
		}

		/// <summary>
		/// Reads the keys written by GetObjectData. If a key is missing or holds another type, the
		/// getter throws and the error is logged. That field and every one after it then keep their
		/// defaults: zero, or null for LogID.
		/// </summary>
		public UnitLoggingLocatorData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				mMrxMode = info.GetByte("MRXMode");
				mAccessoryEnabled = info.GetByte("AccessoryEnabled");
				mOperatingMode = info.GetByte("OperatingMode");
				mAdditionalData = info.GetUInt32("AdditionalData");
				mLocateFrequency = info.GetSingle("LocateFrequency");
				// LogID travels as one byte-array object rather than four scalars, so its length
				// is whatever was serialized.
				mLogID = (byte[])info.GetValue("LogID", typeof(byte[]));
				mSignalStrength = info.GetSingle("SignalStrength");
				mDepth = info.GetSingle("Depth");
				mCurrent = info.GetSingle("Current");
				// The key is "CDPhase" while the field and property use other casing. Keys must
				// stay exactly equal to those in GetObjectData, or saved data stops loading.
				mCdPhase = info.GetSingle("CDPhase");
				mFaultFindArrow = info.GetByte("FaultFindArrow");
				mUserWarnings = info.GetByte("UserWarnings");
				mStrikeAlertSounding = info.GetByte("StrikeAlertSounding");
				mGain = info.GetByte("Gain");
				mTemperature = info.GetUInt16("Temperature");
				mDopStatus = info.GetByte("DopStatus");
				mOverloadWarning = info.GetByte("OverloadWarning");
				mAudioIndication = info.GetByte("AudioIndication");
				mGpsMode = info.GetByte("GpsMode");
				mCdReset = info.GetByte("CdReset");
				mKeyStroke = info.GetByte("KeyStroke");
				mMenuActive = info.GetByte("MenuActive");
				// The key keeps the property's spelling; changing it on one side only breaks
				// round-tripping.
				mBluetoothEnanbled = info.GetByte("BluetoothEnanbled");
				mSideStepActive = info.GetByte("SideStepActive");
				mLanguage = info.GetByte("Language");
				mDepthUnits = info.GetByte("DepthUnits");
				mPowerSetting = info.GetByte("PowerSetting");
				mCompassEnabled = info.GetByte("CompassEnabled");
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingLocatorData.UnitLoggingLocatorData", e);
			}
		}
		#endregion Construction

		#region Update Members
		/// <summary>
		/// Zeroes every field but reuses the existing LogID array, clearing it in place, so any
		/// other holder of that array sees the change. If LogID is null, Array.Clear throws and the
		/// error is logged. The fields after it are then left unchanged.
		/// </summary>
		public void Clear()
		{
			try
			{
				mMrxMode = 0;
				mAccessoryEnabled = 0;
				mOperatingMode = 0;
				mAdditionalData = 0;
				mLocateFrequency = 0F;
				Array.Clear(mLogID, 0, mLogID.Length);
				mSignalStrength = 0F;
				mDepth = 0F;
				mCurrent = 0F;
				mCdPhase = 0F;
				mFaultFindArrow = 0;
				mUserWarnings = 0;
				mStrikeAlertSounding = 0;
				mGain = 0;
				mTemperature = 0;
				mDopStatus = 0;
				mOverloadWarning = 0;
				mAudioIndication = 0;
				mGpsMode = 0;
				mCdReset = 0;
				mKeyStroke = 0;
				mMenuActive = 0;
				mBluetoothEnanbled = 0;
				mSideStepActive = 0;
				mLanguage = 0;
				mDepthUnits = 0;
				mPowerSetting = 0;
				mCompassEnabled = 0;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingLocatorData.Clear", e);
			}
		}
		#endregion Update Members

		#region ISerializable Members

		/// <summary>
		/// Keys and value types here must match the reads in the deserialization constructor one
		/// for one. Exceptions are logged and swallowed, so a partly filled SerializationInfo can
		/// be handed back to the formatter.
		/// </summary>
		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
		{
			try
			{
				info.AddValue("MRXMode", mMrxMode);
				info.AddValue("AccessoryEnabled", mAccessoryEnabled);
				info.AddValue("OperatingMode", mOperatingMode);
				info.AddValue("AdditionalData", mAdditionalData);
				info.AddValue("LocateFrequency", mLocateFrequency);
				info.AddValue("LogID", mLogID);
				info.AddValue("SignalStrength", mSignalStrength);
				info.AddValue("Depth", mDepth);
				info.AddValue("Current", mCurrent);
				info.AddValue("CDPhase", mCdPhase);
				info.AddValue("FaultFindArrow", mFaultFindArrow);
				info.AddValue("UserWarnings", mUserWarnings);
				info.AddValue("StrikeAlertSounding", mStrikeAlertSounding);
				info.AddValue("Gain", mGain);
				info.AddValue("Temperature", mTemperature);
				info.AddValue("DopStatus", mDopStatus);
				info.AddValue("OverloadWarning", mOverloadWarning);
				info.AddValue("AudioIndication", mAudioIndication);
				info.AddValue("GpsMode", mGpsMode);
				info.AddValue("CdReset", mCdReset);
				info.AddValue("KeyStroke", mKeyStroke);
				info.AddValue("MenuActive", mMenuActive);
				info.AddValue("BluetoothEnanbled", mBluetoothEnanbled);
				info.AddValue("SideStepActive", mSideStepActive);
				info.AddValue("Language", mLanguage);
				info.AddValue("DepthUnits", mDepthUnits);
				info.AddValue("PowerSetting", mPowerSetting);
				info.AddValue("CompassEnabled", mCompassEnabled);
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingLocatorData.GetObjectData", e);
			}
		}
		#endregion

		#region Members (Static)
		/// <summary>
		/// Sum of the packed field sizes: three bytes, a UInt32 (4), a float (4), LogID (4), four
		/// floats (16), four bytes, a UInt16 (2) and thirteen bytes, giving 3+4+4+4+16+4+2+13 = 50.
		/// ConvertToRecord copies exactly this many bytes.
		/// </summary>
		public static int Length
		{
			get { return 50; }
		}

		/// <summary>
		/// Bits 6 down to 0 map to POWER, ANTENNA, F, UP, DOWN, LOG and TX. The set ones are joined
		/// with " + ", highest bit first; for example 0x41 gives "POWER + TX" and 0x18 gives "F +
		/// UP". Zero returns "NONE". A value with only bit 7 set is non-zero but matches no name,
		/// so the result is an empty string, as it is on failure.
		/// </summary>
		public string KeyStrokeString()
		{
			try
			{
				string szKeyStroke = string.Empty;

				// Each call passes the same position as both ends of the range to request that
				// single bit, which is then compared with 1.
				uint uBitZero = Utilities.Utilities.GetBits(KeyStroke, 0, 0);
				uint uBitOne = Utilities.Utilities.GetBits(KeyStroke, 1, 1);
				uint uBitTwo = Utilities.Utilities.GetBits(KeyStroke, 2, 2);
				uint uBitThree = Utilities.Utilities.GetBits(KeyStroke, 3, 3);
				uint uBitFour = Utilities.Utilities.GetBits(KeyStroke, 4, 4);
				uint uBitFive = Utilities.Utilities.GetBits(KeyStroke, 5, 5);
				uint uBitSix = Utilities.Utilities.GetBits(KeyStroke, 6, 6);

				// The zero test uses the whole byte, so it decides "NONE" before any single bit is
				// looked at.
				if (KeyStroke == 0)
				{
					szKeyStroke = "NONE";
				}
				else
				{
					if (uBitSix == 0x1)
					{
						szKeyStroke = "POWER";
					}
					if (uBitFive == 0x1)
					{
						// The first name found is placed with no separator; each later one is
						// appended after " + ".
						if (string.IsNullOrEmpty(szKeyStroke))
						{
							szKeyStroke = "ANTENNA";
						}
						else
						{
							szKeyStroke += " + ANTENNA";
						}
					}
					if (uBitFour == 0x1)
					{
						if (string.IsNullOrEmpty(szKeyStroke))
						{
							szKeyStroke = "F";
						}
						else
						{
							szKeyStroke += " + F";
						}
					}
					if (uBitThree == 0x1)
					{
						if (string.IsNullOrEmpty(szKeyStroke))
						{
							szKeyStroke = "UP";
						}
						else
						{
							szKeyStroke += " + UP";
						}
					}
					if (uBitTwo == 0x1)
					{
						if (string.IsNullOrEmpty(szKeyStroke))
						{
							szKeyStroke = "DOWN";
						}
						else
						{
							szKeyStroke += " + DOWN";
						}
					}
					if (uBitOne == 0x1)
					{
						if (string.IsNullOrEmpty(szKeyStroke))
						{
							szKeyStroke = "LOG";
						}
						else
						{
							szKeyStroke += " + LOG";
						}
					}
					if (uBitZero == 0x1)
					{
						if (string.IsNullOrEmpty(szKeyStroke))
						{
							szKeyStroke = "TX";
						}
						else
						{
							szKeyStroke += " + TX";
						}
					}
				}
				return szKeyStroke;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingLocatorData.KeyStrokeString", e);
				return string.Empty;
			}
		}

		/// <summary>
		/// Copies Length bytes starting at nIndex into a temporary unmanaged buffer and has the
		/// marshaler build a new instance from them. That instance replaces the reference passed
		/// in, and the success code is returned as an int. If byteArray is shorter than nIndex +
		/// Length, the copy throws and the error is logged. The communication-failed code is then
		/// returned and the ref argument keeps its old object.
		/// </summary>
		public static int ConvertToRecord(Byte[] byteArray, int nIndex, ref UnitLoggingLocatorData UnitLoggingLocatorData)
		{
			try
			{
				// The parameter shares the class's name and type, so C# still resolves Length here
				// to the static property.
				int nSize = UnitLoggingLocatorData.Length;
				IntPtr pByteArray = Marshal.AllocHGlobal(nSize);
				Marshal.Copy(byteArray, nIndex, pByteArray, nSize);
				// PtrToStructure with a Type creates a fresh object, so the caller's earlier
				// instance is not modified, only swapped out.
				UnitLoggingLocatorData = (UnitLoggingLocatorData)Marshal.PtrToStructure(pByteArray, typeof(UnitLoggingLocatorData));
				// The buffer can only be released after marshaling, because PtrToStructure reads
				// from it.
				Marshal.FreeHGlobal(pByteArray);
				return (int)ProcessingCode.eProcessingCode_Success;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingLocatorData.ConvertToRecord", e);
				return (int)ProcessingCode.eProcessingCode_CommunicationFailed;
			}
		}
		#endregion Members (Static)

		#region Properties
		public Byte MrxMode
		{
			get { return mMrxMode; }
			set { mMrxMode = value; }

		}

		public Byte AccessoryEnabled
		{
			get { return mAccessoryEnabled; }
			set { mAccessoryEnabled = value; }
		}

		public Byte OperatingMode
		{
			get { return mOperatingMode; }
			set { mOperatingMode = value; }
		}

		public UInt32 AdditionalData
		{
			get { return mAdditionalData; }
			set { mAdditionalData = value; }
		}

		public float LocateFrequency
		{
			get { return mLocateFrequency; }
			set { mLocateFrequency = value; }
		}

		/// <summary>
		/// Returns the live array rather than a copy, so writing into it changes this record.
		/// </summary>
		public Byte[] LogID
		{
			get { return mLogID; }
			set { mLogID = value; }
		}

		public float SignalStrength
		{
			get { return mSignalStrength; }
			set { mSignalStrength = value; }
		}

		public float Depth
		{
			get { return mDepth; }
			set { mDepth = value; }
		}

		public float Current
		{
			get { return mCurrent; }
			set { mCurrent = value; }
		}

		public float CDPhase
		{
			get { return mCdPhase; }
			set { mCdPhase = value; }
		}

		public Byte FaultFindArrow
		{
			get { return mFaultFindArrow; }
			set { mFaultFindArrow = value; }
		}
		
		public Byte UserWarnings
		{
			get { return mUserWarnings; }
			set { mUserWarnings = value; }
		}

		public Byte StrikeAlertSounding
		{
			get { return mStrikeAlertSounding; }
			set { mStrikeAlertSounding = value; }
		}

		public Byte Gain
		{
			get { return mGain; }
			set { mGain = value; }
		}

		public ushort Temperature
		{
			get { return mTemperature; }
			set { mTemperature = value; }
		}

		public Byte DopStatus
		{
			get { return mDopStatus; }
			set { mDopStatus = value; }
		}

		public Byte OverloadWarning
		{
			get { return mOverloadWarning; }
			set { mOverloadWarning = value; }
		}

		public Byte AudioIndication
		{
			get { return mAudioIndication; }
			set { mAudioIndication = value; }
		}

		public Byte GpsMode
		{
			get { return mGpsMode; }
			set { mGpsMode = value; }
		}

		public Byte CdReset
		{
			get { return mCdReset; }
			set { mCdReset = value; }
		}

		public Byte KeyStroke
		{
			get { return mKeyStroke; }
			set { mKeyStroke = value; }
		}
		public Byte MenuActive
		{
			get { return mMenuActive; }
			set { mMenuActive = value; }
		}
		
		public Byte BluetoothEnanbled
		{
			get { return mBluetoothEnanbled; }
			set { mBluetoothEnanbled = value; }
		}

		public Byte SideStepActive
		{
			get { return mSideStepActive; }
			set { mSideStepActive = value; }
		}

		public Byte Language
		{
			get { return mLanguage; }
			set { mLanguage = value; }
		}

		public Byte DepthUnits
		{
			get { return mDepthUnits; }
			set { mDepthUnits = value; }
		}

		public Byte PowerSetting
		{
			get { return mPowerSetting; }
			set { mPowerSetting = value; }
		}

		public Byte CompassEnabled
		{
			get { return mCompassEnabled; }
			set { mCompassEnabled = value; }
		}
		
		#endregion Properties
	};
	#endregion Unit Logging Locator Data

	#region Unit Logging MRX Data
	/// <summary>
	/// Uses the same packed scheme as the locator record. With Pack = 1 the first float starts at
	/// offset 1 instead of being padded to offset 4, which keeps the record at 13 bytes rather than
	/// 16.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1), Serializable()]
	public class UnitLoggingMrxData : ISerializable
	{
		#region Private Variables
		private Byte mType;
		private float mDepth;
		private float mSignal;
		private float mGain;
		#endregion Private Variables

		#region Construction
		/// <summary>
		/// Integer literals convert implicitly to float, giving a zero type and three zero floats.
		/// </summary>
		public UnitLoggingMrxData()
		{
			try
			{
				mType = 0;
				mDepth = 0;
				mSignal = 0;
				mGain = 0;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingMrxData.UnitLoggingMrxData", e);
			}
		}
		public UnitLoggingMrxData(Byte type, float depth, float signal, float gain)
		{
			try
			{
				mType = type;
				mDepth = depth;
				mSignal = signal;
				mGain = gain;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingMrxData.UnitLoggingMrxData", e);
			}
		}
		/// <summary>
		/// Reads back the four keys written by GetObjectData. A missing key throws inside the try
		/// and is logged, leaving that field and the ones after it at zero.
		/// </summary>
		public UnitLoggingMrxData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				mType = info.GetByte("Type");
				mDepth = info.GetSingle("Depth");
				mSignal = info.GetSingle("Signal");
				mGain = info.GetSingle("Gain");
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingMrxData.UnitLoggingMrxData", e);
			}
		}
		#endregion Construction

		#region Update Members
		
		/// <summary>
		/// Returns the record to the same state as the default constructor.
		/// </summary>
		public void Clear()
		{
			try
			{
				mType = 0;
				mDepth = 0;
				mSignal = 0;
				mGain = 0;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingMrxData.Clear", e);
			}
		}
		#endregion Update Members

		#region ISerializable Members

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
		{
			try
			{
				info.AddValue("Type", mType);
				info.AddValue("Depth", mDepth);
				info.AddValue("Signal", mSignal);
				info.AddValue("Gain", mGain);
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingMrxData.GetObjectData", e);
			}
		}
		#endregion ISerializable Members

		#region Members (Static)
		public static int Length
		{
			get { return 13; }	// 1 + 4 + 4 + 4
		}

		/// <summary>
		/// Follows the same copy-and-marshal steps as the locator record over 13 bytes. The ref
		/// argument is replaced only on success, and a short buffer yields the communication-failed
		/// code.
		/// </summary>
		public static int ConvertToRecord(Byte[] byteArray, int nIndex, ref UnitLoggingMrxData UnitLoggingMrxData)
		{
			try
			{
				int nSize = UnitLoggingMrxData.Length;
				IntPtr pByteArray = Marshal.AllocHGlobal(nSize);
				Marshal.Copy(byteArray, nIndex, pByteArray, nSize);
				UnitLoggingMrxData = (UnitLoggingMrxData)Marshal.PtrToStructure(pByteArray, typeof(UnitLoggingMrxData));
				Marshal.FreeHGlobal(pByteArray);
				return (int)ProcessingCode.eProcessingCode_Success;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingMrxData.ConvertToRecord", e);
				return (int)ProcessingCode.eProcessingCode_CommunicationFailed;
			}
		}
		#endregion Members (Static)

		#region Properties
		public Byte Type
		{
			get { return mType; }
			set { mType = value; }
		}

		public float Depth
		{
			get { return mDepth; }
			set { mDepth = value; }
		}

		public float Signal
		{
			get { return mSignal; }
			set { mSignal = value; }
		}

		public float Gain
		{
			get { return mGain; }
			set { mGain = value; }
		}
		#endregion Properties
	};
	#endregion Unit Logging MRX Data

	#region Unit Logging RTC Data
	/// <summary>
	/// The date and time objects are marshaled inline ahead of the update byte, so the 8 bytes in
	/// Length must equal their combined packed size plus one.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1), Serializable()]
	public class UnitLoggingRtcData : ISerializable
	{
		#region Private Variables
		private Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Date mDate;
		private Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Time mTime;
		private Byte mUpdate;
		#endregion Private Variables

		#region Construction
		public UnitLoggingRtcData()
		{
			try
			{
				// Fresh Date and Time objects are created here so that Clear has objects to call
				// into.
				mDate = new CommonData.Date();
				mTime = new CommonData.Time();
				mUpdate = 0;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingRtcData.UnitLoggingRtcData", e);
			}
		}
		public UnitLoggingRtcData(CommonData.Date date, CommonData.Time time, Byte update)
		{
			try
			{
				mDate = date;
				mTime = time;
				mUpdate = update;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingRtcData.UnitLoggingRtcData", e);
			}
		}
		public UnitLoggingRtcData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				// Date and Time come back as nested serialized objects, so their types must
				// themselves be serializable by the formatter in use.
				mDate = (CommonData.Date)info.GetValue("Date", typeof(CommonData.Date));
				mTime = (CommonData.Time)info.GetValue("Time", typeof(CommonData.Time));
				mUpdate = info.GetByte("Update");
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingRtcData.UnitLoggingRtcData", e);
			}
		}

		#endregion Construction

		#region Update Members
		
		/// <summary>
		/// Clearing is delegated to the date and time objects in place before the update byte is
		/// zeroed. If either call throws, the error is logged and the update byte keeps its value.
		/// </summary>
		public void Clear()
		{
			try
			{
				mDate.Clear();
				mTime.Clear();
				mUpdate = 0;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingRtcData.Clear", e);
			}
		}

		#endregion Update Members

		#region ISerializable Members

		/// <summary>
		/// Date and time are added as whole objects under "Date" and "Time", matching the GetValue
		/// calls in the deserialization constructor.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("Date", mDate);
				info.AddValue("Time", mTime);
				info.AddValue("Update", mUpdate);
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingRtcData.GetObjectData", e);
			}
		}
		#endregion ISerializable Members

		#region Members (Static)
		/// <summary>
		/// ConvertToRecord copies exactly this many bytes, so the value must stay equal to the
		/// marshaled size of the three fields above.
		/// </summary>
		public static int Length
		{
			get { return 8; }
		}

		/// <summary>
		/// Same steps as the other ConvertToRecord methods. The marshaler fills Date and Time from
		/// the leading bytes and Update from the last byte, offset 7.
		/// </summary>
		public static int ConvertToRecord(Byte[] byteArray, int nIndex, ref UnitLoggingRtcData UnitLoggingRtcData)
		{
			try
			{
				int nSize = UnitLoggingRtcData.Length;
				IntPtr pByteArray = Marshal.AllocHGlobal(nSize);
				Marshal.Copy(byteArray, nIndex, pByteArray, nSize);
				UnitLoggingRtcData = (UnitLoggingRtcData)Marshal.PtrToStructure(pByteArray, typeof(UnitLoggingRtcData));
				Marshal.FreeHGlobal(pByteArray);
				return (int)ProcessingCode.eProcessingCode_Success;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingRtcData.ConvertToRecord", e);
				return (int)ProcessingCode.eProcessingCode_CommunicationFailed;
			}
		}
		#endregion Members (Static)

		#region Properties
		public CommonData.Date Date
		{
			get { return mDate; }
			set { mDate = value; }
		}

		public CommonData.Time Time
		{
			get { return mTime; }
			set { mTime = value; }
		}

		public Byte Update
		{
			get { return mUpdate; }
			set { mUpdate = value; }
		}
		#endregion Properties
	};
	#endregion Unit Logging RTC Data

	#region Unit Logging User Data
	/// <summary>
	/// Holds only a description string. Unlike the three records above, it is filled through its
	/// constructors, property and serialization, not from a byte buffer.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1), Serializable()]
	public class UnitLoggingUserData : ISerializable
	{
		#region Private Variables
		private string mszDescription;
		#endregion Private Variables

		#region Construction
		public UnitLoggingUserData()
		{
			try
			{
				mszDescription = string.Empty;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingUserData.UnitLoggingUserData", e);
			}
		}
		
		/// <summary>
		/// A null description is stored as is; only the default constructor and Clear set an empty
		/// string.
		/// </summary>
		public UnitLoggingUserData(string szDescription)
		{
			try
			{
				mszDescription = szDescription;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingUserData.UnitLoggingUserData", e);
			}
		}
		
		public UnitLoggingUserData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				// GetString returns the stored value, which is null if a null description was
				// serialized.
				mszDescription = info.GetString("Description");
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingUserData.UnitLoggingUserData", e);
			}
		}
		#endregion Construction

		#region Update Members
		
		public void Clear()
		{
			try
			{
				mszDescription = string.Empty;
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingUserData.Clear", e);
			}
		}
		#endregion Update Members

		#region ISerializable Members

		public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext ctxt)
		{
			try
			{
				info.AddValue("Description", mszDescription);
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingUserData.GetObjectData", e);
			}
		}
		#endregion ISerializable Members

		#region Properties
		public string Description
		{
			get { return mszDescription; }
			set { mszDescription = value; }
		}
		#endregion Properties
	};
	#endregion Unit Logging User Data
}
