using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_MODE table: a locate mode's signal settings. The ...ID members
	/// refer to rows of the other configuration tables; MenuOptionID is the menu option that shows
	/// the mode.
	/// </summary>
	[Serializable]
	public class ConfigModeData : ISerializable
	{
		/// <summary>
		/// Each field appears in three lists: reset in Clear, written in GetObjectData and read in
		/// the serialization constructor. K1, ActiveFrequency and CDRatio are doubles and are read
		/// with GetDouble; every other field is an int read with GetInt32. Changing a field's type
		/// means changing its getter in the constructor as well.
		/// </summary>
		private int mID;
		private int mDspFunctionID;
		private int mPassiveFunctionID;
		private int mModeIcons;
		private int mCalibrationFrequencyIndexID;
		private int mSignalUnitsID;
		private int mGradientMethodID;
		private double mK1;
		private int mPowerSwitchID;
		private int mDepthSwitchID;
		private double mActiveFrequency;
		private int mCDEnabled;
		private double mCDRatio;
		private int mDecimation;
		private int mActiveSincOrder;
		private int mFIRBandwidth;
		private int mLOTracking;
		private int mSignalPathID;
		private int mIntermediateFrequency;
		private int mFPGAPreScalar;
		private int mWaveformID;
		private int mTransformID;
		private int mAlphanumericIndicatorID;
		private int mSoundID;
		private int mMenuOptionID;

		/// <summary>
		/// Every member is numeric, so a new instance is all zeros, including every row reference.
		/// </summary>
		public ConfigModeData()
		{
			Clear();
		}

		/// <summary>
		/// Because the class implements ISerializable, the formatter calls this constructor instead
		/// of copying fields. No defaults from Clear apply here. Data written before a field was
		/// added has no key for it, so reading that data throws at that field.
		/// </summary>
		public ConfigModeData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mDspFunctionID = info.GetInt32("DspFunctionID");
			mPassiveFunctionID = info.GetInt32("PassiveFunctionID");
			mModeIcons = info.GetInt32("ModeIcons");
			mCalibrationFrequencyIndexID = info.GetInt32("CalibrationFrequencyIndexID");
			mSignalUnitsID = info.GetInt32("SignalUnitsID");
			mGradientMethodID = info.GetInt32("GradientMethodID");
			mK1 = info.GetDouble("K1");
			mPowerSwitchID = info.GetInt32("PowerSwitchID");
			mDepthSwitchID = info.GetInt32("DepthSwitchID");
			mActiveFrequency = info.GetDouble("ActiveFrequency");
			mCDEnabled = info.GetInt32("CDEnabled");
			mCDRatio = info.GetDouble("CDRatio");
			mDecimation = info.GetInt32("Decimation");
			mActiveSincOrder = info.GetInt32("ActiveSincOrder");
			mFIRBandwidth = info.GetInt32("FIRBandwidth");
			mLOTracking = info.GetInt32("LOTracking");
			mSignalPathID = info.GetInt32("SignalPathID");
			mIntermediateFrequency = info.GetInt32("IntermediateFrequency");
			mFPGAPreScalar = info.GetInt32("FPGAPreScalar");
			mWaveformID = info.GetInt32("WaveformID");
			mTransformID = info.GetInt32("TransformID");
			mAlphanumericIndicatorID = info.GetInt32("AlphanumericIndicatorID");
			mSoundID = info.GetInt32("SoundID");
			mMenuOptionID = info.GetInt32("MenuOptionID");
		}

		/// <summary>
		/// This puts the object back in the same state as a freshly constructed one, so an instance
		/// can be reused for another row.
		/// </summary>
		public void Clear()
		{
			mID = 0;
			mDspFunctionID = 0;
			mPassiveFunctionID = 0;
			mModeIcons = 0;
			mCalibrationFrequencyIndexID = 0;
			mSignalUnitsID = 0;
			mGradientMethodID = 0;
			mK1 = 0;
			mPowerSwitchID = 0;
			mDepthSwitchID = 0;
			mActiveFrequency = 0;
			mCDEnabled = 0;
			mCDRatio = 0;
			mDecimation = 0;
			mActiveSincOrder = 0;
			mFIRBandwidth = 0;
			mLOTracking = 0;
			mSignalPathID = 0;
			mIntermediateFrequency = 0;
			mFPGAPreScalar = 0;
			mWaveformID = 0;
			mTransformID = 0;
			mAlphanumericIndicatorID = 0;
			mSoundID = 0;
			mMenuOptionID = 0;
		}

		/// <summary>
		/// The keys, not the order of the AddValue calls, tie each value to its field. Renaming a
		/// key makes data written under the old name unreadable.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			// Adding the same key twice throws, and that exception is caught below like any other.
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("DspFunctionID", mDspFunctionID);
				info.AddValue("PassiveFunctionID", mPassiveFunctionID);
				info.AddValue("ModeIcons", mModeIcons);
				info.AddValue("CalibrationFrequencyIndexID", mCalibrationFrequencyIndexID);
				info.AddValue("SignalUnitsID", mSignalUnitsID);
				info.AddValue("GradientMethodID", mGradientMethodID);
				info.AddValue("K1", mK1);
				info.AddValue("PowerSwitchID", mPowerSwitchID);
				info.AddValue("DepthSwitchID", mDepthSwitchID);
				info.AddValue("ActiveFrequency", mActiveFrequency);
				info.AddValue("CDEnabled", mCDEnabled);
				info.AddValue("CDRatio", mCDRatio);
				info.AddValue("Decimation", mDecimation);
				info.AddValue("ActiveSincOrder", mActiveSincOrder);
				info.AddValue("FIRBandwidth", mFIRBandwidth);
				info.AddValue("LOTracking", mLOTracking);
				info.AddValue("SignalPathID", mSignalPathID);
				info.AddValue("IntermediateFrequency", mIntermediateFrequency);
				info.AddValue("FPGAPreScalar", mFPGAPreScalar);
				info.AddValue("WaveformID", mWaveformID);
				info.AddValue("TransformID", mTransformID);
				info.AddValue("AlphanumericIndicatorID", mAlphanumericIndicatorID);
				info.AddValue("SoundID", mSoundID);
				info.AddValue("MenuOptionID", mMenuOptionID);
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so the caller carries on, and the data
				// holds only the keys added before the failure.
				ExceptionLog.ExceptionLog.Instance.Write("ConfigModeData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public int DspFunctionID
		{
			get { return mDspFunctionID; }
			set { mDspFunctionID = value; }
		}

		public int PassiveFunctionID
		{
			get { return mPassiveFunctionID; }
			set { mPassiveFunctionID = value; }
		}

		public int ModeIcons
		{
			get { return mModeIcons; }
			set { mModeIcons = value; }
		}

		public int CalibrationFrequencyIndexID
		{
			get { return mCalibrationFrequencyIndexID; }
			set { mCalibrationFrequencyIndexID = value; }
		}

		public int SignalUnitsID
		{
			get { return mSignalUnitsID; }
			set { mSignalUnitsID = value; }
		}

		public int GradientMethodID
		{
			get { return mGradientMethodID; }
			set { mGradientMethodID = value; }
		}

		public double K1
		{
			get { return mK1; }
			set { mK1 = value; }
		}

		public int PowerSwitchID
		{
			get { return mPowerSwitchID; }
			set { mPowerSwitchID = value; }
		}

		public int DepthSwitchID
		{
			get { return mDepthSwitchID; }
			set { mDepthSwitchID = value; }
		}

		public double ActiveFrequency
		{
			get { return mActiveFrequency; }
			set { mActiveFrequency = value; }
		}

		public int CDEnabled
		{
			get { return mCDEnabled; }
			set { mCDEnabled = value; }
		}

		public double CDRatio
		{
			get { return mCDRatio; }
			set { mCDRatio = value; }
		}

		public int Decimation
		{
			get { return mDecimation; }
			set { mDecimation = value; }
		}

		public int ActiveSincOrder
		{
			get { return mActiveSincOrder; }
			set { mActiveSincOrder = value; }
		}

		public int FIRBandwidth
		{
			get { return mFIRBandwidth; }
			set { mFIRBandwidth = value; }
		}

		public int LOTracking
		{
			get { return mLOTracking; }
			set { mLOTracking = value; }
		}

		public int SignalPathID
		{
			get { return mSignalPathID; }
			set { mSignalPathID = value; }
		}

		public int IntermediateFrequency
		{
			get { return mIntermediateFrequency; }
			set { mIntermediateFrequency = value; }
		}

		public int FPGAPreScalar
		{
			get { return mFPGAPreScalar; }
			set { mFPGAPreScalar = value; }
		}

		public int WaveformID
		{
			get { return mWaveformID; }
			set { mWaveformID = value; }
		}

		public int TransformID
		{
			get { return mTransformID; }
			set { mTransformID = value; }
		}

		public int AlphanumericIndicatorID
		{
			get { return mAlphanumericIndicatorID; }
			set { mAlphanumericIndicatorID = value; }
		}

		public int SoundID
		{
			get { return mSoundID; }
			set { mSoundID = value; }
		}

		public int MenuOptionID
		{
			get { return mMenuOptionID; }
			set { mMenuOptionID = value; }
		}
	}
}
