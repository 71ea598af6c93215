using System;
using System.Linq;

namespace Rentadex.Bellelor.Device.Communication.ElectronicCertification
{
    /// <summary>
    /// The possible parameters for an electronic certification command.
    /// </summary>
    public enum ElectronicCertificationParameter
    {
        /// <summary>
        /// The most basic of results with only pass/fail results.
        /// </summary>
        ResultsBlock = 0x00,

        /// <summary>
        /// The results block, plus the encrypted data block (including
        /// receiver stability results).
        /// </summary>
        EncryptedData = 0x0A,

        /// <summary>
        /// The calibration certificate header block, 
        /// accreditation signature block, calibration values block,
        /// and signature block.
        /// </summary>
        CalibrationData = 0x14
    }

    /// <summary>
    /// Reads the three kinds of electronic certification data through the ECERT attribute. The
    /// block type is appended as an extra command parameter. The overallFirmwareVersion parameter
    /// is accepted but not used by any of these methods.
    /// </summary>
    public static class ElectronicCertificationCommands
    {
        #region Get

        /// <summary>
        /// Gets the self test results electronic certification data from the device.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The self test results electronic certification data from the device.</returns>
        public static string GetSelfTestResultsData(
            this Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion = null)
        {
            // The block code is sent as its decimal text, not hex, so ResultsBlock goes out as
            // "0".
            return
                commandSender(
                    MessageGenerator.GenerateCommandMessage(
                        CommandType.ReadAttribute,
                        MessageGenerator.GenerateAttributeCommandParameters(DeviceAttributes.ElectronicCertification).Concat(new[] { ((byte)ElectronicCertificationParameter.ResultsBlock).ToString() }).ToArray())).ResponseMessage;
        }

        /// <summary>
        /// Gets the encrypted electronic certification data from the device.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The encrypted electronic certification data from the device.</returns>
        public static AsciiHeadedBinaryData GetEncryptedData(
            this Func<string, CommandResponse<AsciiHeadedBinaryData>> commandSender,
            Version overallFirmwareVersion = null)
        {
            // This uses a sender that returns binary data after an ASCII header, because this
            // block is not plain text. EncryptedData (0x0A) goes out as "10".
            return
                commandSender(
                    MessageGenerator.GenerateCommandMessage(
                        CommandType.ReadAttribute,
                        MessageGenerator.GenerateAttributeCommandParameters(DeviceAttributes.ElectronicCertification).Concat(new[] { ((byte)ElectronicCertificationParameter.EncryptedData).ToString() }).ToArray())).ResponseMessage;
        }

        /// <summary>
        /// Gets the calibration electronic certification data from the device.
        /// </summary>
        /// <param name="commandSender">The object to use for sending commands and receiving responses.</param>
        /// <param name="overallFirmwareVersion">The current overall firmware version.</param>
        /// <returns>The calibration electronic certification data from the device.</returns>
        public static string GetCalibrationData(
            this Func<string, CommandAsciiResponse> commandSender,
            Version overallFirmwareVersion = null)
        {
            // CalibrationData (0x14) goes out as "20". The response text is returned as it is,
            // without parsing.
            return
                commandSender(
                    MessageGenerator.GenerateCommandMessage(
                        CommandType.ReadAttribute,
                        MessageGenerator.GenerateAttributeCommandParameters(DeviceAttributes.ElectronicCertification).Concat(new[] { ((byte)ElectronicCertificationParameter.CalibrationData).ToString() }).ToArray())).ResponseMessage;
        }

        #endregion
    }
}
