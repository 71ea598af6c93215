/*
 * Reads the locator's serial number together with its region. It builds one GetUsageLogHeaders
 * command and sends it through the caller's delegate, then extracts the reply's comma-separated
 * values for the given firmware version. The first and fourth values are then combined by
 * MessageInterpretter into a serial number that carries the region. A reply with too few values, a
 * non-integer or undeclared region code, or an unparseable serial is reported as an
 * UnexpectedResponseException holding both the sent command and the received response.
 */
using System;
using System.Linq;
using Rentadex.Bellelor.Device.Communication.Exceptions;
using Rentadex.Bellelor.Device.Interfaces;

namespace Rentadex.Bellelor.Device.Communication
{
    public static class IdentificationCommands
    {
        /// <summary>
        /// Cached enum type given to Enum.IsDefined so that region codes the enum does not declare
        /// are rejected.
        /// </summary>
        private static readonly Type deviceRegionType = typeof(DeviceRegion);
        
        /// <summary>
        /// Gets the integrated financial systems serial number of the locator.
        /// </summary>
        /// <param name="commandSender">A delegate to execute the command.</param>
        /// <param name="overallFirmwareVersion">The overall firmware version of the locator</param>
        /// <returns>The serial number of the locator, including its region</returns>
        public static string GetIntegratedFinancialSystemsSerialNumber(Func<string, CommandAsciiResponse> commandSender, Version overallFirmwareVersion)
        {
            string commandMessage = MessageGenerator.GenerateCommandMessage(CommandType.GetUsageLogHeaders);
            var commandResponse = commandSender(commandMessage);
            // ToArray flattens the values of every matching response line into one array, so the
            // indexes below count across all of them.
            var responseParameterValues = MessageInterpretter.GetValuesAfterResponseTypeIdentifier(commandResponse.ResponseMessage, ResponseType.GetUsageLogHeaders, overallFirmwareVersion).ToArray();

            int responseParameterCount = responseParameterValues.Length;
            const int expectedResponseParameterCount = 4;
            const int integratedFinancialSystemsSerialNumberParameterIndex = 0;
            const int regionCodeParameterIndex = 3;
            // At least four values are needed because the region code sits at index 3; a
            // three-value reply is reported here rather than failing with IndexOutOfRangeException
            // below.
            if (responseParameterCount < expectedResponseParameterCount)
                throw new UnexpectedResponseException(
                    commandMessage,
                    commandResponse,
                    string.Format(
                        "Insufficient number of parameters in the locator's response to obtain the locator's serial number.  Expected {0} but received {1}.",
                        expectedResponseParameterCount,
                        responseParameterCount
                    )
                );

            string integratedFinancialSystemsSerialNumberParameterValue = responseParameterValues[integratedFinancialSystemsSerialNumberParameterIndex];
            string regionCodeParameterValue = responseParameterValues[regionCodeParameterIndex];

            int parsedRegionCode;
            if (!int.TryParse(regionCodeParameterValue, out parsedRegionCode))
                throw new UnexpectedResponseException(commandMessage, commandResponse, string.Format("Device region of \"{0}\" is not an integer.", regionCodeParameterValue));

            // Parsing and the IsDefined test are kept apart so the message separates a non-number
            // such as "x" from a number the enum lacks.
            if (!Enum.IsDefined(deviceRegionType, parsedRegionCode))
                throw new UnexpectedResponseException(commandMessage, commandResponse, string.Format("Device region of {0} is not recognized.", parsedRegionCode));

            try
            {
                // Only an ArgumentException whose ParamName is the serial-number parameter is
                // rewrapped below; any other exception from this call propagates unchanged.
                return MessageInterpretter.ReplaceIntegratedFinancialSystemsSerialNumberRegion(integratedFinancialSystemsSerialNumberParameterValue, (DeviceRegion)parsedRegionCode);
            }
            catch (ArgumentException ex) when (string.Equals(ex.ParamName, "integratedFinancialSystemsSerialNumber"))
            {
                throw new UnexpectedResponseException(commandMessage, commandResponse, string.Format("Unable to parse locator serial number of \"{0}\".", integratedFinancialSystemsSerialNumberParameterValue), ex);
            }
        }
    }
}
