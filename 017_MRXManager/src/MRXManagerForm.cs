using System;
using System.Windows.Forms;

namespace MRXManager
{
    /// <summary>
    /// The main window of MRXManager: it hosts one tab per screen and owns the menus and the
    /// background threads that the screens share.
    /// </summary>
    public partial class MRXManagerForm : Form
    {
        #region Constructor
        public MRXManagerForm()
        {
            InitializeComponent();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Shows the internet connection status that InternetConnectionThread found.
        /// </summary>
        public void UpdateInternetConnectionStatus()
        {
        }
        #endregion

        #region Menu Events
        private void mExitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        #endregion
    }
}
