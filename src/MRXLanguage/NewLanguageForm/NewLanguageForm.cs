using System;
using System.Data;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;

namespace MRXLanguage.NewLanguageForm
{
    /// <summary>
    /// Adds a language to the language editor. The name given becomes a new, empty column of the
    /// editor's table, LanguageData.WriteXML stores it (a folder of that name with its
    /// Language.xml, beside the other languages), and the create data table event has the editor
    /// rebuild its table and language list.
    /// </summary>
    public partial class NewLanguageForm : Form
    {
        #region Private Members
        private event CreateDataTableEventHandler mCreateDataTableEvent;
        #endregion

        #region Constructor
        public NewLanguageForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Assign the event raised once the new language is stored.
        /// </summary>
        /// <param name="createDataTableEvent">The create data table event to be assigned.</param>
        public void SetCreateDataTableThreadEvent(CreateDataTableEventHandler createDataTableEvent)
        {
            mCreateDataTableEvent += createDataTableEvent;
        }
        #endregion

        #region Event Handlers
        private void mOKButton_Click(object sender, EventArgs e)
        {
            try
            {
                String szLanguage = mLanguageTextBox.Text.Trim();

                // The name is a folder name; with none the form stays open.
                if (szLanguage.Length == 0)
                {
                    return;
                }

                DataTable dataTable = LanguageData.Instance.DataTable;

                // Column names ignore case, as the table does.
                if (dataTable.Columns.Contains(szLanguage))
                {
                    MessageBox.Show("The language " + szLanguage + " already exists.", "Language Editor", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }

                // The table is the editor's grid source, so edits not yet saved are written with
                // the new language.
                dataTable.Columns.Add(szLanguage, typeof(String));
                LanguageData.Instance.WriteXML();

                DialogResult = DialogResult.OK;
                Close();

                if (mCreateDataTableEvent != null)
                {
                    mCreateDataTableEvent(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("NewLanguageForm.mOKButton_Click", ex);
            }
        }

        private void NewLanguageForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    // Ctrl F2 launch a .chm help file.
                    if (e.KeyCode == Keys.F2)
                    {
                        Utilities.LaunchHelp(Tag.ToString());
                        e.Handled = true;
                    }
                    // Ctrl F3 display the Tag.
                    else if (e.KeyCode == Keys.F3)
                    {
                        MessageBox.Show(Tag.ToString(), "Tag", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("NewLanguageForm.NewLanguageForm_KeyDown", ex);
            }
        }
        #endregion
    }
}
