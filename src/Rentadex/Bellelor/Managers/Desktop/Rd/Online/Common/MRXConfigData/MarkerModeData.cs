using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXConfigData
{
	/// <summary>
	/// Links a marker to a mode, with the marker's ADC sample and repeat control settings.
	/// </summary>
	[Serializable]
	public class MarkerModeData : ISerializable
	{
		private int mID;
		private int mModeID;
		private int mMarkerID;
		private int mAdcSample;
		private int mRepeatControl;

		public MarkerModeData()
		{
			// Every field starts at zero, the same state Clear leaves behind.
			Clear();
		}

		public MarkerModeData(SerializationInfo info, StreamingContext ctxt)
		{
			// The keys must match the ones written in GetObjectData; a missing key throws.
			mID = info.GetInt32("ID");
			mModeID = info.GetInt32("ModeID");
			mMarkerID = info.GetInt32("MarkerID");
			mAdcSample = info.GetInt32("AdcSample");
			mRepeatControl = info.GetInt32("RepeatControl");
		}

		public void Clear()
		{
			mID = 0;
			mModeID = 0;
			mMarkerID = 0;
			mAdcSample = 0;
			mRepeatControl = 0;
		}

		/// <summary>
		/// Each value goes under the key the serialization constructor reads back, so both lists
		/// must change together.
		/// </summary>
		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("ID", mID);
				info.AddValue("ModeID", mModeID);
				info.AddValue("MarkerID", mMarkerID);
				info.AddValue("AdcSample", mAdcSample);
				info.AddValue("RepeatControl", mRepeatControl);
			}
			catch (Exception ex)
			{
				// Logged and swallowed. The serializer goes on with only the values added so far.
				ExceptionLog.ExceptionLog.Instance.Write("MarkerModeData.GetObjectData", ex);
			}
		}

		public int ID
		{
			get { return mID; }
			set { mID = value; }
		}

		public int ModeID
		{
			get { return mModeID; }
			set { mModeID = value; }
		}

		public int MarkerID
		{
			get { return mMarkerID; }
			set { mMarkerID = value; }
		}

		public int AdcSample
		{
			get { return mAdcSample; }
			set { mAdcSample = value; }
		}

		public int RepeatControl
		{
			get { return mRepeatControl; }
			set { mRepeatControl = value; }
		}
	}
}
