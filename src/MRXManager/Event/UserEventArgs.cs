/*
 * Event argument classes that carry data to event handlers; each constructor copies its parameters
 * into public fields, which stay writable afterwards.
 */
using System;
using System.Drawing;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;

namespace MRXManager.Event
{
    public class UserEventArgs : EventArgs
    {
        /// <summary>
        /// Holds whatever reference the constructor received, since null is not rejected.
        /// </summary>
        public User mUser;

        public UserEventArgs(User user)
        {
            mUser = user;
        }
    }

    public class MessageTextEventArgs : EventArgs
    {
        public string mszText;
        /// <summary>
        /// Stored together with the text so a handler receives both in one object.
        /// </summary>
        public Color mColor;

        public MessageTextEventArgs(string szText, Color color)
        {
            mszText = szText;
            mColor = color;
        }
    }

    public class DateTimeEventArgs : EventArgs
    {
        public DateFormat mOldFormat;
        public DateFormat mNewFormat;
        /// <summary>
        /// Time zones are plain strings, stored as given without validation.
        /// </summary>
        public string mOldTimeZone;
        public string mNewTimeZone;

        /// <summary>
        /// Old and new values travel together, so a handler gets both pairs in one object.
        /// </summary>
        public DateTimeEventArgs(DateFormat oldFormat, DateFormat newFormat, string szOldTimeZone, string szNewTimeZone)
        {
            mOldFormat = oldFormat;
            mNewFormat = newFormat;
            mOldTimeZone = szOldTimeZone;
            mNewTimeZone = szNewTimeZone;
        }
    }

    public class DepthEventArgs : EventArgs
    {
        /// <summary>
        /// Same old-and-new pairing as DateTimeEventArgs, but for DistanceFormat values only.
        /// </summary>
        public DistanceFormat mOldFormat;
        public DistanceFormat mNewFormat;

        public DepthEventArgs(DistanceFormat oldFormat, DistanceFormat newFormat)
        {
            mOldFormat = oldFormat;
            mNewFormat = newFormat;
        }
    }
}
