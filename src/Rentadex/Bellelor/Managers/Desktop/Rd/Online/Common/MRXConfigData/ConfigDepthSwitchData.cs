using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_DEPTH_SWITCH table: a depth switch setting, with its numeric value.
	/// </summary>
	[Serializable]
	public class ConfigDepthSwitchData : ISerializable
	{
		private int mID;
		private string mszSwitch;
		private int mValue;

		public ConfigDepthSwitchData()
		{
			Clear();
		}

		public ConfigDepthSwitchData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszSwitch = info.GetString("Switch");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszSwitch = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Switch", mszSwitch);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigDepthSwitchData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Switch
		{
			get { return mszSwitch; }
			set { mszSwitch = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
