/*
 * Holds a real-time-clock survey record made of a date, a time, one padding byte and a UInt32 of
 * status flags. ConvertToRecord reads it from a raw byte buffer using the sequential, unpadded
 * layout, and ISerializable saves or restores it by name. The padding byte is never serialized,
 * and every constructor resets it to zero.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;


namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public class UnitSurveyRtcData : ISerializable
	{
		private CommonData.Date mDate;          /* In BCD format */
		private CommonData.Time mTime;		    /* In BCD format */
		/// <summary>
		/// The padding byte is not part of the serialized data. Every constructor and Clear set it
		/// to 0, and it only fills a byte position in the marshalled layout between the time and
		/// the flags.
		/// </summary>
		private byte mPadding;
		private UInt32 mGpsRtcUpdate;	        /* <0> 1 = Data is Newer */
												/* <1> = 0 if no GPS Sync since runsdown, 1 if RTC has been synchronised with GPS */
												/* <2> = 0 if no Internet Sync since runsdown, 1 if RTC has been synchronised with NTP */
												/* <3> = 0 GPS not last updated RTC, 1 Internet has last updated RTC */

		public UnitSurveyRtcData()
			: base()
		{
			try
			{
				mDate = new CommonData.Date();
				mTime = new CommonData.Time();
				mPadding = 0;
				mGpsRtcUpdate = 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyRtcData.UnitSurveyRtcData", ex);
			}
		}

		public UnitSurveyRtcData(CommonData.Date date, CommonData.Time time, UInt32 gpsRtcUpdate)
		{
			try
			{
				mDate = date;
				mTime = time;
				mPadding = 0;
				mGpsRtcUpdate = gpsRtcUpdate;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyRtcData.UnitSurveyRtcData", ex);
			}
		}

		public UnitSurveyRtcData(SerializationInfo info, StreamingContext ctxt)
			: base()
		{
			try
			{
				// Date and Time are read back as whole objects under their keys, so their types
				// must themselves be serializable. A missing key is logged and leaves the later
				// fields unset.
				mDate = (CommonData.Date)info.GetValue("Date", typeof(CommonData.Date));
				mTime = (CommonData.Time)info.GetValue("Time", typeof(CommonData.Time));
				mPadding = 0;
				mGpsRtcUpdate = info.GetUInt32("GpsRtcUpdate");
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyRtcData.UnitSurveyRtcData", ex);
			}
		}

		public void Clear()
		{
			try
			{
				// The existing date and time objects are reset in place through their own Clear
				// methods, not replaced.
				mDate.Clear();
				mTime.Clear();
				mPadding = 0;
				mGpsRtcUpdate = 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyRtcData.Clear", ex);
			}
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("Date", mDate);
				info.AddValue("Time", mTime);
				info.AddValue("GpsRtcUpdate", mGpsRtcUpdate);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyRtcData.GetObjectData", ex);
			}
		}

		/// <summary>
		/// Returns 12 bytes, the amount ConvertToRecord copies for one record. The value is written
		/// as 4 + 4 + 4 and does not follow the field types by itself, so it must be updated by
		/// hand if the layout changes.
		/// </summary>
		public static int Length
		{
			get
			{
				return 4 + 4 + 4;
			}
		}

		/// <summary>
		/// Returns 0 on success and 55 on any exception, for instance when fewer than 12 bytes
		/// follow nIndex. On failure the ref argument keeps its earlier value.
		/// </summary>
		public static int ConvertToRecord(byte[] byteArray, int nIndex, ref UnitSurveyRtcData UnitSurveyRtcData)
		{
			try
			{
				int size = Length;
				IntPtr ptr = Marshal.AllocHGlobal(size);

				Marshal.Copy(byteArray, nIndex, ptr, size);

				UnitSurveyRtcData = (UnitSurveyRtcData)Marshal.PtrToStructure(ptr, typeof(UnitSurveyRtcData));
				Marshal.FreeHGlobal(ptr);

				return 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyRtcData.ConvertToRecord", ex);
				return 55;
			}
		}

		public CommonData.Date Date
		{
			set { mDate = value; }
			get { return mDate; }
		}

		public CommonData.Time Time
		{
			set { mTime = value; }
			get { return mTime; }
		}

		/// <summary>
		/// Bits 0 to 3 carry the flags described at the field. For example, (GpsRtcUpdate &amp; 2)
		/// != 0 tests bit 1, which is set after a GPS synchronisation.
		/// </summary>
		public UInt32 GpsRtcUpdate
		{
			set { mGpsRtcUpdate = value; }
			get { return mGpsRtcUpdate; }
		}
	}
}
