#region Using Directives

using System;
using System.Linq;
using System.Text.RegularExpressions;

using Rentadex.Bellelor.Reflection;

#endregion

namespace Rentadex.Bellelor.Device.Communication
{
    public static class AsciiCheckSumValidator
    {
        #region Static Fields and Constants

        /// <summary>
        /// The data must start with "RD" right after a "$". The greedy ".*" runs to the last "*"
        /// that is followed by two uppercase hex digits, and any text after those digits is
        /// ignored. The group-name constants are compile-time values, so declaring them after this
        /// field is harmless.
        /// </summary>
        private static readonly Regex asciiDataCheckSumRegex = new Regex(@"(?<=\$)(?<" + dataGroupName + @">RD.*)\*(?<" + checkSumGroupName + @">(\d|[A-F]){2})");
        private const string dataGroupName = "Data";
        private const string checkSumGroupName = "CheckSum";

        #endregion

        #region Extension Methods

        /// <summary>
        /// Generates the checksum by inclusively iterating through all characters in the <paramref name="asciiDeviceString"/> between (but not including) the $ and the *.
        /// </summary>
        /// <param name="asciiDeviceString">The around by which the checksum should be generated</param>
        /// <returns>A <see cref="byte"/> of the checksum that has been generated.---The bitwise XOR (eXclusive OR) is carried out on the binary equivalent of each ASCII character in sequence.</returns>
        /// <seealso cref="https://stackoverflow.com/questions/7070355/what-is-the-bitwise-xor-of-chars-in-a-string"/>
        ///
        /// <exception cref="ArgumentException">Invalid RD Device String - It must contain Data and a Checksum</exception>
        public static byte GenerateCheckSum(this string asciiDeviceString)
        {
            var match = asciiDataCheckSumRegex.Match(asciiDeviceString);
            if (!match.Success)
            {
                throw new ArgumentException($"asciiDeviceString of \"{asciiDeviceString}\" is not a valid RD Command or Response.  A valid RD Command or Response should begin with \"$RD\" and end with \"*\" followed by a 2 digit Hexadecimal CheckSum (e.g \"1F\").", nameof(asciiDeviceString));
            }

            // Example: data "RD" gives 0x52 ^ 0x44 = 0x16. Characters above U+00FF could push the
            // result past 255, which Convert.ToByte rejects with an OverflowException.
            var dataAsIntArray = match.Groups[dataGroupName].Value.Select(System.Convert.ToInt32)
                                                                  .ToArray();
            var result = System.Convert.ToByte(dataAsIntArray.Aggregate((character1, character2) => character1 ^ character2));

            return result;
        }

        public static byte GetCheckSum(this string asciiDeviceString)
        {
            var match = asciiDataCheckSumRegex.Match(asciiDeviceString);
            if (!match.Success)
            {
                throw new ArgumentException($"asciiDeviceString of \"{asciiDeviceString}\" is not a valid RD Command or Response.  A valid RD Command or Response should begin with \"$RD\" and end with \"*\" followed by a 2 digit Hexadecimal CheckSum (e.g \"1F\").", nameof(asciiDeviceString));
            }

            var checkSumString = match.Groups[checkSumGroupName].Value;
            // Parsed as base 16, so "1F" becomes 31.
            var result = System.Convert.ToByte(checkSumString, 16);

            return result;
        }

        /// <summary>
        /// A string that does not match the pattern throws ArgumentException from GetCheckSum
        /// rather than returning false.
        /// </summary>
        public static bool IsCheckSumCorrectForData(this string asciiDeviceString)
        {
            var suppliedChecksum = asciiDeviceString.GetCheckSum();
            var generatedChecksum = asciiDeviceString.GenerateCheckSum();
            var result = (suppliedChecksum == generatedChecksum);

            return result;
        }

        #endregion
    }
}
