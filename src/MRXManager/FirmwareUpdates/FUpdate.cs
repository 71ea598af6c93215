using System;
using MRXManager;
using MRXManager.FirmwareUpdates.models;
using System.Threading;
using log4net;

namespace MRXManager.FirmwareUpdates
{
    /// <summary>
    /// Entry point for a firmware update: parses the package folder, builds one command array per
    /// installation set, then sends them in order, blocking the calling thread until done.
    /// </summary>
    static class FUpdate
    {
        internal static void Update(string firmwareSourceFilesDirectory, Version overallFirmwareVersion, ManualResetEvent locatorIdentificationManualResetEvent)
        {
            //read the versions.txt file
            FirmwareUpdate update = new FirmwareUpdate(firmwareSourceFilesDirectory);

            // Generate the LocatorCommands
            LocatorCommand[][] commands = UpdateRunner.GenerateCommands(update, overallFirmwareVersion);

            // A failed update ends in the caller's catch, which reports no success.
            if (UpdateRunner.RunUpdate(commands, overallFirmwareVersion, locatorIdentificationManualResetEvent) != 0)
            {
                throw new InvalidOperationException("The firmware update failed: see the log.");
            }
        }
    }
}
