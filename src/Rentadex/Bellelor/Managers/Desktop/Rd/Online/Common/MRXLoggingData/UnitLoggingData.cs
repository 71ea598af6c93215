using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXLoggingData
{
	/// <summary>
	/// One usage log download as kept in the log file: the locator clock's date and time it was
	/// taken at (which tell downloads apart), the user's description and the log lines.
	/// </summary>
	[Serializable()]
	public class UnitLoggingData : ISerializable
	{
		#region Private Variables
		private UnitLoggingRtcData mRtcData;
		private UnitLoggingUserData mUserData;
		private List<string> mLogs;
		#endregion Private Variables

		#region Construction
		public UnitLoggingData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				// The keys must match the ones GetObjectData writes.
				mRtcData = (UnitLoggingRtcData)info.GetValue("RtcData", typeof(UnitLoggingRtcData));
				mUserData = (UnitLoggingUserData)info.GetValue("UserData", typeof(UnitLoggingUserData));
				mLogs = (List<string>)info.GetValue("Logs", typeof(List<string>));
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingData.UnitLoggingData", e);
			}
		}
		#endregion Construction

		#region ISerializable Members

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("RtcData", mRtcData);
				info.AddValue("UserData", mUserData);
				info.AddValue("Logs", mLogs);
			}
			catch (Exception e)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitLoggingData.GetObjectData", e);
			}
		}
		#endregion ISerializable Members

		#region Properties
		public UnitLoggingRtcData RtcData
		{
			get { return mRtcData; }
			set { mRtcData = value; }
		}

		public UnitLoggingUserData UserData
		{
			get { return mUserData; }
			set { mUserData = value; }
		}

		public List<string> Logs
		{
			get { return mLogs; }
			set { mLogs = value; }
		}
		#endregion Properties
	}
}
