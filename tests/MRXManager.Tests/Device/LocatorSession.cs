using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.ErrorCodes;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.USBInterface;
using Xunit;

namespace MRXManager.Tests.Device
{
    /// <summary>
    /// The device tests share the one native locator stand-in of the process, so they run one at a time.
    /// </summary>
    [CollectionDefinition("Locator")]
    public class LocatorCollection
    {
    }

    /// <summary>
    /// One test's link to the locator stand-in (stubs/DelphiUsbInterfaceDll): its own state file in a temporary
    /// folder, the link opened as UsbConnectionThread opens it (New, Initialise), and the command senders built
    /// from USBInterface as MRXManager's threads use NewProtocol.SendCommandAndReceiveAsciiReply: the command is
    /// sent, then reply lines are read until the expected number have come, the locator ends the reply
    /// ($RDEOT or $RDERR) or nothing more comes.
    /// </summary>
    internal sealed class LocatorSession : IDisposable
    {
        internal LocatorSession()
        {
            Folder = Path.Combine(Path.GetTempPath(), "mrx-locator-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            Environment.SetEnvironmentVariable("MRX_LOCATOR_STATE", StateFile);
            Environment.SetEnvironmentVariable("MRX_LOCATOR_PLUGGED", null);
            Open();
        }

        internal string Folder { get; }

        internal string StateFile => Path.Combine(Folder, "locator-state");

        internal Func<string, CommandAsciiResponse> CommandSender => command => SendCommandAndReceiveAsciiReply(command, 1);

        internal Func<string, uint, CommandAsciiResponse> MultipleLineCommandSender => SendCommandAndReceiveAsciiReply;

        internal void Open()
        {
            USBInterface.New();
            USBInterface.Initialise();
        }

        internal CommandAsciiResponse SendCommandAndReceiveAsciiReply(string command, uint numberOfLines)
        {
            var commandResponseCodes = USBInterface.SendCommand(command);
            var responseCodes = new List<UsbErrorCodes>();
            var message = new StringBuilder();
            var line = new StringBuilder();

            for (uint numberOfLinesRead = 0; numberOfLinesRead < numberOfLines;)
            {
                var buffer = new byte[USBInterface.USB_MAX_BULK_PACKET_SIZE_BYTES];
                responseCodes.Add(USBInterface.ReadBytesFromTheDevice(ref buffer, (uint)buffer.Length, 1000));
                if (buffer.Length == 0)
                {
                    break;
                }

                var text = Encoding.ASCII.GetString(buffer);
                message.Append(text);
                line.Append(text);
                if (text.EndsWith("\n"))
                {
                    numberOfLinesRead++;
                    var lineText = line.ToString();
                    line.Clear();
                    if (lineText.IsResponseOfType(ResponseType.EndOfTransmission, null) || lineText.IsResponseOfType(ResponseType.Error, null))
                    {
                        break;
                    }
                }
            }

            var responseMessage = message.ToString();
            var deviceResponseError = responseMessage.IsResponseOfType(ResponseType.Error, null) ? MessageInterpretter.ParseDeviceResponseError(responseMessage, null) : (DeviceResponseError?)null;

            return new CommandAsciiResponse(commandResponseCodes, responseCodes, responseMessage, deviceResponseError);
        }

        public void Dispose()
        {
            USBInterface.Close();
            Environment.SetEnvironmentVariable("MRX_LOCATOR_STATE", null);
            Environment.SetEnvironmentVariable("MRX_LOCATOR_PLUGGED", null);
            Directory.Delete(Folder, true);
        }
    }
}
