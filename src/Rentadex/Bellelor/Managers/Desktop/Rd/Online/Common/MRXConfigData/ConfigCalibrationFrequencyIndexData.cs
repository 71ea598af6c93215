using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_CALIBRATION_FREQUENCY_INDEX table: a calibration frequency index, with its
	/// numeric value.
	/// </summary>
	[Serializable]
	public class ConfigCalibrationFrequencyIndexData : ISerializable
	{
		private int mID;
		private string mszName;
		private int mValue;

		public ConfigCalibrationFrequencyIndexData()
		{
			Clear();
		}

		public ConfigCalibrationFrequencyIndexData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszName = info.GetString("Name");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszName = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Name", mszName);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigCalibrationFrequencyIndexData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Name
		{
			get { return mszName; }
			set { mszName = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
