using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_WAVEFORM table: a waveform, with its numeric value.
	/// </summary>
	[Serializable]
	public class ConfigWaveformData : ISerializable
	{
		private int mID;
		private string mszWaveform;
		private int mValue;

		public ConfigWaveformData()
		{
			Clear();
		}

		public ConfigWaveformData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszWaveform = info.GetString("Waveform");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszWaveform = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Waveform", mszWaveform);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigWaveformData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Waveform
		{
			get { return mszWaveform; }
			set { mszWaveform = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
