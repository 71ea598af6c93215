/*
 * Specialises CommandResponse for responses whose message is the device's ASCII string, and adds a
 * multi-line text rendering for logs and errors. ToString lists the overall return codes, then one
 * line per USB response code with its driver error name, then the device error if there is one,
 * and finally the message framed by double and single rule lines. Enum names come from the Display
 * attribute on each enum field, with the enum's own ToString passed as the fallback.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

using Rentadex.Bellelor.Device.Communication.ErrorCodes;

using Rentadex.Bellelor.Reflection;

using Newtonsoft.Json;

#endregion

namespace Rentadex.Bellelor.Device.Communication
{
    /// <summary>
    /// An RD Device Command response that contains a **<see cref="ASCII"/> string** from the device as the Response.
    ///
    /// ### Error Codes
    /// There are two groups of error codes - those that are specifically to do with the Windriver interface to the USB chip
    ///
    /// * Windriver + Interface Control - See https://www.jungo.com/st/support/documentation/windriver/1110/wdu_lib-html/group__WD__USB__ERR__CODES.html#gaac5cd346a0ecf02ce295eb80464a2fed
    /// * Device Control Error - which are almost exclusively conveyed in the response in Response Areas (see <see cref="DeviceResponseError"/>)
    /// </summary>
    public sealed class CommandAsciiResponse : CommandResponse<string>
    {
        #region Static Fields and Constants

        private static readonly Type deviceResponseErrorType = typeof(DeviceResponseError);
        private static readonly Type winDriverErrorType = typeof(WinDriverError);
        private static readonly Type displayAttributeType = typeof(DisplayAttribute);
        /// <summary>
        /// Resolved once for the type from the DeviceResponseError property's display name. Single
        /// throws unless exactly one name comes back, and because this is a static initializer that
        /// failure surfaces as a TypeInitializationException on first use of the class.
        /// </summary>
        private static readonly string deviceResponseErrorPropertyDisplayName = DataLister.GetPropertyDisplayNames(typeof(CommandAsciiResponse).GetProperty(nameof(DeviceResponseError))).Single();

        #endregion

        #region Constructors

        [JsonConstructor()]
        public CommandAsciiResponse(UsbErrorCodes commandResponseCodes, IEnumerable<UsbErrorCodes> responseCodes, string responseMessage, DeviceResponseError? deviceResponseError) : base(commandResponseCodes, responseCodes, responseMessage, deviceResponseError)
        {
        }

        #endregion

        #region Instance Methods

        public override string ToString()
        {
            #region Windriver Drivers Error Codes As Message Parts

            // A static local function, so it captures no instance state. The index comes from the
            // Select overload and starts at 0, so the first line reads "Response Code #0".
            static string getFormattedWindriverAndInterfaceControlErrorCode(UsbErrorCodes responseCode, int index) => $"Response Code #{index}: {{ {nameof(responseCode.UsbInterfaceErrorCode)} = {responseCode.UsbInterfaceErrorCode}, {nameof(responseCode.WinDriverErrorCode)} = {responseCode.WinDriverErrorCode.GetEnumFieldAttributeString<DisplayAttribute>(displayAttribute => displayAttribute.Name, winDriverErrorType, displayAttributeType, defaultToEnumValueIfNoFieldNameAttributeIfSpecified: responseCode.WinDriverErrorCode.ToString())} }}";

            #endregion

            #region Data Gathering

            // The order of this array is the order of the output lines. Null or empty entries are
            // dropped later, so the device-error line disappears when DeviceResponseError has no
            // value, and the codes block disappears when ResponseCodes is empty.
            var messageComponents = new[]{
                                             string.Format("Command Return Codes: {0}", CommandResponseCodes),
                                             string.Join(Environment.NewLine, this.ResponseCodes.Select((responseCode, index) => getFormattedWindriverAndInterfaceControlErrorCode(responseCode, index))),
                                             this.DeviceResponseError.HasValue ? string.Format("{0}: {1} (Error Code: {2})", deviceResponseErrorPropertyDisplayName, this.DeviceResponseError.GetEnumFieldAttributeString<DisplayAttribute>(displayAttribute => displayAttribute.Name, deviceResponseErrorType, displayAttributeType, defaultToEnumValueIfNoFieldNameAttributeIfSpecified: this.DeviceResponseError.ToString()), (int)this.DeviceResponseError.Value) : null,
                                             "Response Message",
                                             new string('═', 64),
                                             "Start of Response Message",
                                             new string('─', 64),
                                             this.ResponseMessage,
                                             new string('─', 64),
                                             "End of Response Message",
                                             new string('═', 64)
                                         };

            #endregion

            #region Message Arrangement and Construction

            var newLine = Environment.NewLine;
            // Filtering out null and empty parts also removes the message line itself when
            // ResponseMessage is null or empty, which leaves the surrounding rule lines next to
            // each other.
            var result = string.Join(newLine, messageComponents.Where(@string => !string.IsNullOrEmpty(@string)));

            #endregion

            return result;
        }

        #endregion
    }
}
