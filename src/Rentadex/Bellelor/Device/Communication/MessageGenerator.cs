/*
 * Builds the text exchanged with the locator from the configured prefix and the ambient values of
 * enum members. A command message is the prefix and command value followed by comma-separated
 * arguments and a newline. A response identifier is the prefix and response value, with short
 * legacy identifiers swapped in for some survey-measurement responses on certain firmware
 * versions. MessageInterpretter embeds these identifiers in the regular expressions it uses to
 * find replies.
 */
using System;
using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Reflection;
using System.Collections.Generic;
using System.Linq;

namespace Rentadex.Bellelor.Device.Communication
{
    public static class MessageGenerator
    {
        private static readonly string messagePrefix = Properties.Settings.Default.MessagePrefix;
        /// <summary>
        /// Regex text for any identifier: the prefix followed by one or more word characters, used
        /// when no specific response type is requested.
        /// </summary>
        internal static string GenericResponseIdentifierRegexString { get; } = string.Concat(messagePrefix, @"\w+");

        private static readonly Type commandTypeType = typeof(CommandType);
        private static readonly Type responseTypeType = typeof(ResponseType);
        private static readonly Type deviceAttributesType = typeof(DeviceAttributes);

        /// <summary>
        /// A null argument becomes int.MaxValue, every bit but the sign bit set, so that all flags
        /// are selected. Each selected flag's ambient value must be a string, or Cast throws
        /// InvalidCastException.
        /// </summary>
        internal static IEnumerable<string> GenerateAttributeCommandParameters(DeviceAttributes? deviceAttributes = null) =>
            (deviceAttributes ?? (DeviceAttributes)int.MaxValue)
                .SplitFlags<DeviceAttributes>()
                .Select(deviceAttribute => deviceAttributesType.GetAmbientValue(deviceAttribute))
                .Cast<string>();

        public static string GenerateCommandInvoker(CommandType commandType)
            => string.Format("{0}{1}", messagePrefix, commandTypeType.GetAmbientValue(commandType));
        public static string GenerateResponseIdentifier(this ResponseType responseType, Version overallFirmwareVersion)
        {
            // NoReply is identified by its bare ambient value, with no prefix.
            if (responseType == ResponseType.NoReply)
                return responseTypeType.GetAmbientValue(responseType).ToString();

            const string responseIdentifierFormat = "{0}{1}";

            return string.Format(
                responseIdentifierFormat,
                messagePrefix,
                
                //Certain response types were changed in v1.8.  However, according to the Bellelor development team we should continue to handle these response types since some locators with v3.0.1 still use the old response types.
                overallFirmwareVersion != null && (
                    (//Prior to v1.8
                        (responseType == ResponseType.LastSurveyMeasurementLogIndex && overallFirmwareVersion <= new Version(1, 6, 22)) ||
                        (responseType == ResponseType.SurveyMeasurementLogPointer && (overallFirmwareVersion < new Version(1, 8) || overallFirmwareVersion == new Version(3, 0, 1)))
                    )
                )
                    ? "SMR"
                    : (overallFirmwareVersion != null && responseType == ResponseType.ReadSurveyMesasurementLogsBackwards && (overallFirmwareVersion < new Version(1, 8) || overallFirmwareVersion == new Version(3, 0, 1)))
                        ? "SMLR"
                        : responseTypeType.GetAmbientValue(responseType)
            );
        }

        /// <summary>
        /// Arguments are joined after the invoker with commas, each through ToString; arguments 5
        /// and "A" give the invoker, then ",5,A" and a newline.
        /// </summary>
        public static string GenerateCommandMessage(CommandType commandType, params object[] arguments)
            => string.Join<object>(",", new[] { GenerateCommandInvoker(commandType) }.Concat(arguments)) + '\n';
        public static string GenerateCommandMessage(CommandType commandType, IEnumerable<object> arguments)
            => GenerateCommandMessage(commandType, arguments.ToArray());
    }
}
