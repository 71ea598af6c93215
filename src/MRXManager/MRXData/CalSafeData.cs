/*
 * Holds four dates in a mutable record with plain get/set properties, and has two different empty
 * states. A newly constructed instance keeps DateTime's default value (0001-01-01, unspecified
 * kind). Clear instead sets every date to 1970-01-01 UTC, so code that tests for an unset date
 * must know which of the two paths produced the object.
 */
using System;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace MRXManager.MRXData
{
	public class CalSafeData
	{
		DateTime mDespatchDate;
		DateTime mCalSafeDate;
        DateTime mCalibrationValidToDate;
        DateTime mCalibrationExpiryDate;
		
		public CalSafeData()
		{
			try
	        {
				mDespatchDate = new DateTime();
				mCalSafeDate = new DateTime();
                mCalibrationValidToDate = new DateTime();
                mCalibrationExpiryDate = new DateTime();
			}
	        catch(Exception err)
			{
				ExceptionLog.Instance.Write("CalSafeData.CalSafeData", err);
			}
		}

        public void Clear()
        {
	        try
	        {
                // One shared value keeps all four dates equal after Clear; a check against this
                // epoch will not match an instance that was only constructed and never cleared.
                DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, System.DateTimeKind.Utc);
                mDespatchDate = time;
                mCalSafeDate = time;
                mCalibrationValidToDate = time;
                mCalibrationExpiryDate = time;
	        }
	        catch(Exception err)
	        {
                ExceptionLog.Instance.Write("CalSafeData.Clear", err);
            }
        }

		public DateTime DespatchDate 
		{
			get{return mDespatchDate;}
			set{mDespatchDate = value;}
		}
		public DateTime CalSafeDate 
		{
			get{return mCalSafeDate;}
			set{mCalSafeDate = value;}
		}

        public DateTime CalibrationValidToDate
        {
            get { return mCalibrationValidToDate; }
            set { mCalibrationValidToDate = value; }
        }

        public DateTime CalibrationExpiryDate
        {
            get { return mCalibrationExpiryDate; }
            set { mCalibrationExpiryDate = value; }
        }
	}
}
