using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_SOUND table: a sound, with its numeric value.
	/// </summary>
	[Serializable]
	public class ConfigSoundData : ISerializable
	{
		private int mID;
		private string mszSound;
		private int mValue;

		public ConfigSoundData()
		{
			Clear();
		}

		public ConfigSoundData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszSound = info.GetString("Sound");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszSound = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Sound", mszSound);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigSoundData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Sound
		{
			get { return mszSound; }
			set { mszSound = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
