using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// Links a config to a mode, with up to five antenna modes (AntennaModeCount says how many are
	/// used) and enabled flags.
	/// </summary>
	[Serializable]
	public class ConfigModeLinkData : ISerializable
	{
		private int mID;
		private int mConfigID;
		private int mModeID;
		private int mAntennaMode1ID;
		private int mAntennaMode2ID;
		private int mAntennaMode3ID;
		private int mAntennaMode4ID;
		private int mAntennaMode5ID;
		private int mAntennaModeCount;
		private int mFrequencyEnabled;
		private int mCompassEnabled;
		private int mHWHighGainEnabled;

		public ConfigModeLinkData()
		{
			// Every field starts at zero, the same state Clear leaves behind.
			Clear();
		}

		public ConfigModeLinkData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mConfigID = info.GetInt32("ConfigID");
			mModeID = info.GetInt32("ModeID");
			mAntennaMode1ID = info.GetInt32("AntennaMode1ID");
			mAntennaMode2ID = info.GetInt32("AntennaMode2ID");
			mAntennaMode3ID = info.GetInt32("AntennaMode3ID");
			mAntennaMode4ID = info.GetInt32("AntennaMode4ID");
			mAntennaMode5ID = info.GetInt32("AntennaMode5ID");
			mAntennaModeCount = info.GetInt32("AntennaModeCount");
			mFrequencyEnabled = info.GetInt32("FrequencyEnabled");
			mCompassEnabled = info.GetInt32("CompassEnabled");
			mHWHighGainEnabled = info.GetInt32("HWHighGainEnabled");
		}

		/// <summary>
		/// Resets every field to zero, ID included. A field added to the class has to be reset here
		/// as well, or a reused object keeps its old value.
		/// </summary>
		public void Clear()
		{
			mID = 0;
			mConfigID = 0;
			mModeID = 0;
			mAntennaMode1ID = 0;
			mAntennaMode2ID = 0;
			mAntennaMode3ID = 0;
			mAntennaMode4ID = 0;
			mAntennaMode5ID = 0;
			mAntennaModeCount = 0;
			mFrequencyEnabled = 0;
			mCompassEnabled = 0;
			mHWHighGainEnabled = 0;
		}

		/// <summary>
		/// Each value goes under the key the serialization constructor reads back. A new field
		/// needs a matching key in both places.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("ConfigID", mConfigID);
				info.AddValue("ModeID", mModeID);
				info.AddValue("AntennaMode1ID", mAntennaMode1ID);
				info.AddValue("AntennaMode2ID", mAntennaMode2ID);
				info.AddValue("AntennaMode3ID", mAntennaMode3ID);
				info.AddValue("AntennaMode4ID", mAntennaMode4ID);
				info.AddValue("AntennaMode5ID", mAntennaMode5ID);
				info.AddValue("AntennaModeCount", mAntennaModeCount);
				info.AddValue("FrequencyEnabled", mFrequencyEnabled);
				info.AddValue("CompassEnabled", mCompassEnabled);
				info.AddValue("HWHighGainEnabled", mHWHighGainEnabled);
			}
			catch (Exception ex)
			{
				// The exception is logged and not rethrown, so serialization goes on with only the
				// values added before the failure.
				ExceptionLog.ExceptionLog.Instance.Write("ConfigModeLinkData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public int ConfigID
		{
			get { return mConfigID; }
			set { mConfigID = value; }
		}

		public int ModeID
		{
			get { return mModeID; }
			set { mModeID = value; }
		}

		public int AntennaMode1ID
		{
			get { return mAntennaMode1ID; }
			set { mAntennaMode1ID = value; }
		}

		public int AntennaMode2ID
		{
			get { return mAntennaMode2ID; }
			set { mAntennaMode2ID = value; }
		}

		public int AntennaMode3ID
		{
			get { return mAntennaMode3ID; }
			set { mAntennaMode3ID = value; }
		}

		public int AntennaMode4ID
		{
			get { return mAntennaMode4ID; }
			set { mAntennaMode4ID = value; }
		}

		public int AntennaMode5ID
		{
			get { return mAntennaMode5ID; }
			set { mAntennaMode5ID = value; }
		}

		public int AntennaModeCount
		{
			get { return mAntennaModeCount; }
			set { mAntennaModeCount = value; }
		}

		public int FrequencyEnabled
		{
			get { return mFrequencyEnabled; }
			set { mFrequencyEnabled = value; }
		}

		public int CompassEnabled
		{
			get { return mCompassEnabled; }
			set { mCompassEnabled = value; }
		}

		public int HWHighGainEnabled
		{
			get { return mHWHighGainEnabled; }
			set { mHWHighGainEnabled = value; }
		}
	}
}
