/*
 * Extension methods that turn a string into Base64 text of its UTF-8 bytes and back, with Decode
 * reversing Encode.
 */
using System;
using System.Text;

namespace Rentadex.Bellelor.Managers.Desktop.Encoding
{
    //==============================================================================//
    // STATIC CLASSES                                                               //
    //==============================================================================//

    public static class CommonFlashInterfaceNumberEncoding
    {
        // METHODS

        public static string Encode(this string commonFlashInterfaceNumber)
        {
            // The string becomes UTF-8 bytes, then Base64; for example "AB" gives bytes 0x41 0x42
            // and returns "QUI=".
            return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(commonFlashInterfaceNumber));
        }

        public static string Decode(this string encodedCommonFlashInterfaceNumber)
        {
            // Convert.FromBase64String throws a FormatException when the input is not valid
            // Base64.
            return System.Text.Encoding.UTF8.GetString(Convert.FromBase64String(encodedCommonFlashInterfaceNumber));
        }
    }
}
