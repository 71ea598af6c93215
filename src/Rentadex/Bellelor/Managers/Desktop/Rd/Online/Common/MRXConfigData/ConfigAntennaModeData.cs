using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_ANTENNA_MODE table: an antenna mode, with the value the locator is
	/// sent for it.
	/// </summary>
	[Serializable]
	public class ConfigAntennaModeData : ISerializable
	{
		private int mID;
		private string mszMode;
		private int mValue;

		public ConfigAntennaModeData()
		{
			Clear();
		}

		public ConfigAntennaModeData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszMode = info.GetString("Mode");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszMode = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Mode", mszMode);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigAntennaModeData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Mode
		{
			get { return mszMode; }
			set { mszMode = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
