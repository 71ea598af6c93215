/*
 * Shows a two-pane user control for moving usage log groups from a connected locator to the PC and
 * for managing the copies kept on disk. The left list is rebuilt whenever DirectoriesInformation
 * is assigned. Transfers and clears run on worker threads while a modal please-wait form blocks
 * the UI, and their completion callbacks return to the UI thread with Invoke to close that form
 * and refresh state. The right list shows enciphered log files from one folder, filtered by the
 * serial number in the combo box. A FileSystemWatcher keeps the combo box and that list in step
 * with files created, deleted or renamed there.
 */
using log4net;
using MRXManager.MRXData;
using MRXManager.PleaseWaitForm;
using MRXManager.Properties;
using MRXManager.SystemMessageData;
using Newtonsoft.Json;
using Rentadex.Bellelor.Data.Security.Ciphering;
using Rentadex.Bellelor.Device.Communication;
using Rentadex.Bellelor.Device.Communication.Firmware;
using Rentadex.Bellelor.Device.Communication.LogRetrieval;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Management;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Rentadex.Bellelor.Reflection;
using Rentadex.Bellelor.Linq;
using Rentadex.Bellelor.Text;

namespace MRXManager.LogRecordControls
{
    using Bellelor = Rentadex.Bellelor;
    using LanguageData = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
    using ExceptionLog = Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog;

    public partial class UsageLogGroupDirectoriesForm : UserControl
    {
        #region - @@@ -

        /// <summary>
        /// log4net logger keyed by this class. Only the transfer completion callback writes here;
        /// the other handlers write to ExceptionLog.
        /// </summary>
        private static readonly ILog exceptionLog = LogManager.GetLogger(MethodInfo.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Full path of the folder that the right-hand list reads. It joins the
        /// serialized-log-records folder and the configured usage-log-group folder name.
        /// Directory.CreateDirectory makes the folder exist as soon as the class is first
        /// initialized.
        /// </summary>
        private static readonly String usageLogGroupsDirectory = GetUsageLogGroupsDirectory(Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default);

        /// <summary>
        /// Name given to the sub-item that holds a file's path. The delete, viewer and watcher code
        /// find the path with SubItems[name] rather than by position, so they all depend on this
        /// name.
        /// </summary>
        private static readonly String filePathListViewSubItemName =
            Bellelor.Text.CasingExtensions.ToCamelCase(nameof(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.UsageLogGroupFileNameInformation.FilePath)) + "ListViewSubItem"
        ;

        /// <summary>
        /// Name given to the date sub-item. The Created watcher handler finds it by this name and
        /// parses its text back with DateTime.Parse to work out where to insert a row.
        /// </summary>
        private static readonly String fileNameDateListViewSubItemName =
            Bellelor.Text.CasingExtensions.ToCamelCase(nameof(Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.UsageLogGroupFileNameInformation.FileNameDate)) + "ListViewSubItem"
        ;

        /// <summary>
        /// Shared settings instance, read for folder names, file formats, the date regex pattern
        /// and filter format strings.
        /// </summary>
        private static readonly Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings commonSettings = Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings.Default;

        /// <summary>
        /// Built from the same parts as usageLogGroupsDirectory, but without creating the folder or
        /// taking its full path. The constructor creates it for the watcher, and the combo box
        /// manager calls receive it as the folder to scan.
        /// </summary>
        private static readonly String serializedUsageLogGroupsDirectory = Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.SerializedLogRecords), commonSettings.UsageLogGroupFolderName);

        /// <summary>
        /// Built once from the configured pattern. The disk listing and the watcher handlers reuse
        /// it to parse dates out of file names.
        /// </summary>
        private static readonly Regex fileNameDateRegex = new Regex(commonSettings.FileNameDateRegexString);

        /// <summary>
        /// Returns the absolute path after making sure the directory exists. CreateDirectory does
        /// not fail when the folder is already there.
        /// </summary>
        private static String GetUsageLogGroupsDirectory(
            Bellelor.Managers.Desktop.Rd.Online.Common.Properties.Settings settings
        ) => Directory.CreateDirectory(
            Path.Combine(
                FileManagement.GetFolderPath(FileManagement.FolderType.SerializedLogRecords),
                settings.UsageLogGroupFolderName
            )
        ).FullName;

        /// <summary>
        /// Builds a right-hand row. This ListViewItem constructor makes the first sub-item the item
        /// text, so the row shows the file's short date, and the full path rides along as a second
        /// sub-item. The list has one column, so only the date is visible. FileNameDate must have a
        /// value, because reading Value on an empty Nullable throws InvalidOperationException.
        /// </summary>
        private static ListViewItem CreateUsageLogGroupFileListViewItem(
            UsageLogGroupFileNameInformation filePathAndDate
        ) => new ListViewItem(
            new ListViewItem.ListViewSubItem[]
            {
                new ListViewItem.ListViewSubItem
                {
                    // This sub-item has to stay first so that the date is what the single column
                    // shows.
                    Name = fileNameDateListViewSubItemName,
                    Text = filePathAndDate.FileNameDate.Value.ToShortDateString(),
                },
                new ListViewItem.ListViewSubItem
                {
                    Name = filePathListViewSubItemName,
                    Text = filePathAndDate.FilePath,
                },
            },
            0
        );

        #endregion - @@@ -

        #region IMRXControlForm

        #region Fields (IMRXControlForm)

        #region - currentDeviceIntegratedFinancialSystemsSerialNumber -

        /// <summary>
        /// Backing field for the device serial. Its setter raises the change event on every
        /// assignment.
        /// </summary>
        private String currentDeviceIntegratedFinancialSystemsSerialNumber;

        #endregion - currentDeviceIntegratedFinancialSystemsSerialNumber -

        #region - directoriesInformation -

        /// <summary>
        /// Backing field for the device directory list. Changes to it are detected by reference,
        /// not by content.
        /// </summary>
        private IEnumerable<DirectoryInformation> directoriesInformation;

        #endregion - directoriesInformation -

        #region - loggedInUser -

        /// <summary>
        /// Backing field for the current user, whose privilege decides whether Clear is enabled.
        /// </summary>
        private Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User loggedInUser;

        #endregion - loggedInUser -

        #endregion Fields (IMRXControlForm)

        #region Events (IMRXControlForm)

        #region - CurrentDeviceIntegratedFinancialSystemsSerialNumberChanged -

        /// <summary>
        /// Subscribed in the constructor. Its handler refreshes the serial number combo box from
        /// the old and new values.
        /// </summary>
        internal event Bellelor.EventArguments.PropertyChangedEventArgs<String>.PropertyChangedEvent CurrentDeviceIntegratedFinancialSystemsSerialNumberChanged;

        #endregion - CurrentDeviceIntegratedFinancialSystemsSerialNumberChanged -

        #region - DirectoriesInformationChanged -

        /// <summary>
        /// Subscribed in the constructor. Its handler refills the left-hand list and updates the
        /// transfer and clear items.
        /// </summary>
        internal event Bellelor.EventArguments.PropertyChangedEventArgs<IEnumerable<DirectoryInformation>>.PropertyChangedEvent DirectoriesInformationChanged;

        #endregion - DirectoriesInformationChanged -

