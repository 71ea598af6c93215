/*
 * Shows each product's downloaded, installed and downloadable versions in a list and lets the user
 * download and install updates. Load and Refresh call InitializeDownloadsList, which scans the
 * data directory for setup executables and Version.xml files, asks the web service for each
 * product's available version, and rebuilds both sourceableProducts and the list rows. Each row's
 * Tag holds a FileSystemWatcher that rewrites the row when a matching file in the product's
 * download directory is created, changed or deleted. The download button either runs installers
 * already on disk or starts a worker thread whose callbacks reach the UI through Invoke. Watchers
 * are switched off while that thread runs and switched back on when it finishes or reports an
 * exception, while a timer scrolls the status text.
 */
using MRXCommon.AssemblyManager;
using MRXCommon.CommonData;
using MRXCommon.ExceptionLog;
using MRXCommon.LanguageData;
using MRXCommon.MRXRegistry;
using MRXCommon.Utilities;
using MRXCommon.WebServiceInterface;
using Rentadex.Bellelor.Processing;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Timer = System.Windows.Forms.Timer;
using Version = MRXCommon.CommonData.Version;

namespace MRXSoftwareManager
{
    /// <summary>
    /// The list rows and sourceableProducts must stay in step, since rows are found by product type
    /// and sourceableProducts by the same key. Only the UI thread may touch controls, which is why
    /// worker-thread and watcher callbacks below go through Invoke.
    /// </summary>
    public class UpdateManagerForm : Form
    {


        #region Constructor
        /// <summary>
        /// UpdateManagerForm constructor.
        /// </summary>
        public UpdateManagerForm()
        {
            TopMost = true;

            InitializeComponent();

            mTimerCount = 0;
            mszTimerText = string.Empty;

            // Both events start unsignalled, and RunDownloadSoftwareThread resets them again
            // before each download thread is started.
            mEventStopInstallSoftwareThread = new ManualResetEvent(false);
            mEventInstallSoftwareThreadStopped = new ManualResetEvent(false);

            TopMost = false;
        }
        #endregion

        #region Events
        /// <summary>
        /// Form load event.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateManagerForm_Load(object sender, EventArgs e)
        {
            // This call sits outside the try block, so an exception while scanning the directory
            // or querying the web service is not logged here and leaves this handler.
            InitializeDownloadsList(MRXRegistry.Instance.GetDataDirectory(), currentDateFormat, mainAssembly);

            try
            {
                SetLanguages(this, new EventArgs());

                AutoResizeColumns(downloadableComponentsListView);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.UpdateManagerForm_Load", ex);
            }
        }

        /// <summary>
        /// Sets the language of the form to the specified value.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                // Each caption is looked up by a dotted key, with the English text passed
                // alongside it.
                exitButton.Text = LanguageData.Instance.GetTagFromName("MRXSoftwareManager.UpdateManagerForm.ExitButton.Text", "Exit");

                refreshButton.Text = LanguageData.Instance.GetTagFromName("MRXSoftwareManager.UpdateManagerForm.RefreshButton.Text", "Refresh");

                string tooltipText = LanguageData.Instance.GetTagFromName("MRXSoftwareManager.UpdateManagerForm.RefreshButton.ToolTipText", "Refresh List of Available Upgrades");

                toolTip.SetToolTip(refreshButton, tooltipText);

                tooltipText = LanguageData.Instance.GetTagFromName("MRXSoftwareManager.UpdateManagerForm.ExitButton.ToolTipText", "Close Window");

                toolTip.SetToolTip(exitButton, tooltipText);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// Automatically resized the columns in the specified ListView.
        /// </summary>
        /// <param name="lv"></param>
        public static void AutoResizeColumns(ListView lv)
        {
            try
            {
                // Size the columns to fit their content.
                lv.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);

                // At a minimum, the column width must be equal to the 
                // header width plus room for the SortIndicator.
                //
                ListView.ColumnHeaderCollection lvColumns = lv.Columns;

                // Example: if content sizing leaves a column 40 pixels wide and its header text
                // measures 45 pixels, then 45 + 10 = 55 exceeds 40 and the column is widened to
                // 55. Columns already wider than their header plus 10 are left alone.
                for (int columnIdx = 0; columnIdx < lvColumns.Count; ++columnIdx)
                {
                    // Measure the header width.
                    //
                    int hdrWidth = TextRenderer.MeasureText(lvColumns[columnIdx].Text, lv.Font).Width +
                    10;
                    if (hdrWidth > lvColumns[columnIdx].Width)
                    {
                        // This column will not be at its minimum width.
                        //
                        lvColumns[columnIdx].Width = hdrWidth;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.AutoResizeColumns", ex);
            }
        }

        /// <summary>
        /// Exits the application, asking for confirmation while a download is in progress.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExitButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Before any download has started the thread field is null, which yields false and
                // lets the form exit at once.
                var isDownloadSoftwareThreadAlive = downloadSoftwareThread?.IsAlive ?? false;

                if (isDownloadSoftwareThreadAlive)
                {
                    var messageBoxCaption =
                        LanguageData.Instance.GetTagFromName("MRXSoftwareManager.MessageBox.Text", "RD Manager™ Online");
                    var installationInProgressMessage =
                        LanguageData.Instance.GetTagFromName(
                            "MRXSoftwareManager.MessageBox.InstallationInProgress", "Installation in Progress");
                    var cancelOperationMessage =
                        LanguageData.Instance.GetTagFromName("MRXSoftwareManager.MessageBox.CancelOperation",
                            "Cancel Operation?");

                    var result =
                        MessageBox.Show(installationInProgressMessage + Environment.NewLine + cancelOperationMessage,
                            messageBoxCaption, MessageBoxButtons.YesNo);

                    // Answering No leaves both the thread and the form running.
                    if (result == DialogResult.Yes)
                    {
                        // The worker is aborted before Application.Exit so the download does not
                        // continue once the message loop ends.
                        downloadSoftwareThread.Abort();

                        Application.Exit();
                    }
                }
                else
                {
                    Application.Exit();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.mExitButton_Click", ex);

                // Any failure while asking still ends the application, so Exit never leaves the
                // form open after an exception.
                Application.Exit();
            }
        }

