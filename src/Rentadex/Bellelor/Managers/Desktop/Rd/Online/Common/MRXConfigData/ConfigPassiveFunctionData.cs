using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_PASSIVE_FUNCTION table: a passive function, with its numeric value.
	/// </summary>
	[Serializable]
	public class ConfigPassiveFunctionData : ISerializable
	{
		private int mID;
		private string mszFunction;
		private int mValue;

		public ConfigPassiveFunctionData()
		{
			Clear();
		}

		public ConfigPassiveFunctionData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszFunction = info.GetString("Function");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszFunction = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Function", mszFunction);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigPassiveFunctionData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Function
		{
			get { return mszFunction; }
			set { mszFunction = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
