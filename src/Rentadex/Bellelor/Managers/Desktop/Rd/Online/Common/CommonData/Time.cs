using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData
{
    /// <summary>
    /// A time of day to the second, as read from a locator's clock. It is stored in the binary
    /// data files, so it stays serializable.
    /// </summary>
    [Serializable]
    public class Time
    {
        private byte mHour;
        private byte mMinute;
        private byte mSecond;

        /// <summary>
        /// Midnight, 00:00:00.
        /// </summary>
        public Time()
        {
            Clear();
        }

        public Time(byte hour, byte minute, byte second)
        {
            mHour = hour;
            mMinute = minute;
            mSecond = second;
        }

        public byte Hour
        {
            get { return mHour; }
            set { mHour = value; }
        }

        public byte Minute
        {
            get { return mMinute; }
            set { mMinute = value; }
        }

        public byte Second
        {
            get { return mSecond; }
            set { mSecond = value; }
        }

        public void Clear()
        {
            mHour = 0;
            mMinute = 0;
            mSecond = 0;
        }

        /// <summary>
        /// True for 00:00:00 to 23:59:59.
        /// </summary>
        public bool IsValid()
        {
            return mHour < 24 && mMinute < 60 && mSecond < 60;
        }

        /// <summary>
        /// The time as "HH:mm:ss", each part two digits, for example "09:05:03".
        /// </summary>
        public string AsString()
        {
            return string.Format("{0:D2}:{1:D2}:{2:D2}", mHour, mMinute, mSecond);
        }

        public static bool operator ==(Time left, Time right)
        {
            if (ReferenceEquals(left, right))
            {
                return true;
            }

            if (left is null || right is null)
            {
                return false;
            }

            return left.mHour == right.mHour && left.mMinute == right.mMinute && left.mSecond == right.mSecond;
        }

        public static bool operator !=(Time left, Time right)
        {
            return !(left == right);
        }

        public override bool Equals(object obj)
        {
            return obj is Time time && this == time;
        }

        public override int GetHashCode()
        {
            return (mHour << 16) | (mMinute << 8) | mSecond;
        }

        public override string ToString()
        {
            return AsString();
        }
    }
}
