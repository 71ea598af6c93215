using System;
using System.Data;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;

namespace MRXLanguage.FindForm
{
    /// <summary>
    /// The language editor's modeless find box. Each Find Next or Find Previous raises the find
    /// event with the text, the column to look in and the match options; the editor does the
    /// search and moves its current cell. Closing raises the close event.
    /// </summary>
    public partial class FindForm : Form
    {
        #region Private Members
        private event FindEventHandler mFindEvent;
        private event CloseEventHandler mCloseEvent;
        #endregion

        #region Constructor
        public FindForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Assign the find event, raised for each search.
        /// </summary>
        /// <param name="findEvent">The find event to be assigned.</param>
        public void SetFindEvent(FindEventHandler findEvent)
        {
            mFindEvent += findEvent;
        }

        /// <summary>
        /// Assign the close event, raised when the form closes.
        /// </summary>
        /// <param name="closeEvent">The close event to be assigned.</param>
        public void SetCloseEvent(CloseEventHandler closeEvent)
        {
            mCloseEvent += closeEvent;
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Lists "ALL" and the columns of the editor's table (Name and the languages) to look in.
        /// </summary>
        private void FindForm_Load(object sender, EventArgs e)
        {
            try
            {
                mColumnComboBox.Items.Clear();
                mColumnComboBox.Items.Add("ALL");

                foreach (DataColumn column in LanguageData.Instance.DataTable.Columns)
                {
                    mColumnComboBox.Items.Add(column.ColumnName);
                }

                mColumnComboBox.SelectedIndex = 0;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("FindForm.FindForm_Load", ex);
            }
        }

        private void mFindNextButton_Click(object sender, EventArgs e)
        {
            RaiseFindEvent(true);
        }

        private void mFindPreviousButton_Click(object sender, EventArgs e)
        {
            RaiseFindEvent(false);
        }

        private void mCloseButton_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FindForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            try
            {
                if (mCloseEvent != null)
                {
                    mCloseEvent(this, new EventArgs());
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("FindForm.FindForm_FormClosed", ex);
            }
        }

        private void FindForm_KeyDown(object sender, KeyEventArgs e)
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
                ExceptionLog.Instance.Write("FindForm.FindForm_KeyDown", ex);
            }
        }
        #endregion

        #region Private Methods
        private void RaiseFindEvent(Boolean bForwards)
        {
            try
            {
                if (mFindEvent != null)
                {
                    mFindEvent(this, new FindEventArgs(bForwards, mColumnComboBox.Text, mFindTextBox.Text, mMatchWholeWordCheckBox.Checked, mMatchCaseCheckBox.Checked));
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("FindForm.RaiseFindEvent", ex);
            }
        }
        #endregion
    }
}
