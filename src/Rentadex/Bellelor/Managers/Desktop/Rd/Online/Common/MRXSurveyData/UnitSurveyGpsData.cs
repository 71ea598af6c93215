using System;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	/// <summary>
	/// The GPS part of a survey record. The fields are in the order the locator sends them (the
	/// same order as the GPS fields of the ASCII survey log), and Pack = 1 makes that the 64-byte
	/// layout ConvertToRecord maps raw memory onto.
	/// </summary>
	[Serializable]
	[StructLayout(LayoutKind.Sequential, Pack = 1)]
	public class UnitSurveyGpsData : ISerializable
	{
		/// <summary>
		/// Adding, removing, reordering or retyping a field changes the raw layout, and Length must
		/// change with it.
		/// </summary>
		private Byte mDay;		/* The GPS date: day, month and year. */
		private Byte mMonth;
		private UInt16 mYear;
		private Single mUTC;		/* The GPS (UTC) time of the fix. */
		private Single mHorizontalDilution;		/* Horizontal dilution of precision. */
		private Single mAltitude;
		private Single mGeoID;		/* Geoid height (separation). */
		private UInt32 mDgpsTime;		/* Age of the differential correction. */
		private UInt32 mDgpsID;		/* Differential reference station. */
		private UInt32 mGeoIDUnits;		/* Device Interfaces GeoidUnits. */
		private UInt32 mGpsFix;		/* Device Interfaces GpsFix. */
		private UInt32 mNumberSatellites;
		private UInt32 mAltitudeUnits;
		/// <summary>
		/// With Pack = 1 there is no padding. Latitude sits at byte offset 44, Longitude at 52 and
		/// TimeReference at 60, so a record ends at byte 64.
		/// </summary>
		private Double mLatitude;		/* Degrees, negative for south. */
		private Double mLongitude;		/* Degrees, negative for west. */
		private UInt32 mTimeReference;		/* UnitSurveyData.TimeReference. */

		public UnitSurveyGpsData()
			: base()
		{
			// Every field starts at zero, the same state Clear leaves behind.
			Clear();
		}

		/// <summary>
		/// Unlike the config records, a missing or mistyped key is logged here and not rethrown.
		/// The fields read before it keep their values, and the rest stay zero.
		/// </summary>
		public UnitSurveyGpsData(SerializationInfo info, StreamingContext ctxt)
			: base()
		{
			try
			{
				mDay = info.GetByte("Day");
				mMonth = info.GetByte("Month");
				mYear = info.GetUInt16("Year");
				mUTC = info.GetSingle("UTC");
				mHorizontalDilution = info.GetSingle("HorizontalDilution");
				mAltitude = info.GetSingle("Altitude");
				mGeoID = info.GetSingle("GeoID");
				mDgpsTime = info.GetUInt32("DgpsTime");
				mDgpsID = info.GetUInt32("DgpsID");
				mGeoIDUnits = info.GetUInt32("GeoIDUnits");
				mGpsFix = info.GetUInt32("GpsFix");
				mNumberSatellites = info.GetUInt32("NumberSatellites");
				mAltitudeUnits = info.GetUInt32("AltitudeUnits");
				mLatitude = info.GetDouble("Latitude");
				mLongitude = info.GetDouble("Longitude");
				mTimeReference = info.GetUInt32("TimeReference");
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyGpsData.UnitSurveyGpsData", ex);
			}
		}

		public void Clear()
		{
			mDay = 0;
			mMonth = 0;
			mYear = 0;
			mUTC = 0;
			mHorizontalDilution = 0;
			mAltitude = 0;
			mGeoID = 0;
			mDgpsTime = 0;
			mDgpsID = 0;
			mGeoIDUnits = 0;
			mGpsFix = 0;
			mNumberSatellites = 0;
			mAltitudeUnits = 0;
			mLatitude = 0;
			mLongitude = 0;
			mTimeReference = 0;
		}

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				// Each value goes under the key the serialization constructor reads back, so both
				// lists must change together.
				info.AddValue("Day", mDay);
				info.AddValue("Month", mMonth);
				info.AddValue("Year", mYear);
				info.AddValue("UTC", mUTC);
				info.AddValue("HorizontalDilution", mHorizontalDilution);
				info.AddValue("Altitude", mAltitude);
				info.AddValue("GeoID", mGeoID);
				info.AddValue("DgpsTime", mDgpsTime);
				info.AddValue("DgpsID", mDgpsID);
				info.AddValue("GeoIDUnits", mGeoIDUnits);
				info.AddValue("GpsFix", mGpsFix);
				info.AddValue("NumberSatellites", mNumberSatellites);
				info.AddValue("AltitudeUnits", mAltitudeUnits);
				info.AddValue("Latitude", mLatitude);
				info.AddValue("Longitude", mLongitude);
				info.AddValue("TimeReference", mTimeReference);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyGpsData.GetObjectData", ex);
			}
		}

		/// <summary>
		/// ConvertToRecord allocates and copies exactly this many bytes, so this must follow the
		/// field list above.
		/// </summary>
		public static int Length
		{
			get
			{
				// Two bytes and a UInt16 for the date, ten 4-byte fields and two 8-byte ones:
				// 64 bytes.
				return 1 + 1 + 2 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 4 + 8 + 8 + 4;
			}
		}

		/// <summary>
		/// Same pattern as the other survey records: copies Length bytes from nIndex, returns 0 on
		/// success, or 55 after logging a failure or a short array.
		/// </summary>
		public static int ConvertToRecord(byte[] byteArray, int nIndex, ref UnitSurveyGpsData UnitSurveyGpsData)
		{
			try
			{
				int size = Length;
				IntPtr ptr = Marshal.AllocHGlobal(size);

				// nIndex is the offset of the record within byteArray. The bytes are used in the
				// machine's own byte order, with no conversion.
				Marshal.Copy(byteArray, nIndex, ptr, size);

				// This creates a new object and replaces the caller's reference. The object passed
				// in is not filled in.
				UnitSurveyGpsData = (UnitSurveyGpsData)Marshal.PtrToStructure(ptr, typeof(UnitSurveyGpsData));
				Marshal.FreeHGlobal(ptr);

				return 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyGpsData.ConvertToRecord", ex);
				// On failure the ref argument keeps the value the caller passed, because it is
				// assigned only on success.
				return 55;
			}
		}

		public Byte Day
		{
			set { mDay = value; }
			get { return mDay; }
		}

		public Byte Month
		{
			set { mMonth = value; }
			get { return mMonth; }
		}

		public UInt16 Year
		{
			set { mYear = value; }
			get { return mYear; }
		}

		public Single UTC
		{
			set { mUTC = value; }
			get { return mUTC; }
		}

		public Single HorizontalDilution
		{
			set { mHorizontalDilution = value; }
			get { return mHorizontalDilution; }
		}

		public Single Altitude
		{
			set { mAltitude = value; }
			get { return mAltitude; }
		}

		public Single GeoID
		{
			set { mGeoID = value; }
			get { return mGeoID; }
		}

		public UInt32 DgpsTime
		{
			set { mDgpsTime = value; }
			get { return mDgpsTime; }
		}

		public UInt32 DgpsID
		{
			set { mDgpsID = value; }
			get { return mDgpsID; }
		}

		public UInt32 GeoIDUnits
		{
			set { mGeoIDUnits = value; }
			get { return mGeoIDUnits; }
		}

		public UInt32 GpsFix
		{
			set { mGpsFix = value; }
			get { return mGpsFix; }
		}

		public UInt32 NumberSatellites
		{
			set { mNumberSatellites = value; }
			get { return mNumberSatellites; }
		}

		public UInt32 AltitudeUnits
		{
			set { mAltitudeUnits = value; }
			get { return mAltitudeUnits; }
		}

		public Double Latitude
		{
			set { mLatitude = value; }
			get { return mLatitude; }
		}

		public Double Longitude
		{
			set { mLongitude = value; }
			get { return mLongitude; }
		}

		public UInt32 TimeReference
		{
			set { mTimeReference = value; }
			get { return mTimeReference; }
		}
	}
}
