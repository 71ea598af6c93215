/*
 * Builds a DateTime from separate year-through-second values and reports invalid combinations by
 * returning false instead of throwing.
 */
using System;

namespace Rentadex.Bellelor.DateTime
{
    public static class DateTimeCreator
    {
        public static bool TryParseDateTimeComponents(int year, int month, int day, int hour, int minute, int second, out System.DateTime dateTime)
        {
            try
            {
                dateTime = new System.DateTime(year, month, day, hour, minute, second);
            }
            catch (Exception)
            {
                // Any invalid input, such as month 13, leaves the out value as default before
                // returning false.
                dateTime = default(System.DateTime);
                return false;
            }
            return true;
        }
    }
}
