/*
 * Turns parsed installation sets into ordered locator command lists and drives them one set at a
 * time. GenerateCommands builds, for each set, a start line, three commands per file and a closing
 * line. RunUpdate feeds each list to an UpdateStateMachine. Between sets, it waits for the locator
 * to be re-identified through a shared ManualResetEvent. RunUpdate returns 0 on success and -1 on
 * the first refused set or missed re-identification, which FUpdate.Update turns into an
 * InvalidOperationException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using MRXManager.FirmwareUpdates.models;
using log4net;
using System.Reflection;
using System.Text;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using MRXManager.SystemMessageData;

namespace MRXManager.FirmwareUpdates
{
    static class UpdateRunner
    {
        internal static LocatorCommand[][] GenerateCommands(FirmwareUpdate update, Version overallFirmwareVersion)
        {
            // Needs update.InstallationSets to be non-null; each set yields 2 + 3n commands for n
            // files. Example: version "12" with files (id 7, type 2, 100 bytes) and (id 8, type 3,
            // 50 bytes) gives start "$RDFUGC,12,2,7,100,3,8,50". Each file then gets
            // "$RDFUSC,2,7,100", the file itself, and "$RDFUEC,2". The set closes with
            // "$RDFUAC,12,2,2,7,3,8". Every text line ends in a newline.
            return
                update.InstallationSets
                .Select
                (
                    (FirmwareUpdate.InstallationSet installationSet) =>
                    {
                        List<LocatorCommand> commands = new List<LocatorCommand>();
                        // Advances in step with the foreach below, so it always indexes the file
                        // currently being added.
                        int fileTypeIndex = 0;
                        StringBuilder startUpdate = new StringBuilder();
                        startUpdate.Append(string.Format("$RDFUGC,{0}", installationSet.Version));

                        foreach (UpdateFile file in installationSet.Files)
                        {
                            startUpdate.Append(string.Format(",{0},{1},{2}", file.fileType, file.id, file.fileSize));
                        }
                        //close just the start general directive
                        startUpdate.Append(string.Format("\n"));
                        commands.Add
                        (
                            new TextCommand(startUpdate.ToString())
                        );

                        foreach (UpdateFile file in installationSet.Files)
                        {
                            commands.Add
                            (
                                new TextCommand(string.Format("{0},{1},{2},{3}\n", "$RDFUSC", file.fileType, file.id, file.fileSize))
                            );

                            commands.Add
                            (
                                new FileCommand(file.absolutePath)
                            );

                            // int.Parse normalises the file type, so "02" is sent as "2"; a
                            // non-numeric type throws FormatException.
                            commands.Add
                            (
                                new TextCommand(string.Format("$RDFUEC,{0}\n", int.Parse(installationSet.Files[fileTypeIndex++].fileType)))
                            );
                        }

                        StringBuilder finishUpdate = new StringBuilder();
                        finishUpdate.Append(string.Format("{0},", "$RDFUAC"));
                        finishUpdate.Append(string.Format("{0},", installationSet.Version));
                        finishUpdate.Append(string.Format("{0},", 2));

                        foreach (UpdateFile file in installationSet.Files)
                        {
                            finishUpdate.Append(string.Format("{0},{1},", file.fileType, file.id));
                        }

                        // With files present this drops the comma after the last id; with no files
                        // it drops the comma after the 2.
                        finishUpdate.Remove(finishUpdate.Length - 1, 1); //remove the last comma
                        finishUpdate.Append("\n");
                        commands.Add
                        (
                            new TextCommand(finishUpdate.ToString())
                        );

                        return commands.ToArray();
                    }
                )
                .ToArray();
        }

        internal enum FirmwareActivationMethod
        {
            WaitForRestart,
            Immediately,
            InvokeRestart
        }

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        // How long a locator may take to restart and be identified again between installation sets.
        private static readonly TimeSpan LocatorRestartWait = TimeSpan.FromMinutes(5);

        /// <summary>
        /// This function is used in the automatic firmwareupdate
        /// </summary>
        internal static int RunUpdate(LocatorCommand[][] commands, Version overallFirmwareVersion, ManualResetEvent locatorIdentificationManualResetEvent)
        {
            SystemMessageData.SystemMessageData systemMessageData = SystemMessageData.SystemMessageData.Instance;
            
            // Logs the total across all sets, for example 5 + 8 = 13 commands for one set of one
            // file and one of two files.
            log.Info(String.Format("running FirmwareUpdate STARTED , number of commands = " + commands.Sum(installationSetCommands => installationSetCommands.Length),""));
            UpdateStateMachine liteMachine = new UpdateStateMachine();

            // Install each installation set in order, and wait for the locator to reboot and be re-identified after each upgrade
            // except the last

            int lastElement = commands.Length - 1;

            // With no sets the loop does nothing and 0 is returned; with three sets, waits follow
            // sets 0 and 1 only.
            for (int indexOfInstallationSet = 0; indexOfInstallationSet < commands.Length; indexOfInstallationSet++)
            {
                // Stops at the first set the state machine does not complete; later sets are never
                // sent.
                if (!liteMachine.runUpdate(commands[indexOfInstallationSet], overallFirmwareVersion))
                {
                    log.Error("The locator refused a firmware update command or did not answer.  Firmware update failed.");
                    return -1;
                }

                if (indexOfInstallationSet < lastElement)
                {
                    // The reset must come before the wait: a signal left over from earlier would
                    // otherwise let WaitOne return at once, before the locator has rebooted. Reset
                    // returns false on failure, so this retries until it succeeds.
                    while(!locatorIdentificationManualResetEvent.Reset())
                    {
                        log.Warn("Failed to Reset locatorIdentificationManualResetEvent from UpdateRunner.RunUpdate in preparation for the next firmware installation set's installation.  Attempting again...");
                    }

                    string rebootText = LanguageData.Instance.GetTagFromName("UpdateRunner.RebootText", "Waiting for locator to reboot and be re-identified before continuing with firmware update...");
                    systemMessageData.Text(rebootText, SystemMessageData.SystemMessageData.Message.Information);

                    // A locator that does not reappear within the wait fails the update.
                    if (!locatorIdentificationManualResetEvent.WaitOne(LocatorRestartWait))
                    {
                        // Five minutes without the event being signalled ends the whole update
                        // with -1.
                        log.Error("Locator failed to re-identify.  Firmware update failed.");
                        return -1;
                    }
                    else
                    {
                        // Reached only when the event is signalled within the wait; the loop then
                        // moves on to the next set.
                        string firmwareUpdateText = LanguageData.Instance.GetTagFromName("UpdateRunner.FirmwareUpdateText", "Locator successfully re-identified, continuing with firmware update...");
                        systemMessageData.Text(firmwareUpdateText, SystemMessageData.SystemMessageData.Message.Information);
                    }
                }
            }
            log.Info(String.Format("running FirmwareUpdate ENDED", ""));
            // 0 means every set ran and every wait between sets was met.
            return 0;
        }
    }
}
