/*
 * Lists each product found locally with its downloaded, installed and server-side versions, then
 * downloads or installs newer ones. InitializeDownloadsList runs on Load. It gathers local
 * versions from downloaded setup executables, Version.xml files or the installed main program,
 * drops products the web service does not confirm, and fetches each remaining product's latest
 * record. One Product array then feeds both sourceableProducts, which sets the button's Download
 * or Install mode, and the rows, whose Tags are FileSystemWatchers that refresh them. Downloads
 * run on their own thread with watchers paused and report back through Invoke; downloaded setup
 * executables are then run by RunExecutable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.Properties;
using Rentadex.Bellelor.ExceptionManagement;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.AssemblyManager;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

using Version = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.Version;

namespace Rentadex.Bellelor.Applications.RdManagerOnlineUpdater {
    /// <summary>
    /// Apart from the download thread's own work and the watchers' event threads, everything here
    /// runs on the UI thread; those other threads reach the form only through Invoke and
    /// BeginInvoke.
    /// </summary>
    public class UpdateManagerForm: Form {
        private readonly log4net.ILog log;
        /// <summary>
        /// Read once from the registry singleton when the type is first used and shared by every
        /// date cell, so a format changed later appears only in a new process.
        /// </summary>
        private static readonly DateFormat currentDateFormat = MRXRegistry.Instance.GetDateFormat();
        /// <summary>
        /// Loaded from the current working directory joined with the configured executable name, so
        /// the form expects to start in the main program's folder; RunExecutable scans that same
        /// folder through ".". If the file cannot be loaded, the static initializer throws and the
        /// form type cannot be used at all.
        /// </summary>
        private static readonly Assembly mainAssembly =
            Assembly.LoadFile(Path.Combine(Directory.GetCurrentDirectory(),
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.MrxManagerExecutableFileName));
        /// <summary>
        /// Full path of this process's executable, left out of RunExecutable's scan so the updater
        /// never kills itself even when it sits in the scanned folder.
        /// </summary>
        private static readonly string processFilePath = Process.GetCurrentProcess().MainModule.FileName;
        /// <summary>
        /// One dialog reused for every overwrite prompt from the download thread; its FilePaths is
        /// replaced before each ShowDialog.
        /// </summary>
        private readonly FileOverwriteConfirmationDialog fileOverwriteConfirmationDialog =
            new FileOverwriteConfirmationDialog();
        /// <summary>
        /// Set while OnMouseMove has shown the disabled-button tip, so the tip is shown once per
        /// hover instead of on each mouse move.
        /// </summary>
        private bool toolTipShown;
        /// <summary>
        /// Rotation offset into mszTimerText; StartTimer sets it to 0 and Timer_Tick advances it by
        /// one per tick.
        /// </summary>
        private int mTimerCount;
        private string mszTimerText;
        /// <summary>
        /// Null until the first download starts; ExitButton_Click reads null as no download
        /// running.
        /// </summary>
        private Thread downloadSoftwareThread;
        private ManualResetEvent mEventStopInstallSoftwareThread;
        private ManualResetEvent mEventInstallSoftwareThreadStopped;

        /// <summary>
        /// Owns the timer and tooltip, so Dispose releases them with the form.
        /// </summary>
        private IContainer components;
        private Button exitButton;
        private Button refreshButton;
        private Button downloadAndInstallButton;
        private ListView downloadableComponentsListView;
        private ColumnHeader productHeader;
        private ColumnHeader downloadedVersionHeader;
        private ColumnHeader downloadableVersionHeader;
        private ColumnHeader dateDownloadedPackageCreatedHeader;
        private ColumnHeader downloadableVersionDateCreatedHeader;
        private ColumnHeader descriptionHeader;
        private ColumnHeader downloadableSourceUrlHeader;
        /// <summary>
        /// A Windows Forms timer, so Timer_Tick runs on the UI thread and may set the label
        /// directly.
        /// </summary>
        private System.Windows.Forms.Timer timer;
        private Label downloadStatusLabel;
        private ToolTip toolTip;
        private ProgressBar downloadProgressBar;
        private ColumnHeader installedVersionColumnHeader;
        private ColumnHeader installedVersionDateCreatedColumnHeader;

        /// <summary>
        /// Starts empty so the button logic sees no products before the first load.
        /// InitializeDownloadsList replaces it with a lazy Select over its Product array, so each
        /// enumeration builds fresh SourceableProduct wrappers around the same Product objects; a
        /// Downloaded version written to a Product is therefore seen the next time the products are
        /// read.
        /// </summary>
        private IEnumerable<SourceableProduct> sourceableProducts = Enumerable.Empty<SourceableProduct>();

        private struct ProductFileWatcher {
            internal Product Product {
                get;
            }
            internal FileSystemWatcher LocalProductVersionWatcher {
                get;
            }
            internal ProductFileWatcher(Product product, FileSystemWatcher localProductVersionWatcher) {
                Product = product;
                LocalProductVersionWatcher = localProductVersionWatcher;
            }
        }

        public UpdateManagerForm(log4net.ILog log = null) {
            this.log = log;

            TopMost = true;

            InitializeComponent();

            mTimerCount = 0;
            mszTimerText = string.Empty;

            // Both events start unsignaled; RunDownloadSoftwareThread resets them again before
            // each download.
            mEventStopInstallSoftwareThread = new ManualResetEvent(false);
            mEventInstallSoftwareThreadStopped = new ManualResetEvent(false);
            TopMost = false;
        }

        /// <summary>
        /// The list is built before texts are translated and columns sized, because
        /// AutoResizeColumns measures both the rows and the translated header texts.
        /// InitializeDownloadsList sits outside the try, so an error while listing products is not
        /// caught here.
        /// </summary>
        private void UpdateManagerForm_Load(object sender, EventArgs e) {
            InitializeDownloadsList(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), currentDateFormat,
                mainAssembly);
            try {
                SetLanguages(this, new EventArgs());
                AutoResizeColumns(downloadableComponentsListView);
            } catch(Exception ex) {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Each caption is looked up under its full dotted key, with English text as the second
        /// argument. The three date columns share the English text but use separate keys, so they
        /// can be translated apart. The Download/Install button is not touched here;
        /// UpdateDownloadAndInstallButtonState sets its text and tooltip.
        /// </summary>
        private void SetLanguages(object sender, EventArgs e) {
            try {
                exitButton.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.ExitButton.Text",
                        "Exit");

                refreshButton.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.RefreshButton.Text",
                        "Refresh");

                productHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.ProductHeader.Text",
                        "Product");

                downloadedVersionHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DownloadedVersionHeader.Text",
                        "Downloaded Version");

                dateDownloadedPackageCreatedHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DateDownloadedPackageCreatedHeader.Text",
                        "Date Created");

                downloadableVersionDateCreatedHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DownloadableVersionDateCreatedHeader.Text",
                        "Date Created");

                installedVersionDateCreatedColumnHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.InstalledVersionDateCreatedColumnHeader.Text",
                        "Date Created");

                installedVersionColumnHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.InstalledVersionColumnHeader.Text",
                        "Installed Version");

                downloadableVersionHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DownloadableVersionHeader.Text",
                        "Downloadable Version");

                descriptionHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DescriptionHeader.Text",
                        "Description");

                downloadableSourceUrlHeader.Text =
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DownloadableSourceUrlHeader.Text",
                        "Downloadable Source URL");

                var refreshButtonToolTipText = LanguageData.Instance.GetTagFromName(
                    "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.RefreshButton.ToolTipText",
                    "Refresh List of Available Upgrades");
                toolTip.SetToolTip(refreshButton, refreshButtonToolTipText);

                var exitButtonToolTipText = LanguageData.Instance.GetTagFromName(
                    "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.ExitButton.ToolTipText",
                    "Close Window");
                toolTip.SetToolTip(exitButton, exitButtonToolTipText);
            } catch(Exception ex) {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Sizes each column to its widest cell, then widens any column whose header text, plus 10
        /// px, is wider, so no column ends narrower than its content or its header. A column whose
        /// cells need 80 px and whose header measures 115 px becomes 125 px; one whose cells need
        /// 150 px stays at 150.
        /// </summary>
        public void AutoResizeColumns(ListView lv) {
            try {
                // Set to header size
                lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

                // Adjust for headers being longer
                int headerTextWidth;
                ListView.ColumnHeaderCollection columns = lv.Columns;

                for(int i = 0; i<columns.Count; i++) {
                    headerTextWidth = TextRenderer.MeasureText(columns[i].Text,
                                                            lv.Font).Width + 10;

                    if(headerTextWidth>columns[i].Width) {
                        columns[i].Width = headerTextWidth;
                    }
                }
            } catch(Exception ex) {
                log.Error(ex);
            }
        }

        /// <summary>
        /// With a download running, the user is asked whether to cancel: Yes aborts the thread and
        /// exits, No leaves the window and the download running. With no download, or if anything
        /// here throws, the application exits at once.
        /// </summary>
        private void ExitButton_Click(object sender, EventArgs e) {
            try {
                if (downloadSoftwareThread?.IsAlive ?? false) {
                    var messageBoxCaption = LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.MessageBox.Text", "RD Manager™ Online");
                    var cancelOperationAbortWarning = LanguageData.Instance.GetTagFromName(
                                                          "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater." +
                                                          "MessageBox.InstallationInProgress",
                                                          "Installation in Progress") +
                                                      Environment.NewLine +
                                                      LanguageData.Instance.GetTagFromName(
                                                          "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater." +
                                                          "MessageBox.CancelOperation",
                                                          "Cancel Operation?");
                    if (MessageBox.Show(cancelOperationAbortWarning,
                                        messageBoxCaption, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        downloadSoftwareThread.Abort();
                        Application.Exit();
                    }
                } else {
                    Application.Exit();
                }
            } catch (Exception exception) {
                log.Error(exception);
                Application.Exit();
            }
        }

        /// <summary>
        /// Rebuilds the whole list from the data folder as Load does; the designer keeps this
        /// button hidden.
        /// </summary>
        private void RefreshButton_Click(object sender, EventArgs e) =>
            InitializeDownloadsList(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), currentDateFormat,
                mainAssembly);

        /// <summary>
        /// Uses the same test as the Install mode of UpdateDownloadAndInstallButtonState: nothing
        /// left to download and at least one product installable. In that case it runs each
        /// installer already on disk; otherwise it starts the download thread.
        /// </summary>
        private void DownloadAndInstallButton_Click(object sender, EventArgs e) {
            try {
                if (sourceableProducts.All(sourceableProduct => !sourceableProduct.IsDownloadable) &&
                    sourceableProducts.Any(sourceableProduct => sourceableProduct.IsInstallable)) {
                    // Each source URL ending in ".exe" is mapped to its file name inside the
                    // product's local download folder, and only files that exist are run; a URL
                    // ending in /Setup.exe becomes Setup.exe in that folder. The suffix test is
                    // case-sensitive.
                    foreach (var installerFilePath in sourceableProducts.SelectMany(sourceableProduct =>
                                                                                        sourceableProduct.WebDownloadFileUrls
                                                                                                         .Where(
                                                                                                             webDownloadFileUrl =>
                                                                                                                 webDownloadFileUrl.EndsWith(
                                                                                                                     ".exe"))
                                                                                                         .Select(
                                                                                                             webDownloadExecutableFileUrl =>
                                                                                                                 Path.Combine(
                                                                                                                     sourceableProduct
                                                                                                                         .LocalDownloadDirectory,
                                                                                                                     Path.GetFileName(
                                                                                                                         webDownloadExecutableFileUrl))))
                                                                                 .Where(File.Exists)) {
                        RunExecutable(installerFilePath);
                    }
                } else {
                    RunDownloadSoftwareThread();
                }
            } catch (Exception exception) {
                log.Error(exception);
            }
        }

        /// <summary>
        /// Acts only on a path with a .exe extension in any case, and only after the user agrees to
        /// closing the running programs; on No nothing happens. It then kills the matching
        /// processes, starts the installer without waiting for it, and exits this application. Any
        /// failure along the way is logged, and Explorer is opened with the file selected.
        /// </summary>
        private void RunExecutable(string executableFilePath) {
            try {
                if ((string.Equals(Path.GetExtension(executableFilePath),
                                   ".exe", StringComparison.OrdinalIgnoreCase))
                    && (MessageBox.Show(
                            LanguageData.Instance.GetTagFromName(
                                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm." +
                                "CloseProjectsUserMessage.Text",
                                "Closing the currently running RD Manager projects is mandatory to proceed with "
                                + "the upgrade installation.\r\n\r\n\r\n"
                                + "Do you want to close the currently running RD Manager projects and proceed?"),
                            LanguageData.Instance.GetTagFromName(
                                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm." +
                                "CloseProjectsUserCaption.Text",
                                "Close RD Manager Projects?"),
                            MessageBoxButtons.YesNo) == DialogResult.Yes)) {
                    // Candidates are the .exe files in the current directory other than this
                    // updater. Each is joined to the running processes by name with an exact,
                    // case-sensitive match, so Tool.exe pairs with processes named Tool. Only
                    // processes whose main module is that very file are kept, which spares
                    // same-named programs started from other folders; a process whose name could
                    // not be read gives null and pairs with nothing.
                    foreach (var killableManagerProcess in
                        (from installedExecutableFilePath in Directory.EnumerateFiles(".", "*.exe").Select(Path.GetFullPath)
                         where !string.Equals(installedExecutableFilePath, processFilePath, StringComparison.OrdinalIgnoreCase)
                         join process in Process.GetProcesses() on
                             Path.GetFileNameWithoutExtension(installedExecutableFilePath) equals GetProcessName(process)
                             into processes
                         select processes.Where(process => {
                                // Reading MainModule can fail, for example when the process has
                                // exited or its modules cannot be read from this process; such a
                                // process is skipped rather than killed.
                                try {
                                    return string.Equals(process.MainModule.FileName, installedExecutableFilePath,
                                        StringComparison.OrdinalIgnoreCase);
                                } catch (Exception exception) when
                                (exception is NotSupportedException || exception is InvalidOperationException
                                || exception is Win32Exception) {
                                    return false;
                                }
                            })).SelectMany(killableManagerProcessesOfName => killableManagerProcessesOfName)) {
                        // Kill is not waited on. If it throws, control goes to the catch below, so
                        // the installer is not started and Explorer shows the file instead.
                        killableManagerProcess.Kill();
                    }
                    new Process {StartInfo = new ProcessStartInfo(executableFilePath)}.Start();
                    Application.Exit();
                }
            } catch (Exception exception) {
                log.Error(exception);

                // Explorer's /Select switch opens the folder with the file highlighted; the wait
                // is capped at one minute, 60,000 ms, so this call returns even if Explorer stays
                // open.
                const string explorerExecutableFilePath = "Explorer.exe";
                var arguments = $"/Select, {executableFilePath}";
                Process.Start(new ProcessStartInfo(explorerExecutableFilePath, arguments)).
                    WaitForExit((int)TimeSpan.FromMinutes(1).TotalMilliseconds);
            }
        }

        /// <summary>
        /// The process's name, or null for one that ended after the processes were listed (its name can no
        /// longer be read).
        /// </summary>
        private static string GetProcessName(Process process) {
            try {
                return process.ProcessName;
            } catch (Exception exception) when (exception is InvalidOperationException || exception is Win32Exception
                                                || exception is NotSupportedException) {
                return null;
            }
        }

        /// <summary>
        /// Enabled when any product can be downloaded or installed. The text reads Install only
        /// when nothing is left to download and at least one product is installable, so installing
        /// waits until all downloads are done; with no products the button is disabled and reads
        /// Download. While disabled, its tooltip is left as it was and OnMouseMove shows its own
        /// text.
        /// </summary>
        private void UpdateDownloadAndInstallButtonState() {
            downloadAndInstallButton.Enabled = sourceableProducts.Any(sourceableProduct =>
                sourceableProduct.IsDownloadable || sourceableProduct.IsInstallable);
            var isDownloadingCompletedAndIsReadyToRunInstaller =
                sourceableProducts.All(sourceableProduct => !sourceableProduct.IsDownloadable) &&
                                       sourceableProducts.Any(sourceableProduct =>
                                                                  sourceableProduct.IsInstallable);
            downloadAndInstallButton.Text = isDownloadingCompletedAndIsReadyToRunInstaller ? "Install" : "Download";
            if (downloadAndInstallButton.Enabled) {
                // In Install mode the tooltip has one sentence per product whose IsInstallableOnPc
                // is set, naming its type and downloaded version, joined by two spaces; otherwise
                // it is the general download text.
                var buttonTooltipText = isDownloadingCompletedAndIsReadyToRunInstaller ?
                    string.Join("  ", from installableProduct in sourceableProducts
                                       where installableProduct.Product.IsInstallableOnPc
                                       select string.Format(
                                           LanguageData.Instance.GetTagFromName(
                                               "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DownloadAndInstallButton.InstallTootipTextFormatted",
                                               "Upgrades the current installation of {0} to version {1}."),
                                           installableProduct.Product.ProductType,
                                           installableProduct.Product.Downloaded)):
                    LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DownloadAndInstallButton.DownloadTooltipText",
                        "Downloads all products which have a greater Downloadable Version than their "
                        + "Downloaded or Installed Version.");
                toolTip.SetToolTip(downloadAndInstallButton, buttonTooltipText);
            }
        }

        /// <summary>
        /// Refreshes one row after a file in a product's download folder appears, changes or
        /// disappears. Only .exe, .dll and Version.xml files count; others are ignored. The cells
        /// after the product name are removed and rebuilt, and the product's Downloaded version is
        /// re-read from the file, or set to null when the file is gone, which makes the row show
        /// the fallback text.
        /// </summary>
        private void
            UpdateDownloadedVersionListViewSubItemsAndDataSource(
                string listViewItemKey,
                DateFormat currentDateFormat, string filePath, string fileName, Assembly mainAssembly,
                string missingDownloadedFileText = "N/A") {
            // The extension is compared without its dot: "Setup.EXE" gives "EXE" and matches,
            // "notes.txt" gives "TXT" and does not.
            if ((new []{"EXE", "DLL"}).Any(fileVersionExtension =>
                        string.Equals(fileVersionExtension, Path.GetExtension(fileName).TrimStart('.').ToUpper(),
                            StringComparison.OrdinalIgnoreCase))
                || string.Equals(fileName, "Version.xml", StringComparison.OrdinalIgnoreCase)) {
                // Single requires exactly one product of this type; zero or several throw. The
                // same type is the row's Name, which is how Items[listViewItemKey] finds it.
                var product = sourceableProducts.Single(
                    sourceableProduct => string.Equals(sourceableProduct.Product.ProductType, listViewItemKey)).Product;
                ListViewItem.ListViewSubItemCollection subItems =
                    downloadableComponentsListView.Items[listViewItemKey].SubItems;
                // Walks down from the last cell to index 1 and keeps index 0, the product name; a
                // full row of nine cells loses cells 8 to 1, and CreateListViewItemRow adds eight
                // back.
                for(int i = subItems.Count-1; i > (int)SubItem.ProductSubItem; i--) {
                    subItems.RemoveAt(i);
                }
                // The assignment inside the argument stores the new Downloaded version on the
                // shared Product before the row is built from it, so sourceableProducts and the
                // row agree.
                CreateListViewItemRow(subItems,
                    product.Downloaded = File.Exists(filePath) ?
                        ProductVersionInformation.GetMrxVersion(mainAssembly, filePath) :
                        null,
                    product.Installed, product.Available, missingDownloadedFileText, currentDateFormat);
            }
        }

        /// <summary>
        /// Appends the eight cells that follow the product name, in the designer's column order:
        /// downloaded version and date, installed version and date, downloadable version and date,
        /// description and installer. A missing downloaded or installed version shows the fallback
        /// text; the downloadable version is read without null checks, so it must be present.
        /// </summary>
        private static void CreateListViewItemRow(ListViewItem.ListViewSubItemCollection subItems,
            Version downloadedVersion, Version installedVersion,
            Version availableVersion, string emptyVersionFallbackText, DateFormat currentDateFormat) {
            subItems.Add(downloadedVersion?.ToString() ?? emptyVersionFallbackText);
            // For a missing version the null-conditional passes null into GetLocalTimeShortDate,
            // and the fallback text is used whenever that call returns null.
            subItems.Add(
                Date.GetLocalTimeShortDate(
                    downloadedVersion?.date.ConvertDateToString(currentDateFormat)) ??
                emptyVersionFallbackText);
            subItems.Add(installedVersion?.ToString() ?? emptyVersionFallbackText);
            subItems.Add(
                Date.GetLocalTimeShortDate(
                    installedVersion?.date.ConvertDateToString(currentDateFormat)) ??
                emptyVersionFallbackText);
            subItems.Add(availableVersion.ToString());
            subItems.Add(Date.GetLocalTimeShortDate(
                availableVersion.date.ConvertDateToString(currentDateFormat)));
            subItems.Add(availableVersion.description);
            subItems.Add(availableVersion.installer);
        }

        /// <summary>
        /// Creates the watcher kept in a row's Tag. The folder is created first because a
        /// FileSystemWatcher needs an existing directory. The filter is narrowed as far as one
        /// pattern allows, and isWatchedFileName then keeps only the exact names,
        /// case-insensitively. On failure the error is logged and a watcher with no path is
        /// returned, so each row still carries a FileSystemWatcher for
        /// ChangeFileSystemWatcherEventRaising to cast.
        /// </summary>
        private FileSystemWatcher CreateProductFileSystemWatcher(string listViewItemKey,
            DateFormat currentDateFormat, string localDownloadDirectory, IEnumerable<string> fileNames,
            Assembly mainAssembly) {
            // ReSharper disable AccessToModifiedClosure
            Predicate<String> isWatchedFileName =
                affectedFileName => fileNames.Any(fileName => string.Equals(fileName, affectedFileName,
                                                                            StringComparison.OrdinalIgnoreCase));
            try {
                Directory.CreateDirectory(localDownloadDirectory);
                // {"Setup.exe"} watches only Setup.exe; {"a.exe", "b.exe"} share one extension and
                // give "*.exe"; {"a.exe", "b.dll"} fall back to "*.*".
                var productFileWatcher = new FileSystemWatcher(localDownloadDirectory,
                    fileNames.Count() == 1 ? fileNames.Single() :
                    fileNames.Select(Path.GetExtension).Distinct().Count() == 1 ?
                        "*" + (fileNames.Select(Path.GetExtension).Distinct().Single()) :
                        "*.*") {
                    EnableRaisingEvents = true,
                    IncludeSubdirectories = false
                };

                // Watcher events arrive on a worker thread, so the row and button update is posted
                // to the UI thread; BeginInvoke does not wait, so the watcher's thread is not held
                // meanwhile.
                Action<string, string>
                    onFileSystemEventRaised =
                        (filePath, fileName) =>
                            BeginInvoke(
                                (Action)(() => {
                                    UpdateDownloadedVersionListViewSubItemsAndDataSource(listViewItemKey,
                                        currentDateFormat,
                                        filePath, fileName, mainAssembly);
                                    UpdateDownloadAndInstallButtonState();
                                }));

                productFileWatcher.Changed += (sender, e) => {
                    var fileName = e.Name;
                    if (isWatchedFileName(fileName)) {
                        onFileSystemEventRaised(e.FullPath, fileName);
                    }
                };

                productFileWatcher.Created += (sender, e) => {
                    // With subdirectories off, e.Name is already a bare file name, so
                    // Path.GetFileName here and the plain e.Name in the other two handlers give
                    // the same result.
                    var fileName = Path.GetFileName(e.Name);
                    if (isWatchedFileName(fileName)) {
                        onFileSystemEventRaised(e.FullPath, fileName);
                    }
                };

                productFileWatcher.Deleted += (sender, e) => {
                    var fileName = e.Name;
                    if (isWatchedFileName(fileName)) {
                        onFileSystemEventRaised(e.FullPath, fileName);
                    }
                };

                return productFileWatcher;
            } catch(Exception ex) {
                log.Error(ex);
                return new FileSystemWatcher();
            }
            // ReSharper restore AccessToModifiedClosure
        }

        /// <summary>
        /// Positions of a row's cells; ProductSubItem, 0, is the product-name cell that
        /// UpdateDownloadedVersionListViewSubItemsAndDataSource keeps.
        /// </summary>
        private enum SubItem {
            ProductSubItem,
            InstalledVersionSubItem,
            InstalledDateSubItem,
            AvailableVersionSubItem,
            AvailableDateSubItem,
            DescriptionSubItem,
            InstallerSubItem
        }

        /// <summary>
        /// Builds one row per product, keyed and named by its ProductType. The query is lazy and
        /// each evaluation creates new watchers, so InitializeDownloadsList evaluates it once with
        /// ToArray.
        /// </summary>
        private IEnumerable<ListViewItem> GetDownloadableComponentListViewItems(IEnumerable<Product> products,
            Assembly mainAssembly, DateFormat currentDateFormat) =>
            products.Select(product => {
                var downloadedComponentVersion = product.Downloaded;
                var installedComponentVersion = product.Installed;
                var availableComponentVersion = product.Available;
                var listViewItemKey =
                    product.ProductType;
                // A row is checked when the downloadable version is greater, by Version's >
                // operator, than the downloaded version, or than the installed one when nothing is
                // downloaded. The watcher covers the installer field split on the configured
                // delimiter, keeping only each part's file name.
                var componentListViewItem = new ListViewItem(listViewItemKey) {
                    Name = listViewItemKey,
                    Checked = availableComponentVersion > (downloadedComponentVersion ?? installedComponentVersion),
                    Tag = CreateProductFileSystemWatcher(listViewItemKey, currentDateFormat,
                        availableComponentVersion.localDownloadDirectory,
                        availableComponentVersion.installer.Split(Settings.Default.SourceFileDelimitationCharacter)
                                                 .Select(Path.GetFileName), mainAssembly)
                };
                CreateListViewItemRow(componentListViewItem.SubItems, downloadedComponentVersion,
                    installedComponentVersion, availableComponentVersion, "N/A", currentDateFormat);
                return componentListViewItem;
            });

        /// <summary>
        /// The installed version of the main program: the version of the InstallShield uninstaller its
        /// installation leaves, or, where it was not installed by InstallShield (no uninstaller), the
        /// version of the main program's executable itself.
        /// </summary>
        private static Version GetInstalledVersion(Assembly mainAssembly) {
            try {
                return ProductVersionInformation.GetProductVersion(mainAssembly, null);
            } catch (FileNotFoundException) {
                return new Version(mainAssembly);
            }
        }

        /// <summary>
        /// Turns each local version into a Product by asking the web service for that product's
        /// latest record. The query is lazy, so the service calls and any error boxes happen when
        /// the caller enumerates it. A call returning -1 shows its message but still yields a
        /// Product, built from the zero and empty defaults the service left in place; any other
        /// code passes silently.
        /// </summary>
        private static IEnumerable<Product> GetProductsFromLocalVersions(
            IEnumerable<ClassifiedVersion> classifiedLocalVersions, WebServiceInterface webServiceInterface,
            Assembly mainAssembly, string dataDirectory) =>
            classifiedLocalVersions.Select(classifiedLocalVersion => {
                var localProductVersion = classifiedLocalVersion.Version;
                var classifiedLocalVersionType = classifiedLocalVersion.VersionType;
                // The record is requested for this process's bitness, 64 or 32.
                var processBitness = Environment.Is64BitProcess ? 64 : 32;

                var latestVersionMajorRelease = 0;
                var latestVersionMinorRelease = 0;
                // Build and revision start null and stay null unless the service fills them.
                int? latestVersionBuild = null;
                int? latestVersionRevision = null;

                var versionRecordDay = 0;
                var versionRecordMonth = 0;
                var versionRecordYear = 0;

                var versionRecordInstaller = string.Empty;
                var versionRecordDescription = string.Empty;
                var versionRecordLocalDownloadDirectory = string.Empty;

                var versionRecordErrorMessage = string.Empty;

                var productsVersionWebServiceInterfaceReturnCode =
                    webServiceInterface.GetVersionRecord(localProductVersion.product, processBitness,
                        ref latestVersionMajorRelease, ref latestVersionMinorRelease, ref latestVersionBuild,
                        ref latestVersionRevision, ref versionRecordDay, ref versionRecordMonth, ref versionRecordYear,
                        ref versionRecordInstaller, ref versionRecordDescription, ref versionRecordLocalDownloadDirectory,
                        ref versionRecordErrorMessage);

                if (productsVersionWebServiceInterfaceReturnCode == -1) {
                    MessageBox.Show(versionRecordErrorMessage,
                        LanguageData.Instance.GetTagFromName(
                            "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.MessageBox.Text",
                            "RD Manager™ Online"), MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }

                // The main program is the one product installed by its setup program.
                var isItRdManagerOnline = string.Equals(localProductVersion.product, mainAssembly.GetProductName());
                // Convert.ToByte throws OverflowException for a day or month outside 0 to 255, and
                // Convert.ToInt16 for a year or release outside -32768 to 32767; day 5, month 3,
                // year 2024, release 4.2 convert without loss. A null folder from the service
                // becomes empty, and combining dataDirectory with an empty string gives
                // dataDirectory itself.
                var productVersion = new Version(Convert.ToByte(versionRecordDay), Convert.ToByte(versionRecordMonth),
                    Convert.ToInt16(versionRecordYear), Convert.ToInt16(latestVersionMajorRelease),
                    Convert.ToInt16(latestVersionMinorRelease), versionRecordDescription,
                    versionRecordInstaller,
                    // The record names the download folder relative to the data folder, as Version.xml does.
                    Path.Combine(dataDirectory, versionRecordLocalDownloadDirectory ?? string.Empty), localProductVersion.product,
                    string.Empty, latestVersionBuild,
                    latestVersionRevision);
                // Downloaded is set only for a Downloaded entry and Installed only for an
                // Installed one, except that the main program always gets an installed version,
                // from GetInstalledVersion when its entry came from a download.
                return new Product(productVersion,
                                                     classifiedLocalVersionType == VersionType.Downloaded ? localProductVersion : null,
                                                     classifiedLocalVersionType == VersionType.Installed ? localProductVersion
                                                    : isItRdManagerOnline ? GetInstalledVersion(mainAssembly) : null,
                    localProductVersion.product, isItRdManagerOnline);
            });

        /// <summary>
        /// Rebuilds everything the form shows from dataDirectory, in an order where each step feeds
        /// the next: gather local versions, check each product on the server, fetch server records
        /// for the confirmed ones, then replace sourceableProducts and the rows from one Product
        /// array so both describe the same objects.
        /// </summary>
        private void InitializeDownloadsList(string dataDirectory, DateFormat currentDateFormat, Assembly mainAssembly) {
            // A data folder that nothing has been written to yet holds no downloads.
            Directory.CreateDirectory(dataDirectory);
            // Each file at any depth under the data folder named like the setup executable yields
            // the version read from it. The query is lazy, so the files are read when it is
            // enumerated below.
            var downloadedSetupExecutableUpgradeCollectionVersions =
                from downloadedSetupExecutableFilePath in (Directory.EnumerateFiles(dataDirectory,
                    Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.SetupExecutableName, SearchOption.AllDirectories))
                select ProductVersionInformation.GetProductVersion(mainAssembly, downloadedSetupExecutableFilePath);
            var webServiceInterface = WebServiceInterface.Instance;
            // If no setup executable was downloaded, the installed main program stands in as a
            // single Installed entry. Version.xml files are added as further Downloaded entries
            // either way. Each entry is then checked with ProductExists; a nonzero code or a
            // message is only logged, and since the flag starts false, an entry the call does not
            // confirm counts as missing.
            var classifiedLocalVersionsWithWebSourcabilityStatuses =
                (((downloadedSetupExecutableUpgradeCollectionVersions.Any() ? downloadedSetupExecutableUpgradeCollectionVersions.Select(
                    downloadedSetupExecutableVersion =>
                        new ClassifiedVersion(VersionType.Downloaded, downloadedSetupExecutableVersion))
 : (new [] { new ClassifiedVersion(VersionType.Installed, GetInstalledVersion(mainAssembly)) }))
                              .Concat(VersionXmlFinder.EnumerateVersionXmlFiles(dataDirectory, true)
                                                                         .Select(filePath =>
                                                                                     new ClassifiedVersion(
                                                                                         VersionType.Downloaded,
                                                                                         Version.ReadFromXml(filePath,
                                                                                             dataDirectory)))))
                    .Select(classifiedLocalVersion => {
                                var doesProductExistOnServer = false;
                                string productExistenceVerificationMessage = null;
                                var productExistVerificationReturnCode =
                                    webServiceInterface.ProductExists(classifiedLocalVersion.Version.product,
                                                                      ref doesProductExistOnServer,
                                                                      ref productExistenceVerificationMessage);
                                if (productExistVerificationReturnCode != 0) {
                                    log.Error($"{nameof(WebServiceInterface)}.{nameof(webServiceInterface.ProductExists)} returned an error code of {productExistVerificationReturnCode}.");
                                }
                                if (!string.IsNullOrEmpty(productExistenceVerificationMessage)) {
                                    log.Error($"{nameof(WebServiceInterface)}.{nameof(webServiceInterface.ProductExists)} returned an error message of:\r\n\t{productExistenceVerificationMessage}");
                                }
                                return new {classifiedLocalVersion, doesProductExistOnServer};
                            }))

                .ToArray();
            // The query above is materialized with ToArray, so ProductExists runs once per entry
            // although the results are read three times. Products the server does not confirm are
            // listed, one bulleted line each, in a single warning and left out of the view.
            if (classifiedLocalVersionsWithWebSourcabilityStatuses.Any(
                classifiedLocalVersionWithWebSourcabilityStatus =>
                    !classifiedLocalVersionWithWebSourcabilityStatus.doesProductExistOnServer)) {
                MessageBox.Show(
                    string.Format(Resources.CouldNotFindProductsOnServerFormatString,
                        string.Join(Environment.NewLine, (from classifiedLocalVersionWithWebSourcabilityStatus
                                                              in classifiedLocalVersionsWithWebSourcabilityStatuses
                                                          where !classifiedLocalVersionWithWebSourcabilityStatus.
                                                              doesProductExistOnServer
                                                          select "•" +
                                                                 classifiedLocalVersionWithWebSourcabilityStatus
                                                                    .classifiedLocalVersion.Version.product)
                                                        )),
                                    Resources.DownloadsUnavailable, MessageBoxButtons.OK,
                                    MessageBoxIcon.Exclamation);
            }
            // Only confirmed products get a version record and a row; ToArray keeps the service
            // calls to one pass and gives sourceableProducts and the rows the same Product
            // objects.
            Product[] productsToMonitor = GetProductsFromLocalVersions(
                classifiedLocalVersionsWithWebSourcabilityStatuses
                    .Where(classifiedLocalVersionWithWebSourcabilityStatus =>
                               classifiedLocalVersionWithWebSourcabilityStatus.doesProductExistOnServer)
                    .Select(
                        classifiedLocalVersionWithWebSourcabilityStatus =>
                            classifiedLocalVersionWithWebSourcabilityStatus.classifiedLocalVersion),
                webServiceInterface, mainAssembly, dataDirectory).ToArray();
            sourceableProducts = productsToMonitor.Select(product => new SourceableProduct(product,
                product.Available.localDownloadDirectory,
                product.Available.installer.Split(Settings.Default.SourceFileDelimitationCharacter)));

            var componentListViewItems = downloadableComponentsListView.Items;
            // Old rows are cleared before the new ones are added; the new rows' watchers raise
            // events from creation.
            componentListViewItems.Clear();
            componentListViewItems.AddRange(GetDownloadableComponentListViewItems(productsToMonitor, mainAssembly,
                currentDateFormat).ToArray());

            UpdateDownloadAndInstallButtonState();
            Refresh();
        }

        /// <summary>
        /// Leaves e.Cancel unset, so columns can still be resized by dragging.
        /// </summary>
        private void DownloadableComponentsListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e) {}

        private void UpdateManagerForm_MouseEnter(object sender, EventArgs e) {
            Focus();
        }

        /// <summary>
        /// KeyPreview is on, so these keys reach the form whichever control has focus. Ctrl+F2
        /// opens help for the form's Tag, set in InitializeComponent, and Ctrl+F3 shows that Tag;
        /// Handled stops further handling of the key.
        /// </summary>
        private void UpdateManagerForm_KeyDown(object sender, KeyEventArgs e) {
            try {
                if(e.Control) {
                    if(e.KeyCode == Keys.F2) {
                        Utilities.LaunchHelp(Tag.ToString());
                        e.Handled = true;
                    } else if(e.KeyCode == Keys.F3) {
                        MessageBox.Show(Tag.ToString(),
                                        "Tag",
                                        MessageBoxButtons.OK,
                                        MessageBoxIcon.Information);
                        e.Handled = true;
                    }
                }
            } catch(Exception ex) {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Each row's Tag is cast to FileSystemWatcher, which holds because each row is built with
        /// one.
        /// </summary>
        private void ChangeFileSystemWatcherEventRaising(bool areEventsToBeRaised) {
            foreach ( var eventWatcher in
                downloadableComponentsListView.Items.Cast<ListViewItem>()
                                              .Select(listViewItem => (FileSystemWatcher)listViewItem.Tag) ) {
                eventWatcher.EnableRaisingEvents = areEventsToBeRaised;
            }
        }

        /// <summary>
        /// Prepares the form and starts the download thread. Watchers are switched off and both
        /// buttons disabled first, so files written by the download do not refresh rows through the
        /// watchers; the per-file callback updates rows instead. Only downloadable products are
        /// passed, each as its type, source URLs and local folder. Each callback uses Invoke, which
        /// blocks the download thread until the UI thread has run it, so the overwrite question can
        /// return the user's answer.
        /// </summary>
        private void RunDownloadSoftwareThread() {
            ChangeFileSystemWatcherEventRaising(false);
            refreshButton.Enabled = false;
            downloadAndInstallButton.Enabled = false;
            mEventStopInstallSoftwareThread.Reset();
            mEventInstallSoftwareThreadStopped.Reset();

            var messageBoxCaption = LanguageData.Instance.GetTagFromName(
                "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.MessageBox.Text", "RD Manager™ Online");
#pragma warning disable RCS1075
            try {
                downloadSoftwareThread = new Thread(DownloadThread.Run) {
                    Name = "Download Software Thread"
                };

                // Progress percentages are rounded to whole numbers for the bar, so 42.6 shows as
                // 43; Math.Round sends a tie such as 42.5 to the even 42.
                downloadSoftwareThread.Start(new DownloadThread.Parameter(
                    sourceableProducts.Where(sourceableProduct => sourceableProduct.IsDownloadable).Select(
                        sourceableProduct =>
                            new DownloadThread.SourceFileUrlAndDestinationDirectoryPath(
                                sourceableProduct.Product.ProductType, sourceableProduct.WebDownloadFileUrls,
                                sourceableProduct.LocalDownloadDirectory)),
                    statusMessage =>
                        Invoke(new Action<string>(mainThreadStatusMessage => StartTimer(mainThreadStatusMessage)),
                               statusMessage),
                    progress =>
                        Invoke(
                            new Action<Processing.Progress>(
                                mainThreadProgress => downloadProgressBar.Value =
                                    (int)System.Math.Round(mainThreadProgress.CurrentProgressPercentage)), progress),
                    filePathsToOverwrite => (bool)Invoke(new Func<IEnumerable<string>, object>(
                                                            mainThreadFilePathsToOverwrite => {
                                                                // The shared dialog gets the paths to overwrite, and
                                                                // a Yes answer goes back to the download thread as
                                                                // true.
                                                                fileOverwriteConfirmationDialog.FilePaths =
                                                                    filePathsToOverwrite;
                                                                return fileOverwriteConfirmationDialog.ShowDialog() ==
                                                                       DialogResult.Yes;
                                                            }), filePathsToOverwrite),
                    exception => {
                        log.Error(exception);
                        Invoke(new Action<Exception>((mainThreadException => {
                            // A WebException as the inner exception gets the HTML error dialog;
                            // anything else gets a message box with the full exception text.
                            switch (mainThreadException.InnerException) {
                                case WebException _: {
                                    var htmlErrorMessageDialog = new HtmlErrorMessageDialog {
                                        Exception = mainThreadException
                                    };
                                    htmlErrorMessageDialog.ShowDialog();
                                    break;
                                }
                                default: {
                                    MessageBox.Show(mainThreadException.GetFullExceptionMessage(true),
                                        messageBoxCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                    break;
                                }
                            }
                            // The window is made ready for another download.
                            StopTimer();
                            downloadStatusLabel.Text = string.Empty;
                            refreshButton.Enabled = true;
                            UpdateDownloadAndInstallButtonState();
                            ChangeFileSystemWatcherEventRaising(true);
                        }
                        )), exception);
                    },
                    (downloadedFilePath, product) =>
                        Invoke(new Action<string, string>((mainThreadDownloadedFilePath, mainThreadProduct) => {
                            // Runs after each file: its name goes to the status label, then that
                            // product's row and Downloaded version are rebuilt from the new file.
                            // The timer keeps running, so its next tick replaces this text with
                            // the scrolling status.
                            downloadStatusLabel.Text = @"Successfully downloaded file: """ +
                                Path.GetFileName(mainThreadDownloadedFilePath) + @"""!";
                            UpdateDownloadedVersionListViewSubItemsAndDataSource(mainThreadProduct,
                                currentDateFormat,
                                mainThreadDownloadedFilePath,
                                Path.GetFileName(mainThreadDownloadedFilePath), mainAssembly);
                        }), downloadedFilePath, product),
                    successfullyDownloadedFilePaths => Invoke(
                        new Action<IEnumerable<string>>(DownloadsComplete), successfullyDownloadedFilePaths)));
            } catch(Exception ex) {
                // If the thread cannot be created or started, the error is logged and the watchers
                // are switched back on.
                log.Error(ex);
                ChangeFileSystemWatcherEventRaising(true);
            }
#pragma warning restore RCS1075
        }

        /// <summary>
        /// Runs on the UI thread once the download thread reports the files it fetched. Any of them
        /// named like the setup executable, compared case-insensitively, goes to RunExecutable,
        /// which may close programs and exit the application. "Complete" stays on the label only
        /// while such a question is open; it is cleared afterwards with the rest of the reset.
        /// </summary>
        private void DownloadsComplete(IEnumerable<string> downloadedFilePaths) {
            StopTimer();

            downloadStatusLabel.Text =
                LanguageData.Instance.GetTagFromName(
                    "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.UpdatingConfigurationComplete",
                    "Complete");

            var setupFileName = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default.SetupExecutableName;
            foreach (var downloadedFilePath in
                downloadedFilePaths.Where(downloadedFilePath => string.Equals(Path.GetFileName(downloadedFilePath), setupFileName, StringComparison.OrdinalIgnoreCase))) {
                RunExecutable(downloadedFilePath);
            }

            refreshButton.Enabled = true;
            downloadStatusLabel.Text = string.Empty;
            UpdateDownloadAndInstallButtonState();
            ChangeFileSystemWatcherEventRaising(true);
        }

        public delegate void InstallSoftwareThreadFinished();

        /// <summary>
        /// Restarts the scroll from the first character of the new text; the status callback calls
        /// it for each status message.
        /// </summary>
        public void StartTimer(string szText) {
            try {
                mTimerCount = 0;
                mszTimerText = szText;
                timer.Start();
            } catch(Exception ex) {
                log.Error(ex);
            }
        }

        public void StopTimer() {
            try {
                timer.Stop();
            } catch(Exception ex) {
                log.Error(ex);
            }
        }

        /// <summary>
        /// Shows the text rotated left by one more character each tick: for "Abc" the label reads
        /// "Abc", "bcA", "cAb", then the offset wraps to 0 and "Abc" returns. An empty text makes
        /// the modulo throw DivideByZeroException, which is caught and logged on each tick.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e) {
            try {
                mTimerCount %= mszTimerText.Length;

				downloadStatusLabel.Text = mszTimerText.Substring(mTimerCount, mszTimerText.Length - mTimerCount) + mszTimerText.Substring(0, mTimerCount);

                mTimerCount++;
            } catch(Exception ex) {
                log.Error(ex);
            }
        }

        /// <summary>
        /// The tip is shown at the pointer only while the pointer is inside the disabled button's
        /// Bounds, in form coordinates; leaving the button, or the button being enabled, hides it
        /// and lets it show again on the next hover.
        /// </summary>
        private void OnMouseMove(object sender, MouseEventArgs e) {
            if (downloadAndInstallButton.Bounds.Contains(e.Location) && !downloadAndInstallButton.Enabled) {
                if (!toolTipShown) {
                    var downloadAndInstallButtonDisabledTooltipText = LanguageData.Instance.GetTagFromName(
                        "Rentadex.Bellelor.Applications.RdManagerOnlineUpdater.UpdateManagerForm.DownloadAndInstallButton.DisableToolTipText",
                        "Nothing available to download: all downloaded/installed products are up-to-date.");
                    toolTip.Show(downloadAndInstallButtonDisabledTooltipText, this, e.Location);
                    toolTipShown = true;
                }
            } else {
                toolTip.Hide(downloadAndInstallButton);
                toolTipShown = false;
            }
        }

        #region InitializeComponents
#pragma warning disable RCS1009 // Avoid stating explicit return from void method.
        /// <summary>
        /// The designer container, holding the timer and tooltip, is disposed before the base form
        /// disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing) {
#pragma warning restore RCS1009 // Avoid stating explicit return from void method.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The refresh button is created hidden; Enter presses Download/Install as
        /// the accept button and Esc presses Exit as the cancel button. The Tag set here is what
        /// Ctrl+F2 and Ctrl+F3 use, and MouseMove is hooked last for the disabled-button tip.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(UpdateManagerForm));
            this.exitButton = new System.Windows.Forms.Button();
            this.refreshButton = new System.Windows.Forms.Button();
            this.downloadAndInstallButton = new System.Windows.Forms.Button();
            this.downloadableComponentsListView = new System.Windows.Forms.ListView();
            this.productHeader = new System.Windows.Forms.ColumnHeader();
            this.downloadedVersionHeader = new System.Windows.Forms.ColumnHeader();
            this.dateDownloadedPackageCreatedHeader =
                new System.Windows.Forms.ColumnHeader();
            this.installedVersionColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.installedVersionDateCreatedColumnHeader =
                new System.Windows.Forms.ColumnHeader();
            this.downloadableVersionHeader = new System.Windows.Forms.ColumnHeader();
            this.downloadableVersionDateCreatedHeader =
                new System.Windows.Forms.ColumnHeader();
            this.descriptionHeader = new System.Windows.Forms.ColumnHeader();
            this.downloadableSourceUrlHeader = new System.Windows.Forms.ColumnHeader();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.downloadStatusLabel = new System.Windows.Forms.Label();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.downloadProgressBar = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // exitButton
            // 
            this.exitButton.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom |
                                                      System.Windows.Forms.AnchorStyles.Right)));
            this.exitButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.exitButton.Location = new System.Drawing.Point(1002, 250);
            this.exitButton.Name = "exitButton";
            this.exitButton.Size = new System.Drawing.Size(100, 23);
            this.exitButton.TabIndex = 4;
            this.exitButton.Text = "Exit";
            this.exitButton.UseVisualStyleBackColor = true;
            this.exitButton.Click += new System.EventHandler(this.ExitButton_Click);
            // 
            // refreshButton
            // 
            this.refreshButton.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom |
                                                      System.Windows.Forms.AnchorStyles.Right)));
            this.refreshButton.Location = new System.Drawing.Point(891, 250);
            this.refreshButton.Name = "refreshButton";
            this.refreshButton.Size = new System.Drawing.Size(100, 23);
            this.refreshButton.TabIndex = 2;
            this.refreshButton.Text = "Refresh";
            this.refreshButton.UseVisualStyleBackColor = true;
            this.refreshButton.Visible = false;
            this.refreshButton.Click += new System.EventHandler(this.RefreshButton_Click);
            // 
            // downloadAndInstallButton
            // 
            this.downloadAndInstallButton.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom |
                                                      System.Windows.Forms.AnchorStyles.Left)));
            this.downloadAndInstallButton.Font = new System.Drawing.Font("Microsoft Sans Serif",
                                                                           9.75F,
                                                                           System.Drawing.FontStyle.Regular,
                                                                           System.Drawing.GraphicsUnit.Point,
                                                                           ((byte)(0)));
            this.downloadAndInstallButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.downloadAndInstallButton.Location = new System.Drawing.Point(12, 246);
            this.downloadAndInstallButton.Name = "downloadAndInstallButton";
            this.downloadAndInstallButton.Size = new System.Drawing.Size(134, 30);
            this.downloadAndInstallButton.TabIndex = 3;
            this.downloadAndInstallButton.Text = "Download";
            this.downloadAndInstallButton.UseVisualStyleBackColor = true;
            this.downloadAndInstallButton.Click +=
                new System.EventHandler(this.DownloadAndInstallButton_Click);
            // 
            // downloadableComponentsListView
            // 
            this.downloadableComponentsListView.Anchor =
                ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top |
                                                         System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)
                                                        | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadableComponentsListView.BackColor = System.Drawing.Color.White;
            this.downloadableComponentsListView.Columns.AddRange(new[] {
                                                                           this.productHeader,
                                                                           this.downloadedVersionHeader,
                                                                           this.dateDownloadedPackageCreatedHeader,

                                                                           this.installedVersionColumnHeader,
                                                                           this.installedVersionDateCreatedColumnHeader,

                                                                           this.downloadableVersionHeader,
                                                                           this.downloadableVersionDateCreatedHeader,
                                                                           this.descriptionHeader,
                                                                           this.downloadableSourceUrlHeader});
            this.downloadableComponentsListView.ForeColor = System.Drawing.Color.RoyalBlue;
            this.downloadableComponentsListView.GridLines = true;
            this.downloadableComponentsListView.HeaderStyle =
                System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.downloadableComponentsListView.HideSelection = false;
            this.downloadableComponentsListView.Location = new System.Drawing.Point(14, 15);
            this.downloadableComponentsListView.Name = "downloadableComponentsListView";
            this.downloadableComponentsListView.Size = new System.Drawing.Size(1087, 222);
            this.downloadableComponentsListView.TabIndex = 1;
            this.downloadableComponentsListView.UseCompatibleStateImageBehavior = false;
            this.downloadableComponentsListView.View = System.Windows.Forms.View.Details;
            this.downloadableComponentsListView.ColumnWidthChanging +=
                new System.Windows.Forms.ColumnWidthChangingEventHandler(
                    this.DownloadableComponentsListView_ColumnWidthChanging);
            // 
            // productHeader
            // 
            this.productHeader.Text = "Product";
            this.productHeader.Width = 123;
            // 
            // downloadedVersionHeader
            // 
            this.downloadedVersionHeader.Text = "Downloaded Version";
            this.downloadedVersionHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.downloadedVersionHeader.Width = 120;
            // 
            // dateDownloadedPackageCreatedHeader
            // 
            this.dateDownloadedPackageCreatedHeader.Text = "Date Created";
            this.dateDownloadedPackageCreatedHeader.TextAlign =
                System.Windows.Forms.HorizontalAlignment.Center;
            this.dateDownloadedPackageCreatedHeader.Width = 80;
            // 
            // installedVersionColumnHeader
            // 
            this.installedVersionColumnHeader.Text = "Installed Version";
            this.installedVersionColumnHeader.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.installedVersionColumnHeader.Width = 120;
            // 
            // installedVersionDateCreatedColumnHeader
            // 
            this.installedVersionDateCreatedColumnHeader.Text = "Date Created";
            this.installedVersionDateCreatedColumnHeader.TextAlign =
                System.Windows.Forms.HorizontalAlignment.Center;
            this.installedVersionDateCreatedColumnHeader.Width = 80;
            // 
            // downloadableVersionHeader
            // 
            this.downloadableVersionHeader.Text = "Downloadable Version";
            this.downloadableVersionHeader.TextAlign =
                System.Windows.Forms.HorizontalAlignment.Right;
            this.downloadableVersionHeader.Width = 120;
            // 
            // downloadableVersionDateCreatedHeader
            // 
            this.downloadableVersionDateCreatedHeader.Text = "Date Created";
            this.downloadableVersionDateCreatedHeader.TextAlign =
                System.Windows.Forms.HorizontalAlignment.Center;
            this.downloadableVersionDateCreatedHeader.Width = 80;
            // 
            // descriptionHeader
            // 
            this.descriptionHeader.Text = "Description";
            this.descriptionHeader.Width = 160;
            // 
            // downloadableSourceUrlHeader
            // 
            this.downloadableSourceUrlHeader.Text = "Downloadable Source URL";
            this.downloadableSourceUrlHeader.Width = 200;
            // 
            // timer
            // 
            this.timer.Interval = 500;
            this.timer.Tick += new System.EventHandler(this.Timer_Tick);
            // 
            // downloadStatusLabel
            // 
            this.downloadStatusLabel.Anchor =
                ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom |
                                                      System.Windows.Forms.AnchorStyles.Right)));
            this.downloadStatusLabel.ForeColor = System.Drawing.Color.Black;
            this.downloadStatusLabel.Location = new System.Drawing.Point(407, 250);
            this.downloadStatusLabel.Name = "downloadStatusLabel";
            this.downloadStatusLabel.Size = new System.Drawing.Size(478, 23);
            this.downloadStatusLabel.TabIndex = 5;
            this.downloadStatusLabel.Text = "...";
            // 
            // downloadProgressBar
            // 
            this.downloadProgressBar.Anchor =
                ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom |
                                                        System.Windows.Forms.AnchorStyles.Left)
                                                       | System.Windows.Forms.AnchorStyles.Right)));
            this.downloadProgressBar.Location = new System.Drawing.Point(152, 250);
            this.downloadProgressBar.Name = "downloadProgressBar";
            this.downloadProgressBar.Size = new System.Drawing.Size(249, 23);
            this.downloadProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.downloadProgressBar.TabIndex = 6;
            // 
            // UpdateManagerForm
            // 
            this.AcceptButton = this.downloadAndInstallButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.GhostWhite;
            this.CancelButton = this.exitButton;
            this.ClientSize = new System.Drawing.Size(1113, 289);
            this.Controls.Add(this.downloadProgressBar);
            this.Controls.Add(this.downloadStatusLabel);
            this.Controls.Add(this.downloadableComponentsListView);
            this.Controls.Add(this.downloadAndInstallButton);
            this.Controls.Add(this.refreshButton);
            this.Controls.Add(this.exitButton);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(742, 323);
            this.Name = "UpdateManagerForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "MRXUpdateManager.UpdateManagerForm";
            this.Text = "Update Manager™";
            this.Load += new System.EventHandler(this.UpdateManagerForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.UpdateManagerForm_KeyDown);
            this.ResumeLayout(false);
            this.MouseMove += OnMouseMove;
        }
        #endregion
    }
}
