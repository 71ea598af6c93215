using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData
{
	/// <summary>
	/// A survey record as read from the locator's memory: the locator, marker, clock and GPS parts
	/// one after another, then a 32-bit checksum, 144 bytes in all.
	/// </summary>
	public class UnitSurveyReadData
	{
		private UnitSurveyLocatorData mLocatorData;
		private UnitSurveyMrxData mMrxData;
		private UnitSurveyRtcData mRtcData;
		private UnitSurveyGpsData mGpsData;
		private UInt32 mChecksum;

		public UnitSurveyReadData()
		{
			mLocatorData = new UnitSurveyLocatorData();
			mMrxData = new UnitSurveyMrxData();
			mRtcData = new UnitSurveyRtcData();
			mGpsData = new UnitSurveyGpsData();
			mChecksum = 0;
		}

		/// <summary>
		/// Splits the record starting at nIndex into its parts; returns 0 on success, or 55 when a
		/// part could not be read (the parts read so far are kept).
		/// </summary>
		public static int ConvertToRecord(byte[] byteArray, int nIndex, ref UnitSurveyReadData unitSurveyReadData)
		{
			try
			{
				int nResult = UnitSurveyLocatorData.ConvertToRecord(byteArray, nIndex, ref unitSurveyReadData.mLocatorData);
				nIndex += UnitSurveyLocatorData.Length;

				if (nResult == 0)
				{
					nResult = UnitSurveyMrxData.ConvertToRecord(byteArray, nIndex, ref unitSurveyReadData.mMrxData);
					nIndex += UnitSurveyMrxData.Length;
				}

				if (nResult == 0)
				{
					nResult = UnitSurveyRtcData.ConvertToRecord(byteArray, nIndex, ref unitSurveyReadData.mRtcData);
					nIndex += UnitSurveyRtcData.Length;
				}

				if (nResult == 0)
				{
					nResult = UnitSurveyGpsData.ConvertToRecord(byteArray, nIndex, ref unitSurveyReadData.mGpsData);
					nIndex += UnitSurveyGpsData.Length;
				}

				if (nResult == 0)
				{
					unitSurveyReadData.mChecksum = BitConverter.ToUInt32(byteArray, nIndex);
				}

				return nResult;
			}
			catch (System.Exception ex)
			{
				ExceptionLog.ExceptionLog.Instance.Write("UnitSurveyReadData.ConvertToRecord", ex);
				return 55;
			}
		}

		public UnitSurveyLocatorData LocatorData
		{
			get { return mLocatorData; }
		}

		public UnitSurveyMrxData MrxData
		{
			get { return mMrxData; }
		}

		public UnitSurveyRtcData RtcData
		{
			get { return mRtcData; }
		}

		public UnitSurveyGpsData GpsData
		{
			get { return mGpsData; }
		}

		public UInt32 Checksum
		{
			get { return mChecksum; }
		}
	}
}
