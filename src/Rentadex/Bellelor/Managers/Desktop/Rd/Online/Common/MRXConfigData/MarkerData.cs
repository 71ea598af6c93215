using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// One row of the T_MARKER table: a marker, with its numeric value.
	/// </summary>
	[Serializable]
	public class MarkerData : ISerializable
	{
		private int mID;
		private string mszMarker;
		private int mValue;

		public MarkerData()
		{
			Clear();
		}

		public MarkerData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mszMarker = info.GetString("Marker");
			mValue = info.GetInt32("Value");
		}

		public void Clear()
		{
			mID = 0;
			mszMarker = string.Empty;
			mValue = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("Marker", mszMarker);
				info.AddValue("Value", mValue);
			}
			catch (Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("MarkerData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public string Marker
		{
			get { return mszMarker; }
			set { mszMarker = value; }
		}

		public int Value
		{
			get { return mValue; }
			set { mValue = value; }
		}
	}
}
