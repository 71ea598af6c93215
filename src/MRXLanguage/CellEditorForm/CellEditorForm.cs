using System;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;

namespace MRXLanguage.CellEditorForm
{
    /// <summary>
    /// Edits the text of one cell of the language editor's grid in a larger, multi-line box. The
    /// editor sets CellText, shows the form modally and takes CellText back when it returns OK.
    /// </summary>
    public partial class CellEditorForm : Form
    {
        #region Constructor
        public CellEditorForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Properties
        /// <summary>
        /// The cell's text, as edited.
        /// </summary>
        public String CellText
        {
            get
            {
                return mCellTextBox.Text;
            }
            set
            {
                mCellTextBox.Text = value;
            }
        }
        #endregion

        #region Event Handlers
        private void CellEditorForm_KeyDown(object sender, KeyEventArgs e)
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
                ExceptionLog.Instance.Write("CellEditorForm.CellEditorForm_KeyDown", ex);
            }
        }
        #endregion
    }
}
