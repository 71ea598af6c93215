using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_FIR_BANDWIDTH table: a FIR filter bandwidth, with its numeric
	/// value.
	/// </summary>
	[Serializable]
	public class ConfigFirBandwidthData : ISerializable
	{
		private int mID;
		private string mszBandwidth;
		private int mValue;

		public ConfigFirBandwidthData()
		{
			Clear();
		}

		public ConfigFirBandwidthData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszBandwidth = info.GetString("Bandwidth");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszBandwidth = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Bandwidth", mszBandwidth);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigFirBandwidthData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Bandwidth
		{
			get { return mszBandwidth; }
			set { mszBandwidth = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