        #region - LoggedInUserChanged -

        /// <summary>
        /// Subscribed in the constructor. Its handler only re-evaluates whether Clear may be
        /// enabled.
        /// </summary>
        internal event Bellelor.EventArguments.PropertyChangedEventArgs<Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User>.PropertyChangedEvent LoggedInUserChanged;

        #endregion - LoggedInUserChanged -

        #endregion Events (IMRXControlForm)

        #region Properties (IMRXControlForm)

        #region - CurrentDeviceIntegratedFinancialSystemsSerialNumber -

        /// <summary>
        /// Serial number of the connected device. Unlike the other two properties, there is no
        /// equality check, so assigning the same value again still makes the combo box refresh.
        /// </summary>
        public String CurrentDeviceIntegratedFinancialSystemsSerialNumber
        {
            get => this.currentDeviceIntegratedFinancialSystemsSerialNumber;
            set
            {
                String oldValue = this.currentDeviceIntegratedFinancialSystemsSerialNumber;
                this.currentDeviceIntegratedFinancialSystemsSerialNumber = value;
                this.CurrentDeviceIntegratedFinancialSystemsSerialNumberChanged?.Invoke(this, new Bellelor.EventArguments.PropertyChangedEventArgs<String>(oldValue, value));
            }
        }

        #endregion - CurrentDeviceIntegratedFinancialSystemsSerialNumber -

        #region - DirectoriesInformation -

        /// <summary>
        /// Directories reported by the device. The setter compares old and new with reference
        /// inequality. A new sequence with the same contents therefore raises the event, while
        /// assigning the same instance again does not. Callers should assign a non-null sequence,
        /// because the handler enumerates it with Select.
        /// </summary>
        internal IEnumerable<DirectoryInformation> DirectoriesInformation
        {
            get => this.directoriesInformation;
            set
            {
                IEnumerable<DirectoryInformation> oldValue = this.directoriesInformation;
                this.directoriesInformation = value;
                if (oldValue != value)
                {
                    this.DirectoriesInformationChanged?.Invoke(this, new Bellelor.EventArguments.PropertyChangedEventArgs<IEnumerable<DirectoryInformation>>(oldValue, value));
                }
            }
        }

        #endregion - DirectoriesInformation -

        #region - LoggedInUser -

        /// <summary>
        /// The logged-in user. Assigning an object that compares unequal with != raises
        /// LoggedInUserChanged, which re-evaluates the Clear button.
        /// </summary>
        internal Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User LoggedInUser
        {
            get => this.loggedInUser;
            set
            {
                Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User oldValue = this.loggedInUser;
                this.loggedInUser = value;
                if (oldValue != value)
                {
                    this.LoggedInUserChanged?.Invoke(this, new Bellelor.EventArguments.PropertyChangedEventArgs<Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User>(oldValue, value));
                }
            }
        }

        #endregion - LoggedInUser -

        #endregion Properties (IMRXControlForm)

        #endregion IMRXControlForm

        private String mszDataLoggingFilterText;

        /// <summary>
        /// Please-wait forms created once by the Initialize methods and then reused. Each is shown
        /// modally while its worker thread runs and closed by the matching completion method. Each
        /// is replaced with a new form when showing it throws ObjectDisposedException.
        /// </summary>
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitClearDataLogForm;
        private PleaseWaitForm.PleaseWaitForm mPleaseWaitTransferDataLogForm;

        private MenuForm.MenuForm mMenuForm;

        /// <summary>
        /// Exposes the Transfer button so that code outside this control can reach it.
        /// </summary>
        public ToolStripButton DataLoggingTransferToolStripButton
        {
            get { return this.mDataLoggingTransferToolStripButton; }
            set { this.mDataLoggingTransferToolStripButton = value; }
        }

        /// <summary>
        /// Exposes the Transfer ALL menu item in the same way.
        /// </summary>
        public ToolStripMenuItem DataLoggingMRXTransferAllToolStripMenuItem
        {
            get { return this.mDataLoggingMRXTransferAllToolStripMenuItem; }
            set { this.mDataLoggingMRXTransferAllToolStripMenuItem = value; }
        }

        public String Headers { get; set; }
        public String Logs { get; set; }

        /// <summary>
        /// Enciphers and deciphers file names. The disk listing, the watcher handlers, the combo
        /// box manager and the transfer thread all receive this instance. The constructor sets it
        /// before the control loads.
        /// </summary>
        public VigenereCipherer FileNameCipherer { get; set; }

        /// <summary>
        /// Order matters here. InitializeComponent must run first, because it creates the watcher
        /// and menu items that are configured next. The change handlers are subscribed before
        /// anything assigns the properties, so the very first assignment already updates the UI.
        /// </summary>
        public UsageLogGroupDirectoriesForm(
            MenuForm.MenuForm menuForm,
            VigenereCipherer fileNameEnchipher
        )
        {
            this.InitializeComponent();
            var settings = commonSettings;
            // Replaces the designer's "*.json" filter with the configured name pattern plus the
            // extension, so only usage log group files raise watcher events.
            this.usageLogGroupsFileSystemWatcher.Filter = settings.SerializedUsageLogGroupsFileNameFormat + "." + settings.SerializedLogRecordFileFormat;
            // The watcher needs a folder that exists. CreateDirectory guarantees that and returns
            // the folder's full path.
            this.usageLogGroupsFileSystemWatcher.Path =
                Directory.CreateDirectory(serializedUsageLogGroupsDirectory).FullName
            ;
            this.CurrentDeviceIntegratedFinancialSystemsSerialNumberChanged += this.UsageLogGroupDirectoriesForm_CurrentDeviceIntegratedFinancialSystemsSerialNumberChanged;
            this.DirectoriesInformationChanged += this.UsageLogGroupDirectoriesForm_DirectoriesInformationChanged;
            this.LoggedInUserChanged += this.UsageLogGroupDirectoriesForm_LoggedInUserChanged;

            try
            {
                // Transfer, delete and view stay off until a device list arrives or files are
                // selected; the event handlers turn them on later.
                this.mDataLoggingMRXTransferSelectedToolStripMenuItem.Enabled
                    = this.mDataLoggingMRXTransferAllToolStripMenuItem.Enabled
                    = this.deleteLocalUsageLogsToolStripButton.Enabled
                    = this.mDataLoggingDataCollectorToolStripButton.Enabled
                    = false;

                this.FileNameCipherer = fileNameEnchipher;

                // The wait forms are built here so that they exist before any transfer or clear
                // can run.
                this.InitializeClearDataLogThread();
                this.InitializeTransferDataLogThread();
                this.mMenuForm = menuForm;
            }
            catch (Exception ex)
            {
                // Any failure during setup is logged instead of thrown, so the control keeps
                // whatever state it had reached.
                ExceptionLog.Instance.Write(
                    "DataLogForm.DataLogForm",
                    ex
                );
            }
        }

