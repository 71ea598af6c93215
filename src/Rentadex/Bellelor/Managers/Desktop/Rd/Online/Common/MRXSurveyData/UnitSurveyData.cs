using System;
using System.Runtime.Serialization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	/// <summary>
	/// One survey measurement as kept in the survey file: the locator, marker, clock and GPS parts
	/// read from the locator, the user's description and the GPS distance worked out afterwards.
	/// The nested enums name the coded values of the record, for display.
	/// </summary>
	[Serializable]
	public class UnitSurveyData : ISerializable
	{
		#region Enumerations

		/// <summary>
		/// Accessory in use (bits 8 to 11 of the additional data).
		/// </summary>
		public enum AccessoryType
		{
			NONE,
			A_FRAME,
			MARKER_BALL,
			SINGLE_PROBE,
			SINGLE_ANTENNA,
			CURRENT_DIRECTION_CLAMP,
			CURRENT_DIRECTION_STETHOSCOPE,
			DOUBLE_ANTENNA,
			STANDARD_STETHOSCOPE,
			UNKNOWN_ACCESSORY
		}

		/// <summary>
		/// Antenna mode (bits 12 to 15 of the additional data) of locators other than the
		/// RD8100/RD7100.
		/// </summary>
		public enum AntennaMode
		{
			PEAK,
			NULL,
			BROAD,
			ALL,
			NONE,
			ACCESSORY
		}

		/// <summary>
		/// Antenna mode of the RD8100/RD7100 locators (serial numbers with "/81" or "/71"), which
		/// add the A-frame, peak plus (shown as "PEAK+") and guidance modes.
		/// </summary>
		public enum AntennaModeBlackBird
		{
			PEAK,
			NULL,
			BROAD,
			ALL,
			NONE,
			ACCESSORY,
			A_FRAME,
			PEAK_PLUS,
			GUIDANCE
		}

		/// <summary>
		/// Battery level (bits 4 to 6 of the additional data), from full down to dead.
		/// </summary>
		public enum Battery
		{
			FULL,
			HIGH,
			MEDIUM,
			LOW,
			VERY_LOW,
			DEAD
		}

		/// <summary>
		/// Where the cable lies across the locator (bits 16 to 19 of the additional data), from the
		/// far left through the centre to the far right.
		/// </summary>
		public enum LeftRightArrows
		{
			NONE,
			EXTREMELY_LEFT,
			VERY_LEFT,
			MODERATELY_LEFT,
			MILDLY_LEFT,
			MARGINALLY_LEFT,
			CENTER,
			MARGINALLY_RIGHT,
			MILDLY_RIGHT,
			MODERATELY_RIGHT,
			VERY_RIGHT,
			EXTREMELY_RIGHT
		}

		/// <summary>
		/// A one-bit flag, such as the overload flag.
		/// </summary>
		public enum NoYes
		{
			NO,
			YES
		}

		/// <summary>
		/// Whether a line or a sonde was located (bit 7 of the additional data).
		/// </summary>
		public enum SondeLine
		{
			LINE,
			SONDE
		}

		/// <summary>
		/// Volume (bits 2 and 3 of the additional data).
		/// </summary>
		public enum Volume
		{
			OFF,
			LOW,
			MEDIUM,
			HIGH
		}

		/// <summary>
		/// The clock update flags of the RTC part (UnitSurveyRtcData.GpsRtcUpdate).
		/// </summary>
		[Flags]
		public enum RtcUpdated
		{
			NONE = 0,
			DATA_NEWER = 1,
			GPS_SYNCHRONISED = 2,
			INTERNET_SYNCHRONISED = 4,
			INTERNET_LAST_UPDATED = 8
		}

		/// <summary>
		/// Which time the GPS time of the record is.
		/// </summary>
		public enum TimeReference
		{
			UTC,
			LOCAL
		}

		#endregion Enumerations

		#region Member Variables

		private UnitSurveyLocatorData mLocatorData;
		private UnitSurveyMrxData mMrxData;
		private UnitSurveyRtcData mRtcData;
		private UnitSurveyGpsData mGpsData;
		private UnitSurveyUserData mUserData;
		private Double mGpsDistance;
		private UInt32 mChecksum;

		#endregion Member Variables

		#region Constructors

		public UnitSurveyData()
		{
			try
			{
				mLocatorData = new UnitSurveyLocatorData();
				mMrxData = new UnitSurveyMrxData();
				mRtcData = new UnitSurveyRtcData();
				mGpsData = new UnitSurveyGpsData();
				mUserData = new UnitSurveyUserData();
				mGpsDistance = 0;
				mChecksum = 0;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyData.UnitSurveyData", ex);
			}
		}

		/// <summary>
		/// Deserialization constructor; the key names must match those written in GetObjectData.
		/// </summary>
		public UnitSurveyData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				mLocatorData = (UnitSurveyLocatorData)info.GetValue("LocatorData", typeof(UnitSurveyLocatorData));
				mMrxData = (UnitSurveyMrxData)info.GetValue("MrxData", typeof(UnitSurveyMrxData));
				mRtcData = (UnitSurveyRtcData)info.GetValue("RtcData", typeof(UnitSurveyRtcData));
				mGpsData = (UnitSurveyGpsData)info.GetValue("GpsData", typeof(UnitSurveyGpsData));
				mUserData = (UnitSurveyUserData)info.GetValue("UserData", typeof(UnitSurveyUserData));
				mGpsDistance = info.GetDouble("GpsDistance");
				mChecksum = info.GetUInt32("Checksum");
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyData.UnitSurveyData", ex);
			}
		}

		#endregion Constructors

		#region Methods

		public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
		{
			try
			{
				info.AddValue("LocatorData", mLocatorData);
				info.AddValue("MrxData", mMrxData);
				info.AddValue("RtcData", mRtcData);
				info.AddValue("GpsData", mGpsData);
				info.AddValue("UserData", mUserData);
				info.AddValue("GpsDistance", mGpsDistance);
				info.AddValue("Checksum", mChecksum);
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyData.GetObjectData", ex);
			}
		}

		#endregion Methods

		#region Properties

		public UnitSurveyLocatorData LocatorData
		{
			set { mLocatorData = value; }
			get { return mLocatorData; }
		}

		public UnitSurveyMrxData MrxData
		{
			set { mMrxData = value; }
			get { return mMrxData; }
		}

		public UnitSurveyRtcData RtcData
		{
			set { mRtcData = value; }
			get { return mRtcData; }
		}

		public UnitSurveyGpsData GpsData
		{
			set { mGpsData = value; }
			get { return mGpsData; }
		}

		public UnitSurveyUserData UserData
		{
			set { mUserData = value; }
			get { return mUserData; }
		}

		/// <summary>
		/// Distance from the previous measurement of the survey, set by
		/// MRXSurveyData.UpdateGpsDistance.
		/// </summary>
		public Double GpsDistance
		{
			set { mGpsDistance = value; }
			get { return mGpsDistance; }
		}

		/// <summary>
		/// The checksum word that ends the record in the locator's memory.
		/// </summary>
		public UInt32 Checksum
		{
			set { mChecksum = value; }
			get { return mChecksum; }
		}

		#endregion Properties
	}
}
