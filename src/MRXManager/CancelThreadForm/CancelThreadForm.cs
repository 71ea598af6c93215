/*
 * Keeps a small window up while an operation runs, counting elapsed seconds in its status strip
 * and passing a Cancel click on to a handler the caller registers. Load resets the counter,
 * localizes the texts and starts the one-second timer, each tick reformats the label, and closing
 * stops the timer. Ctrl+F2 and Ctrl+F3 pass the form's Tag as the key for help or a system
 * message.
 */
using System;
using System.Windows.Forms;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;

namespace MRXManager.CancelThreadForm
{
    public partial class CancelThreadForm : Form
    {
        private String mszTask;
        /// <summary>
        /// Set by SetCancelThreadEvent; while false, a Cancel click raises nothing.
        /// </summary>
        private bool mbCallback;
        /// <summary>
        /// Seconds since Load, advanced by one on each tick and split into hours, minutes and
        /// seconds for display.
        /// </summary>
        private float fTotalSeconds;

        private event MRXManager.Event.CancelThreadEventHandler mCancelThreadEvent;

        public CancelThreadForm()
        {
            InitializeComponent();
            mbCallback = false;
            mszTask = String.Empty;
            fTotalSeconds = 0.0f;
        }

        /// <summary>
        /// Lets the caller hide the Cancel button; the elapsed-time counter still runs either way.
        /// </summary>
        public CancelThreadForm(bool bCancelVisible)
        {
            InitializeComponent();
            mCancelButton.Visible = bCancelVisible;
            mbCallback = false;
            mszTask = String.Empty;
            fTotalSeconds = 0.0f;
        }

        // -----------------------------------------------------------------------------
        //
        // Just before the form is visible to the user
        //
        // -----------------------------------------------------------------------------
        private void CancelThreadForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Reset here as well as in the constructor, so showing the same instance again
                // starts the clock from 00:00:00.
                fTotalSeconds = 0.0f;
                mTimerToolStripStatusLabel.Text = "00:00:00";

                // Replaces the window title with the localized one, so a name passed to
                // SetTaskName before Load does not stay in the title bar.
                SetLanguages(this, new EventArgs());

                mTimer.Enabled = true;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "CancelThreadForm.CancelThreadForm_Load", ex );
            }
        }

        // -----------------------------------------------------------------------------
        //
        // Display the appropriate user interface elements in the specified language
        //
        // -----------------------------------------------------------------------------
        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                Text = LanguageData.Instance.GetTagFromName("MRXManager.CancelThreadForm.Text", "Operation in Progress");
                mCancelButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.CancelThreadForm.CancelButton.Text", "Cancel");

                mTextLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.CancelThreadForm.TextLabel.Text", "Do Not Disconnect Unit ...");
                String szToolTip = LanguageData.Instance.GetTagFromName("MRXManager.CancelThreadForm.CancelButton.ToolTipText", "Press to Cancel Operation");
                mToolTip.SetToolTip(mCancelButton, szToolTip);
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "CancelThreadForm.SetLanguages", ex );
            }
        }

        public void SetTaskName(String szTask)
        {
            mszTask = szTask;
            Text = szTask;
        }        

        public void SetCancelThreadEvent( MRXManager.Event.CancelThreadEventHandler cancelThreadEvent )
        {
            try
            {
                // Each call adds one more subscriber, so registering the same handler twice raises
                // it twice per click.
                mbCallback = true;
                mCancelThreadEvent += cancelThreadEvent.Invoke;
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "CancelThreadForm.SendCancelThreadEvent", ex );
            }
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The button has DialogResult Cancel and is the form's CancelButton, so Escape or
                // a click closes a dialog-shown form whether or not a handler is registered.
                if (mbCallback)
                {
                    EventArgs eventArgs = new EventArgs();
                    mCancelThreadEvent(this, eventArgs);
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "CancelThreadForm.mCancelButton_Click", ex );
            }
        }

        private void mTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                fTotalSeconds += 1.0f;

                // The timer interval is 1000 ms. Example: after 3725 ticks, hours = 1, 3725 % 3600
                // = 125 gives minutes = 2 and seconds = 5, shown as 01:02:05.
                int iHours = (int)(fTotalSeconds / 3600.0f);
                int iMinutes = (int)((fTotalSeconds % 3600.0f) / 60.0f);
                int iSeconds = (int)((fTotalSeconds % 3600.0f) % 60.0f);

                // D2 pads to two digits but does not cap them, so past 99 hours the hour field
                // grows to three digits.
                mTimerToolStripStatusLabel.Text = String.Format("{0}:{1}:{2}", iHours.ToString("D2"), iMinutes.ToString("D2"), iSeconds.ToString("D2"));
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "CancelThreadForm.mTimer_Tick", ex );
            }
        }

        private void CancelThreadForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Stops further ticks once the form starts closing, so the label is not updated on a
            // closing form.
            mTimer.Enabled = false;
        }

        private void CancelThreadForm_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // KeyPreview is on, so these shortcuts reach the form even while the Cancel button
                // has focus.
                if (e.Control == true)
                {
                    if (e.KeyCode == Keys.F2)
                    {
                        // e.Handled keeps the key from going on to the focused control.
                        Utilities.LaunchHelp(Tag.ToString());
                        e.Handled = true;
                    }
                    else if (e.KeyCode == Keys.F3)
                    {
                        SystemMessageData.SystemMessageData.Instance.Text(Tag.ToString(), SystemMessageData.SystemMessageData.Message.Information);
                        SystemMessageData.SystemMessageData.Instance.Divider(SystemMessageData.SystemMessageData.Message.Information);
                        e.Handled = true;
                    }
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.Instance.Write( "CancelThreadForm.CancelThreadForm_KeyDown", ex );
            }
        }
    }
}
