/*
 * Wraps a file path as a LocatorCommand, holding the constructor's argument as given.
 */
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using MRXManager.SystemMessageData;

namespace MRXManager.FirmwareUpdates.models
{
    class FileCommand : LocatorCommand
    {
        /// <summary>
        /// Public and writable; the constructor stores its argument here without checks, so it may
        /// be null.
        /// </summary>
        public string path;

        public FileCommand(string filePath)
        {
            this.path = filePath;
        }
    }
}
