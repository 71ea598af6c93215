using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_SIGNAL_UNITS table: a signal unit, with the value the locator is
	/// sent for it.
	/// </summary>
	[Serializable]
	public class ConfigSignalUnitsData : ISerializable
	{
		private int mID;
		private string mszUnits;
		private int mValue;

		public ConfigSignalUnitsData()
		{
			Clear();
		}

		public ConfigSignalUnitsData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszUnits = info.GetString("Units");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszUnits = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Units", mszUnits);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigSignalUnitsData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Units
		{
			get { return mszUnits; }
			set { mszUnits = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
