/*
 * A Windows Forms editor for a table of translated text that shows a shared LanguageData table in
 * a grid and lets the user filter it, switch the current language, import and export XLS files,
 * save to XML, search and edit cells. Loading the table and loading the second filter list each
 * run on a new worker thread, while a single reused wait dialog is shown modally and blocks the
 * calling UI handler until the matching completion method closes it. The filter fields are shared
 * state: UI handlers write them and the worker functions read them when they start. An optional
 * first command-line argument of the form "Application.Form" preselects both filters for the first
 * load only. Save writes the grid's table back through LanguageData and then raises the callback
 * event if one was registered.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using MRXLanguage.LanguageEvent;
using MRXLanguage.CreateDataTable;
using MRXLanguage.CreateLevel2Filter;
using MRXLanguage.PleaseWaitForm;
using MRXLanguage.NewLanguageForm;
using MRXLanguage.FindForm;
using MRXLanguage.CellEditorForm;

namespace LanguageForm
{
    public class LanguageForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Signature of the parameterless completion notice for the data-table load; an instance
        /// bound to CreateDataTableComplete is created in the constructor.
        /// </summary>
        public delegate void CreateDataTableThreadFinished();
        /// <summary>
        /// Signature of the parameterless completion notice for the level-2 filter load; an
        /// instance bound to CreateLevel2FilterComplete is created in the constructor.
        /// </summary>
        public delegate void CreateLevel2FilterThreadFinished();

        #region Members

        private DataGridView mLanguageDataGridView;
        private SaveFileDialog mSaveFileDialog;
        private OpenFileDialog mOpenFileDialog;
        private ToolStripSplitButton mFileToolStripSplitButton;
        private ToolStripMenuItem mFileImportToolStripMenuItem;
        private ToolStripMenuItem mFileExportToolStripMenuItem;
        private ToolStripSeparator mFileToolStripSeparator2;
        private ToolStripMenuItem mFileSaveToolStripMenuItem;
        private ToolStripMenuItem mFileExitToolStripMenuItem;
        private ToolStripSeparator mToolStripSeparator1;
        private ToolStripSplitButton mLanguageToolStripSplitButton;
        private ToolStripSeparator mToolStripSeparator2;
        private ToolStripLabel mFilterToolStripLabel;
        private ToolStripComboBox mLevel1FilterToolStripComboBox;
        private ToolStripLabel mFilterSeparatorLabel;
        private ToolStripComboBox mLevel2FilterToolStripComboBox;
        private ToolStripButton mApplyFilterToolStripButton;
        private ToolStrip mLanguageToolStrip;
        private ToolStripSeparator mToolStripSeparator3;
        private ToolStripButton mFindToolStripButton;
        private ToolStripMenuItem mFileNewToolStripMenuItem;
        private ToolStripSeparator mFileToolStripSeparator1;
        private ToolStripSeparator mToolStripSeparator4;
        private ToolStripButton mEditToolStripButton;
        /// <summary>
        /// Becomes true once SetCallbackEvent has run, and Save raises mCallbackEvent only then,
        /// because the event is null while it has no subscribers.
        /// </summary>
        private Boolean mbCallback;
        /// <summary>
        /// True while a find form opened from this form is showing; CloseEventHandler clears it, so
        /// the Find button opens at most one find form at a time.
        /// </summary>
        private Boolean mbFindFormOpen;
        /// <summary>
        /// One wait dialog reused for both kinds of load: ShowDialog blocks the starting handler
        /// and Close from the completion method ends it. Closing a modally shown form hides it
        /// rather than disposing it, which lets the same instance be shown again.
        /// </summary>
        private MRXLanguage.PleaseWaitForm.PleaseWaitForm mPleaseWaitForm;
        /// <summary>
        /// Combo position of the level-1 filter, where 0 is "ALL". The value -1 means the position
        /// is still unknown and CreateDynamicWidgets must find it by matching
        /// mszSelectedLevel1FilterItem as it rebuilds the list.
        /// </summary>
        private int mSelectedLevel1FilterIndex;
        private String mszSelectedLevel1FilterItem;
        /// <summary>
        /// Combo position of the level-2 filter, with the same meaning of 0 and -1 as the level-1
        /// index.
        /// </summary>
        private int mSelectedLevel2FilterIndex;
        private String mszSelectedLevel2FilterItem;
        /// <summary>
        /// Application part of the first startup argument. It is empty when no argument was given
        /// and is cleared after the first data-table load.
        /// </summary>
        private String mszApplication;
        /// <summary>
        /// Form part of the first startup argument, the text after the first dot. It is empty when
        /// there is no dot and is cleared after the first data-table load.
        /// </summary>
        private String mszForm;
        /// <summary>
        /// A new thread object is stored here on every load; the two events below are reset before
        /// each start and handed to the worker.
        /// </summary>
        private Thread mCreateDataTableThread;
        private ManualResetEvent mEventStopCreateDataTableThread;
        private ManualResetEvent mEventCreateDataTableThreadStopped;
        /// <summary>
        /// Public so code holding this form can reach the completion method for the data-table
        /// load.
        /// </summary>
        public CreateDataTableThreadFinished mCreateDataTableThreadFinished;
        private Thread mCreateLevel2FilterThread;
        private ManualResetEvent mEventStopCreateLevel2FilterThread;
        private ManualResetEvent mEventCreateLevel2FilterThreadStopped;
        /// <summary>
        /// Public so code holding this form can reach the completion method for the level-2 filter
        /// load.
        /// </summary>
        public CreateLevel2FilterThreadFinished mCreateLevel2FilterThreadFinished;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Subscribers added through SetCallbackEvent; raised only from Save.
        /// </summary>
        private event CallbackEventHandler mCallbackEvent;

        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor. Initialises all the class members and widgets to default values.
        /// </summary>
        /// <param name="args"></param>
        public LanguageForm(String[] args)
        {
            // The form is held top-most while construction runs. Because the reset comes after the
            // try/catch, it is cleared again even when a step throws.
            TopMost = true;

            // Any exception is logged and construction carries on, so members assigned after the
            // failing step stay null.
            try
            {
                InitializeComponent();

                mszApplication = String.Empty;
                mszForm = String.Empty;

                // Only the first argument is read. For example "Alpha.Beta" gives application
                // "Alpha" and form "Beta", "Alpha" leaves the form empty, and in
                // "Alpha.Beta.Gamma" the third part is ignored.
                if (args.Length > 0)
                {
                    String[] szParts = args[0].Split('.');
                    mszApplication = szParts[0];
                    if (szParts.Length > 1)
                    {
                        mszForm = szParts[1];
                    }
                }

                mbCallback = false;
                mbFindFormOpen = false;

                // Both event pairs start unsignalled, and each run resets them again before its
                // thread starts.
                mEventStopCreateDataTableThread = new ManualResetEvent(false);
                mEventCreateDataTableThreadStopped = new ManualResetEvent(false);
                mCreateDataTableThreadFinished = new CreateDataTableThreadFinished(CreateDataTableComplete);

                mEventStopCreateLevel2FilterThread = new ManualResetEvent(false);
                mEventCreateLevel2FilterThreadStopped = new ManualResetEvent(false);
                mCreateLevel2FilterThreadFinished = new CreateLevel2FilterThreadFinished(CreateLevel2FilterComplete);
                mPleaseWaitForm = new PleaseWaitForm();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.LanguageForm", ex);
            }

            TopMost = false;
        }

        /// <summary>
        /// Called on form load, sets up the Language Editor form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LanguageForm_Load(object sender, System.EventArgs e)
        {
            // Each combo is given a single "ALL" entry and selected at index 0. This raises
            // SelectedIndexChanged: the level-1 handler sees its stored index, still 0, equal to
            // the new one and returns, and the level-2 handler records "ALL".
            try
            {
                //Clear all dynamic toolstrip items.
                mLevel1FilterToolStripComboBox.Items.Clear();
                mLevel1FilterToolStripComboBox.Items.Add("ALL");
                mLevel1FilterToolStripComboBox.SelectedIndex = 0;

                mLevel2FilterToolStripComboBox.Items.Clear();
                mLevel2FilterToolStripComboBox.Items.Add("ALL");
                mLevel2FilterToolStripComboBox.SelectedIndex = 0;

                //Default initialisations of filter combo boxes.
                mszSelectedLevel1FilterItem = "ALL";
                mSelectedLevel1FilterIndex = 0;

                mszSelectedLevel2FilterItem = "ALL";
                mSelectedLevel2FilterIndex = 0;

                //Run the create data table thread.
                RunCreateDataTableThread(sender, e);
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.LanguageForm_Load", ex);
            }
        }

        /// <summary>
        /// Clears the language data grid view and runs the CreateDataTableThread.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void RunCreateDataTableThread(object sender, System.EventArgs e)
        {
            try
            {
                // The grid is unbound before its rows are cleared, because DataGridView throws
                // when rows are cleared while it is data-bound.
                mLanguageDataGridView.DataSource = null;
                mLanguageDataGridView.Rows.Clear();

                //Reset the thread stop signal.
                mEventStopCreateDataTableThread.Reset();
                mEventCreateDataTableThreadStopped.Reset();

                //Start the thread.
                mCreateDataTableThread = new Thread(new ThreadStart(CreateDataTableThreadFunction));
                mCreateDataTableThread.Name = "Create Data Table Thread";
                mCreateDataTableThread.Start();

                //Show busy form.
                mPleaseWaitForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.RunCreateDataTableThread", ex);
            }
        }

        /// <summary>
        /// Runs the create data table thread.
        /// </summary>
        private void CreateDataTableThreadFunction()
        {
            // Runs on the worker thread and reads the filter fields as the UI thread last left
            // them.
            try
            {
                // A startup application name replaces the level-1 filter text and sets the index
                // to -1, so CreateDynamicWidgets looks up its combo position by name. The form
                // part does the same for level 2.
                if (!String.IsNullOrEmpty(mszApplication))
                {
                    mszSelectedLevel1FilterItem = mszApplication;
                    mSelectedLevel1FilterIndex = -1;
                }

                if (!String.IsNullOrEmpty(mszForm))
                {
                    mszSelectedLevel2FilterItem = mszForm;
                    mSelectedLevel2FilterIndex = -1;
                }

                //Create data table.
                CreateDataTableThread createDataTableThread = new CreateDataTableThread(mEventStopCreateDataTableThread, mEventCreateDataTableThreadStopped, this, mszSelectedLevel1FilterItem, mszSelectedLevel2FilterItem);
                createDataTableThread.Run();

                // The startup names are cleared after the first load, so later loads from Apply,
                // Import or New use only the combo selections.
                mszApplication = String.Empty;
                mszForm = String.Empty;
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.CreateDataTableThreadFunction", ex);
            }
        }

        /// <summary>
        /// Notification from the create data table thread that the job has completed.
        /// </summary>
        private void CreateDataTableComplete()
        {
            // This method changes controls, so under Windows Forms rules it has to run on the UI
            // thread.
            try
            {
                // All three dynamic lists are emptied before CreateDynamicWidgets refills them;
                // without this every load would append a second copy.
                mLanguageToolStripSplitButton.DropDownItems.Clear();
                mLevel1FilterToolStripComboBox.Items.Clear();
                mLevel2FilterToolStripComboBox.Items.Clear();

                //Assign the language data table to the data source of the language data grid view.
                mLanguageDataGridView.DataSource = LanguageData.Instance.DataTable;

                //Kill the sorting ability.
                foreach (DataGridViewColumn col in mLanguageDataGridView.Columns)
                {
                    col.Frozen = false;
                    col.SortMode = DataGridViewColumnSortMode.NotSortable;
                }

                //Set the title of the language form.
                this.Text = "Language Editor : " + LanguageData.Instance.CurrentLanguage;

                //Set languages.
                CreateDynamicWidgets();

                //Close the form.
                mPleaseWaitForm.Close();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.CreateDataTableComplete", ex);
            }
        }

        /// <summary>
        /// Creates a data table of messages and languages from the XML file.
        /// </summary>
        /// <param name="szLevel1Filter"></param>
        /// <param name="szLevel2Filter"></param>
        public void CreateDataTable(String szLevel1Filter, String szLevel2Filter)
        {
            // Public pass-through to LanguageData with the two filter texts. Exceptions are logged
            // here and never reach the caller.
            try
            {
                LanguageData.Instance.CreateDataTable(szLevel1Filter, szLevel2Filter);
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.CreateDataTable", ex);
            }
        }

        /// <summary>
        /// Runs the CreateLevel2FilterThread.
        /// </summary>
        private void RunCreateLevel2FilterThread()
        {
            // Same start pattern as the data-table load: reset both signals, start a new named
            // thread, then block on the wait dialog until CreateLevel2FilterComplete closes it.
            try
            {
                //Reset the thread stop signal.
                mEventStopCreateLevel2FilterThread.Reset();
                mEventCreateLevel2FilterThreadStopped.Reset();

                //Start the thread.
                mCreateLevel2FilterThread = new Thread(new ThreadStart(CreateLevel2FilterThreadFunction));
                mCreateLevel2FilterThread.Name = "Create Level 2 Filter Thread";
                mCreateLevel2FilterThread.Start();

                //Show busy form.
                mPleaseWaitForm.ShowDialog();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.RunCreateLevel2FilterThread", ex);
            }
        }

        /// <summary>
        /// Runs the CreateLevel2FilterThread.
        /// </summary>
        private void CreateLevel2FilterThreadFunction()
        {
            try
            {
                // Only the level-1 filter text is passed. The level-1 handler stores it before
                // this thread is started.
                CreateLevel2FilterThread createLevel2FilterThread = new CreateLevel2FilterThread(mEventStopCreateLevel2FilterThread, mEventCreateLevel2FilterThreadStopped, this, mszSelectedLevel1FilterItem);
                createLevel2FilterThread.Run();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.CreateLevel2FilterThreadFunction", ex);
            }
        }

        /// <summary>
        /// The CreateLevel2Filter thread has completed.
        /// </summary>
        private void CreateLevel2FilterComplete()
        {
            try
            {
                // The level-2 list is rebuilt with "ALL" at position 0 and each filter after it,
                // so filter i sits at combo index i + 1. Selecting index 0 raises the level-2
                // handler, which resets the stored level-2 choice to "ALL".
                mLevel2FilterToolStripComboBox.Items.Clear();
                mLevel2FilterToolStripComboBox.Items.Add("ALL");
                mLevel2FilterToolStripComboBox.SelectedIndex = 0;

                for (int i = 0; i < LanguageData.Instance.Level2FilterCount; i++)
                {
                    String szLevel2Filter = LanguageData.Instance.Level2FilterAtIndex(i);
                    mLevel2FilterToolStripComboBox.Items.Add(szLevel2Filter);
                }

                //Close the form.
                mPleaseWaitForm.Close();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.CreatLevel2FilterComplete", ex);
            }
        }

        /// <summary>
        /// Creates the level 2 filter from XML file.
        /// </summary>
        /// <param name="szLevel1Filter"></param>
        public void CreateLevel2Filter(String szLevel1Filter)
        {
            try
            {
                // Public pass-through to LanguageData for one level-1 filter text. Exceptions are
                // logged and not passed on.
                LanguageData.Instance.CreateLevel2Filter(szLevel1Filter);
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.CreateLevel2Filter", ex);
            }
        }

        /// <summary>
        /// Assign the call back event.
        /// </summary>
        /// <param name="callbackEvent">The callback event to be assigned.</param>
        public void SetCallbackEvent(CallbackEventHandler callbackEvent)
        {
            try
            {
                // Each call adds one more subscriber, so registering the same handler twice makes
                // it run twice on every save.
                mbCallback = true;
                mCallbackEvent += new CallbackEventHandler(callbackEvent);
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.SetCallbackEvent", ex);
            }
        }

        /// <summary>
        /// Imports a language XLS file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFileImportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the open dialog changes nothing.
                if (mOpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    //Set filters back to 'ALL'
                    mszSelectedLevel1FilterItem = "ALL";
                    mSelectedLevel1FilterIndex = 0;
                    mszSelectedLevel2FilterItem = "ALL";
                    mSelectedLevel2FilterIndex = 0;

                    // The spreadsheet is read into LanguageData and written out as XML before the
                    // grid is reloaded from it.
                    LanguageData.Instance.ReadXLS(mOpenFileDialog.FileName);
                    LanguageData.Instance.WriteXML();
                    RunCreateDataTableThread(sender, e);
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mFileImportToolStripMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Exports a language to XLS file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFileExportToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Cancelling the save dialog changes nothing.
                if (mSaveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Any file already at the chosen path is deleted before WriteXLS runs; the
                    // save dialog's overwrite prompt, on by default, is the only confirmation the
                    // user gets.
                    if (File.Exists(mSaveFileDialog.FileName))
                    {
                        File.Delete(mSaveFileDialog.FileName);
                    }

                    LanguageData.Instance.WriteXLS(mSaveFileDialog.FileName);
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mFileExportToolStripMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Writes the changes made to the language back to the XML file.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFileSaveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Grid edits live in the bound table, so that table is handed back to LanguageData
                // before WriteXML persists it.
                LanguageData.Instance.DataTable = (DataTable)mLanguageDataGridView.DataSource;
                LanguageData.Instance.WriteXML();

                // Skipped when no callback was registered, since mCallbackEvent would then be
                // null.
                if (mbCallback == true)
                {
                    mCallbackEvent(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mFileSaveToolStripMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Closes the language form.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFileExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Close raises FormClosing, which asks whether to save first.
                Close();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mFileExitToolStripMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// On closing the language form, prompts whether to save changes to current language or not.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LanguageForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Yes runs the same code as File > Save and No closes without saving. The close is
                // never cancelled.
                if (System.Windows.Forms.MessageBox.Show("Do you want to save any outstanding changes before closing ?", "Language Editor", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    mFileSaveToolStripMenuItem_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.LanguageForm_FormClosing", ex);
            }
        }

        /// <summary>
        /// Event handler for handling language dropdown selection.
        /// Loads a new language.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LanguageEvent(object sender, EventArgs e)
        {
            try
            {
                // The sender is a drop-down item added in CreateDynamicWidgets, and
                // ToolStripItem.ToString returns its Text, which is the language name.
                this.Text = "Language Editor : " + sender.ToString();
                // The choice is written to XML at once so that it persists. The grid itself is not
                // reloaded here.
                LanguageData.Instance.CurrentLanguage = sender.ToString();
                LanguageData.Instance.WriteXML();

                SetLanguages(this, new EventArgs());
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.LanguageEvent", ex);
            }
        }

        /// <summary>
        /// Sets languages on form and menu items.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                #region Import File Menu Item.

                // Only the Import menu item takes its text from the language data. The lookup key
                // is the item's full tag name, and "Import" is passed as the second argument.
                mFileImportToolStripMenuItem.Text = LanguageData.Instance.GetTagFromName("MRXManager.LanguageForm.MFileImportToolStripMenuItem.Text", "Import");

                #endregion
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// Set focus on mouse enter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LanguageForm_MouseEnter(object sender, EventArgs e)
        {
            // Gives this form focus whenever the pointer enters it.
            this.Focus();
        }

        /// <summary>
        /// Set focus on mouse enter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mLanguageToolStrip_MouseEnter(object sender, EventArgs e)
        {
            // Gives this form focus whenever the pointer enters the toolbar.
            this.Focus();
        }

        /// <summary>
        /// Create the dynamic widgets for selecting Languages and Filter
        /// </summary>
        private void CreateDynamicWidgets()
        {
            try
            {
                #region Languages.

                //Add languages to language drop down menu list
                for (int i = 0; i < LanguageData.Instance.LanguageCount; i++)
                {
                    String szLanguage = LanguageData.Instance.LanguageAtIndex(i);
                    mLanguageToolStripSplitButton.DropDownItems.Add(szLanguage, null, LanguageEvent);
                }

                #endregion

                #region Level 1 Filter.

                // Add to filter drop down menu list
                mLevel1FilterToolStripComboBox.Items.Add("ALL");

                for (int i = 0; i < LanguageData.Instance.Level1FilterCount; i++)
                {
                    string szLevel1Filter = LanguageData.Instance.Level1FilterAtIndex(i);
                    mLevel1FilterToolStripComboBox.Items.Add(szLevel1Filter);

                    // The lookup runs only while the index is -1, and it takes the first exact,
                    // case-sensitive text match. For example, with filters "Alpha" and "Beta" and
                    // a startup name of "Beta", the index becomes 2.
                    if (String.Compare(szLevel1Filter, mszSelectedLevel1FilterItem) == 0 && mSelectedLevel1FilterIndex == -1)
                    {
                        mSelectedLevel1FilterIndex = i + 1;
                    }
                }

                // If no name matched, the index stays -1 and the combo is left with nothing
                // selected. When the stored index already equals this value, the selection handler
                // returns early and starts no level-2 load.
                mLevel1FilterToolStripComboBox.SelectedIndex = mSelectedLevel1FilterIndex;

                #endregion

                #region Level 2 Filter.

                // Same layout for level 2: "ALL" at position 0, each filter from LanguageData
                // after it, and a -1 index resolved by exact text match.
                mLevel2FilterToolStripComboBox.Items.Add("ALL");

                for (int i = 0; i < LanguageData.Instance.Level2FilterCount; i++)
                {
                    string szLevel2Filter = LanguageData.Instance.Level2FilterAtIndex(i);
                    mLevel2FilterToolStripComboBox.Items.Add(szLevel2Filter);

                    if (String.Compare(szLevel2Filter, mszSelectedLevel2FilterItem) == 0 && mSelectedLevel2FilterIndex == -1)
                    {
                        mSelectedLevel2FilterIndex = i + 1;
                    }
                }

                // Raises the level-2 handler, which records this position and its text.
                mLevel2FilterToolStripComboBox.SelectedIndex = mSelectedLevel2FilterIndex;

                #endregion
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.CreateDynamicWidgets", ex);
            }
        }

        /// <summary>
        /// Called on selection of level 1 filter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mLevel1FilterToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // The early return stops a programmatic reselection of the same position from
                // starting another load.
                if (mSelectedLevel1FilterIndex == mLevel1FilterToolStripComboBox.SelectedIndex)
                {
                    return;
                }

                // Position and text are stored before the branch, because the level-2 worker reads
                // the text when it starts.
                mSelectedLevel1FilterIndex = mLevel1FilterToolStripComboBox.SelectedIndex;
                mszSelectedLevel1FilterItem = mLevel1FilterToolStripComboBox.SelectedItem.ToString();

                // "ALL" is matched without regard to case. It clears level 2 back to just "ALL"
                // without a worker; any other choice loads its level-2 list behind the wait
                // dialog. The grid is refiltered only when Apply is clicked.
                if (String.Compare(mszSelectedLevel1FilterItem, "ALL", true) == 0)
                {
                    mLevel2FilterToolStripComboBox.Items.Clear();
                    mLevel2FilterToolStripComboBox.Items.Add("ALL");
                    mLevel2FilterToolStripComboBox.SelectedIndex = 0;
                }
                else
                {
                    RunCreateLevel2FilterThread();
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mLevel1FilterToolStripComboBox_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Called on selection of level 2 filter.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mLevel2FilterToolStripComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Only records the choice; the next data-table load reads it.
                mSelectedLevel2FilterIndex = mLevel2FilterToolStripComboBox.SelectedIndex;
                mszSelectedLevel2FilterItem = mLevel2FilterToolStripComboBox.SelectedItem.ToString();
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mLevel2FilterToolStripComboBox_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Applies the filter to the language data grid view. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mApplyFilterToolStripButton_Click(object sender, EventArgs e)
        {
            // Reloads the whole table with the stored level-1 and level-2 filter texts.
            RunCreateDataTableThread(sender, e);
        }

        /// <summary>
        /// Find event handler.
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void FindEventHandler(object source, FindEventArgs e)
        {
            try
            {
                // The direction flag in the find arguments chooses forward or backward.
                if (e.mbForwards == true)
                {
                    SearchForwards(e);
                }
                else
                {
                    SearchBackwards(e);
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.FindEventHandler", ex);
            }
        }

        /// <summary>
        /// Search the data grid view forwards, starting after the current cell
        /// and going right and down.
        /// </summary>
        /// <param name="e"></param>
        public void SearchForwards(FindEventArgs e)
        {
            try
            {
                // With no current cell, reading it throws and the catch logs it, so the search
                // does nothing.
                int startRow = mLanguageDataGridView.CurrentCell.RowIndex;
                int startCol = mLanguageDataGridView.CurrentCell.ColumnIndex;
                Boolean bFoundText = false;

                for (int row = startRow; row < mLanguageDataGridView.Rows.Count; row++)
                {
                    if (bFoundText)
                    {
                        break;
                    }

                    // On the starting row the scan begins one column after the current cell, so
                    // the current match is skipped; every later row starts at column 0. For
                    // example, from (row 3, col 1) in a three-column grid it checks (3,2), then
                    // (4,0), (4,1) and so on. It stops at the last row and does not wrap around.
                    for (int col = ((row == startRow) ? (startCol + 1) : 0); col < mLanguageDataGridView.Columns.Count; col++)
                    {
                        // The column filter is either "ALL" or a column Name, compared without
                        // regard to case.
                        if (String.Compare(e.mszColumn, "ALL", true) == 0 ||
                            String.Compare(e.mszColumn, mLanguageDataGridView.Columns[col].Name, true) == 0)
                        {
                            String szCell = mLanguageDataGridView[col, row].Value.ToString();
                            if (Compare(szCell, e.mszText, e))
                            {
                                // Setting CurrentCell moves the selection to the match and scrolls
                                // it into view, so the next search starts from there.
                                mLanguageDataGridView.CurrentCell = mLanguageDataGridView[col, row];
                                bFoundText = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.SearchForwards", ex);
            }
        }

        /// <summary>
        /// Search the data grid view backwards, starting before the current cell
        /// and going left and up.
        /// </summary>
        /// <param name="e"></param>
        public void SearchBackwards(FindEventArgs e)
        {
            try
            {
                // Reading the current cell throws when there is none, and the catch logs it.
                int startRow = mLanguageDataGridView.CurrentCell.RowIndex;
                int startCol = mLanguageDataGridView.CurrentCell.ColumnIndex;
                Boolean bFoundText = false;

                for (int row = startRow; row >= 0; row--)
                {
                    if (bFoundText == true)
                    {
                        break;
                    }

                    // On the starting row the scan begins one column before the current cell, and
                    // earlier rows start at the last column. From (row 3, col 0) the first column
                    // tried is -1, so row 3 is skipped and the scan goes on from the last column
                    // of row 2. It stops after row 0 and does not wrap around.
                    for (int col = ((row == startRow) ? (startCol - 1) : (mLanguageDataGridView.Columns.Count - 1)); col >= 0; col--)
                    {
                        if (String.Compare(e.mszColumn, "ALL", true) == 0 ||
                            String.Compare(e.mszColumn, mLanguageDataGridView.Columns[col].Name, true) == 0)
                        {
                            String szCell = mLanguageDataGridView[col, row].Value.ToString();
                            if (Compare(szCell, e.mszText, e))
                            {
                                mLanguageDataGridView.CurrentCell = mLanguageDataGridView[col, row];
                                bFoundText = true;
                                break;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.SearchBackwards", ex);
            }
        }

        /// <summary>
        /// Utility function to indicate if the text found.
        /// </summary>
        /// <param name="szCell"></param>
        /// <param name="szText"></param>
        /// <param name="e"></param>
        /// <returns></returns>
        public Boolean Compare(String szCell, String szText, FindEventArgs e)
        {
            try
            {
                Boolean bResult = false;

                // "Whole word" here means the whole cell must equal the text (culture-aware, with
                // case optional), so "Save" does not match a cell reading "Save file". Otherwise
                // the text may appear anywhere in the cell, compared ordinally; an empty search
                // text then matches every cell, since IndexOf returns 0.
                if (e.mbMatchWholeWord == true)
                {
                    if (e.mbMatchCase == false)
                    {
                        bResult = String.Compare(szCell, szText, true) == 0 ? true : false;
                    }
                    else
                    {
                        bResult = String.Compare(szCell, szText, false) == 0 ? true : false;
                    }
                }
                else
                {
                    if (e.mbMatchCase == false)
                    {
                        bResult = szCell.IndexOf(szText, StringComparison.OrdinalIgnoreCase) >= 0 ? true : false;
                    }
                    else
                    {
                        bResult = szCell.IndexOf(szText, StringComparison.Ordinal) >= 0 ? true : false;
                    }
                }

                return bResult;
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.compare", ex);
                // Any exception counts as no match.
                return false;
            }
        }

        /// <summary>
        /// Close event handler
        /// </summary>
        /// <param name="source"></param>
        /// <param name="e"></param>
        private void CloseEventHandler(object source, EventArgs e)
        {
            try
            {
                // Lets the Find button open a new find form.
                mbFindFormOpen = false;
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.CloseEventHandler", ex);
            }
        }

        /// <summary>
        /// Called on click of the 'Find' button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFindToolStripButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The find form is shown without a modal wait, so the grid stays usable. Each
                // search request comes back through FindEventHandler.
                if (mbFindFormOpen == false)
                {
                    mbFindFormOpen = true;
                    FindForm findForm = new FindForm();
                    findForm.SetFindEvent(new FindEventHandler(FindEventHandler));
                    findForm.SetCloseEvent(new CloseEventHandler(CloseEventHandler));
                    findForm.Show();
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mFindToolStripButton_Click", ex);
            }
        }

        /// <summary>
        /// Event handler for accommodating shortcut keys.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void LanguageForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so the form sees these keys before the focused control.
                // Ctrl+F2 opens help for this form's Tag, which InitializeComponent sets, and
                // Ctrl+F3 shows that tag.
                if (e.Control)
                {
                    if (e.KeyCode == Keys.F2)
                    {
                        Utilities.LaunchHelp(Tag.ToString());
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.F3)
                    {
                        System.Windows.Forms.MessageBox.Show(Tag.ToString(), "Tag", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.LanguageForm_KeyDown", ex);
            }
        }

        /// <summary>
        /// Called on click of the 'New' button.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFileNewToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // NewLanguageForm is given RunCreateDataTableThread as its reload callback and is
                // shown modally, owned by this form.
                NewLanguageForm newLanguageForm = new NewLanguageForm();
                newLanguageForm.SetCreateDataTableThreadEvent(new CreateDataTableEventHandler(RunCreateDataTableThread));
                newLanguageForm.ShowDialog(this);
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mFileNewToolStripMenuItem_Click", ex);
            }
        }

        /// <summary>
        /// Runs the Cell Editor on double click.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mLanguageDataGridView_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                int curRow = e.RowIndex;
                int curCol = e.ColumnIndex;

                // Header and row-header clicks report index -1 and open no editor.
                if (curRow < 0 || curCol < 0)
                {
                    return;
                }

                String szCellText = mLanguageDataGridView.Rows[curRow].Cells[curCol].Value.ToString();
                CellEditorForm cellEditorForm = new CellEditorForm();
                cellEditorForm.CellText = szCellText;

                if (cellEditorForm.ShowDialog() == DialogResult.OK)
                {
                    // Ends the in-place edit that the double-click started, so that its old text is
                    // not written back over the edit.
                    mLanguageDataGridView.EndEdit();
                    // Writing to the cell updates the bound DataTable, which Save then persists.
                    mLanguageDataGridView.Rows[curRow].Cells[curCol].Value = cellEditorForm.CellText;
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mLanguageDataGridView_CellDoubleClick", ex);
            }
        }

        /// <summary>
        /// Runs the cell editor.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mEditToolStripButton_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Edits the current cell instead of a clicked one; with no current cell the
                // property access throws and the catch logs it.
                int curRow = mLanguageDataGridView.CurrentCell.RowIndex;
                int curCol = mLanguageDataGridView.CurrentCell.ColumnIndex;

                if (curRow < 0 || curCol < 0)
                {
                    return;
                }

                String szCellText = mLanguageDataGridView.Rows[curRow].Cells[curCol].Value.ToString();
                CellEditorForm cellEditorForm = new CellEditorForm();
                cellEditorForm.CellText = szCellText;

                if (cellEditorForm.ShowDialog() == DialogResult.OK)
                {
                    // Only an OK result from the editor changes the cell; any other result leaves
                    // it as it was.
                    mLanguageDataGridView.Rows[curRow].Cells[curCol].Value = cellEditorForm.CellText;
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("LanguageForm.mEditToolStripButton_Click", ex);
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not during
            // finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form is always disposed, whatever the value of disposing.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the toolbar and grid and wires every handler in this class: Load, FormClosing,
        /// KeyDown, MouseEnter, both combo selection events, the grid double-click and the menu and
        /// button clicks. The grid does not let the user add or delete rows, both file dialogs are
        /// limited to .xls, KeyPreview is turned on and the Tag read by KeyDown is set here.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LanguageForm));
            this.mLanguageDataGridView = new System.Windows.Forms.DataGridView();
            this.mSaveFileDialog = new System.Windows.Forms.SaveFileDialog();
            this.mOpenFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mLanguageToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.mToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mFilterToolStripLabel = new System.Windows.Forms.ToolStripLabel();
            this.mLevel1FilterToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.mFilterSeparatorLabel = new System.Windows.Forms.ToolStripLabel();
            this.mLevel2FilterToolStripComboBox = new System.Windows.Forms.ToolStripComboBox();
            this.mLanguageToolStrip = new System.Windows.Forms.ToolStrip();
            this.mFileToolStripSplitButton = new System.Windows.Forms.ToolStripSplitButton();
            this.mFileNewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mFileToolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mFileImportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mFileExportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mFileToolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mFileSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mFileExitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mApplyFilterToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mToolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mFindToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.mToolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mEditToolStripButton = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.mLanguageDataGridView)).BeginInit();
            this.mLanguageToolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // mLanguageDataGridView
            // 
            this.mLanguageDataGridView.AllowUserToAddRows = false;
            this.mLanguageDataGridView.AllowUserToDeleteRows = false;
            this.mLanguageDataGridView.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mLanguageDataGridView.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.mLanguageDataGridView.BackgroundColor = System.Drawing.Color.GhostWhite;
            this.mLanguageDataGridView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.mLanguageDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.mLanguageDataGridView.Location = new System.Drawing.Point(7, 32);
            this.mLanguageDataGridView.MultiSelect = false;
            this.mLanguageDataGridView.Name = "mLanguageDataGridView";
            this.mLanguageDataGridView.Size = new System.Drawing.Size(823, 376);
            this.mLanguageDataGridView.TabIndex = 0;
            this.mLanguageDataGridView.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.mLanguageDataGridView_CellDoubleClick);
            // 
            // mSaveFileDialog
            // 
            this.mSaveFileDialog.Filter = "XLS Files|*.xls";
            this.mSaveFileDialog.Title = "Export to XLS ...";
            // 
            // mOpenFileDialog
            // 
            this.mOpenFileDialog.Filter = "XLS Files|*.xls";
            this.mOpenFileDialog.Title = "Import from XLS ...";
            // 
            // mToolStripSeparator1
            // 
            this.mToolStripSeparator1.Name = "mToolStripSeparator1";
            this.mToolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // mLanguageToolStripSplitButton
            // 
            this.mLanguageToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mLanguageToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mLanguageToolStripSplitButton.Name = "mLanguageToolStripSplitButton";
            this.mLanguageToolStripSplitButton.Size = new System.Drawing.Size(75, 22);
            this.mLanguageToolStripSplitButton.Text = "Language";
            this.mLanguageToolStripSplitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // mToolStripSeparator2
            // 
            this.mToolStripSeparator2.Name = "mToolStripSeparator2";
            this.mToolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // mFilterToolStripLabel
            // 
            this.mFilterToolStripLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.mFilterToolStripLabel.Name = "mFilterToolStripLabel";
            this.mFilterToolStripLabel.Size = new System.Drawing.Size(33, 22);
            this.mFilterToolStripLabel.Text = "Filter";
            // 
            // mLevel1FilterToolStripComboBox
            // 
            this.mLevel1FilterToolStripComboBox.Name = "mLevel1FilterToolStripComboBox";
            this.mLevel1FilterToolStripComboBox.Size = new System.Drawing.Size(180, 25);
            this.mLevel1FilterToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.mLevel1FilterToolStripComboBox_SelectedIndexChanged);
            // 
            // mFilterSeparatorLabel
            // 
            this.mFilterSeparatorLabel.ForeColor = System.Drawing.Color.CadetBlue;
            this.mFilterSeparatorLabel.Name = "mFilterSeparatorLabel";
            this.mFilterSeparatorLabel.Size = new System.Drawing.Size(10, 22);
            this.mFilterSeparatorLabel.Text = ".";
            // 
            // mLevel2FilterToolStripComboBox
            // 
            this.mLevel2FilterToolStripComboBox.Name = "mLevel2FilterToolStripComboBox";
            this.mLevel2FilterToolStripComboBox.Size = new System.Drawing.Size(180, 25);
            this.mLevel2FilterToolStripComboBox.SelectedIndexChanged += new System.EventHandler(this.mLevel2FilterToolStripComboBox_SelectedIndexChanged);
            // 
            // mLanguageToolStrip
            // 
            this.mLanguageToolStrip.BackColor = System.Drawing.Color.Honeydew;
            this.mLanguageToolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.mLanguageToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFileToolStripSplitButton,
            this.mToolStripSeparator1,
            this.mLanguageToolStripSplitButton,
            this.mToolStripSeparator2,
            this.mFilterToolStripLabel,
            this.mLevel1FilterToolStripComboBox,
            this.mFilterSeparatorLabel,
            this.mLevel2FilterToolStripComboBox,
            this.mApplyFilterToolStripButton,
            this.mToolStripSeparator3,
            this.mFindToolStripButton,
            this.mToolStripSeparator4,
            this.mEditToolStripButton});
            this.mLanguageToolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.HorizontalStackWithOverflow;
            this.mLanguageToolStrip.Location = new System.Drawing.Point(0, 0);
            this.mLanguageToolStrip.Name = "mLanguageToolStrip";
            this.mLanguageToolStrip.Size = new System.Drawing.Size(837, 25);
            this.mLanguageToolStrip.TabIndex = 5;
            this.mLanguageToolStrip.MouseEnter += new System.EventHandler(this.mLanguageToolStrip_MouseEnter);
            // 
            // mFileToolStripSplitButton
            // 
            this.mFileToolStripSplitButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.mFileToolStripSplitButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mFileNewToolStripMenuItem,
            this.mFileToolStripSeparator1,
            this.mFileImportToolStripMenuItem,
            this.mFileExportToolStripMenuItem,
            this.mFileToolStripSeparator2,
            this.mFileSaveToolStripMenuItem,
            this.mFileExitToolStripMenuItem});
            this.mFileToolStripSplitButton.Image = ((System.Drawing.Image)(resources.GetObject("mFileToolStripSplitButton.Image")));
            this.mFileToolStripSplitButton.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mFileToolStripSplitButton.Name = "mFileToolStripSplitButton";
            this.mFileToolStripSplitButton.Size = new System.Drawing.Size(41, 22);
            this.mFileToolStripSplitButton.Text = "File";
            this.mFileToolStripSplitButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
            // 
            // mFileNewToolStripMenuItem
            // 
            this.mFileNewToolStripMenuItem.Name = "mFileNewToolStripMenuItem";
            this.mFileNewToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.mFileNewToolStripMenuItem.Text = "New";
            this.mFileNewToolStripMenuItem.Click += new System.EventHandler(this.mFileNewToolStripMenuItem_Click);
            // 
            // mFileToolStripSeparator1
            // 
            this.mFileToolStripSeparator1.Name = "mFileToolStripSeparator1";
            this.mFileToolStripSeparator1.Size = new System.Drawing.Size(107, 6);
            // 
            // mFileImportToolStripMenuItem
            // 
            this.mFileImportToolStripMenuItem.Image = global::MRXLanguage.Properties.Resources.Import;
            this.mFileImportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mFileImportToolStripMenuItem.Name = "mFileImportToolStripMenuItem";
            this.mFileImportToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.mFileImportToolStripMenuItem.Text = "Import";
            this.mFileImportToolStripMenuItem.Click += new System.EventHandler(this.mFileImportToolStripMenuItem_Click);
            // 
            // mFileExportToolStripMenuItem
            // 
            this.mFileExportToolStripMenuItem.Image = global::MRXLanguage.Properties.Resources.Export;
            this.mFileExportToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mFileExportToolStripMenuItem.Name = "mFileExportToolStripMenuItem";
            this.mFileExportToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.mFileExportToolStripMenuItem.Text = "Export";
            this.mFileExportToolStripMenuItem.Click += new System.EventHandler(this.mFileExportToolStripMenuItem_Click);
            // 
            // mFileToolStripSeparator2
            // 
            this.mFileToolStripSeparator2.Name = "mFileToolStripSeparator2";
            this.mFileToolStripSeparator2.Size = new System.Drawing.Size(107, 6);
            // 
            // mFileSaveToolStripMenuItem
            // 
            this.mFileSaveToolStripMenuItem.Image = global::MRXLanguage.Properties.Resources.Save;
            this.mFileSaveToolStripMenuItem.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mFileSaveToolStripMenuItem.Name = "mFileSaveToolStripMenuItem";
            this.mFileSaveToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.mFileSaveToolStripMenuItem.Text = "Save";
            this.mFileSaveToolStripMenuItem.Click += new System.EventHandler(this.mFileSaveToolStripMenuItem_Click);
            // 
            // mFileExitToolStripMenuItem
            // 
            this.mFileExitToolStripMenuItem.Name = "mFileExitToolStripMenuItem";
            this.mFileExitToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
            this.mFileExitToolStripMenuItem.Text = "Exit";
            this.mFileExitToolStripMenuItem.Click += new System.EventHandler(this.mFileExitToolStripMenuItem_Click);
            // 
            // mApplyFilterToolStripButton
            // 
            this.mApplyFilterToolStripButton.ForeColor = System.Drawing.Color.Black;
            this.mApplyFilterToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mApplyFilterToolStripButton.Image")));
            this.mApplyFilterToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mApplyFilterToolStripButton.Name = "mApplyFilterToolStripButton";
            this.mApplyFilterToolStripButton.Size = new System.Drawing.Size(58, 22);
            this.mApplyFilterToolStripButton.Text = "Apply";
            this.mApplyFilterToolStripButton.ToolTipText = "Apply Filter";
            this.mApplyFilterToolStripButton.Click += new System.EventHandler(this.mApplyFilterToolStripButton_Click);
            // 
            // mToolStripSeparator3
            // 
            this.mToolStripSeparator3.Name = "mToolStripSeparator3";
            this.mToolStripSeparator3.Size = new System.Drawing.Size(6, 25);
            // 
            // mFindToolStripButton
            // 
            this.mFindToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mFindToolStripButton.Image")));
            this.mFindToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mFindToolStripButton.Name = "mFindToolStripButton";
            this.mFindToolStripButton.Size = new System.Drawing.Size(50, 22);
            this.mFindToolStripButton.Text = "Find";
            this.mFindToolStripButton.Click += new System.EventHandler(this.mFindToolStripButton_Click);
            // 
            // mToolStripSeparator4
            // 
            this.mToolStripSeparator4.Name = "mToolStripSeparator4";
            this.mToolStripSeparator4.Size = new System.Drawing.Size(6, 25);
            // 
            // mEditToolStripButton
            // 
            this.mEditToolStripButton.Image = ((System.Drawing.Image)(resources.GetObject("mEditToolStripButton.Image")));
            this.mEditToolStripButton.ImageTransparentColor = System.Drawing.Color.Transparent;
            this.mEditToolStripButton.Name = "mEditToolStripButton";
            this.mEditToolStripButton.Size = new System.Drawing.Size(47, 22);
            this.mEditToolStripButton.Text = "Edit";
            this.mEditToolStripButton.Click += new System.EventHandler(this.mEditToolStripButton_Click);
            // 
            // LanguageForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.MintCream;
            this.ClientSize = new System.Drawing.Size(837, 415);
            this.Controls.Add(this.mLanguageToolStrip);
            this.Controls.Add(this.mLanguageDataGridView);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Name = "LanguageForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Tag = "MRXLanguage.LanguageForm";
            this.Text = "Language Editor";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.LanguageForm_FormClosing);
            this.Load += new System.EventHandler(this.LanguageForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.LanguageForm_KeyDown);
            this.MouseEnter += new System.EventHandler(this.LanguageForm_MouseEnter);
            ((System.ComponentModel.ISupportInitialize)(this.mLanguageDataGridView)).EndInit();
            this.mLanguageToolStrip.ResumeLayout(false);
            this.mLanguageToolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
