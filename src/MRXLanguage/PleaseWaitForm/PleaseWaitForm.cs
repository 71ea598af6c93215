using System;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;

namespace MRXLanguage.PleaseWaitForm
{
    /// <summary>
    /// The busy box the language editor shows modally while a worker thread builds its table or
    /// filter list, with the time elapsed. The editor closes it when the worker has finished; it
    /// is kept and shown again for the next run.
    /// </summary>
    public partial class PleaseWaitForm : Form
    {
        #region Private Members
        /// <summary>
        /// Elapsed time built from timer ticks, not wall-clock time. Ticks delayed by a busy UI
        /// thread make the display lag real time.
        /// </summary>
        private float fTotalSeconds;
        #endregion

        #region Constructor
        public PleaseWaitForm()
        {
            //Initialise Component
            InitializeComponent();

            // Create seconds counter.
            fTotalSeconds = 0.0f;
        }
        #endregion

        #region Event Handlers
        private void PleaseWaitForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Load runs on each ShowDialog, so every wait starts counting from zero.
                fTotalSeconds = 0.0f;
                mTimerToolStripStatusLabel.Text = "00:00:00.0";

                // Set languages.
                SetLanguages(this, new EventArgs());

                // Start timer.
                mTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("PleaseWaitForm.PleaseWaitForm_Load", ex);
            }
        }

        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                mLabel.Text = LanguageData.Instance.GetTagFromName("MRXLanguage.PleaseWaitForm.Label.Text", "Please Wait ...");
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("PleaseWaitForm.SetLanguages", ex);
            }
        }

        private void PleaseWaitForm_KeyDown(object sender, KeyEventArgs e)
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
                ExceptionLog.Instance.Write("PleaseWaitForm.PleaseWaitForm_KeyDown", ex);
            }
        }

        /// <summary>
        /// The timer is stopped whenever the editor closes the form, so no tick fires while it is
        /// hidden.
        /// </summary>
        private void PleaseWaitForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            mTimer.Enabled = false;
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            // Increment total seconds by 0.1 second.
            fTotalSeconds += 0.1f;

            // Compute hours.
            int hours = (int)(fTotalSeconds / 3600.0f);

            // Compute minutes.
            int minutes = (int)((fTotalSeconds % 3600.0f) / 60.0f);

            // Compute seconds.
            int seconds = (int)((fTotalSeconds % 3600.0f) % 60.0f);

            // The fractional part times ten, truncated; 3725.3 gives 3, shown as "01:02:05.3".
            int tenth_seconds = (int)((fTotalSeconds - (int)fTotalSeconds) * 10.0f);

            mTimerToolStripStatusLabel.Text = String.Format("{0}:{1}:{2}.{3}",
                hours.ToString("D2"),
                minutes.ToString("D2"),
                seconds.ToString("D2"),
                tenth_seconds.ToString("D1"));
        }
        #endregion
    }
}
