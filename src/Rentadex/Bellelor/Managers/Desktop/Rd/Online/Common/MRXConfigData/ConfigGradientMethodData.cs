using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_GRADIENT_METHOD table: a gradient method, with its numeric value.
	/// </summary>
	[Serializable]
	public class ConfigGradientMethodData : ISerializable
	{
		private int mID;
		private string mszMethod;
		private int mValue;

		public ConfigGradientMethodData()
		{
			Clear();
		}

		public ConfigGradientMethodData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszMethod = info.GetString("Method");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszMethod = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Method", mszMethod);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigGradientMethodData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Method
		{
			get { return mszMethod; }
			set { mszMethod = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