        /// <summary>
        /// Passes the old and new device serial to the combo box manager, together with the
        /// cipherer, the date suffix filter, the file extension and the folder, so it can refresh
        /// the combo box entries and selection.
        /// </summary>
        private void UsageLogGroupDirectoriesForm_CurrentDeviceIntegratedFinancialSystemsSerialNumberChanged(
            Object sender,
            Bellelor.EventArguments.PropertyChangedEventArgs<String> e
        ) => IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.UpdateContentAndSelection(
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox,
            e.OldValue,
            e.CurrentValue,
            this.FileNameCipherer,
            commonSettings.FileNameDateSuffixFilter,
            commonSettings.SerializedLogRecordFileFormat,
            serializedUsageLogGroupsDirectory
        );

        /// <summary>
        /// Rebuilds the left list from the new directories. Each row shows the directory date as a
        /// short date string and keeps its DirectoryInformation in Tag, which the transfer later
        /// reads back. Transfer and Transfer ALL are enabled only when at least one row exists, so
        /// an empty sequence disables both. Clear is re-evaluated because it also depends on the
        /// row count.
        /// </summary>
        private void UsageLogGroupDirectoriesForm_DirectoriesInformationChanged(
            Object sender,
            Bellelor.EventArguments.PropertyChangedEventArgs<IEnumerable<DirectoryInformation>> e
        )
        {
            var availableUsageLogDirectoriesListViewItems =
                this.availableUsageLogDirectoriesListView.Items
            ;

            // Clearing first stops rows from an earlier device listing from being kept beside the
            // new ones.
            availableUsageLogDirectoriesListViewItems.Clear();
            availableUsageLogDirectoriesListViewItems.AddRange(
                e.CurrentValue.Select(
                    (DirectoryInformation directoryInformation) => new ListViewItem(
                        directoryInformation.DirectoryDateTime.ToShortDateString()
                    )
                    {
                        // The DirectoryInformation Tag is used to locate the directory on the instrument.
                        Tag = directoryInformation,
                    }
                ).ToArray()
            );

            var hasItems = availableUsageLogDirectoriesListViewItems.Count > 0;

            this.mDataLoggingTransferToolStripButton.Enabled =
            this.mDataLoggingMRXTransferAllToolStripMenuItem.Enabled
                = hasItems;

            this.UpdateClearUsageLogsToolStripButtonEnabledState();
        }

        /// <summary>
        /// A different user may have a different privilege, so only the Clear state needs updating.
        /// </summary>
        private void UsageLogGroupDirectoriesForm_LoggedInUserChanged(
            Object sender,
            Bellelor.EventArguments.PropertyChangedEventArgs<Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User> e
        ) => this.UpdateClearUsageLogsToolStripButtonEnabledState();

        /// <summary>
        /// On load, fills the serial combo box from the files in the serialized folder, then
        /// applies the translated texts.
        /// </summary>
        private void DataLogForm_Load(
            Object sender,
            EventArgs e
        )
        {
            IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.InitializeContent(
                this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox,
                commonSettings.SerializedLogRecordFileFormat,
                this.FileNameCipherer,
                true,
                serializedUsageLogGroupsDirectory
            );
            try
            {
                // If translation fails, the error is logged and the designer texts remain.
                this.SetLanguages(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.DataLogForm_Load",
                    ex
                );
            }
        }

