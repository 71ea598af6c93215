using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_ALPHANUMERIC table: an alphanumeric indicator, with its numeric
	/// value.
	/// </summary>
	[Serializable]
	public class ConfigAlphanumericData : ISerializable
	{
		private int mID;
		private string mszAlphanumeric;
		private int mValue;

		public ConfigAlphanumericData()
		{
			Clear();
		}

		public ConfigAlphanumericData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszAlphanumeric = info.GetString("Alphanumeric");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszAlphanumeric = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Alphanumeric", mszAlphanumeric);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigAlphanumericData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Alphanumeric
		{
			get { return mszAlphanumeric; }
			set { mszAlphanumeric = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
