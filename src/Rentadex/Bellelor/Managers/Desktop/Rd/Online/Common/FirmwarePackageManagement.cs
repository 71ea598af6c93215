/*
 * Keeps a set of target firmware folders in step with matching source folders. For each named
 * folder, the entry point deletes the target when the source is gone. Otherwise it compares the
 * two packages, each described by a version XML file parsed into a name, version and date, and
 * replaces the target's contents with a copy of the source when the source compares greater or the
 * target does not exist yet. Every file system step takes an optional handler that receives the
 * exception: Retry or Yes repeats the step, any other answer gives up on it, and with no handler
 * the exception propagates. The result holds the FileInfo objects of the copies made.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common
{
    internal static class FirmwarePackageManagement
    {
        #region Methods

        #region Private Methods

        /// <summary>
        /// Builds a package description that survives missing data. Defaults come from the
        /// directory itself: its last path segment as the name, its last write time in UTC as the
        /// timestamp, and no version. Each field found in the version XML replaces its default. A
        /// missing version file, or a document without the product details element, yields the
        /// defaults unchanged. Only reading the directory time and opening the reader go through
        /// the retry handler; XML content errors, such as a non-integer number, propagate.
        /// </summary>
        static FirmwarePackageInformation Parse(string firmwareDirectory, VersionXmlParserInformation firmwareVersionXmlParserInformation, Func<SystemException, DialogResult> systemExceptionHandler = null)
        {
            var firmwareVersionFilePath = Path.Combine(firmwareDirectory, firmwareVersionXmlParserInformation.FileName);

            // Calls itself again after Retry or Yes, so the user can retry without limit; any
            // other answer rethrows the original exception to Parse's caller.
            DateTime GetFirmwareDirectoryLastMoifiedDateTime()
            {
                try
                {
                    return Directory.GetLastWriteTimeUtc(firmwareDirectory);
                }
                catch (SystemException systemException) when (systemExceptionHandler != null)
                {
                    var dialogResult = systemExceptionHandler(systemException);

                    if (dialogResult == DialogResult.Retry || dialogResult == DialogResult.Yes) // Intended for DialogResult.TryAgain or DialogResult.Ignore, as applicable
                        return GetFirmwareDirectoryLastMoifiedDateTime();
                    else
                        throw;
                }
            }

            XmlReader CreateFirmwareVersionXmlReader()
            {
                try
                {
                    return XmlReader.Create(firmwareVersionFilePath);
                }
                catch (SystemException systemException) when (systemExceptionHandler != null)
                {
                    var dialogResult = systemExceptionHandler(systemException);

                    if (dialogResult == DialogResult.Retry || dialogResult == DialogResult.Yes) // Intended for DialogResult.TryAgain or DialogResult.Ignore, as applicable
                        return CreateFirmwareVersionXmlReader();
                    else
                        throw;
                }
            }

            var defaultName = Path.GetFileName(firmwareDirectory);
            // Computed before the file check because it also stands in for a missing or incomplete
            // date further down.
            var defaultTimestamp = GetFirmwareDirectoryLastMoifiedDateTime();
            var defaultFirmwarePackageInformation = new FirmwarePackageInformation(defaultName, null, defaultTimestamp);

            if (File.Exists(firmwareVersionFilePath))
            {
                using (var xmlReader = CreateFirmwareVersionXmlReader())
                {
                    // Skips every node before the first one named like the product details
                    // element; if the document ends first, Name is empty and the check below falls
                    // back to the defaults.
                    while (xmlReader.Read())
                    {
                        if (xmlReader.Name == firmwareVersionXmlParserInformation.ProductDetailsElementName)
                            break;
                    }

                    if (xmlReader.Name == firmwareVersionXmlParserInformation.ProductDetailsElementName)
                    {
                        //Start reading all of productDetails' contents
                        string name = null;
                        DateTime? timestamp = null;
                        Version version = null;
                        // Set after a ReadElementContentAs call, which already moves the reader
                        // past the element's end tag onto the next node. The loop conditions then
                        // test this flag instead of calling Read, so that next node is examined
                        // rather than skipped.
                        var readerAdvanced = false;

                        // An incomplete date still counts as found here, because it is replaced by
                        // the default timestamp.
                        while ((readerAdvanced || xmlReader.Read()) && (name == null || timestamp == null || version == null))
                        {
                            readerAdvanced = false;

                            if (xmlReader.NodeType == XmlNodeType.Element)
                            {
                                switch (xmlReader.Name)
                                {
                                    case string x when x == firmwareVersionXmlParserInformation.ProductNameElementName:
                                        name = xmlReader.ReadElementContentAsString();
                                        readerAdvanced = true;
                                        break;

                                    case string x when x == firmwareVersionXmlParserInformation.DateElementName:
                                        int? year = null;
                                        int? month = null;
                                        int? day = null;
                                        // Depth of the date element itself; its children are
                                        // deeper, so reaching this depth again means the reader
                                        // has arrived at the date's end tag.
                                        var dateDepth = xmlReader.Depth;

                                        //Start reading all of date's contents
                                        while ((readerAdvanced || xmlReader.Read()) && xmlReader.Depth > dateDepth && (year == null || month == null || day == null))
                                        {
                                            readerAdvanced = false;

                                            if (xmlReader.NodeType == XmlNodeType.Element)
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case string y when y == firmwareVersionXmlParserInformation.DateYearElementName:
                                                        year = xmlReader.ReadElementContentAsInt();
                                                        readerAdvanced = true;
                                                        break;

                                                    case string y when y == firmwareVersionXmlParserInformation.DateMonthElementName:
                                                        month = xmlReader.ReadElementContentAsInt();
                                                        readerAdvanced = true;
                                                        break;

                                                    case string y when y == firmwareVersionXmlParserInformation.DateDayElementName:
                                                        day = xmlReader.ReadElementContentAsInt();
                                                        readerAdvanced = true;
                                                        break;
                                                }
                                            }
                                        }

                                        // If the inner loop stopped on the date's end tag, the
                                        // next outer pass must Read past it. If it stopped right
                                        // after reading the last component, the reader already
                                        // sits on a node not yet examined.
                                        readerAdvanced = xmlReader.NodeType != XmlNodeType.EndElement;

                                        // All three components are needed; with only a year and a
                                        // month, the default directory timestamp is used. An
                                        // invalid combination, such as month 13, makes the
                                        // DateTime constructor throw.
                                        timestamp = year != null && month != null && day != null ? new DateTime(year.Value, month.Value, day.Value) : defaultTimestamp;
                                        break;

                                    case string x when x == firmwareVersionXmlParserInformation.VersionElementName:
                                        int? @major = null;
                                        int? minor = null;
                                        int? build = null;
                                        var versionDepth = xmlReader.Depth;

                                        //Start reading all of version's contents
                                        while ((readerAdvanced || xmlReader.Read()) && xmlReader.Depth > versionDepth && (@major == null || minor == null || build == null))
                                        {
                                            readerAdvanced = false;

                                            if (xmlReader.NodeType == XmlNodeType.Element)
                                            {
                                                switch (xmlReader.Name)
                                                {
                                                    case string y when y == firmwareVersionXmlParserInformation.VersionMajorComponentElementName:
                                                        @major = xmlReader.ReadElementContentAsInt();
                                                        readerAdvanced = true;
                                                        break;

                                                    case string y when y == firmwareVersionXmlParserInformation.VersionMinorComponentElementName:
                                                        minor = xmlReader.ReadElementContentAsInt();
                                                        readerAdvanced = true;
                                                        break;

                                                    case string y when y == firmwareVersionXmlParserInformation.VersionBuildComponentElementName:
                                                        build = xmlReader.ReadElementContentAsInt();
                                                        readerAdvanced = true;
                                                        break;
                                                }
                                            }
                                        }

                                        readerAdvanced = xmlReader.NodeType != XmlNodeType.EndElement;

                                        // Example: major 2, minor 5 and build 13 give Version
                                        // 2.5.13. If any component is missing, version stays null
                                        // and the outer loop keeps scanning for another version
                                        // element.
                                        if (@major != null && minor != null && build != null) version = new Version(@major.Value, minor.Value, build.Value);
                                        break;
                                }
                            }
                        }

                        xmlReader.Close();
                        // A missing name or timestamp falls back to its default; a missing version
                        // stays null.
                        return new FirmwarePackageInformation(name ?? defaultName, version, timestamp ?? defaultTimestamp);
                    }

                    xmlReader.Close();
                    return defaultFirmwarePackageInformation;
                }
            }
            else
                return defaultFirmwarePackageInformation;
        }

        /// <summary>
        /// Relies on the greater-than operator of FirmwarePackageInformation, so a source package
        /// that does not compare greater leaves the target alone.
        /// </summary>
        static bool DoesTargetFirmwarePackageNeedUpdating(FirmwarePackageInformation sourceFirmwarePackageInformation, FirmwarePackageInformation targetFirmwarePackageInformation) => sourceFirmwarePackageInformation > targetFirmwarePackageInformation;

        static bool DoesTargetFirmwarePackageNeedUpdating(string sourceFirmwarePackageDirectory, string targetFirmwarePackageDirectory, Func<SystemException, DialogResult> systemExceptionHandler = null)
        {
            // Both packages are parsed with the same parser information, so the two descriptions
            // are built alike.
            var firmwareVersionXmlParserInformation = VersionXmlParserInformation.CreateFromSettings(null);

            return DoesTargetFirmwarePackageNeedUpdating(Parse(sourceFirmwarePackageDirectory, firmwareVersionXmlParserInformation, systemExceptionHandler),
                    Parse(targetFirmwarePackageDirectory, firmwareVersionXmlParserInformation, systemExceptionHandler));
        }

        /// <returns>The files that were used to update the target directory (i.e. files from the source directory): <c>IEnumerable&lt;<see cref="FileInfo" />&gt;</c> </returns>
        static IEnumerable<FileInfo> UpdateFirmwarePackage(DirectoryInfo sourceFirmwareDirectoryInformation, DirectoryInfo targetFirmwareDirectoryInformation, Func<SystemException, DialogResult> systemExceptionHandler = null)
        {
            // Returns false instead of throwing when the user declines to retry, so the caller can
            // stop clearing the target; without a handler, exceptions still propagate.
            bool DeleteDirectory(DirectoryInfo targetFolderInformation)
            {
                try
                {
                    targetFolderInformation.Delete(true);
                    return true;
                }
                catch (SystemException systemException) when (systemExceptionHandler != null)
                {
                    var dialogResult = systemExceptionHandler(systemException);

                    if (dialogResult == DialogResult.Retry || dialogResult == DialogResult.Yes) // Intended for DialogResult.TryAgain or DialogResult.Ignore, as applicable
                        return DeleteDirectory(targetFolderInformation);
                    else
                        return false;
                }
            }

            bool DeleteFile(FileInfo targetFileInformation)
            {
                try
                {
                    targetFileInformation.Delete();
                    return true;
                }
                catch (SystemException systemException) when (systemExceptionHandler != null)
                {
                    // An access error is replaced by one whose message, built from resource
                    // strings, names the file and explains why it must be deleted. The original
                    // error is kept as the inner exception, and the handler receives the new one.
                    if (systemException is UnauthorizedAccessException) systemException = new UnauthorizedAccessException(string.Format(Properties.Resources.ASecurtiyIssuePreventedTheDeletionOfTheFileFormatStringMessage, targetFileInformation.FullName) + "\r\n\r\n" + Properties.Resources.FirmwareFileDeletionRequirementExplanationMessage, systemException);

                    var dialogResult = systemExceptionHandler(systemException);

                    if (dialogResult == DialogResult.Retry || dialogResult == DialogResult.Yes) // Intended for DialogResult.TryAgain or DialogResult.Ignore, as applicable
                        return DeleteFile(targetFileInformation);
                    else
                        return false;
                }
            }

            // Copies the source tree into targetDirectory, creating that directory first and
            // recursing into each subdirectory before copying the files of the current level.
            // Copies whose retry was declined are left out of the result.
            IEnumerable<FileInfo> SynchronizeFolderHierarchies(DirectoryInfo sourceDirectoryInformation, string targetDirectory)
            {
                FileInfo CopyFile(FileInfo sourceFileInformation)
                {
                    try
                    {
                        // CopyTo is called without overwrite, so it fails if the file already
                        // exists; the callers empty or create the target first.
                        return sourceFileInformation.CopyTo(Path.Combine(targetDirectory, sourceFileInformation.Name));
                    }
                    catch (SystemException systemException) when (systemExceptionHandler != null)
                    {
                        var dialogResult = systemExceptionHandler(systemException);

                        if (dialogResult == DialogResult.Retry || dialogResult == DialogResult.Yes) // Intended for DialogResult.TryAgain or DialogResult.Ignore, as applicable
                            return CopyFile(sourceFileInformation);
                        else
                            return null;
                    }
                }

                Directory.CreateDirectory(targetDirectory);

                foreach (var sourceSubDirectoryInformation in sourceDirectoryInformation.EnumerateDirectories())
                    SynchronizeFolderHierarchies(sourceSubDirectoryInformation, Path.Combine(targetDirectory, sourceSubDirectoryInformation.Name));

                // ToArray performs the copies now; Select is lazy, so without it no file would be
                // copied until the result was enumerated.
                return sourceDirectoryInformation.EnumerateFiles().Select(CopyFile).Where(destinationFileInformation => destinationFileInformation != null).ToArray();
            }

            if (targetFirmwareDirectoryInformation.Exists)
            {
                // All stops at the first deletion the user gives up on. Nothing is then copied and
                // the result is empty, though items deleted before that point stay deleted.
                // Subdirectories are removed before files.
                if (DoesTargetFirmwarePackageNeedUpdating(sourceFirmwareDirectoryInformation.FullName, targetFirmwareDirectoryInformation.FullName, systemExceptionHandler))
                    return targetFirmwareDirectoryInformation.EnumerateDirectories().All(DeleteDirectory) && targetFirmwareDirectoryInformation.EnumerateFiles().All(DeleteFile) ? SynchronizeFolderHierarchies(sourceFirmwareDirectoryInformation, targetFirmwareDirectoryInformation.FullName).ToArray() : Enumerable.Empty<FileInfo>();
                else
                    return Enumerable.Empty<FileInfo>();
            }
            else
            {
                // Only IOException goes to the handler here; other exceptions from Create
                // propagate even when a handler is given.
                bool CreateDirectory()
                {
                    try
                    {
                        targetFirmwareDirectoryInformation.Create();
                        return true;
                    }
                    catch (IOException ioException) when (systemExceptionHandler != null)
                    {
                        var dialogResult = systemExceptionHandler(ioException);

                        if (dialogResult == DialogResult.Retry || dialogResult == DialogResult.Yes) // Intended for DialogResult.TryAgain or DialogResult.Ignore, as applicable
                            return CreateDirectory();
                        else
                            return false;
                    }
                }

                return CreateDirectory() ? SynchronizeFolderHierarchies(sourceFirmwareDirectoryInformation, targetFirmwareDirectoryInformation.FullName).ToArray() : Enumerable.Empty<FileInfo>();
            }
        }

        #endregion Private Methods

        #region Internal Methods

        /// <summary>
        /// For each folder name, the source and target directories use the same relative name under
        /// the two data directories. A name whose DirectoryInfo cannot be built, and whose retry is
        /// declined, is skipped. The copies from all folders are flattened into one array.
        /// </summary>
        internal static IEnumerable<FileInfo> SynchronizeTargetFirmwareDirectoryToSource(string sourceDataDirectory, string targetDataDirectory, IEnumerable<string> firmwareFolders, Func<SystemException, DialogResult> systemExceptionHandler = null)
        {
            DirectoryInfo DirectoryInfoFrom(string directory)
            {
                try
                {
                    return new DirectoryInfo(directory);
                }
                catch (SystemException systemException) when (systemExceptionHandler != null)
                {
                    var dialogResult = systemExceptionHandler(systemException);

                    if (dialogResult == DialogResult.Retry || dialogResult == DialogResult.Yes) // Intended for DialogResult.TryAgain or DialogResult.Ignore, as applicable
                        return DirectoryInfoFrom(directory);
                    else
                        return null;
                }
            }

            // The ToArray at the end forces every folder to be processed during this call rather
            // than when the result is first enumerated.
            return firmwareFolders.SelectMany(firmwareFolder =>
            {
                var sourceFirmwareDirectoryInformation = DirectoryInfoFrom(Path.Combine(sourceDataDirectory, firmwareFolder));
                var targetFirmwareDirectoryInformation = DirectoryInfoFrom(Path.Combine(targetDataDirectory, firmwareFolder));

                if (sourceFirmwareDirectoryInformation == null || targetFirmwareDirectoryInformation == null)
                    return Enumerable.Empty<FileInfo>();

                if (sourceFirmwareDirectoryInformation.Exists)
                    return UpdateFirmwarePackage(sourceFirmwareDirectoryInformation, targetFirmwareDirectoryInformation, systemExceptionHandler);
                else
                {
                    // Unlike the other retry helpers, this returns nothing: declining leaves the
                    // old target in place, and the folder still yields an empty result.
                    void DeleteDirectory()
                    {
                        try
                        {
                            targetFirmwareDirectoryInformation.Delete(true);
                        }
                        catch (SystemException systemException) when (systemExceptionHandler != null)
                        {
                            var dialogResult = systemExceptionHandler(systemException);

                            if (dialogResult == DialogResult.Retry || dialogResult == DialogResult.Yes) // Intended for DialogResult.TryAgain or DialogResult.Ignore, as applicable
                                DeleteDirectory(); //Keep on trying until successful or DialogResult.Abort or DialogResult.Cancel or DialogResult.OK are chosen
                        }
                    }

                    // A source folder that no longer exists means its target copy is removed too.
                    if (targetFirmwareDirectoryInformation.Exists) DeleteDirectory();

                    return Enumerable.Empty<FileInfo>();
                }
            })
            .ToArray();
        }

        #endregion Internal Methods

        #endregion Methods
    }
}
