/*
 * Shows a small wait window with a running elapsed-time clock and a status text, and lets other
 * threads change its caption or close it. Load resets the clock, applies translated texts and
 * starts the timer, whose ticks advance fTotalSeconds and reformat the clock label. SetText and
 * Close(bool) use Invoke when called off the UI thread. mClose carries a close request made before
 * the window exists over to Load, and FormClosing clears it again. Ctrl+F2 and Ctrl+F3 use the
 * form's Tag as the key for help.
 */
using MRXManager.SystemMessageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms;
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace MRXManager.PleaseWaitForm
{
    public partial class PleaseWaitForm : Form, IModalProgressReporter
    {
        #region Private Members
        /// <summary>
        /// Pending close request: set by Close(bool), acted on in Load, cleared in FormClosing.
        /// </summary>
        private bool mClose;
        /// <summary>
        /// Elapsed seconds since Load, advanced by 0.1 per tick. The designer leaves the timer at
        /// its default 100 ms interval, so one tick stands for a tenth of a second.
        /// </summary>
        private float fTotalSeconds;
        #endregion

        #region implementing IModalProgressReporter
        /// <summary>
        /// text on status bar
        /// </summary>
        public string StatusText
        {
            // Reads and writes the spring label that fills the status strip to the left of the
            // clock.
            get { return fillToolStripStatusLabel.Text; }
            set { fillToolStripStatusLabel.Text = value; }
        }
        #endregion

        #region Constructor
        public PleaseWaitForm()
        {
            mClose = false;

            //Initialise Component
            InitializeComponent();

            // Create seconds counter.
            fTotalSeconds = 0.0f;
        }
        #endregion

        #region IModalProgressReporter Members
        private void PleaseWaitForm_Load(object sender,
            EventArgs e)
        {
            try
            {
                // Reset here as well as in the constructor, so each load starts the clock from
                // zero rather than from where it stopped.
                fTotalSeconds = 0.0f;
                mTimerToolStripStatusLabel.Text = "00:00:00.0";

                // Set languages.
                SetLanguages(this,
                    new EventArgs());

                // Start timer.
                mTimer.Enabled = true;

                // A close asked for before the form had a window closes it as soon as it is shown.
                if (mClose)
                {
                    // BeginInvoke queues the close so it runs after Load has returned, once the
                    // form is fully shown.
                    BeginInvoke(new MethodInvoker(base.Close));
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("PleaseWaitForm.PleaseWaitForm_Load",
                    ex);
            }
        }

        /// <summary>
        /// Puts translated texts on the clock label and the main label, falling back to the given
        /// defaults. A failure is logged and leaves the designer texts in place.
        /// </summary>
        private void SetLanguages(object sender,
            EventArgs e)
        {
            try
            {
                // Timer ToolStrip Status Label Text: 00:00:00.0
                mTimerToolStripStatusLabel.Text = LanguageData.Instance.GetTagFromName(
                    "MRXManager.PleaseWaitForm.TimerToolStripStatusLabel.Text",
                    "00:00:00.0");
                mLabel.Text = LanguageData.Instance.GetTagFromName(
                    "MRXManager.PleaseWaitForm.Label.Text",
                    "Please Wait ...");
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("PleaseWaitForm.SetLanguages",
                    ex);
            }
        }

        /// <summary>
        /// Sets the window caption from any thread. Invoke blocks the caller until the UI thread
        /// has applied the text.
        /// </summary>
        public void SetText(String szText)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }

                    this.Invoke(new MethodInvoker(
                        delegate ()
                        {
                            {
                                this.Text = szText;
                            }
                        }));
                }
                else
                {
                    this.Text = szText;
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("PleaseWaitForm.SetText",
                    ex);
            }
        }

        /// <summary>
        /// KeyPreview is on in the designer, so these shortcuts reach the form whichever control
        /// has focus. Tag holds the key passed to both help calls.
        /// </summary>
        private void PleaseWaitForm_KeyDown(object sender,
            KeyEventArgs e)
        {
            try
            {
                if (e.Control)
                {
                    // Ctrl F2 launch a .chm help file.
                    if (e.KeyCode == Keys.F2)
                    {
                        Utilities.LaunchHelp(Tag.ToString());
                        // Marks the key as consumed so it is not processed any further.
                        e.Handled = true;
                    }
                    // Ctrl F3 display a help pop-up message.
                    if (e.KeyCode == Keys.F3)
                    {
                        // Build the message string.
                        SystemMessageData.SystemMessageData.Instance.Text(Tag.ToString(),
                            SystemMessageData.SystemMessageData.Message.Information);
                        SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);

                        e.Handled = true;
                    }
                }
            }

            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("PleaseWaitForm.PleaseWaitForm_KeyDown",
                    ex);
            }
        }

        /// <summary>
        /// Sets mClose and stops the timer before closing, so no tick fires on a closing form. It
        /// is callable from any thread. Before the form has a window it is not closed (that would
        /// dispose it): Load then closes it when it is shown.
        /// </summary>
        public void Close(bool bClose)
        {
            try
            {
                TopMost = true;
                if (this.InvokeRequired)
                {
                    if (!this.IsHandleCreated)
                    {
                        return;
                    }
                    this.Invoke(new MethodInvoker(
                        delegate ()
                        {
                            {
                                mClose = bClose;
                                mTimer.Enabled = false;
                                base.Close();
                            }
                        }));
                }
                else
                {
                    // On the UI thread the flag is stored even when there is no window yet, which
                    // is what lets Load carry out the close later.
                    mClose = bClose;
                    mTimer.Enabled = false;
                    if (this.IsHandleCreated)
                    {
                        base.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write("PleaseWaitForm.Close",
                    ex);
            }
        }
        #endregion

        private void PleaseWaitForm_FormClosing(object sender, 
            FormClosingEventArgs e)
        {
            // The close asked for is done, so the form's next showing stays open.
            mClose = false;
        }

        /// <summary>
        /// Rebuilds the clock from the running total on each tick. For example, with fTotalSeconds
        /// at 3725.5: hours = 1, minutes = 125.5 / 60 = 2, seconds = 125.5 % 60 = 5, tenths = 0.5 ×
        /// 10 = 5, shown as 01:02:05.5.
        /// </summary>
        private void mTimer_Tick(object sender,
            EventArgs e)
        {
            // Increment total seconds by 0.1 second.
            fTotalSeconds += 0.1f;

            // Compute hours.
            int hours = (int)(fTotalSeconds / 3600.0f);

            // Compute minutes.
            int minutes = (int)((fTotalSeconds % 3600.0f) / 60.0f);

            // Compute seconds.
            int seconds = (int)((fTotalSeconds % 3600.0f) % 60.0f);

            // The fractional part of the total, scaled to a single digit from 0 to 9.
            int tenth_seconds = (int)((fTotalSeconds - (int)fTotalSeconds) * 10.0f);

            // D2 pads hours, minutes and seconds to two digits. Hours above 99 simply widen the
            // field.
            mTimerToolStripStatusLabel.Text = String.Format("{0}:{1}:{2}.{3}",
                hours.ToString("D2"),
                minutes.ToString("D2"),
                seconds.ToString("D2"),
                tenth_seconds.ToString("D1"));
        }
    }
}
