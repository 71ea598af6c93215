using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_CONFIG_TRANSFORM table: a transform, with its numeric value.
	/// </summary>
	[Serializable]
	public class ConfigTransformData : ISerializable
	{
		private int mID;
		private string mszTransform;
		private int mValue;

		public ConfigTransformData()
		{
			Clear();
		}

		public ConfigTransformData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszTransform = info.GetString("Transform");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszTransform = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Transform", mszTransform);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("ConfigTransformData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Transform
		{
			get { return mszTransform; }
			set { mszTransform = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
