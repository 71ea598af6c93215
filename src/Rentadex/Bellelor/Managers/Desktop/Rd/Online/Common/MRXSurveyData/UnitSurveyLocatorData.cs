/*
 * Holds one locator survey record of twelve 4-byte fields, laid out in sequence with no padding so
 * it can be read straight from a raw byte buffer. ConvertToRecord copies Length bytes from a given
 * offset into unmanaged memory and marshals them into a new instance, filling fields in
 * declaration order. The same fields can also be saved and restored by name through ISerializable,
 * and Clear and the default constructor set every field to zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;


namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	/// <summary>
	/// The order and types of the fields below define the binary record format. Moving, adding or
	/// retyping a field changes which bytes land in which field in ConvertToRecord, and Length has
	/// to stay equal to the sum of the field sizes.
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public class UnitSurveyLocatorData : ISerializable
	{
		private UInt32 mEepromFileIndex;         /* The position in the file (not to be written back to the box */
		private UInt32 mMode;                    /* Current Mode */
		private Single mLocateFrequency;         /* Frequencies L2 - L7 */
		private UInt32 mLogID;                   /* Log number only applies to marker mode, available on PXL with version 1.0.0.4 */
		private UInt32 mAdditionalData;          /* Additional data for marker logs, 2 bytes Line Number, 2 Bytes Transmitter Serial Number */
		private Single mDepth;                   /* Measured Depth */
		private Single mFaultFindSignal;         /* Fault find signal strength (MODE_POWER) */
		private Single mCurrent;                 /* Sonde Current (MODE_CURRENT) */
		private Single mCdPhase;                 /* CD Phase (MODE_CD) */
		private Single mSignalStrength;          /* Signal Strength (MODE_SIGNAL, MODE_PINPOINT, MODE_LOG, MODE_AVOIDANCE) */
		private Single mGain;                    /* The gain 0.20 to 50.0 (only available with version 1.0.0.4 or later) */
		private UInt32 mLocatorGpsMode;          /* The GPS Link mode */

		public UnitSurveyLocatorData()
			: base()
		{
			try
			{
				mEepromFileIndex = 0;
				mMode = 0;
				mLocateFrequency = 0;
				mLogID = 0;
				mAdditionalData = 0;
				mDepth = 0;
				mFaultFindSignal = 0;
				mCurrent = 0;
				mCdPhase = 0;
				mSignalStrength = 0;
				mGain = 0;
				mLocatorGpsMode = 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyLocatorData.UnitSurveyLocatorData", ex);
			}
		}

		public UnitSurveyLocatorData(UInt32 eepromFileIndex, UInt32 mode, Single locateFrequency, UInt32 logID, UInt32 additionalData, Single depth, Single faultFindSignal, Single current, Single cdPhase, Single signalStrength, Single gain, UInt32 locatorGpsMode)
		{
			try
			{
				mEepromFileIndex = eepromFileIndex;
				mMode = mode;
				mLocateFrequency = locateFrequency;
				mLogID = logID;
				mAdditionalData = additionalData;
				mDepth = depth;
				mFaultFindSignal = faultFindSignal;
				mCurrent = current;
				mCdPhase = cdPhase;
				mSignalStrength = signalStrength;
				mGain = gain;
				mLocatorGpsMode = locatorGpsMode;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyLocatorData.UnitSurveyLocatorData", ex);
			}
		}

		/// <summary>
		/// Keys must match GetObjectData exactly, including the capitalised "CDPhase". A missing
		/// key is logged and leaves that field and every later one at zero.
		/// </summary>
		public UnitSurveyLocatorData(SerializationInfo info, StreamingContext ctxt)
			: base()
		{
			try
			{
				mEepromFileIndex = info.GetUInt32("EepromFileIndex");
				mMode = info.GetUInt32("Mode");
				mLocateFrequency = info.GetSingle("LocateFrequency");
				mLogID = info.GetUInt32("LogID");
				mAdditionalData = info.GetUInt32("AdditionalData");
				mDepth = info.GetSingle("Depth");
				mFaultFindSignal = info.GetSingle("FaultFindSignal");
				mCurrent = info.GetSingle("Current");
				mCdPhase = info.GetSingle("CDPhase");
				mSignalStrength = info.GetSingle("SignalStrength");
				mGain = info.GetSingle("Gain");
				mLocatorGpsMode = info.GetUInt32("LocatorGpsMode");
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyLocatorData.UnitSurveyLocatorData", ex);
			}
		}

		public void Clear()
		{
			try
			{
				mEepromFileIndex = 0;
				mMode = 0;
				mLocateFrequency = 0;
				mLogID = 0;
				mAdditionalData = 0;
				mDepth = 0;
				mFaultFindSignal = 0;
				mCurrent = 0;
				mCdPhase = 0;
				mSignalStrength = 0;
				mGain = 0;
				mLocatorGpsMode = 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyLocatorData.Clear", ex);
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("EepromFileIndex", mEepromFileIndex);
				info.AddValue("Mode", mMode);
				info.AddValue("LocateFrequency", mLocateFrequency);
				info.AddValue("LogID", mLogID);
				info.AddValue("AdditionalData", mAdditionalData);
				info.AddValue("Depth", mDepth);
				info.AddValue("FaultFindSignal", mFaultFindSignal);
				info.AddValue("Current", mCurrent);
				info.AddValue("CDPhase", mCdPhase);
				info.AddValue("SignalStrength", mSignalStrength);
				info.AddValue("Gain", mGain);
				info.AddValue("LocatorGpsMode", mLocatorGpsMode);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyLocatorData.GetObjectData", ex);
			}
		}

		/// <summary>
		/// Twelve fields of 4 bytes each (UInt32 or Single) give 48 bytes, the size of one record
		/// in the source buffer.
		/// </summary>
		public static int Length
		{
			get
			{
				return 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4;
			}
		}

		/// <summary>
		/// Returns 0 on success and 55 when anything throws, which includes a buffer with fewer
		/// than Length bytes after nIndex. For example, with a 100-byte array, nIndex 52 reads
		/// bytes 52 to 99 and succeeds, while nIndex 53 fails and leaves the ref argument
		/// unchanged.
		/// </summary>
		public static int ConvertToRecord(byte[] byteArray, int nIndex, ref UnitSurveyLocatorData UnitSurveyLocatorData)
		{
			try
			{
				int size = Length;
				IntPtr ptr = Marshal.AllocHGlobal(size);

				// The bytes are copied as they are, so multi-byte values are read in the machine's
				// native byte order, which is little-endian on x86 and x64.
				Marshal.Copy(byteArray, nIndex, ptr, size);

				// The ref parameter is replaced with a newly built object, not filled in, so any
				// earlier instance the caller held is left untouched.
				UnitSurveyLocatorData = (UnitSurveyLocatorData)Marshal.PtrToStructure(ptr, typeof(UnitSurveyLocatorData));
				Marshal.FreeHGlobal(ptr);

				return 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyLocatorData.ConvertToRecord", ex);
				return 55;
			}
		}

		public UInt32 EepromFileIndex
		{
			set { mEepromFileIndex = value; }
			get { return mEepromFileIndex; }
		}

		public UInt32 Mode
		{
			set { mMode = value; }
			get { return mMode; }
		}

		public Single LocateFrequency
		{
			set { mLocateFrequency = value; }
			get { return mLocateFrequency; }
		}

		public UInt32 LogID
		{
			set { mLogID = value; }
			get { return mLogID; }
		}

		public UInt32 AdditionalData
		{
			set { mAdditionalData = value; }
			get { return mAdditionalData; }
		}

		public Single Depth
		{
			set { mDepth = value; }
			get { return mDepth; }
		}

		public Single FaultFindSignal
		{
			set { mFaultFindSignal = value; }
			get { return mFaultFindSignal; }
		}

		public Single Current
		{
			set { mCurrent = value; }
			get { return mCurrent; }
		}

		public Single CDPhase
		{
			set { mCdPhase = value; }
			get { return mCdPhase; }
		}

		public Single SignalStrength
		{
			set { mSignalStrength = value; }
			get { return mSignalStrength; }
		}

		public Single Gain
		{
			set { mGain = value; }
			get { return mGain; }
		}

		public UInt32 LocatorGpsMode
		{
			set { mLocatorGpsMode = value; }
			get { return mLocatorGpsMode; }
		}
	}
}
