using System;
using System.Globalization;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// A calendar date without a time, as read from a locator or the web service. It is stored in
    /// the binary data files, so it stays serializable.
    /// </summary>
    [Serializable]
    public class Date
    {
        private byte mDay;
        private byte mMonth;
        private short mYear;

        /// <summary>
        /// An empty date (all parts 0), which IsValid rejects.
        /// </summary>
        public Date()
        {
            Clear();
        }

        public Date(byte day, byte month, short year)
        {
            mDay = day;
            mMonth = month;
            mYear = year;
        }

        /// <summary>
        /// Takes the date part; the time of day is dropped.
        /// </summary>
        public Date(DateTime dateTime)
            : this((byte)dateTime.Day, (byte)dateTime.Month, (short)dateTime.Year)
        {
        }

        public void Clear()
        {
            mDay = 0;
            mMonth = 0;
            mYear = 0;
        }

        /// <summary>
        /// True when the parts make a real calendar date, for example 29/2 only in a leap year.
        /// </summary>
        public bool IsValid()
        {
            return mYear >= 1 && mYear <= 9999 && mMonth >= 1 && mMonth <= 12 && mDay >= 1 && mDay <= DateTime.DaysInMonth(mYear, mMonth);
        }

        /// <summary>
        /// The date in the given format, for example "07/03/2021" for ddmmyyyy. An invalid date
        /// gives an empty string.
        /// </summary>
        public string ConvertDateToString(DateFormat format)
        {
            if (!IsValid())
            {
                return string.Empty;
            }

            return new DateTime(mYear, mMonth, mDay).ToString(GetFormatString(format), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a date written in the given format. Text that does not match leaves the date
        /// empty.
        /// </summary>
        public void ConvertStringToDate(string szDate, DateFormat format)
        {
            DateTime dateTime;
            if (DateTime.TryParseExact(szDate, GetFormatString(format), CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime))
            {
                mDay = (byte)dateTime.Day;
                mMonth = (byte)dateTime.Month;
                mYear = (short)dateTime.Year;
            }
            else
            {
                Clear();
            }
        }

        /// <summary>
        /// The pattern of a format: "dd/MM/yyyy", "MM/dd/yyyy" or "yyyy/MM/dd".
        /// </summary>
        public static string GetFormatString(DateFormat format)
        {
            switch (format)
            {
                case DateFormat.mmddyyyy:
                    return "MM/dd/yyyy";

                case DateFormat.yyyymmdd:
                    return "yyyy/MM/dd";

                default:
                    return "dd/MM/yyyy";
            }
        }

        /// <summary>
        /// The format whose pattern is the given text, ignoring case; any other text gives
        /// ddmmyyyy.
        /// </summary>
        public static DateFormat GetFormat(string szFormat)
        {
            foreach (DateFormat format in Enum.GetValues(typeof(DateFormat)))
            {
                if (string.Equals(GetFormatString(format), szFormat, StringComparison.OrdinalIgnoreCase))
                {
                    return format;
                }
            }

            return DateFormat.ddmmyyyy;
        }

        /// <summary>
        /// Rewrites a date from one format into another, for example "07/03/2021" from ddmmyyyy to
        /// yyyymmdd gives "2021/03/07". Text that is not a date in the old format is returned
        /// unchanged.
        /// </summary>
        public static string ConvertStringDateFormat(string szDate, DateFormat oldFormat, DateFormat newFormat)
        {
            Date date = new Date();
            date.ConvertStringToDate(szDate, oldFormat);
            return date.IsValid() ? date.ConvertDateToString(newFormat) : szDate;
        }

        /// <summary>
        /// Rewrites a date shown in the registry's date format as a short date of the current
        /// culture, the form the lists parse back with the culture's ShortDatePattern. Null stays
        /// null, and text that is not such a date is returned unchanged.
        /// </summary>
        public static string GetLocalTimeShortDate(string szDate)
        {
            if (string.IsNullOrEmpty(szDate))
            {
                return szDate;
            }

            Date date = new Date();
            date.ConvertStringToDate(szDate, MRXRegistry.MRXRegistry.Instance.GetDateFormat());
            return date.IsValid() ? new DateTime(date.mYear, date.mMonth, date.mDay).ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern, CultureInfo.CurrentCulture) : szDate;
        }

        public static bool operator ==(Date left, Date right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (left is null || right is null)
            {
                return false;
            }

            return left.mDay == right.mDay && left.mMonth == right.mMonth && left.mYear == right.mYear;
        }

        public static bool operator !=(Date left, Date right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is Date date && this == date;
        }

        public override int GetHashCode()
        {
            return (mYear << 16) | (mMonth << 8) | mDay;
        }

        public override string ToString()
        {
            return ConvertDateToString(DateFormat.ddmmyyyy);
        }
    }
}