        /// <summary>
        /// Looks up each visible text and tooltip in the language data by a fixed key, falling back
        /// to the English default given beside it. An exception stops at the failing lookup:
        /// controls already set keep their new text and the rest keep what they had.
        /// </summary>
        public void SetLanguages(
            Object sender,
            EventArgs e
        )
        {
            try
            {
                this.mDataLoggingMRXToolStripLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingMRXToolStripLabel.Text", "Locator");
                this.mDataLoggingPCToolStripLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingPCToolStripLabel.Text", "PC");

                this.mDataLoggingTransferToolStripButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingTransferToolStripButton.Text", "Transfer");
                this.mDataLoggingTransferToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingTransferToolStripButton.ToolTipText", "Transfer Data Logs from the Locator to the PC");

                this.mDataLoggingMRXTransferSelectedToolStripMenuItem.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingMRXTransferSelectedToolStripMenuItem.Text", "Selected Logs Only");
                this.mDataLoggingMRXTransferSelectedToolStripMenuItem.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingMRXTransferSelectedToolStripMenuItem.ToolTipText", "Transfer Selected Data Logs from the Locator to the PC");
                this.mDataLoggingMRXTransferAllToolStripMenuItem.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingMRXTransferAllToolStripMenuItem.Text", "All Logs");
                this.mDataLoggingMRXTransferAllToolStripMenuItem.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingMRXTransferAllToolStripMenuItem.ToolTipText", "Transfer ALL Data Logs from the Locator to the PC");

                this.clearUsageLogsToolStripButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingClearToolStripButton.Text", "Clear");
                this.clearUsageLogsToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingClearToolStripButton.ToolTipText", "Authorised Users may Delete ALL Data Logs stored within the Locator (Not Reversible)");

                this.mDataLoggingPCToolStripLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingPCToolStripLabel.Text", "PC");

                this.deleteLocalUsageLogsToolStripButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingDeleteToolStripButton.Text", "Delete");
                this.deleteLocalUsageLogsToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingDeleteToolStripButton.ToolTipText", "Delete Selected Data Log(s) from the PC");

                this.mDataLoggingPCViewToolStripMenuItem.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingPCViewToolStripMenuItem.Text", "View");
                this.mDataLoggingPCViewToolStripMenuItem.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingPCViewToolStripMenuItem.ToolTipText", "View Selected Data Log(s)");

                this.mDataLoggingPCDeleteToolStripMenuItem.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingPCDeleteToolStripMenuItem.Text", "Delete");
                this.mDataLoggingPCDeleteToolStripMenuItem.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingPCDeleteToolStripMenuItem.ToolTipText", "Delete Selected Data Log(s) from the PC");

                this.mDataLoggingDataCollectorToolStripButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingDataCollectorToolStripButton.Text", "View");
                this.mDataLoggingDataCollectorToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.DataLoggingDataCollectorToolStripButton.ToolTipText", "View Selected in Data Collector");

                // The label text and its tooltip share one translated string.
                this.integratedFinancialSystemsToolStripLabel.Text
                    = this.integratedFinancialSystemsToolStripLabel.ToolTipText
                    = LanguageData.LanguageData.Instance.GetTagFromName(
                        @"MRXManager.DataLogForm.IntegratedFinancialSystemsToolStripLabel.Text",
                        @"Serial Number:"
                    );
            }
            catch (Exception error)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.SetLanguages",
                    error
                );
            }
        }

        /// <summary>
        /// Clearing erases the logs on the device. So Clear is enabled only when three things hold:
        /// a user is set ("is Object" is a null test), that user's Privilege equals "ENABLED"
        /// ignoring case, and the left list has at least one row. For example, a user with
        /// "enabled" and two rows enables it, while the same user with no rows does not.
        /// </summary>
        internal void UpdateClearUsageLogsToolStripButtonEnabledState()
        {
            var loggedInUser = this.LoggedInUser;

            this.clearUsageLogsToolStripButton.Enabled =
                loggedInUser is Object &&
                String.Equals(
                    loggedInUser.Privilege,
                    "ENABLED",
                    StringComparison.OrdinalIgnoreCase
                ) &&
                this.availableUsageLogDirectoriesListView.Items.Count > 0
            ;
        }

        /// <summary>
        /// The toolbar and context-menu view and delete actions all act on the selected files, so
        /// all four follow whether anything is selected in the right list.
        /// </summary>
        private void UpdateDeleteAndViewButtonEnableStates()
        {
            var isSelectedItem = this.usageLogGroupsFileListView.SelectedItems.Count > 0;
            foreach (var toolStripItem in
                new ToolStripItem[]
                {
                    this.mDataLoggingDataCollectorToolStripButton,
                    this.deleteLocalUsageLogsToolStripButton,
                    this.mDataLoggingPCDeleteToolStripMenuItem,
                    this.mDataLoggingPCViewToolStripMenuItem,
                }
            )
            {
                toolStripItem.Enabled = isSelectedItem;
            };
        }

        /// <summary>
        /// Rebuilds the right list from disk for the serial typed or selected in the combo box.
        /// That serial is declassified and enciphered, then slotted into the filter format along
        /// with the file name format and the extension, so the file system does the first
        /// filtering. Each match is deciphered only to test it against the date regex; the parser
        /// still receives the enciphered path. Rows are sorted by date in ascending order, so the
        /// oldest file comes first.
        /// </summary>
        private void PopulateUsageLogGroupsFileListViewFromDisk()
        {
            var items = this.usageLogGroupsFileListView.Items;
            // Clearing also removes the selection, which is why the button states are refreshed at
            // the end.
            items.Clear();

            var fileNameDateRegexLocal = fileNameDateRegex;

            {
                items.AddRange(
                    Directory.EnumerateFiles(
                        usageLogGroupsDirectory,
                        String.Format(
                            commonSettings.TimeStampedLocatorFileFilterFormatString,
                            this.FileNameCipherer.Encipher(
                                IntegratedFinancialSystemsSerialNumberConverter.CreateDeclassifiedIntegratedFinancialSystemsSerialNumber(this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.Text)
                            ),
                            commonSettings.SerializedUsageLogGroupsFileNameFormat,
                            commonSettings.SerializedLogRecordFileFormat
                        ),
                        SearchOption.TopDirectoryOnly
                    ).Select(
                        (String filePath) => new
                        {
                            filePath = filePath,
                            DecipheredFilePath = Path.Combine(
                                Path.GetDirectoryName(filePath),
                                this.FileNameCipherer.Decipher(Path.GetFileNameWithoutExtension(filePath)) + Path.GetExtension(filePath)
                            ),
                        }
                    ).Where(
                        (filePathAndDecipheredFilePath) => fileNameDateRegexLocal.IsMatch(filePathAndDecipheredFilePath.DecipheredFilePath)
                    ).Select(
                        (filePathAndDecipheredFilePath) => UsageLogGroupJsonFileNameDataExtractor.ParseFileNameInformation(
                            filePathAndDecipheredFilePath.filePath,
                            this.FileNameCipherer,
                            null,
                            fileNameDateRegexLocal
                        )
                    ).OrderBy(
                        (filePathAndDate) => filePathAndDate.FileNameDate
                    ).Select(
                        CreateUsageLogGroupFileListViewItem
                    ).ToArray()
                );
            }

            // After a rebuild nothing is selected, so view and delete become disabled.
            this.UpdateDeleteAndViewButtonEnableStates();
        }

        /// <summary>
        /// When rows are selected, this switches to Selected mode and replaces MRXDragAndDropList
        /// with the selected rows' date texts. When none are selected, it switches to All mode.
        /// Either way the transfer runs.
        /// </summary>
        private void mDataLoggingTransferToolStripButton_Click(
            Object sender,
            EventArgs e
        )
        {
            try
            {
                // If nothing is selected then we transfer all the files in the list, else....
                if (this.availableUsageLogDirectoriesListView.SelectedIndices.Count > 0)
                {
                    LoggingData.Instance.DataLog.TransferMode = TransferMode.Selected;
                    LoggingData.Instance.DataLog.MRXDragAndDropList.Clear();
                    foreach (int index in this.availableUsageLogDirectoriesListView.SelectedIndices)
                    {
                        LoggingData.Instance.DataLog.MRXDragAndDropList.Add(this.availableUsageLogDirectoriesListView.Items[index].Text);
                    }
                }
                else
                {
                    LoggingData.Instance.DataLog.TransferMode = TransferMode.All;
                }

                this.RunTransferDataLogThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingTransferToolStripButton_Click",
                    ex
                );
            }
        }

        /// <summary>
        /// Starts UsageLogTransferThread on a new thread, then blocks the UI with the modal wait
        /// form until the completion callback closes it. The directories sent are every row in All
        /// mode or when nothing is selected, and only the selected rows otherwise; each comes from
        /// the row's Tag. The callbacks are called from the worker thread and use Invoke so that
        /// controls are only touched on the UI thread.
        /// </summary>
        private void RunTransferDataLogThread()
        {
            // Read before the try block, so the limit is fixed for this run.
            var maximumUsageLogGroupsPerRead = Settings.Default.MaximumUsageLogGroupsPerRead;
            try
            {
                // The lambda casts the thread's object argument back to the Parameter that is
                // passed to Start.
                var transferThread = new Thread(
                    flexibleThread =>
                        MRXThread.UsageLogTransferThread.Run((MRXThread.UsageLogTransferThread.Parameter)flexibleThread)
                )
                {
                    Name = "Transfer Data Logs",
                };

                // In "All" mode, or if nothing is selected, every listed directory is sent.
                // Otherwise only the selected ones are sent. Each item's Tag holds the DirectoryInformation assigned
                // in UsageLogGroupDirectoriesForm_DirectoriesInformationChanged.
                var directoryInformation = (
                    (LoggingData.Instance.DataLog.TransferMode == TransferMode.All || this.availableUsageLogDirectoriesListView.SelectedItems.Count == 0) ?
                        this.availableUsageLogDirectoriesListView.Items.Cast<ListViewItem>() :
                        this.availableUsageLogDirectoriesListView.SelectedItems.Cast<ListViewItem>()
                    ).Select(
                        (listViewItem) => (DirectoryInformation)listViewItem.Tag
                    ).ToArray();

                // Sets the progress bar to the percentage rounded by Convert.ToInt32 and shows two
                // decimals in the tooltip. For example, 37.456 gives a bar value of 37 and the
                // tooltip "37.46%".
                var progressReportMethod = new Action<Bellelor.Processing.Progress>(
                    (progress) =>
                        this.Invoke(
                            new Action<Bellelor.Processing.Progress>(
                                (mainThreadProgress) => {
                                    this.usageLogGroupTransferToolStripProgressBar.Value = Convert.ToInt32(mainThreadProgress.CurrentProgressPercentage);
                                    this.usageLogGroupTransferToolStripProgressBar.ToolTipText = $"{mainThreadProgress.CurrentProgressPercentage:#.00}%";
                                }
                            ),
                            progress
                        )
                );

                // Runs on the UI thread once the worker ends. A non-null exception is logged and
                // shown in the system messages. In every case TransferDataLogComplete then closes
                // the wait form and refreshes the list.
                var completionMethod = new Action<Exception>(
                    (exception) => {
                        this.Invoke(
                            new Action<Exception>(
                                (mainThreadException) => {
                                    if (mainThreadException is Exception)
                                    {
                                        exceptionLog.Error(mainThreadException.Message, mainThreadException);
                                        SystemMessageData.SystemMessageData.Instance.Text(mainThreadException.Message, SystemMessageData.SystemMessageData.Message.Error);
                                    }

                                    this.TransferDataLogComplete();
                                }
                            ),
                            exception
                        );
                    }
                );

                // The read direction, the firmware version parsed from the connection manager and
                // the cipherer are captured here on the UI thread and passed to the worker inside
                // the parameter.
                var readDirection = Properties.Settings.Default.UsageLogGroupReadDirection;

                var deviceFirmwareVersion = VersionCommands.ParseOverallFirmwareVersion(ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.OverallVersion);

                var fileNameDecipherer = this.FileNameCipherer;

                // A configured maximum of zero or less means no per-read limit and becomes null.
                // For example, 0 passes null, while 25 passes 25.
                Nullable<UInt32> MaximumUsageLogGroupsPerRead =
                    maximumUsageLogGroupsPerRead <= 0 ?
                        default(Nullable<UInt32>) :
                    maximumUsageLogGroupsPerRead
                ;

                // The worker starts before ShowDialog. ShowDialog does not return until the
                // completion callback closes the form.
                transferThread.Start(
                    new MRXThread.UsageLogTransferThread.Parameter(
                        directoryInformation,
                        progressReportMethod,
                        completionMethod,
                        readDirection,
                        deviceFirmwareVersion,
                        fileNameDecipherer,
                        MaximumUsageLogGroupsPerRead
                    )
                );

                // The wait form's text is fetched from the language data again before each
                // display.
                var text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.UploadingDataLogs", "Uploading Data Logs");
                this.mPleaseWaitTransferDataLogForm.SetText(text);
                this.mPleaseWaitTransferDataLogForm.ShowDialog();
            }
            catch (ObjectDisposedException error) // this is expected if you close the form whist it is loading
            {
                // A new wait form replaces the disposed one and is shown with the same uploading
                // text.
                ExceptionLog.Instance.Write(
                    "DataLogForm.RunTransferDataLogThread",
                    error
                );
                this.mPleaseWaitTransferDataLogForm = new PleaseWaitForm.PleaseWaitForm();

                var text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.UploadingDataLogs", "Uploading Data Logs");
                this.mPleaseWaitTransferDataLogForm.SetText(text);
                this.mPleaseWaitTransferDataLogForm.ShowDialog();
            }
            catch (Exception error)
            {
                // Any other failure is only logged, and no wait form is shown.
                ExceptionLog.Instance.Write(
                    "DataLogForm.RunTransferDataLogThread",
                    error
                );
            }
        }

        /// <summary>
        /// Context-menu version of the transfer. It does nothing unless rows are selected; then it
        /// sets Selected mode, refills MRXDragAndDropList with the selected date texts and starts
        /// the transfer.
        /// </summary>
        private void mDataLoggingMRXTransferSelectedToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // If nothing is selected then we transfer all the files in the list, else....
                if (this.availableUsageLogDirectoriesListView.SelectedIndices.Count > 0)
                {
                    LoggingData.Instance.DataLog.TransferMode = TransferMode.Selected;
                    LoggingData.Instance.DataLog.MRXDragAndDropList.Clear();
                    foreach (int index in this.availableUsageLogDirectoriesListView.SelectedIndices)
                    {
                        LoggingData.Instance.DataLog.MRXDragAndDropList.Add(this.availableUsageLogDirectoriesListView.Items[index].Text);
                    }

                    this.RunTransferDataLogThread();
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingMRXTransferSelectedToolStripMenuItem_Click",
                    ex
                );
            }
        }

        private void mDataLoggingMRXTransferAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // "All" mode leaves MRXDragAndDropList as it is. RunTransferDataLogThread sends
                // every listed directory in this mode, whatever is selected.
                LoggingData.Instance.DataLog.TransferMode = TransferMode.All;

                // Any error from starting the transfer is logged under this handler's name.
                this.RunTransferDataLogThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingMRXTransferAllToolStripMenuItem_Click",
                    ex
                );
            }
        }

        /// <summary>
        /// Clear button handler. The confirmation and the thread start happen in
        /// RunClearDataLogThread; any error that escapes it is logged here.
        /// </summary>
        private void ClearUsageLogsToolStripButton_Click(
            Object sender,
            EventArgs e
        )
        {
            try
            {
                this.RunClearDataLogThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingClearToolStripButton_Click",
                    ex
                );
            }
        }

        /// <summary>
        /// Asks for a Yes/No confirmation first, because erasing the device logs cannot be undone.
        /// On Yes, it starts DataLogClearThread with a completion callback and the parsed firmware
        /// version, then shows the modal wait form until that callback closes it. On No, nothing
        /// happens.
        /// </summary>
        private void RunClearDataLogThread()
        {
            try
            {
                var eraseAllLogData = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.EraseAllLogData", "Do You Want to Erase ALL Log Data?");
                var operationNotReversible = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.OperationNotReversible", "Please Note This Operation is NOT Reversible");
                // The title falls back to the executing assembly's name when no translation
                // exists.
                var messageBoxTitle = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.Text", Assembly.GetExecutingAssembly().GetName().Name);
                if (MessageBox.Show(eraseAllLogData + Environment.NewLine + Environment.NewLine + operationNotReversible, messageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
                {
                    var clearLogThread = new Thread(
                        i =>
                            MRXManager.MRXThread.DataLogClearThread.Run((MRXManager.MRXThread.DataLogClearThread.Parameter)i)
                    )
                    {
                        Name = "Clear Thread",
                    };

                    var clearParameter = new MRXManager.MRXThread.DataLogClearThread.Parameter(
                        (Boolean wasDeletionSuccessful) =>
                        {
                            // The callback runs on the clear thread, and Invoke needs a window
                            // handle. When no handle exists, the result is dropped and the UI is
                            // not updated.
                            if (this.IsHandleCreated)
                            {
                                this.Invoke(
                                    new Action<Boolean>(this.ClearDeviceUsageLogsComplete),
                                    wasDeletionSuccessful
                                );
                            }
                        },
                        VersionCommands.ParseOverallFirmwareVersion(
                            ConnectionManager.ConnectionManager.Instance.MRXFirmwareVersion.OverallVersion
                        )
                    );

                    clearLogThread.Start(clearParameter);

                    var deleteText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.ClearingDataLogDirectory", "Clearing Data Logs");
                    this.mPleaseWaitClearDataLogForm.SetText(deleteText);
                    this.mPleaseWaitClearDataLogForm.ShowDialog();
                }
            }
            catch (ObjectDisposedException error) // this is expected if you close the form whist it is loading
            {
                // Same recovery as for transfers: the disposed wait form is replaced and shown.
                ExceptionLog.Instance.Write("DataLogForm.RunClearDataLogThread", error);
                this.mPleaseWaitClearDataLogForm = new PleaseWaitForm.PleaseWaitForm();

                var deleteText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.ClearingDataLogDirectory", "Clearing Data Logs");
                this.mPleaseWaitClearDataLogForm.SetText(deleteText);
                this.mPleaseWaitClearDataLogForm.ShowDialog();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.RunClearDataLogThread",
                    ex
                );
            }
        }
        #region EventHandlers (DeleteLocalUsageLogsToolStripButton)

        /// <summary>
        /// Deletes the selected files from disk after a Yes/No confirmation. Each file is handled
        /// separately. On IOException or UnauthorizedAccessException the error is shown and logged
        /// and the row stays; the access error also shows a hint about running as Administrator. On
        /// success, the file's row is removed.
        /// </summary>
        private void DeleteLocalUsageLogsToolStripButton_Click(
            Object sender,
            EventArgs e
        )
        {
            var languageDataInstance = LanguageData.LanguageData.Instance;
            // The entry assembly's name serves both as the fallback title and in the Administrator
            // hint.
            var applicationName = Assembly.GetEntryAssembly().GetName().Name;
            var messageBoxTitle = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.MessageBox.Text", applicationName);
            if (MessageBox.Show(
                this,
                languageDataInstance.GetTagFromName("MRXManager.MessageBox.DeleteData", "Delete Data?"),
                messageBoxTitle,
                MessageBoxButtons.YesNo
            ) == DialogResult.Yes)
            {
                Action<String, SystemMessageData.SystemMessageData.Message> ShowMessageBox = SystemMessageData.SystemMessageData.Instance.Text;
                // Writes the exception's message and its stack trace as two separate log entries.
                Action<Exception> logStackTrace =
                    (Exception exception) =>
                    {
                        Action<String> exceptionLogAction = ExceptionLog.Instance.Write;
                        exceptionLogAction(exception.Message);
                        exceptionLogAction(exception.StackTrace);
                    };
                foreach (var listViewItem in this.usageLogGroupsFileListView.SelectedItems.Cast<ListViewItem>())
                {
                    var filePath = listViewItem.SubItems[filePathListViewSubItemName].Text;
                    try
                    {
                        File.Delete(filePath);
                    }
                    catch (IOException error)
                    {
                        ShowMessageBox(error.Message, SystemMessageData.SystemMessageData.Message.Error);
                        logStackTrace(error);
                        // continue skips the row removal, so the list still shows any file that
                        // could not be deleted.
                        continue;
                    }
                    catch (UnauthorizedAccessException error)
                    {
                        ShowMessageBox(error.Message, SystemMessageData.SystemMessageData.Message.Error);
                        ShowMessageBox("Try running the application as an Administrator (shift + right-click on \"" + applicationName + "\" and select \"Run as Administrator\").", SystemMessageData.SystemMessageData.Message.Information);
                        logStackTrace(error);
                        continue;
                    }
                    this.usageLogGroupsFileListView.Items.Remove(listViewItem);
                }
            }
        }

        #endregion EventHandlers (DeleteLocalUsageLogsToolStripButton)

        #region EventHandlers (UsageLogGroupsFileListView)

        /// <summary>
        /// The context-menu View item reuses the toolbar View handler.
        /// </summary>
        private void mDataLoggingPCViewToolStripMenuItem_Click(
            Object sender,
            EventArgs e
        )
        {
            try
            {
                this.mDataLoggingDataCollectorToolStripButton_Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingPCViewToolStripMenuItem_Click",
                    ex
                );
            }
        }

        /// <summary>
        /// The context-menu Delete item reuses the toolbar Delete handler, including its
        /// confirmation.
        /// </summary>
        private void mDataLoggingPCDeleteToolStripMenuItem_Click(
            Object sender,
            EventArgs e
        )
        {
            try
            {
                this.DeleteLocalUsageLogsToolStripButton_Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingPCDeleteToolStripMenuItem_Click",
                    ex
                );
            }
        }

        /// <summary>
        /// Double-clicking a file opens the selection in the data collector. The called handler
        /// already catches and reports its own errors.
        /// </summary>
        private void UsageLogGroupsFileListView_DoubleClick(
            Object sender,
            EventArgs e
        )
        {
            try
            {
                this.mDataLoggingDataCollectorToolStripButton_Click(sender, e);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingPCListView_DoubleClick",
                    ex
                );

                var dataCollectorErrorRunningDataCollector = LanguageData.LanguageData.Instance.GetTagFromName("DataLogForm.ErrorRunningDataCollector", "Error Running Data Collector");
                SystemMessageData.SystemMessageData.Instance.Text(dataCollectorErrorRunningDataCollector, SystemMessageData.SystemMessageData.Message.Error);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
            }
        }

        #endregion EventHandlers (UsageLogGroupsFileListView)

        #region EventHandlers (UsageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox)

        /// <summary>
        /// Records the chosen serial in LoggingData.DisplaySerialNumber, or null when nothing is
        /// selected, and reloads the right list for it.
        /// </summary>
        private void UsageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox_SelectedIndexChanged(
            Object sender,
            EventArgs e
        )
        {
            var serialNumberLogging = LoggingData.Instance;
            serialNumberLogging.DisplaySerialNumber = this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem?.ToString();

            this.PopulateUsageLogGroupsFileListViewFromDisk();
        }

        #endregion EventHandlers (UsageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox)

        #region EventHandlers (mDataLoggingDataCollectorToolStripButton)

        /// <summary>
        /// Launches the data collector on the selected files. If any collector processes are
        /// running, the user may choose to kill them all, followed by a two-second pause. If the
        /// user answers No, a new instance is started anyway. Each path is wrapped in quotes and
        /// the paths are joined with spaces, so files a.json and b c.json become two quoted
        /// arguments, each with its folder. Failures are logged and reported in the system
        /// messages.
        /// </summary>
        private void mDataLoggingDataCollectorToolStripButton_Click(
            Object sender,
            EventArgs e
        )
        {
            try
            {
                // GetProcessesByName matches the process name without the .exe extension.
                var dataCollectorProcesses = Process.GetProcessesByName("MRXDataCollector");
                if (dataCollectorProcesses.Length > 0)
                {
                    var languageDataInstance = LanguageData.LanguageData.Instance;
                    var deviceCollectorAlreadyRunning = languageDataInstance.GetTagFromName("MRXManager.MessageBox.DataCollectorAlreadyRunning", "Data Collector is already running\r\n\r\nRestart the Data Collector?");
                    var messageBoxTitle = languageDataInstance.GetTagFromName("MRXManager.MessageBox.Text", Assembly.GetExecutingAssembly().GetName().Name);
                    if (MessageBox.Show(deviceCollectorAlreadyRunning, messageBoxTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                    {
                        foreach (var dataCollectorProcess in dataCollectorProcesses)
                        {
                            dataCollectorProcess.Kill();
                        }
                        // Kill does not wait for the process to exit, so this pause comes before
                        // the new instance starts.
                        Thread.Sleep(2000);
                    }
                }

                var process = new Process
                {
                    StartInfo = new ProcessStartInfo(
                        Path.Combine(FileManagement.ProgramDirectory, "MRXDataCollector.exe")
                    )
                    {
                        UseShellExecute = false,
                        Arguments = String.Join(" ",
                            this.usageLogGroupsFileListView.SelectedItems.Cast<ListViewItem>().Select(
                                listViewItem =>
                                {
                                    var filePath = listViewItem.SubItems[filePathListViewSubItemName].Text;
                                    // Rebuilding the path from its directory and file name gives
                                    // the same path. The quotes keep a path that contains spaces
                                    // as one argument.
                                    return "\"" + Path.Combine(Path.GetDirectoryName(filePath), Path.GetFileName(filePath)) + "\"";
                                }
                            )
                        ),
                    },
                };

                process.Start();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingDataCollectorToolStripButton_Click",
                    ex
                );

                var dataCollectorErrorRunningDataCollector = LanguageData.LanguageData.Instance.GetTagFromName("DataLogForm.ErrorRunningDataCollector", "Error Running Data Collector");
                SystemMessageData.SystemMessageData.Instance.Text(dataCollectorErrorRunningDataCollector, SystemMessageData.SystemMessageData.Message.Error);
                SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Error);
            }
        }

        #endregion EventHandlers (mDataLoggingDataCollectorToolStripButton)

        #region Drag and Drop

        #region EventHandlers (AvailableUsageLogDirectoriesListView)

        /// <summary>
        /// Starts a drag from the left list only when rows are selected. The drag data is a plain
        /// object; the drop handler reads the selection itself instead.
        /// </summary>
        private void mDataLoggingMRXListView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            try
            {
                if (this.availableUsageLogDirectoriesListView.SelectedIndices.Count > 0)
                {
                    this.availableUsageLogDirectoriesListView.DoDragDrop(new Object(), DragDropEffects.Copy | DragDropEffects.Move);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingMRXListView_ItemDrag",
                    ex
                );
            }
        }

        #endregion EventHandlers (AvailableUsageLogDirectoriesListView)

        #region EventHandlers (UsageLogGroupsFileListView)

        /// <summary>
        /// Accepts any drag as a copy without checking its data.
        /// </summary>
        private void UsageLogGroupsFileListView_DragEnter(object sender, DragEventArgs e)
        {
            try
            {
                e.Effect = DragDropEffects.Copy;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingPCListView_DragEnter",
                    ex
                );
            }
        }

        /// <summary>
        /// A drop onto the file list always sets Selected mode. With a selection,
        /// MRXDragAndDropList is rebuilt from the selected rows; without one, it keeps its earlier
        /// contents. RunTransferDataLogThread then sends the selected rows, or all rows when none
        /// are selected.
        /// </summary>
        private void UsageLogGroupsFileListView_DragDrop(
            Object sender,
            DragEventArgs e
        )
        {
            try
            {
                LoggingData.Instance.DataLog.TransferMode = TransferMode.Selected;

                if (this.availableUsageLogDirectoriesListView.SelectedIndices.Count > 0)
                {
                    LoggingData.Instance.DataLog.MRXDragAndDropList.Clear();
                    foreach (int index in this.availableUsageLogDirectoriesListView.SelectedIndices)
                    {
                        LoggingData.Instance.DataLog.MRXDragAndDropList.Add(this.availableUsageLogDirectoriesListView.Items[index].Text);
                    }
                }

                this.RunTransferDataLogThread();
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.mDataLoggingPCListView_DragDrop",
                    ex
                );
            }
        }

        #endregion EventHandlers (UsageLogGroupsFileListView)

        #endregion Drag and Drop

        #region EventHandlers (AvailableUsageLogDirectoriesListView)

        /// <summary>
        /// Transfer Selected is offered only while at least one device directory is selected.
        /// </summary>
        private void AvailableUsageLogDirectoriesListView_SelectedIndexChanged(
            Object sender,
            EventArgs e
        )
        {
            var enable = this.availableUsageLogDirectoriesListView.SelectedItems.Count > 0;
            this.mDataLoggingMRXTransferSelectedToolStripMenuItem.Enabled = enable;
        }

        #endregion EventHandlers (AvailableUsageLogDirectoriesListView)

        #region EventHandlers (UsageLogGroupsFileListView)

        /// <summary>
        /// Keeps the view and delete items in step with the file selection.
        /// </summary>
        private void UsageLogGroupsFileListView_SelectedIndexChanged(
            Object sender,
            EventArgs e
        ) => this.UpdateDeleteAndViewButtonEnableStates();

        #endregion EventHandlers (UsageLogGroupsFileListView)

        #region Private Methods

        #region - ClearDataLog***** -

        /// <summary>
        /// Creates the clear wait form once and sets its text.
        /// </summary>
        private void InitializeClearDataLogThread()
        {
            this.mPleaseWaitClearDataLogForm = new PleaseWaitForm.PleaseWaitForm();

            this.mPleaseWaitClearDataLogForm.SetText(LanguageData.LanguageData.Instance.GetTagFromName(
                "MRXManager.DataLogForm.ClearingDataLogDirectory",
                "Clearing Data Logs"
            ));
        }

        /// <summary>
        /// Runs on the UI thread after the clear thread finishes. On success, the device list is
        /// set to an empty sequence. That raises DirectoriesInformationChanged, unless the property
        /// already holds the same shared empty instance, so the left list is cleared and transfer
        /// and clear are disabled. The wait form then closes. When LoggingData.Status is set and
        /// the web service is connected, the user name read from the registry and the clear log
        /// text are sent to the log worker, separated by " ; ".
        /// </summary>
        private void ClearDeviceUsageLogsComplete(
            Boolean wasDeletionSuccessful
        )
        {
            if (wasDeletionSuccessful)
            {
                this.DirectoriesInformation = Enumerable.Empty<DirectoryInformation>();
            }
            this.mPleaseWaitClearDataLogForm.Close(true);

            if (MRXData.LoggingData.Instance.Status)
            {
                // Only the Connected status sends the log line; every other status does nothing.
                switch (ConnectionManager.ConnectionManager.Instance.MyWebServiceConnectionStatus)
                {
                    case ConnectionManager.ConnectionManager.MyWebServiceConnectionStatusType.Connected:
                        Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User user = new Bellelor.Managers.Desktop.Rd.Online.Common.CommonData.User();
                        user.ReadFromRegistry();
                        Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface.LogWorker.Send(user.UserName + " ; " + MRXData.LoggingData.Instance.ClearLog, null);
                        break;
                }
            }
        }

        #endregion - ClearDataLog***** -

        #region - TransferDataLog***** -

        /// <summary>
        /// Creates the transfer wait form once and sets its text. Any error is logged.
        /// </summary>
        private void InitializeTransferDataLogThread()
        {
            try
            {
                this.mPleaseWaitTransferDataLogForm = new PleaseWaitForm.PleaseWaitForm();

                var initializeTransferDataLogText = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.DataLogForm.UploadingDataLogs", "Uploading Data Logs");
                this.mPleaseWaitTransferDataLogForm.SetText(initializeTransferDataLogText);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.InitializeDataLoggingTransferThread",
                    ex
                );
            }
        }

        /// <summary>
        /// Closes the wait form. Then, if LoggingData.Status is set, it reloads the file list and
        /// tries to select the connected device's serial in the combo box. Assigning SelectedItem
        /// to the item already selected leaves the index unchanged, so SelectedIndexChanged does
        /// not fire. In that case the handler is called directly, so DisplaySerialNumber and the
        /// list are still refreshed.
        /// </summary>
        private void TransferDataLogComplete()
        {
            try
            {
                this.mPleaseWaitTransferDataLogForm.Close(true);
                if (LoggingData.Instance.Status)
                {
                    this.PopulateUsageLogGroupsFileListViewFromDisk();

                    var selectedItem = String.Empty;

                    // A SelectedIndex of -1 means nothing is selected. selectedItem then stays
                    // empty, so the later comparison fails for any non-empty serial.
                    if (this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.SelectedIndex != -1)
                    {
                        selectedItem = this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem.ToString();
                    }

                    var connectedIntegratedFinancialSystemsSerialNumber = ConnectionManager.ConnectionManager.Instance.UnitHeader.IntegratedFinancialSystemsSerialNumber;
                    if (this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.Items.Contains(connectedIntegratedFinancialSystemsSerialNumber))
                    {
                        this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem = connectedIntegratedFinancialSystemsSerialNumber;
                        if (String.Equals(selectedItem, connectedIntegratedFinancialSystemsSerialNumber))
                        {
                            this.UsageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox_SelectedIndexChanged(this, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write(
                    "DataLogForm.TransferDataLogComplete",
                    ex
                );
            }
        }

        #endregion - TransferDataLog***** -

        /// <summary>
        /// The watcher's SynchronizingObject makes this handler run on the UI thread. It passes the
        /// combo box manager the combo box, the event and a callback. The callback adds a row only
        /// when the new file's serial matches the combo box's SelectedText, ignoring case.
        /// </summary>
        private void UsageLogGroupsFileSystemWatcher_Created(
            object sender,
            FileSystemEventArgs e
        ) => IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.UpdateContent(
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox,
            e,
            (String addedFilePath) =>
            {
                var items = this.usageLogGroupsFileListView.Items;
                var fileNameInformation = UsageLogGroupJsonFileNameDataExtractor.ParseFileNameInformation(
                    addedFilePath,
                    this.FileNameCipherer,
                    null,
                    fileNameDateRegex
                );

                if (
                    String.Equals(
                        fileNameInformation.IntegratedFinancialSystemsSerialNumber,
                        this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.SelectedText,
                        StringComparison.OrdinalIgnoreCase
                    )
                )
                {
                    // The insertion index is the number of rows dated earlier, which keeps the
                    // list in ascending order. With rows dated the 1st, 5th and 9th, a file dated
                    // the 6th gives a count of 2 and is inserted at index 2. DateTime.Parse reads
                    // back text written by ToShortDateString under the same current culture.
                    items.Insert(
                        items.Cast<ListViewItem>().Count(
                            listViewItem =>
                                DateTime.Parse(listViewItem.SubItems[fileNameDateListViewSubItemName].Text) <
                                fileNameInformation.FileNameDate
                        ),
                        UsageLogGroupDirectoriesForm.CreateUsageLogGroupFileListViewItem(fileNameInformation)
                    );
                }

            }
        );

        /// <summary>
        /// Passes the combo box manager the current device serial, the event, a callback that
        /// empties the file list and a callback for one deleted path. The path callback acts only
        /// when the combo box's selected item matches the classified serial taken from the deleted
        /// file's name. It then removes every row whose path equals the deleted one, ignoring case.
        /// </summary>
        private void UsageLogGroupsFileSystemWatcher_Deleted(
            object sender,
            FileSystemEventArgs e
        ) => IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.UpdateContentAndSelection(
            this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox,
            this.CurrentDeviceIntegratedFinancialSystemsSerialNumber,
            e,
            () => this.usageLogGroupsFileListView.Items.Clear(),
            (String deletedFilePath) =>
            {
                if (
                    String.Equals(
                        this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.SelectedItem?.ToString(),
                        IntegratedFinancialSystemsSerialNumberConverter.CreateClassifiedIntegratedFinancialSystemsSerialNumber(
                            Path.GetFileNameWithoutExtension(deletedFilePath)
                        ),
                        StringComparison.OrdinalIgnoreCase
                    )
                )
                {
                    var items = this.usageLogGroupsFileListView.Items;
                    // The matches are copied into an array first because the collection cannot be
                    // changed while it is being enumerated.
                    foreach (var indexedFilePath in items.Cast<ListViewItem>()
                        .Select(
                            (listViewItem, index) => new
                            {
                                FilePath = listViewItem.SubItems[filePathListViewSubItemName].Text,
                                Index = index,
                            }
                        ).Where(
                            indexedFilePath => String.Equals(
                                indexedFilePath.FilePath,
                                deletedFilePath,
                                StringComparison.OrdinalIgnoreCase
                            )
                        ).ToArray()
                    )
                    {
                        items.RemoveAt(indexedFilePath.Index);
                    }
                }
            },
            this.FileNameCipherer
        );

        /// <summary>
        /// Updates the combo box for the rename, then parses the old and new names, which
        /// RenamedEventArgs gives relative to the watched folder. If the old name belongs to the
        /// serial in the combo box's SelectedText and has a date, the row keyed by that date's
        /// short string is removed. If the new name matches and has a date, a new row is appended
        /// at the end rather than inserted in date order as the Created handler does.
        /// </summary>
        private void UsageLogGroupsFileSystemWatcher_Renamed(
            object sender,
            RenamedEventArgs e
        )
        {
            IntegratedFinancialSystemsSerialNumberToolStripComboBoxManager.UpdateContentAndSelection(
                this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox,
                this.CurrentDeviceIntegratedFinancialSystemsSerialNumber,
                e,
                this.FileNameCipherer
            );
            var items = this.usageLogGroupsFileListView.Items;
            var oldFilePath = e.OldName;
            var newFilePath = e.Name;
            var oldFilePathInformation = UsageLogGroupJsonFileNameDataExtractor.ParseFileNameInformation(
                oldFilePath,
                this.FileNameCipherer,
                null,
                fileNameDateRegex
            );
            var newFilePathInformation = UsageLogGroupJsonFileNameDataExtractor.ParseFileNameInformation(
                newFilePath,
                this.FileNameCipherer,
                null,
                fileNameDateRegex
            );

            var selectedSerialNumber = this.usageLogGroupIntegratedFinancialSystemsSerialNumberToolStripComboBox.SelectedText;
            var oldDate = oldFilePathInformation.FileNameDate;
            var newDate = newFilePathInformation.FileNameDate;
            if (
                String.Equals(
                    selectedSerialNumber,
                    oldFilePathInformation.IntegratedFinancialSystemsSerialNumber,
                    StringComparison.OrdinalIgnoreCase
                ) &&
                oldDate.HasValue
            )
            {
                items.RemoveByKey(oldDate.Value.ToShortDateString());
            }
            if (
                String.Equals(
                    selectedSerialNumber,
                    newFilePathInformation.IntegratedFinancialSystemsSerialNumber,
                    StringComparison.OrdinalIgnoreCase
                ) &&
                newDate.HasValue
            )
            {
                items.Add(
                    CreateUsageLogGroupFileListViewItem(newFilePathInformation)
                );
            }
        }

        #endregion Private Methods
    }
}
