using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_SIGNAL_PATH table: a signal path, with the value the locator is
	/// sent for it.
	/// </summary>
	[Serializable]
	public class ConfigSignalPathData : ISerializable
	{
		private int mID;
		private string mszSignal;
		private int mValue;

		public ConfigSignalPathData()
		{
			Clear();
		}

		public ConfigSignalPathData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszSignal = info.GetString("Signal");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszSignal = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Signal", mszSignal);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigSignalPathData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Signal
		{
			get { return mszSignal; }
			set { mszSignal = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
