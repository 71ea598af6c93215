using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

using log4net;

using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;

namespace MRXManager.MRXMessage
{
    /// <summary>
    /// The request/response engine of the locator's ASCII protocol: a command "$RD&lt;cmd&gt;[,args]\n"
    /// goes out through USBInterface and the reply lines "$RD&lt;rsp&gt;,fields*HH" are read back in
    /// bulk packets until the expected number of lines has come. A multi-line reply ends with an
    /// end-of-transmission line ($RDEOT*48 or $EOT*5E); that line ends the read but is not part of
    /// the reply handed back, and one left over from an earlier reply is passed over.
    /// </summary>
    public static class NewProtocol
    {
        #region Static Fields

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private static readonly string[] endOfTransmissionLines = { "$RDEOT*48", "$EOT*5E" };

        /// <summary>
        /// A device error reply: "$RDERR,&lt;code&gt;*HH".
        /// </summary>
        private static readonly Regex deviceResponseErrorRegex = new Regex(@"^\$RDERR,(?<Code>\d+)\*");

        #endregion

        #region Public Methods

        /// <summary>
        /// Sends one command and reads its reply.
        /// </summary>
        /// <param name="command">The whole command, "\n" included.</param>
        /// <param name="overallFirmwareVersion">The locator's overall firmware version, or null while it is not yet known.</param>
        /// <param name="bufferSize">The bytes asked for in each read.</param>
        /// <param name="timeout">Milliseconds each read may wait for the locator.</param>
        /// <param name="numberOfReplies">The reply lines expected (end-of-transmission not counted).</param>
        /// <param name="interReadDelay">Milliseconds to wait between two reads of one reply.</param>
        /// <returns>The send code, one code per read, the reply lines (each ending in "\n") and the
        /// device error when the locator answered $RDERR.</returns>
        public static CommandAsciiResponse SendCommandAndReceiveAsciiReply(string command, Version overallFirmwareVersion = null, int bufferSize = USBInterface.USB_MAX_BULK_PACKET_SIZE_BYTES, uint timeout = 1000, uint numberOfReplies = 1, int interReadDelay = 0)
        {
            UsbErrorCodes sendCode = USBInterface.SendCommand(command);

            if (sendCode.UsbInterfaceErrorCode != (uint)UsbErrorCodes.Results.Success)
            {
                log.Warn($"Sending \"{command.TrimEnd()}\" failed: {sendCode.UsbInterfaceErrorCode}, {sendCode.WinDriverErrorCode}");
                return new CommandAsciiResponse(sendCode, Enumerable.Empty<UsbErrorCodes>(), string.Empty, null);
            }

            List<string> replyLines = ReadReplyLines(bufferSize, timeout, numberOfReplies, interReadDelay, out List<UsbErrorCodes> readCodes);
            string replyMessage = string.Concat(replyLines.Select(line => line + "\n"));

            DeviceResponseError? deviceResponseError = null;
            Match errorMatch = replyLines.Select(line => deviceResponseErrorRegex.Match(line)).FirstOrDefault(match => match.Success);
            if (errorMatch != null)
            {
                deviceResponseError = (DeviceResponseError)int.Parse(errorMatch.Groups["Code"].Value);
            }

            log.Info($"Reply to \"{command.TrimEnd()}\": {replyMessage.TrimEnd()}");

            return new CommandAsciiResponse(sendCode, readCodes, replyMessage, deviceResponseError);
        }

        /// <summary>
        /// Reads a reply to a command that was sent some other way (USBInterface.SendCommand or
        /// SendBin).
        /// </summary>
        /// <param name="reply">Receives the reply lines, each ending in "\n"; empty when nothing came.</param>
        /// <param name="overallFirmwareVersion">The locator's overall firmware version.</param>
        /// <param name="bufferSize">The bytes asked for in each read.</param>
        /// <param name="timeout">Milliseconds each read may wait for the locator.</param>
        /// <param name="numberOfReplies">The reply lines expected.</param>
        /// <returns>0 when every read succeeded, otherwise the USB interface error code of the
        /// first read that failed.</returns>
        public static int ReceiveReply(ref string reply, Version overallFirmwareVersion, int bufferSize, uint timeout, int numberOfReplies)
        {
            List<string> replyLines = ReadReplyLines(bufferSize, timeout, (uint)numberOfReplies, 0, out List<UsbErrorCodes> readCodes);
            reply = string.Concat(replyLines.Select(line => line + "\n"));

            log.Info($"Reply received: {reply.TrimEnd()}");

            UsbErrorCodes failedRead = readCodes.FirstOrDefault(code => code.UsbInterfaceErrorCode != (uint)UsbErrorCodes.Results.Success);
            return (int)failedRead.UsbInterfaceErrorCode;
        }

        /// <summary>
        /// Sends one binary packet (a firmware block: 8-byte header and 128 bytes of the file).
        /// </summary>
        public static UsbErrorCodes SendBin(byte[] packet)
        {
            return USBInterface.WriteBytesToDevice(packet, (uint)packet.Length, 1000);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Reads packets until numberOfReplies lines have come, an end-of-transmission line follows
        /// at least one line, or a read fails or brings nothing (the locator has no more to send).
        /// </summary>
        private static List<string> ReadReplyLines(int bufferSize, uint timeout, uint numberOfReplies, int interReadDelay, out List<UsbErrorCodes> readCodes)
        {
            readCodes = new List<UsbErrorCodes>();
            var replyLines = new List<string>();
            var pending = new StringBuilder();
            bool isEndOfTransmission = false;

            while (replyLines.Count < numberOfReplies && !isEndOfTransmission)
            {
                if (readCodes.Count > 0 && interReadDelay > 0)
                {
                    Thread.Sleep(interReadDelay);
                }

                byte[] buffer = new byte[bufferSize];
                UsbErrorCodes readCode = USBInterface.ReadBytesFromTheDevice(ref buffer, (uint)bufferSize, timeout);
                readCodes.Add(readCode);

                if (readCode.UsbInterfaceErrorCode != (uint)UsbErrorCodes.Results.Success || buffer.Length == 0)
                {
                    break;
                }

                pending.Append(Encoding.ASCII.GetString(buffer).Replace("\0", string.Empty));

                // Only whole lines are taken; a line split over two packets waits for its end.
                string text = pending.ToString();
                int lastLineEnd = text.LastIndexOf('\n');
                if (lastLineEnd < 0)
                {
                    continue;
                }
                pending.Clear();
                pending.Append(text.Substring(lastLineEnd + 1));

                foreach (string line in text.Substring(0, lastLineEnd).Split('\n').Select(line => line.Trim()).Where(line => line.Length > 0))
                {
                    if (endOfTransmissionLines.Contains(line))
                    {
                        // Before any line of this reply it is the end of an earlier one.
                        isEndOfTransmission = replyLines.Count > 0;
                        if (isEndOfTransmission)
                        {
                            break;
                        }
                    }
                    else
                    {
                        replyLines.Add(line);
                    }
                }
            }

            // A last line that came without its "\n" is still part of the reply.
            string rest = pending.ToString().Trim();
            if (rest.Length > 0 && !endOfTransmissionLines.Contains(rest))
            {
                replyLines.Add(rest);
            }

            return replyLines;
        }

        #endregion
    }
}
