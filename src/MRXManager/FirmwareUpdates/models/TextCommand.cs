/*
 * Locator update step holding the text sent to the device over USB.
 */
namespace MRXManager.FirmwareUpdates.models
{
    class TextCommand : LocatorCommand
    {
        public string command;
        public TextCommand(string command)
        {
            this.command = command;
        }
    }
}