        private void RefreshButton_Click(object sender, EventArgs e)
        {
            InitializeDownloadsList(MRXRegistry.Instance.GetDataDirectory(), currentDateFormat, mainAssembly);
        }

        /// <summary>
        /// Installs previously downloaded installers or runs the software download thread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DownloadAndInstallButton_Click(object sender, EventArgs e)
        {
            try
            {
                // If there are no downloadable products and at least one installable product, directly install any pre-existing installers in their corresponding
                //  local download directories.
                //
                var isOnlyInstallOptionAvailable = sourceableProducts.All(sourceableProduct => !sourceableProduct.IsDownloadable)
                                                && sourceableProducts.Any(sourceableProduct => sourceableProduct.IsInstallable);

                if (isOnlyInstallOptionAvailable)
                {
                    // Only URLs ending in ".exe" (a case-sensitive match) are kept, and each is
                    // mapped to its file name inside the product's download directory. Example: a
                    // URL ending in Setup.exe with directory C:\Data\X gives C:\Data\X\Setup.exe.
                    var pathsOfDownloadedInstallers = sourceableProducts.SelectMany(
                        sourceableProduct => sourceableProduct.WebDownloadFileUrls
                                                              .Where(webDownloadFileUrl => webDownloadFileUrl.EndsWith(".exe"))
                                                              .Select(webDownloadExecutableFileUrl => Path.Combine(
                                                                          sourceableProduct.LocalDownloadDirectory, Path.GetFileName(webDownloadExecutableFileUrl))));

                    // The installers run one after another, because RunExecutable blocks the UI
                    // thread for up to 60 seconds per file.
                    foreach (var pathOfDownloadedInstaller in pathsOfDownloadedInstallers)
                    {
                        RunExecutable(pathOfDownloadedInstaller);
                    }
                }
                else
                {
                    RunDownloadSoftwareThread();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.mInstallButton_Click", ex);
            }
        }

        /// <summary>
        /// Launches the executable at the specified path and waits for it to exit. If this is not possible (for example, because
        ///  the executable is not meant to be run), the executable will instead be selected in Explorer and the method will wait
        ///  for Explorer to exit.
        /// </summary>
        /// <param name="executableFilePath">The path of the executable to be launched.</param>
        private void RunExecutable(string executableFilePath)
        {
            try
            {
                // Only a case-insensitive ".exe" extension is launched; any other path does
                // nothing and gets no Explorer fallback. The "?? false" covers the null that
                // GetExtension returns for a null path.
                if (Path.GetExtension(executableFilePath)?.EndsWith(".exe",
                    StringComparison.OrdinalIgnoreCase) ?? false)
                {
                    var startInfo = new ProcessStartInfo
                    {
                        FileName = executableFilePath
                    };

                    var process = new Process {StartInfo = startInfo};

                    process.Start();
                    // The wait is capped at 60000 ms, which is 60 seconds. If the installer is
                    // still running after that, control returns and the form carries on.
                    process.WaitForExit(60000);
                }
            }
            catch (Exception ex)
            {
                // The executable could not be launched. Select it in Explorer and wait for Explorer to exit instead.
                ExceptionLog.Instance.Write("UpdateManagerForm.RunExecutable", ex);

                // Explorer's "/Select," argument opens the folder with the file highlighted. This
                // fallback is outside any try block, so a failure here propagates to the caller.
                var argumentsToSelectfileFromExplorer = $@"/Select, {executableFilePath}";
                Process.Start(new ProcessStartInfo("Explorer.exe", argumentsToSelectfileFromExplorer)).WaitForExit(60000);
            }
        }

        private void UpdateDownloadAndInstallButtonState()
        {
            // With no products at all, Any is false and the button is disabled.
            downloadAndInstallButton.Enabled = sourceableProducts.Any(
                sourceableProduct => sourceableProduct.IsDownloadable || sourceableProduct.IsInstallable);

            // If there are no downloadable products and at least one installable product, the button only installs pre-existing installers
            //  in their corresponding local download directories.
            //
            var isOnlyInstallOptionAvailable = sourceableProducts.All(sourceableProduct => !sourceableProduct.IsDownloadable)
                                            && sourceableProducts.Any(sourceableProduct => sourceableProduct.IsInstallable);

            // The button text and tooltip are fixed English strings and are not looked up through
            // LanguageData.
            downloadAndInstallButton.Text = isOnlyInstallOptionAvailable ? "Install" : "Download";
            toolTip.SetToolTip(downloadAndInstallButton,
                isOnlyInstallOptionAvailable
                    ? "Installs any previously-downloaded updates which can be directly installed on this PC."
                    : "Downloads all available updates to this PC and installs any which can be directly installed on this PC.");
        }

        /// <summary>
        /// The eight sub-items are added in the same order as the columns after Product: downloaded
        /// version and date, installed version and date, available version and date, description
        /// and installer.
        /// </summary>
        private static void CreateListViewItemRow(
            ListViewItem.ListViewSubItemCollection subItems, Version downloadedVersion, Version installedVersion, Version availableVersion, string emptyVersionFallbackText, DateFormat currentDateFormat)
        {
            // A null downloaded or installed version shows the fallback text, which callers pass
            // as "N/A".
            subItems.Add(downloadedVersion?.ToString() ?? emptyVersionFallbackText);
            // The fallback replaces the date only when GetLocalTimeShortDate returns null.
            subItems.Add(Date.GetLocalTimeShortDate(downloadedVersion?.date.ConvertDateToString(currentDateFormat)) ?? emptyVersionFallbackText);

            subItems.Add(installedVersion?.ToString() ?? emptyVersionFallbackText);
            subItems.Add(Date.GetLocalTimeShortDate(installedVersion?.date.ConvertDateToString(currentDateFormat)) ?? emptyVersionFallbackText);

            // The available version is dereferenced without a null check, so callers must always
            // supply one.
            subItems.Add(availableVersion.ToString());
            subItems.Add(Date.GetLocalTimeShortDate(availableVersion.date.ConvertDateToString(currentDateFormat)));

            subItems.Add(availableVersion.description);
            subItems.Add(availableVersion.installer);
        }

        private void UpdateDownloadedVersionListViewSubItemsAndDataSource(string listViewItemKey, DateFormat currentDateFormat,
            string filePath, string fileName, Assembly mainAssembly, string missingDownloadedFileText = "N/A")
        {
            // Example: "Setup.EXE" yields extension ".EXE", trimmed to "EXE", which matches.
            // "Version.xml" matches by full name. "readme.txt" matches neither, so the row is left
            // untouched.
            bool isFileVersionFile = new[] {"EXE", "DLL"}.Any(fileVersionExtension =>
                                         string.Equals(fileVersionExtension, Path.GetExtension(fileName).TrimStart('.').ToUpper(),
                                             StringComparison.OrdinalIgnoreCase)) || string.Equals(fileName, "Version.xml",
                                         StringComparison.OrdinalIgnoreCase);

            if (isFileVersionFile)
            {
                // Single throws unless exactly one product has this type, so product types must be
                // unique across the list.
                var product =
                    sourceableProducts.Single(sourceableProduct =>
                        string.Equals(sourceableProduct.Product.ProductType, listViewItemKey)).Product;
                // The indexer finds the row by the Name that GetDownloadableComponentListViewItems
                // set to the product type.
                var listViewItemSubItems = downloadableComponentsListView.Items[listViewItemKey].SubItems;

                // Remove all existing ListViewItem.ListViewSubItem instances corresponding to downloaded/installed/available version information.
                //  The initial sub-item, which indicates the name of the product with which the downloaded file is associated,
                //  should not be removed.
                //
                for (var subItemIndex = listViewItemSubItems.Count - 1; subItemIndex > 0; subItemIndex--)
                {
                    listViewItemSubItems.RemoveAt(subItemIndex);
                }

                // The result is also stored in product.Downloaded. A deleted or missing file
                // stores null, which CreateListViewItemRow shows as the missing-file text.
                var downloadedVersion = product.Downloaded = File.Exists(filePath) ?
                    ProductVersionInformation.GetMrxVersion(mainAssembly, filePath) : null;

                CreateListViewItemRow(listViewItemSubItems, downloadedVersion, product.Installed, product.Available,
                    missingDownloadedFileText, currentDateFormat);
            }
        }

        private struct ProductFileWatcher
        {
            internal Product Product { get; }

            internal FileSystemWatcher LocalProductVersionWatcher { get; }

            internal ProductFileWatcher(
                Product product, FileSystemWatcher localProductVersionWatcher)
            {
                Product = product;
                LocalProductVersionWatcher = localProductVersionWatcher;
            }
        }

        private FileSystemWatcher CreateProductFileSystemWatcher(string listViewItemKey, DateFormat currentDateFormat,
            string localDownloadDirectory, IEnumerable<string> fileNames, Assembly mainAssembly)
        {
            Directory.CreateDirectory(localDownloadDirectory);
            // The filter is derived from the watched names. For ["Setup.exe"] it is "Setup.exe";
            // for ["a.exe", "b.exe"] it is "*.exe"; for ["a.exe", "Version.xml"] it is "*.*". The
            // directory is created first because the FileSystemWatcher constructor rejects a
            // directory that does not exist.
            var localProductVersionWatcher = new FileSystemWatcher(localDownloadDirectory,
                fileNames.Count() == 1 ? fileNames.Single() : fileNames.Select(Path.GetExtension).Distinct().Count() == 1 ? $@"*{fileNames.Select(Path.GetExtension).Distinct().Single()}" : @"*.*")
            {
                EnableRaisingEvents = true,
                IncludeSubdirectories = false
            };
            // Watcher events arrive on a thread-pool thread, and a broad filter can raise them for
            // unrelated files. The case-insensitive name check screens those out, and Invoke runs
            // the row update on the UI thread while the watcher thread waits for it.
            localProductVersionWatcher.Changed += (sender, e) =>
            {
                var fileName = e.Name;
                var isRelevantAsset = fileNames.Any(affectedFileName => string.Equals(fileName, affectedFileName, StringComparison.OrdinalIgnoreCase));

                if (isRelevantAsset)
                {
                    Invoke(new Action<string, string>((mainThreadFilePath, mainThreadFileName) =>
                    {
                        UpdateDownloadedVersionListViewSubItemsAndDataSource(listViewItemKey, currentDateFormat, mainThreadFilePath, mainThreadFileName, mainAssembly);
                        UpdateDownloadAndInstallButtonState();
                    }),
                        e.FullPath, fileName);
                }
            };
            // Created events follow the same path as Changed, so a newly downloaded file fills in
            // the row's downloaded version.
            localProductVersionWatcher.Created += (sender, e) =>
            {
                var fileName = e.Name;
                var isRelevantAsset = fileNames.Any(affectedFileName => string.Equals(fileName, affectedFileName, StringComparison.OrdinalIgnoreCase));

                if (isRelevantAsset)
                {
                    Invoke(new Action<string, string>((mainThreadFilePath, mainThreadFileName) =>
                    {
                        UpdateDownloadedVersionListViewSubItemsAndDataSource(listViewItemKey, currentDateFormat, mainThreadFilePath, mainThreadFileName, mainAssembly);
                        UpdateDownloadAndInstallButtonState();
                    }),
                        e.FullPath, fileName);
                }
            };
            // On Deleted, File.Exists is false inside the update, so the downloaded version
            // becomes null and the row shows the fallback text.
            localProductVersionWatcher.Deleted += (sender, e) =>
            {
                var fileName = e.Name;
                var isRelevantAsset = fileNames.Any(affectedFileName => string.Equals(fileName, affectedFileName, StringComparison.OrdinalIgnoreCase));

                if (isRelevantAsset)
                {
                    Invoke(new Action<string, string>((mainThreadFilePath, mainThreadFileName) =>
                    {
                        UpdateDownloadedVersionListViewSubItemsAndDataSource(listViewItemKey, currentDateFormat, mainThreadFilePath, mainThreadFileName, mainAssembly);
                        UpdateDownloadAndInstallButtonState();
                    }),
                        e.FullPath, fileName);
                }
            };

            return localProductVersionWatcher;
        }

        private IEnumerable<ListViewItem> GetDownloadableComponentListViewItems(
            IEnumerable<Product> products, Assembly mainAssembly, DateFormat currentDateFormat)
        {
            // Select is deferred, so each enumeration builds new items and new watchers;
            // InitializeDownloadsList enumerates it once with ToArray.
            return products.Select(product =>
            {
                var downloaded = product.Downloaded;
                var installed = product.Installed;
                var available = product.Available;

                var productType = product.ProductType;
                var item = new ListViewItem(productType)
                {
                    Name = productType,
                    // Check the product if it is available and not exactly installed.
                    Checked = available > (downloaded ?? installed),
                    Tag = CreateProductFileSystemWatcher(productType, currentDateFormat, available.localDownloadDirectory, available.installer.Split(Properties.Settings.Default.SourceFileDelimitationCharacter).Select(Path.GetFileName),
                        mainAssembly)
                };
                var subItems = item.SubItems;

                CreateListViewItemRow(subItems, downloaded, installed, available, "N/A", currentDateFormat);

                return item;
            });
        }

        private enum SubItem
        {
            ProductSubItem,
            InstalledVersionSubItem,
            InstalledDateSubItem,
            AvailableVersionSubItem,
            AvailableDateSubItem,
            DescriptionSubItem,
            InstallerSubItem
        }

        private static IEnumerable<Product> GetProductsFromLocalVersions(
            IEnumerable<ClassifiedVersion> classifiedLocalVersions, WebServiceInterface webServiceInterface, Assembly mainAssembly)
        {
            // The selector is deferred, so the web-service calls and any warning boxes happen only
            // when the caller enumerates, once per local version.
            return classifiedLocalVersions.Select(classifiedLocalVersion =>
                {
                    Version localVersion = classifiedLocalVersion.Version;
                    VersionType versionType = classifiedLocalVersion.VersionType;
                    // The bitness sent to the web service is that of the running process, not of
                    // the operating system.
                    var processBitness = Environment.Is64BitProcess ? 64 : 32;
                    var major = 0;
                    var minor = 0;
                    int? buildDate = null;
                    int? buildTime = null;
                    var serviceAlertCode = 0;
                    var hardwareAlertCode = 0;
                    var publicationMethod = 0;
                    var gui_version = string.Empty;
                    var error_message = string.Empty;
                    var upgradePackageFileName = string.Empty;
                    var result_message = string.Empty;

                    // All results come back through the ref parameters, which keep their defaults
                    // (0, null or empty) if the service does not set them.
                    var webServiceResponse = webServiceInterface.GetVersionRecord(localVersion.product, processBitness, ref major,
                        ref minor, ref buildDate, ref buildTime, ref serviceAlertCode, ref hardwareAlertCode, ref publicationMethod, ref gui_version,
                        ref upgradePackageFileName, ref error_message, ref result_message);

                    // A -1 response only shows a warning. A product is still built from whatever
                    // values the ref parameters hold.
                    if (webServiceResponse == -1)
                    {
                        MessageBox.Show(result_message,
                            LanguageData.Instance.GetTagFromName("MRXSoftwareManager.MessageBox.Text", "RD Manager™ Online"),
                            MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    }

                    // This is an ordinal, case-sensitive comparison against the same caption text
                    // used in the message boxes.
                    var isPcProduct = string.Equals(localVersion.product, "RD Manager™ Online");
                    // Convert.ToByte throws OverflowException for alert codes outside 0 to 255,
                    // and Convert.ToInt16 throws for values outside -32768 to 32767.
                    return new Product(
                        new Version(Convert.ToByte(serviceAlertCode), Convert.ToByte(hardwareAlertCode),
                            Convert.ToInt16(publicationMethod), Convert.ToInt16(major), Convert.ToInt16(minor),
                            upgradePackageFileName, gui_version, error_message, localVersion.product, string.Empty, buildDate, buildTime),
                        versionType == VersionType.DownloadedSetupExecutable ? localVersion : null,
                        versionType == VersionType.LocalInstalledSetupExecutable ? localVersion
                            : isPcProduct ? ProductVersionInformation.GetProductVersion(mainAssembly) : null,
                        localVersion.product, isPcProduct);
                })
                ;
        }

        private void InitializeDownloadsList(string dataDirectory, DateFormat currentDateFormat, Assembly mainAssembly)
        {
            // The search recurses through every subdirectory of the data directory. The query is
            // deferred, so Any below and the later Select each enumerate the disk and read
            // versions again.
            IEnumerable<Version> localSetupExecutableVersions = Directory.EnumerateFiles(dataDirectory,
                                            MRXCommon.Properties.Settings.Default.SetupExecutableName, SearchOption.AllDirectories)
                                        .Select(
                                            setupExecutableFilePath =>
                                                ProductVersionInformation.GetProductVersion(mainAssembly, setupExecutableFilePath));
            var isClassifiedLocalSetupExecutableVersionAvailable = localSetupExecutableVersions.Any();
            // When no setup executable is found, a single entry built from the main assembly's
            // version stands in for the locally installed product.
            IEnumerable<ClassifiedVersion> classifiedLocalSetupExecutableVersions = isClassifiedLocalSetupExecutableVersionAvailable
                ? localSetupExecutableVersions.Select(downloadedSetupExecutableVersion =>
                    new ClassifiedVersion(VersionType.DownloadedSetupExecutable, downloadedSetupExecutableVersion))
                : new[]
                {
                    new ClassifiedVersion(VersionType.LocalInstalledSetupExecutable,
                        ProductVersionInformation.GetProductVersion(mainAssembly))
                };

            // Version.xml files are classified as downloaded too. ToArray runs the web-service
            // queries once here, so the rows and sourceableProducts share one set of products.
            Product[] products = GetProductsFromLocalVersions(
                classifiedLocalSetupExecutableVersions.Concat(VersionXmlFinder.EnumerateVersionXmlFiles(dataDirectory, true).Select(filePath =>
                    new ClassifiedVersion(VersionType.DownloadedSetupExecutable,
                        Version.ReadFromXml(filePath, dataDirectory)))), WebServiceInterface.Instance, mainAssembly).ToArray();

            // This is a deferred Select over the array, so each enumeration of sourceableProducts
            // creates fresh SourceableProduct wrappers from the current products.
            sourceableProducts = products.Select(product => new SourceableProduct(product, product.Available.localDownloadDirectory,
                product.Available.installer.Split(Properties.Settings.Default.SourceFileDelimitationCharacter)));

            var downloadableComponentListViewItems =
                downloadableComponentsListView.Items;

            // The rows are cleared before the new ones are added, so a refresh never duplicates a
            // product key.
            downloadableComponentListViewItems.Clear();
            downloadableComponentListViewItems.AddRange(GetDownloadableComponentListViewItems(products, mainAssembly, currentDateFormat).ToArray());

            // The button state is recomputed after sourceableProducts is replaced, so it reflects
            // the new list.
            UpdateDownloadAndInstallButtonState();

            Refresh();
        }
        #endregion

        private void mComponentListView_ColumnWidthChanging(object sender, ColumnWidthChangingEventArgs e)
        {
        }

        /// <summary>
        /// Focuses the Form whenever the mouse enters it.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void UpdateManagerForm_MouseEnter(object sender, EventArgs e)
        {
            Focus();
        }

        private void UpdateManagerForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is set in InitializeComponent, so the form sees these keys before the
                // focused control does.
                if (e.Control)
                {
                    // Context-Sensitive Help.
                    if (e.KeyCode == Keys.F2)
                    {
                        // Tag is the string set in InitializeComponent and is used as the help
                        // context key.
                        Utilities.LaunchHelp(Tag.ToString());

                        e.Handled = true;
                    }
                    // Display Tag.
                    else if (e.KeyCode == Keys.F3)
                    {
                        MessageBox.Show(Tag.ToString(), @"Tag", MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);

                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.UpdateManagerForm_KeyDown", ex);
            }
        }

        private void ChangeFileSystemWatcherEventRaising(bool areEventsToBeRaised)
        {
            // The cast throws if any row's Tag is not a FileSystemWatcher.
            foreach (var localProductVersionWatcher in downloadableComponentsListView.Items.Cast<ListViewItem>().Select(listViewItem => ((FileSystemWatcher) listViewItem.Tag)))
            {
                localProductVersionWatcher.EnableRaisingEvents = areEventsToBeRaised;
            }
        }

        private void RunDownloadSoftwareThread()
        {
            // Watchers are switched off so that files written by the download don't trigger row
            // updates of their own; the per-file callback below updates rows itself.
            ChangeFileSystemWatcherEventRaising(areEventsToBeRaised: false);

            refreshButton.Enabled = false;
            // Refresh is re-enabled in DownloadsComplete, and this button through
            // UpdateDownloadAndInstallButtonState there. The exception callback and the catch
            // below switch only the watchers back on.
            downloadAndInstallButton.Enabled = false;

            mEventStopInstallSoftwareThread.Reset();
            mEventInstallSoftwareThreadStopped.Reset();

            var messageBoxCaption =
                LanguageData.Instance.GetTagFromName("MRXSoftwareManager.MessageBox.Text", "RD Manager™ Online");

            try
            {
                // Thread.Start takes the parameter object below, so DownloadThread.Run receives it
                // as its single argument.
                downloadSoftwareThread = new Thread(DownloadThread.Run)
                {
                    Name = "Download Software Thread"
                }
                    ;

                // Only downloadable products are passed, each as its product type, source URLs and
                // destination directory.
                downloadSoftwareThread.Start(new DownloadThread.Parameter(
                    sourceableProducts.Where(sourceableProduct => sourceableProduct.IsDownloadable)
                                      .Select(sourceableProduct => new DownloadThread.SourceFileUrlAndDestinationDirectoryPath(
                                          sourceableProduct.Product.ProductType, sourceableProduct.WebDownloadFileUrls,
                                          sourceableProduct.LocalDownloadDirectory)),
                    statusMessage =>
                    {
                        // Each status message restarts the scrolling text from its first
                        // character.
                        Invoke(new Action<string>(mainThreadStatusMessage => { StartTimer(mainThreadStatusMessage); }),
                            statusMessage);
                    }, progress =>
                    {
                        Invoke(new Action<Progress>(mainThreadProgress =>
                        {
                            // Example: 42.6 percent rounds to 43. The bar keeps its default range
                            // of 0 to 100, so the value must stay within it.
                            downloadProgressBar.Value = (int) Math.Round(mainThreadProgress.CurrentProgressPercentage);
                        }), progress);
                    },
                    message => (bool) Invoke(new Func<string, object>(
                        mainThreadMessage => DialogResult.Yes == MessageBox.Show(this, mainThreadMessage,
                                                 messageBoxCaption, MessageBoxButtons.YesNo,
                                                 MessageBoxIcon.Question)), message),
                    exception =>
                    {
                        // The exception is logged on the worker thread before the UI thread shows
                        // its message.
                        ExceptionLog.Instance.Write(exception);

                        Invoke(new Action<string>(
                            exceptionMessage =>
                            {
                                MessageBox.Show(exceptionMessage, messageBoxCaption, MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                                ChangeFileSystemWatcherEventRaising(areEventsToBeRaised: true);
                                }), exception.Message);
                    }, (downloadedFilePath, product) =>
                    {
                        // The product argument is the product type, which serves as the row key in
                        // UpdateDownloadedVersionListViewSubItemsAndDataSource.
                        Invoke(new Action<string, string>((mainThreadDownloadedFilePath,
                            mainThreadProduct) =>
                        {
                            downloadStatusLabel.Text =
                                "Successfully downloaded file: \"" + Path.GetFileName(mainThreadDownloadedFilePath) +
                                "\"!";
                            UpdateDownloadedVersionListViewSubItemsAndDataSource(mainThreadProduct,
                                currentDateFormat, mainThreadDownloadedFilePath,
                                Path.GetFileName(mainThreadDownloadedFilePath), mainAssembly);
                        }), downloadedFilePath, product);
                    }, successfullyDownloadedFilePaths =>
                    {
                        // Completion is marshalled to the UI thread so that DownloadsComplete can
                        // touch the controls and run the installers there.
                        Invoke(new Action<IEnumerable<string>>(DownloadsComplete), successfullyDownloadedFilePaths);
                    }));
            }
            catch (Exception ex)
            {
                // This catch covers only creating and starting the thread; failures inside the
                // worker arrive through the exception callback.
                ExceptionLog.Instance.Write("UpdateManagerForm.RunInstallSoftwareThread", ex);

                ChangeFileSystemWatcherEventRaising(areEventsToBeRaised: true);
            }
        }

        private void DownloadsComplete(IEnumerable<string> downloadedFilePaths)
        {
            // The timer is stopped first so that a later tick cannot overwrite the completion
            // text.
            StopTimer();

            downloadStatusLabel.Text =
                LanguageData.Instance.GetTagFromName("MRXSoftwareManager.UpdateManagerForm.UpdatingConfigurationComplete", "Complete");

            // A case-sensitive ".exe" match selects the installers, which run in turn on the UI
            // thread with up to 60 seconds each.
            foreach (var downloadedExecutablePath in downloadedFilePaths.Where(downloadedFilePath => downloadedFilePath.EndsWith(".exe")))
            {
                RunExecutable(downloadedExecutablePath);
            }

            refreshButton.Enabled = true;
            // The label is cleared right after the installers return, so the completion text shows
            // only while they run.
            downloadStatusLabel.Text = string.Empty;

            UpdateDownloadAndInstallButtonState();

            // Watchers are switched on last, after the rows have been updated by the per-file
            // callbacks.
            ChangeFileSystemWatcherEventRaising(areEventsToBeRaised: true);
        }

        public delegate void InstallSoftwareThreadFinished();

        /// <summary>
        /// Starts the timer.
        /// </summary>
        /// <param name="szText">The text of the timer.</param>
        public void StartTimer(string szText)
        {
            try
            {
                // Resetting the count makes the new text start scrolling from its first character.
                mTimerCount = 0;
                mszTimerText = szText;

                timer.Start();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.StartTimer", ex);
            }
        }

        /// <summary>
        /// Stops the timer.
        /// </summary>
        public void StopTimer()
        {
            try
            {
                timer.Stop();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.StopTimer", ex);
            }
        }

        /// <summary>
        /// Handles the Tick of the timer.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Example: "Downloading" has length 11, and a count of 3 shows "nloading" + "Dow".
                // An empty text makes the modulo divide by zero, and a null text throws; the catch
                // logs both.
                mTimerCount %= mszTimerText.Length;

                downloadStatusLabel.Text = mszTimerText.Substring(mTimerCount, mszTimerText.Length - mTimerCount) +
                                           mszTimerText.Substring(0, mTimerCount);

                // The count only grows by one per tick, and the modulo above brings it back into
                // range on the next tick.
                mTimerCount++;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("UpdateManagerForm.mTimer_Tick", ex);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. The nine columns are added in the order CreateListViewItemRow fills
        /// the sub-items. The Refresh button is created hidden, the 500 ms interval sets the scroll
        /// speed, and the Tag string feeds the Ctrl+F2 and Ctrl+F3 handlers.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(UpdateManagerForm));
            exitButton = new Button();
            refreshButton = new Button();
            downloadAndInstallButton = new Button();
            downloadableComponentsListView = new ListView();
            productHeader = new ColumnHeader();
            downloadedVersionHeader = new ColumnHeader();
            dateDownloadedPackageCreatedHeader = new ColumnHeader();
            installedVersionColumnHeader = new ColumnHeader();
            installedVersionDateCreatedColumnHeader = new ColumnHeader();
            downloadableVersionHeader = new ColumnHeader();
            downloadableVersionDateCreatedHeader = new ColumnHeader();
            descriptionHeader = new ColumnHeader();
            downloadableSourceUrlHeader = new ColumnHeader();
            timer = new Timer(components);
            downloadStatusLabel = new Label();
            toolTip = new ToolTip(components);
            downloadProgressBar = new ProgressBar();
            SuspendLayout();
            // 
            // exitButton
            // 
            exitButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            exitButton.DialogResult = DialogResult.Cancel;
            exitButton.Location = new Point(1002, 250);
            exitButton.Name = "exitButton";
            exitButton.Size = new Size(100, 23);
            exitButton.TabIndex = 4;
            exitButton.Text = "Exit";
            exitButton.UseVisualStyleBackColor = true;
            exitButton.Click += ExitButton_Click;
            // 
            // refreshButton
            // 
            refreshButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            refreshButton.Location = new Point(891, 250);
            refreshButton.Name = "refreshButton";
            refreshButton.Size = new Size(100, 23);
            refreshButton.TabIndex = 2;
            refreshButton.Text = "Refresh";
            refreshButton.UseVisualStyleBackColor = true;
            refreshButton.Visible = false;
            refreshButton.Click += RefreshButton_Click;
            // 
            // downloadAndInstallButton
            // 
            downloadAndInstallButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            downloadAndInstallButton.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            downloadAndInstallButton.ForeColor = SystemColors.ControlText;
            downloadAndInstallButton.Location = new Point(12, 246);
            downloadAndInstallButton.Name = "downloadAndInstallButton";
            downloadAndInstallButton.Size = new Size(134, 30);
            downloadAndInstallButton.TabIndex = 3;
            downloadAndInstallButton.Text = "Download";
            downloadAndInstallButton.UseVisualStyleBackColor = true;
            downloadAndInstallButton.Click += DownloadAndInstallButton_Click;
            // 
            // downloadableComponentsListView
            // 
            downloadableComponentsListView.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)
                                                     | AnchorStyles.Left)
                                                    | AnchorStyles.Right;
            downloadableComponentsListView.BackColor = Color.White;
            downloadableComponentsListView.Columns.AddRange(new ColumnHeader[] { productHeader, downloadedVersionHeader, dateDownloadedPackageCreatedHeader, installedVersionColumnHeader, installedVersionDateCreatedColumnHeader, downloadableVersionHeader, downloadableVersionDateCreatedHeader, descriptionHeader, downloadableSourceUrlHeader });
            downloadableComponentsListView.ForeColor = Color.RoyalBlue;
            downloadableComponentsListView.GridLines = true;
            downloadableComponentsListView.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            downloadableComponentsListView.HideSelection = false;
            downloadableComponentsListView.Location = new Point(14, 15);
            downloadableComponentsListView.Name = "downloadableComponentsListView";
            downloadableComponentsListView.Size = new Size(1087, 222);
            downloadableComponentsListView.TabIndex = 1;
            downloadableComponentsListView.UseCompatibleStateImageBehavior = false;
            downloadableComponentsListView.View = View.Details;
            downloadableComponentsListView.ColumnWidthChanging += mComponentListView_ColumnWidthChanging;
            // 
            // productHeader
            // 
            productHeader.Text = "Product";
            productHeader.Width = 123;
            // 
            // downloadedVersionHeader
            // 
            downloadedVersionHeader.Text = "Downloaded Version";
            downloadedVersionHeader.TextAlign = HorizontalAlignment.Right;
            downloadedVersionHeader.Width = 120;
            // 
            // dateDownloadedPackageCreatedHeader
            // 
            dateDownloadedPackageCreatedHeader.Text = "Date Created";
            dateDownloadedPackageCreatedHeader.TextAlign = HorizontalAlignment.Center;
            dateDownloadedPackageCreatedHeader.Width = 80;
            // 
            // installedVersionColumnHeader
            // 
            installedVersionColumnHeader.Text = "Installed Version";
            installedVersionColumnHeader.TextAlign = HorizontalAlignment.Right;
            installedVersionColumnHeader.Width = 120;
            // 
            // installedVersionDateCreatedColumnHeader
            // 
            installedVersionDateCreatedColumnHeader.Text = "Date Created";
            installedVersionDateCreatedColumnHeader.TextAlign = HorizontalAlignment.Center;
            installedVersionDateCreatedColumnHeader.Width = 80;
            // 
            // downloadableVersionHeader
            // 
            downloadableVersionHeader.Text = "Downloadable Version";
            downloadableVersionHeader.TextAlign = HorizontalAlignment.Right;
            downloadableVersionHeader.Width = 120;
            // 
            // downloadableVersionDateCreatedHeader
            // 
            downloadableVersionDateCreatedHeader.Text = "Date Created";
            downloadableVersionDateCreatedHeader.TextAlign = HorizontalAlignment.Center;
            downloadableVersionDateCreatedHeader.Width = 80;
            // 
            // descriptionHeader
            // 
            descriptionHeader.Text = "Description";
            descriptionHeader.Width = 160;
            // 
            // downloadableSourceUrlHeader
            // 
            downloadableSourceUrlHeader.Text = "Downloadable Source URL";
            downloadableSourceUrlHeader.Width = 200;
            // 
            // timer
            // 
            timer.Interval = 500;
            timer.Tick += Timer_Tick;
            // 
            // downloadStatusLabel
            // 
            downloadStatusLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            downloadStatusLabel.ForeColor = Color.Black;
            downloadStatusLabel.Location = new Point(407, 250);
            downloadStatusLabel.Name = "downloadStatusLabel";
            downloadStatusLabel.Size = new Size(478, 23);
            downloadStatusLabel.TabIndex = 5;
            downloadStatusLabel.Text = "...";
            // 
            // downloadProgressBar
            // 
            downloadProgressBar.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left)
                                          | AnchorStyles.Right);
            downloadProgressBar.Location = new Point(152, 250);
            downloadProgressBar.Name = "downloadProgressBar";
            downloadProgressBar.Size = new Size(249, 23);
            downloadProgressBar.Style = ProgressBarStyle.Continuous;
            downloadProgressBar.TabIndex = 6;
            // 
            // UpdateManagerForm
            // 
            AcceptButton = downloadAndInstallButton;
            AutoScaleDimensions = new SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            BackColor = Color.GhostWhite;
            CancelButton = exitButton;
            ClientSize = new Size(1113, 289);
            Controls.Add(downloadProgressBar);
            Controls.Add(downloadStatusLabel);
            Controls.Add(downloadableComponentsListView);
            Controls.Add(downloadAndInstallButton);
            Controls.Add(refreshButton);
            Controls.Add(exitButton);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new Size(742, 323);
            Name = "UpdateManagerForm";
            StartPosition = FormStartPosition.CenterScreen;
            Tag = "MRXUpdateManager.UpdateManagerForm";
            Text = "Update Manager™";
            Load += UpdateManagerForm_Load;
            KeyDown += UpdateManagerForm_KeyDown;
            ResumeLayout(false);
        }

        /// <summary>
        /// Both statics are set once, when the type is initialised. A failure here surfaces as a
        /// TypeInitializationException the first time the form is used.
        /// </summary>
        private static readonly DateFormat currentDateFormat = MRXRegistry.Instance.GetDateFormat();
        /// <summary>
        /// The path is resolved against the process's current directory, not the directory of the
        /// running executable.
        /// </summary>
        private static readonly Assembly mainAssembly = Assembly.LoadFile(Path.Combine(Directory.GetCurrentDirectory(), MRXCommon.Properties.Settings.Default.MrxManagerExecutableFileName));
        /// <summary>
        /// mTimerCount and mszTimerText are reset together by StartTimer and read by Timer_Tick.
        /// </summary>
        private int mTimerCount;
        private string mszTimerText;
        /// <summary>
        /// This stays null until the first download starts, which ExitButton_Click allows for.
        /// </summary>
        private Thread downloadSoftwareThread;
        private ManualResetEvent mEventStopInstallSoftwareThread;
        private ManualResetEvent mEventInstallSoftwareThreadStopped;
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
        private Timer timer;
        private Label downloadStatusLabel;
        private ToolTip toolTip;
        private ProgressBar downloadProgressBar;
        /// <summary>
        /// Starting with an empty sequence means button-state checks before the first load see no
        /// products and disable the button.
        /// </summary>
        private IEnumerable<SourceableProduct> sourceableProducts = Enumerable.Empty<SourceableProduct>();
        private ColumnHeader installedVersionColumnHeader;
        private ColumnHeader installedVersionDateCreatedColumnHeader;
    }
}
