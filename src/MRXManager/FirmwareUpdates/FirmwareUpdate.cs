/*
 * Parses a versions list from a folder into installation sets, each a header line followed by the
 * module files to install before a REBOOT line. The constructor picks the first top-level file
 * whose name ends in pcversions.txt, reads all its lines, and exposes a lazy query as
 * InstallationSets. UpdateRunner.GenerateCommands later enumerates that query to build locator
 * commands. Any error while finding or reading the file is logged and leaves InstallationSets
 * null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.IO;
using System.Reflection;
using log4net;

namespace MRXManager.FirmwareUpdates
{
    internal class FirmwareUpdate
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        internal struct InstallationSet
        {
            internal string Version { get; }
            internal string Flag1 { get; }
            internal string Flag2 { get; }
            internal List<UpdateFile> Files { get; }

            internal InstallationSet(string version, string flag1, string flag2, List<UpdateFile> files)
            {
                Version = version;
                Flag1 = flag1;
                Flag2 = flag2;
                Files = files;
            }
        }

        /// <summary>
        /// Null if the constructor failed. The query is deferred: headers, module lines and file
        /// sizes are read each time it is enumerated, so errors from them surface in the caller,
        /// outside the constructor's try.
        /// </summary>
        internal IEnumerable<InstallationSet> InstallationSets { get; }

        public FirmwareUpdate(string folder)
        {
            try
            {
                // Takes the first match; a folder with no matching file throws
                // IndexOutOfRangeException, which the catch below logs.
                string firmwareFile = Directory.GetFiles(folder, "*pcversions.txt", SearchOption.TopDirectoryOnly)[0];
                string[] lines = File.ReadAllLines(firmwareFile);

                // Unanchored and case-insensitive, so any line containing, for example,
                // "12,0,release" or "12,0,3" is treated as a set header.
                Regex overallFirmwareRegex = new Regex(@"\d+,\d+,(\d+|release)", RegexOptions.IgnoreCase);

                //https://stackoverflow.com/questions/1289161/linq-select-on-index
                InstallationSets
                    = lines.Select((line, index) => new { line, index })
                    .Where(indexedLine => overallFirmwareRegex.IsMatch(indexedLine.line))
                    .Select(indexedLine => new { LineComponents = indexedLine.line.Split(','), indexedLine.index })
                    .Select
                    (
                        indexedLineComponents =>
                        {
                            // For the header "12,0,release" the set gets Version "12", Flag1 "0"
                            // and Flag2 "release".
                            string flag1 = indexedLineComponents.LineComponents[1];
                            string flag2 = indexedLineComponents.LineComponents[2];
                            string version = indexedLineComponents.LineComponents[0];
                            // Module lines run from the line after the header up to, but not
                            // including, a line equal to REBOOT in any case. Without a REBOOT
                            // line, every remaining line, later headers included, is read as a
                            // module line.
                            IEnumerable<string[]> firmwareModuleLines
                                = lines
                                .Skip(indexedLineComponents.index + 1)
                                .TakeWhile
                                (
                                    line => !string.Equals(line, "REBOOT", StringComparison.OrdinalIgnoreCase)
                                )
                                .Select(firmwareModuleLine => firmwareModuleLine.Split(','));
                            List <UpdateFile> files
                                = firmwareModuleLines
                                .Select
                                (
                                    firmwareModuleLineComponents =>
                                    {
                                        // Each module line needs at least three fields:
                                        // "7,2,app.bin" gives id "7", file type "2" and file name
                                        // "app.bin", which is resolved against the folder.
                                        string filename = firmwareModuleLineComponents[2];
                                        string filePath = Path.Combine(folder, filename);
                                        FileInfo fInfo = new FileInfo(filePath);
                                        // FileInfo.Length reads the size from disk, so a listed
                                        // file missing from the folder throws
                                        // FileNotFoundException when the set is built.
                                        return
                                            new UpdateFile
                                            (
                                                firmwareModuleLineComponents[0],
                                                firmwareModuleLineComponents[1],
                                                filename,
                                                fInfo.Length,
                                                filePath
                                            );
                                    }
                                )
                                .ToList();

                            return new InstallationSet(version, flag1, flag2, files);
                        }
                    );
            }
            catch(Exception ex)
            {
                // Only the stack trace is logged, at Info level, not the exception message.
                log.Info(String.Format("Error during generating firmware update - {0}",ex.StackTrace.ToString()));
            }
        }
    }
}
