/*
 * Keeps a tool-strip combo box's list of serial-number entries in step with files in one or more
 * directories. Each entry comes from a file name: the extension is dropped, the name is deciphered
 * when a cipherer is given, it must match a case-insensitive pattern from the application
 * settings, and it is converted to the form shown in the list. The InitializeContent overloads
 * fill the list from a directory scan. UpdateContent and the two file-event
 * UpdateContentAndSelection overloads react to a single created, deleted or renamed file, and the
 * last overload reacts to a change of the current device's number. Several files can share one
 * entry: later files are passed to caller-supplied dependency callbacks, and an entry is removed
 * only after a search finds no file left with its prefix.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties;

namespace MRXManager.LogRecordControls
{
    static class IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager
    {
        /// <summary>
        /// Shared settings instance, read when the class is first used to build the pattern below.
        /// </summary>
        static readonly Settings commonSettings = Settings.Default;

        /// <summary>
        /// Built once in the type initializer, so a later change to this setting is not seen, and
        /// an invalid pattern surfaces as a TypeInitializationException on first use of any member.
        /// IgnoreCase makes every IsMatch call here case-insensitive.
        /// </summary>
        static readonly Regex declassifiedIntegratedFinancialSystemsSerialNumberRegex = new Regex(pattern: commonSettings.DeclassifiedIntegratedFinancialSystemsRegexString, options: RegexOptions.IgnoreCase);

        /// <summary>
        /// Adds one entry per qualifying file in the top level of each target directory. A
        /// directory that does not exist makes Directory.EnumerateFiles throw, and an empty
        /// directory list adds nothing.
        /// </summary>
        internal static void InitializeContent(ComboBox.ObjectCollection integratedFinancialSystemsSerialNumberItems, string fileExtension, IDecipherer fileNameDecipherer = null, params string[] targetDirectories)
        {
            // ToArray runs the whole query, including the Contains checks against the items
            // present before this call, before AddRange changes the collection. Distinct then
            // drops a number found in several directories or under several file names. Both
            // Contains and Distinct use ordinary string equality.
            integratedFinancialSystemsSerialNumberItems.AddRange(targetDirectories.SelectMany(targetDirectory => Directory.EnumerateFiles(path: targetDirectory, searchPattern: "*." + fileExtension, searchOption: SearchOption.TopDirectoryOnly))
                                                                                  .Select(Path.GetFileNameWithoutExtension)
                                                                                  .Select(fileNameWithoutExtension => fileNameDecipherer is null ? fileNameWithoutExtension : fileNameDecipherer.Decipher(source: fileNameWithoutExtension))
                                                                                  .Where(decipheredFileNameWithoutExtension => declassifiedIntegratedFinancialSystemsSerialNumberRegex.IsMatch(input: decipheredFileNameWithoutExtension))
                                                                                  .Select(decipheredFileNameWithoutExtension => IntegratedFinancialSystemsSerialNumberConverter.CreateClassifiedIntegratedFinancialSystemsSerialNumber(decipheredFileNameWithoutExtension))
                                                                                  .Where(classifiedIntegratedFinancialSystemsSerialNumber => !integratedFinancialSystemsSerialNumberItems.Contains(value: classifiedIntegratedFinancialSystemsSerialNumber))
                                                                                  .Distinct()
                                                                                  .ToArray());
        }

        /// <summary>
        /// Fills the combo box as the collection overload does, then optionally selects the first
        /// entry. Because selectFirstItem comes before the params array, a caller who passes
        /// directories positionally must also pass it.
        /// </summary>
        internal static void InitializeContent(ToolStripComboBox integratedFinancialSystemsSerialNumberComboBox, string fileExtension, IDecipherer fileNameDecipherer = null, bool selectFirstItem = true, params string[] targetDirectories)
        {
            ComboBox.ObjectCollection integratedFinancialSystemsSerialNumberItems = integratedFinancialSystemsSerialNumberComboBox.Items;

            InitializeContent(integratedFinancialSystemsSerialNumberItems: integratedFinancialSystemsSerialNumberItems,
                              fileExtension: fileExtension,
                              fileNameDecipherer: fileNameDecipherer,
                              targetDirectories: targetDirectories);

            // An existing selection is kept. Index 0 is set only when the list has entries and
            // nothing is selected, e.g. on a first fill that produced three entries.
            if (selectFirstItem && integratedFinancialSystemsSerialNumberItems.Count > 0 && integratedFinancialSystemsSerialNumberComboBox.SelectedIndex == -1)
            {
                integratedFinancialSystemsSerialNumberComboBox.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Handles one new file. If its deciphered name matches the pattern, the converted form is
        /// added as an entry, or, when that entry already exists, the file's full path goes to
        /// addDependency. A name that does not match is ignored.
        /// </summary>
        internal static void UpdateContent(ToolStripComboBox integratedFinancialSystemsSerialNumberToolStripComboBox, FileSystemEventArgs fileSystemEventArgs, Action<string> addDependency = null, IDecipherer fileNameDecipherer = null)
        {
            // GetFileNameWithoutExtension also drops any subdirectory part of the event's relative
            // name.
            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileSystemEventArgs.Name);

            string decipheredFileNameWithoutExtension = fileNameDecipherer is null ? fileNameWithoutExtension : fileNameDecipherer.Decipher(source: fileNameWithoutExtension);

            if (declassifiedIntegratedFinancialSystemsSerialNumberRegex.IsMatch(input: decipheredFileNameWithoutExtension))
            {
                string classifiedIntegratedFinancialSystemsSerialNumber = IntegratedFinancialSystemsSerialNumberConverter.CreateClassifiedIntegratedFinancialSystemsSerialNumber(decipheredFileNameWithoutExtension);

                ComboBox.ObjectCollection integratedFinancialSystemsSerialNumberItems = integratedFinancialSystemsSerialNumberToolStripComboBox.Items;

                // The first file seen for a number creates its entry, and each later one becomes a
                // dependency. With addDependency null, a later file is just ignored.
                if (integratedFinancialSystemsSerialNumberItems.Contains(value: classifiedIntegratedFinancialSystemsSerialNumber))
                {
                    addDependency?.Invoke(obj: fileSystemEventArgs.FullPath);
                }
                else
                {
                    integratedFinancialSystemsSerialNumberItems.Add(item: classifiedIntegratedFinancialSystemsSerialNumber);
                }
            }
        }

        /// <summary>
        /// Handles a deleted file. If other files with the same number prefix and extension remain
        /// in the file's own directory or in additionalSearchDirectories, the deleted file was only
        /// a dependency. If none remain, the entry is removed unless it is the current device's,
        /// and the selection is adjusted. clearDependencies is invoked without a null check, so it
        /// must be supplied.
        /// </summary>
        internal static void UpdateContentAndSelection(ToolStripComboBox integratedFinancialSystemsSerialNumberToolStripComboBox, string currentDeviceIntegratedFinancialSystemsSerialNumber, FileSystemEventArgs fileSystemEventArgs, Action clearDependencies, Action<string> removeDependency = null, VigenereCipherer fileNameCipherer = null, params string[] additionalSearchDirectories)
        {
            string fileName = fileSystemEventArgs.Name;

            string fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName);

            string decipheredFileNameWithoutExtension = fileNameCipherer is null ? fileNameWithoutExtension : fileNameCipherer.Decipher(fileNameWithoutExtension);

            // GetExtension keeps the leading dot, e.g. ".JSON", so the search pattern below adds
            // no dot of its own.
            string fileExtension = Path.GetExtension(fileName);

            string classifiedIntegratedFinancialSystemsSerialNumber = IntegratedFinancialSystemsSerialNumberConverter.CreateClassifiedIntegratedFinancialSystemsSerialNumber(decipheredFileNameWithoutExtension);

            bool isCurrentDeviceIntegratedFinancialSystemsSerialNumber = string.Equals(a: classifiedIntegratedFinancialSystemsSerialNumber, b: currentDeviceIntegratedFinancialSystemsSerialNumber, comparisonType: StringComparison.OrdinalIgnoreCase);

            // The deciphered name is rebuilt into the unconverted form and enciphered again when a
            // cipherer is given, so the search pattern matches names as stored on disk.
            string declassifiedIntegratedFinancialSystemsSerialNumber = IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(classifiedIntegratedFinancialSystemsSerialNumber: decipheredFileNameWithoutExtension);

            // For an unconverted prefix P and extension ".JSON" the pattern is "P*.JSON". It finds
            // P.JSON and any longer name starting with P.
            string relatedFileSearchPattern = (fileNameCipherer is null ? declassifiedIntegratedFinancialSystemsSerialNumber : fileNameCipherer.Encipher(source: declassifiedIntegratedFinancialSystemsSerialNumber)) + "*" + fileExtension;

            // Captured before any removal, so the step-back below starts from the old position.
            int selectedIntegratedFinancialSystemsSerialNumberIndex = integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex;

            // Only the top level of each directory is searched. The concatenation is lazy, so Any
            // stops at the first file found.
            if (!Directory.EnumerateFiles(path: Path.GetDirectoryName(path: fileSystemEventArgs.FullPath), searchPattern: relatedFileSearchPattern, searchOption: SearchOption.TopDirectoryOnly)
                          .Concat(additionalSearchDirectories.SelectMany(additionalSerachDirectory => Directory.EnumerateFiles(path: additionalSerachDirectory, searchPattern: relatedFileSearchPattern, searchOption: SearchOption.TopDirectoryOnly)))
                          .Any())
            {
                bool noSelectedIntegratedFinancialSystemsSerialNumber = integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex == -1;

                // The current device's entry is never removed here. If it is also the selected
                // entry, all dependencies are cleared and the method ends; otherwise nothing
                // changes.
                if (isCurrentDeviceIntegratedFinancialSystemsSerialNumber)
                {
                    if (string.Equals(a: classifiedIntegratedFinancialSystemsSerialNumber, b: integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem?.ToString(), comparisonType: StringComparison.OrdinalIgnoreCase))
                    {
                        clearDependencies();

                        return;
                    }
                }
                else if (declassifiedIntegratedFinancialSystemsSerialNumberRegex.IsMatch(input: classifiedIntegratedFinancialSystemsSerialNumber))
                {
                    ComboBox.ObjectCollection integratedFinancialSystemsSerialNumberItems = integratedFinancialSystemsSerialNumberToolStripComboBox.Items;

                    // Remove does nothing when the entry is not listed.
                    integratedFinancialSystemsSerialNumberItems.Remove(value: classifiedIntegratedFinancialSystemsSerialNumber);

                    // When the last entry is gone, dependencies are cleared and the edit text is
                    // emptied.
                    if (integratedFinancialSystemsSerialNumberItems.Count == 0)
                    {
                        clearDependencies();

                        integratedFinancialSystemsSerialNumberToolStripComboBox.Text = null;
                    }
                    else if (noSelectedIntegratedFinancialSystemsSerialNumber)
                    {
                        // noSelectedIntegratedFinancialSystemsSerialNumber was read before the
                        // removal, so this branch is for a list that had no selection. The
                        // selection is left alone, and the deleted file is still dropped from the
                        // dependencies.
                        removeDependency?.Invoke(obj: fileSystemEventArgs.FullPath);
                    }
                    else
                    {
                        // Moves the selection one place back from its old index, floored at 0,
                        // whichever entry was removed: index 3 becomes 2, and index 0 stays 0.
                        integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex = selectedIntegratedFinancialSystemsSerialNumberIndex == 0
                                                                                                  ? 0
                                                                                                  : selectedIntegratedFinancialSystemsSerialNumberIndex - 1;
                    }
                }
            }
            else
            {
                // Other files with this prefix remain, so the entry stays and only this file stops
                // being a dependency.
                removeDependency?.Invoke(obj: fileSystemEventArgs.FullPath);
            }
        }

        /// <summary>
        /// Handles a rename. The old entry is removed if it is not the current device's and no file
        /// starting with the old name and extension remains in the old directory or
        /// additionalDirectorys. If the new name matches the pattern, it gets an entry, and the
        /// selection moves to it when the old entry was selected. If the old entry was not listed,
        /// the new entry is only added when missing.
        /// </summary>
        internal static void UpdateContentAndSelection(ToolStripComboBox integratedFinancialSystemsSerialNumberToolStripComboBox, string currentDeviceIntegratedFinancialSystemsSerialNumber, RenamedEventArgs renamedEventArgs, IDecipherer fileNameDecipherer = null, params string[] additionalDirectorys)
        {
            string oldSearchDirectory = Path.GetDirectoryName(path: renamedEventArgs.OldFullPath);

            ComboBox.ObjectCollection integratedFinancialSystemsSerialNumberItems = integratedFinancialSystemsSerialNumberToolStripComboBox.Items;

            string oldFileExtension = Path.GetExtension(path: renamedEventArgs.OldName);

            string oldFileNameWithoutExtension = Path.GetFileNameWithoutExtension(renamedEventArgs.OldName);

            string oldExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber = IntegratedFinancialSystemsSerialNumberConverter
                .CreateClassifiedIntegratedFinancialSystemsSerialNumber(fileNameDecipherer is null ? oldFileNameWithoutExtension : fileNameDecipherer.Decipher(source: oldFileNameWithoutExtension));

            string newFileNameWithoutExtension = Path.GetFileNameWithoutExtension(path: renamedEventArgs.Name);

            string newDeciphredFileNameWithoutExtension = fileNameDecipherer is null ? newFileNameWithoutExtension : fileNameDecipherer.Decipher(source: newFileNameWithoutExtension);

            string newExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber = IntegratedFinancialSystemsSerialNumberConverter.CreateClassifiedIntegratedFinancialSystemsSerialNumber(newDeciphredFileNameWithoutExtension);
            bool isDeviceIntegratedFinancialSystemsSerialNumber = declassifiedIntegratedFinancialSystemsSerialNumberRegex.IsMatch(newDeciphredFileNameWithoutExtension);

            // Tests whether the selected entry equals the old number; the current device's number
            // plays no part here.
            bool isCurrentDeviceIntegratedFinancialSystemsSerialNumber = string.Equals(a: integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem?.ToString(), b: oldExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber, comparisonType: StringComparison.OrdinalIgnoreCase);

            if (integratedFinancialSystemsSerialNumberItems.Contains(value: oldExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber))
            {
                // Built from the raw old name, still enciphered if names are, because it is
                // matched against files on disk. For example, an old file "N.JSON" gives
                // "N*.JSON", and a remaining "N_1.JSON" keeps the old entry. The renamed file no
                // longer carries the old name, so it is not found.
                string dependencyFileFilter = oldFileNameWithoutExtension + "*" + oldFileExtension;

                // EnumerateFiles without a SearchOption searches only the top level of each
                // directory.
                if (!string.Equals(a: oldExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber, b: currentDeviceIntegratedFinancialSystemsSerialNumber, comparisonType: StringComparison.OrdinalIgnoreCase)
                    && !Directory.EnumerateFiles(path: oldSearchDirectory, searchPattern: dependencyFileFilter)
                                 .Concat(additionalDirectorys.SelectMany(additionalDirectory => Directory.EnumerateFiles(path: additionalDirectory, searchPattern: dependencyFileFilter)))
                                 .Any())

                {
                    integratedFinancialSystemsSerialNumberItems.Remove(value: oldExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber);
                }

                if (isDeviceIntegratedFinancialSystemsSerialNumber)
                {
                    // Reuses the index of an entry that already has the new number, or appends it
                    // and takes the index that Add returns. Cast<string> assumes every item is a
                    // string, and Single needs the entry to be listed exactly once, which each add
                    // in this class checks beforehand.
                    int indexOfExistingClassifiedIntegratedFinancialSystemsSerialNumber = integratedFinancialSystemsSerialNumberItems.Contains(value: newExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber)
                                                                                              ? integratedFinancialSystemsSerialNumberItems.Cast<string>().Select((item, index) => new { item, index }).Single(indexedItem => indexedItem.item == newExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber).index
                                                                                              : integratedFinancialSystemsSerialNumberItems.Add(item: newExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber);

                    // The old entry was selected, so the selection follows it to the renamed
                    // entry.
                    if (isCurrentDeviceIntegratedFinancialSystemsSerialNumber)
                    {
                        integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex = indexOfExistingClassifiedIntegratedFinancialSystemsSerialNumber;
                    }
                }
            }
            else if (isDeviceIntegratedFinancialSystemsSerialNumber && !integratedFinancialSystemsSerialNumberItems.Contains(value: newExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber))
            {
                // A file whose old name had no entry is treated like a new file once its new name
                // matches.
                integratedFinancialSystemsSerialNumberItems.Add(item: newExtensionlessClassifiedIntegratedFinancialSystemsSerialNumber);
            }
        }

        /// <summary>
        /// Handles a change of the current device's number. The old number's entry is removed when
        /// no file for it is left in fileDirectories. A non-empty new number is added if needed and
        /// selected. Without one, the earlier selection is restored where possible, and an empty
        /// editable list has its text cleared.
        /// </summary>
        internal static void UpdateContentAndSelection(ToolStripComboBox integratedFinancialSystemsSerialNumberToolStripComboBox, string oldCurrentDeviceIntegratedFinancialSystemsSerialNumber, string newCurrentDeviceIntegratedFinancialSystemsSerialNumber, VigenereCipherer fileNameCipherer = null, string fileNameSuffixFilter = null, string fileExtension = "JSON", params string[] fileDirectories)
        {
            ComboBox.ObjectCollection integratedFinancialSystemsSerialNumberItems = integratedFinancialSystemsSerialNumberToolStripComboBox.Items;

            int oldSelectedIntegratedFinancialSystemsSerialNumberItemIndex = integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex;

            // Turns a glob-style suffix into a regex anchored only at the end. For example,
            // "_log*" becomes "_log.*$", which IsMatch finds wherever "_log" occurs in the name.
            // Other characters act as regex syntax unchanged, and matching is case-sensitive.
            Regex fileNameSuffixFilterRegex = fileNameSuffixFilter is null ? null : new Regex(pattern: fileNameSuffixFilter.Replace("*", ".*") + "$");

            if (oldCurrentDeviceIntegratedFinancialSystemsSerialNumber is object)
            {
                // The glob is the unconverted old number, enciphered when a cipherer is given,
                // then the suffix, a dot and the extension. Without a cipherer the suffix goes
                // into the glob, and a null suffix adds nothing. With a cipherer, a given suffix
                // widens to "*" and is checked instead on each deciphered file name. With no
                // directories the sequence is empty, so the entry is removed.
                if (!fileDirectories.SelectMany(fileDirectory => Directory.EnumerateFiles(path: fileDirectory,
                                                                                         searchPattern: (fileNameCipherer is null
                                                                                                             ? IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(classifiedIntegratedFinancialSystemsSerialNumber: oldCurrentDeviceIntegratedFinancialSystemsSerialNumber)
                                                                                                             : fileNameCipherer.Encipher(IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(classifiedIntegratedFinancialSystemsSerialNumber: oldCurrentDeviceIntegratedFinancialSystemsSerialNumber))) + (fileNameCipherer is null ? fileNameSuffixFilter : fileNameSuffixFilter is null ? fileNameSuffixFilter : "*") + "." + (fileExtension))
                                                                           .Where(filePath => fileNameCipherer is null || fileNameSuffixFilterRegex is null || fileNameSuffixFilterRegex.IsMatch(fileNameCipherer.Decipher(Path.GetFileNameWithoutExtension(filePath))))).Any())
                {
                    integratedFinancialSystemsSerialNumberItems.Remove(value: oldCurrentDeviceIntegratedFinancialSystemsSerialNumber);
                }
            }

            // Only a null or empty new number counts as having no current device.
            bool isDeviceIntegratedFinancialSystemsSerialNumber = !string.IsNullOrEmpty(value: newCurrentDeviceIntegratedFinancialSystemsSerialNumber);

            // Read after the possible removal above, so it reflects the shrunken list.
            int integratedFinancialSystemsSerialNumberItemCount = integratedFinancialSystemsSerialNumberItems.Count;

            if (isDeviceIntegratedFinancialSystemsSerialNumber)
            {
                if (integratedFinancialSystemsSerialNumberItems.Contains(value: newCurrentDeviceIntegratedFinancialSystemsSerialNumber))
                {
                    // SelectedItem finds the existing entry by equality; otherwise the index
                    // returned by Add selects the appended entry.
                    integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem = newCurrentDeviceIntegratedFinancialSystemsSerialNumber;
                }
                else
                {
                    integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex = integratedFinancialSystemsSerialNumberItems.Add(item: newCurrentDeviceIntegratedFinancialSystemsSerialNumber);
                }
            }
            else if (integratedFinancialSystemsSerialNumberItemCount > 0 && integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex == -1)
            {
                // Restores the old index while it is still in range, else takes the last entry:
                // old index 4 with 3 entries gives 2. If nothing was selected before, the old
                // index is -1 and the list stays unselected.
                integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex = integratedFinancialSystemsSerialNumberItemCount > oldSelectedIntegratedFinancialSystemsSerialNumberItemIndex
                                                                                       ? oldSelectedIntegratedFinancialSystemsSerialNumberItemIndex
                                                                                       : integratedFinancialSystemsSerialNumberItemCount - 1;
            }
            else if (integratedFinancialSystemsSerialNumberItemCount == 0 && integratedFinancialSystemsSerialNumberToolStripComboBox.DropDownStyle == ComboBoxStyle.DropDown)
            {
                // In DropDown style the edit text can hold text apart from the list, so both the
                // index and the text are reset.
                integratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex = -1;

                integratedFinancialSystemsSerialNumberToolStripComboBox.Text = null;
            }
        }
    }
}
