using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.DataValidation
{
    /// <summary>
    /// Checks values before they are sent to the web service, so a bad record is refused before
    /// any network call.
    /// </summary>
    public static class DataValidation
    {
        /// <summary>
        /// A user name is the user's email address: something before one @, and a domain with a
        /// dot after it, with no white space anywhere.
        /// </summary>
        private static readonly Regex mEmailAddressRegex = new Regex(@"^[^@\s]+@[^@\s]+\.[^@\s]+$");

        /// <summary>
        /// Characters a password may not hold: white space, control characters and the characters
        /// that mark up the XML the web service carries.
        /// </summary>
        private static readonly char[] mPasswordMarkupCharacters = { '<', '>', '&', '"', '\'' };

        /// <summary>
        /// True when the text is a whole number of zero or more, for example "42"; "-1", "4.2"
        /// and "" are not.
        /// </summary>
        public static bool IsIntValid(string szValue)
        {
            int nValue;
            return int.TryParse(szValue, out nValue) && nValue >= 0;
        }

        /// <summary>
        /// True when the text is a valid whole number and one of the allowed values, for example
        /// "64" with { "32", "64" }.
        /// </summary>
        public static bool IsIntValid(string szValue, string[] allowedValues)
        {
            return IsIntValid(szValue) && allowedValues.Contains(szValue);
        }

        /// <summary>
        /// True for an email address such as "name@example.com"; an empty or missing user name is
        /// not valid.
        /// </summary>
        public static bool IsUsernameValid(string szUsername)
        {
            return szUsername != null && mEmailAddressRegex.IsMatch(szUsername);
        }

        /// <summary>
        /// True when the password holds no white space, control or markup characters. An empty
        /// password passes this check; callers that need one test for empty themselves.
        /// </summary>
        public static bool IsPasswordValid(string szPassword)
        {
            return szPassword != null && !szPassword.Any(c => char.IsWhiteSpace(c) || char.IsControl(c) || mPasswordMarkupCharacters.Contains(c));
        }
    }
}
