/*
 * Shows a small panel where the user picks whether GPS distances are measured from the previous
 * point or from the first point, and sends that choice to a subscriber. A caller attaches its
 * handler through SetGpsDistanceEvent, which also sets a flag. After that, pressing the apply
 * button or Enter raises the event with a GpsDistanceEventArgs built from the state of the
 * "Previous Point" radio button. Until a handler is registered, clicks do nothing. Exceptions
 * during registration or raising are logged rather than thrown.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using MRXManager.Event;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

#endregion

namespace MRXManager.GPSDistanceControl
{
    /// <summary>
    /// Description: A user control that alllows the user to select the distance between GPS points
    /// </summary>
    public class GPSDistanceControl : UserControl
    {
        /// <summary>
        /// Becomes true once a handler has been added; mYesButton_Click raises the event only while
        /// it is set.
        /// </summary>
        private bool mbGpsDistanceCallback;
        #region Variables

        private System.ComponentModel.IContainer components;
        private Button mYesButton;
        private RadioButton mRelativeToFirstPointRadioButton;
        private RadioButton mRelativeToPreviousPointRadioButton;
        private GroupBox mRelativeToGroupBox;

        #endregion

        #region Ctors, Etc.

        /// <summary>
        /// Default Construtor
        /// </summary>
        public GPSDistanceControl()
        {
            InitializeComponent();

            // Starts false, so clicks made before any SetGpsDistanceEvent call raise nothing.
            mbGpsDistanceCallback = false;

            // Previous Point is the default choice; both radio buttons sit in the same group box,
            // so checking one unchecks the other.
            mRelativeToPreviousPointRadioButton.Checked = true;
        }

        #endregion

        #region Local Event

        /// <summary>
        /// Catches the Enter Key being Pressed
        /// </summary>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Enter acts like a click on the apply button and sends the current choice; the key
            // still goes on to base dialog-key handling afterwards.
            if (keyData == Keys.Return)
            {
                mYesButton.PerformClick();
            }

            return base.ProcessDialogKey(keyData);
        }


        //this is the event that attaches to the calling form.

        /// <summary>
        /// Catches the Event Trigger
        /// </summary>
        /// <param name="referenceEvent"></param>
        public void SetGpsDistanceEvent(GpsDistanceEventHandler referenceEvent)
        {
            try
            {
                // This can be called more than once; each call adds another handler, and all of
                // them run on each click.
                mbGpsDistanceCallback = true;
                mGpsDistanceEvent += referenceEvent;
            }
            catch (Exception exception)
            {
                // Log Exception
                ExceptionLog.Instance.Write("GpsDistanceControl.SetGpsDistanceEvent", exception);
            }
        }



        #endregion

        #region 'Yes Button Click' Event

        /// <summary>
        /// Handles the Yes button click and passes the selected reference point to the subscriber
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mYesButton_Click(object sender, EventArgs e)
        {
            try
            {
                //if we are called back, create an event argument container and call back
                if (mbGpsDistanceCallback)
                {
                    // The argument is true for Previous Point and false for First Point; for
                    // example, with First Point checked the subscriber receives false.
                    mGpsDistanceEvent(this, new GpsDistanceEventArgs(mRelativeToPreviousPointRadioButton.Checked));
                }
            }
            catch (Exception exception)
            {
                // Log Exception
                ExceptionLog.Instance.Write("GPSDistanceControl.mYesButton_Click", exception);
            }
        }

        #endregion

        #region Events

        /// <summary>
        /// Private, so handlers can only be attached through SetGpsDistanceEvent, which also sets
        /// the flag the click handler checks.
        /// </summary>
        private event GpsDistanceEventHandler mGpsDistanceEvent;

        #endregion

        #region Designer

        /// <summary>
        /// Dispose of the components
        /// </summary>
        /// <param name="disposing">Is the component being disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Design Code, initialise the components
        /// </summary>
        private void InitializeComponent()
        {
            this.mYesButton = new System.Windows.Forms.Button();
            this.mRelativeToFirstPointRadioButton = new System.Windows.Forms.RadioButton();
            this.mRelativeToPreviousPointRadioButton = new System.Windows.Forms.RadioButton();
            this.mRelativeToGroupBox = new System.Windows.Forms.GroupBox();
            this.mRelativeToGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // mYesButton
            // 
            this.mYesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mYesButton.FlatAppearance.BorderSize = 0;
            this.mYesButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.mYesButton.Image = global::MRXManager.Properties.Resources.Apply;
            this.mYesButton.Location = new System.Drawing.Point(282, 9);
            this.mYesButton.Name = "mYesButton";
            this.mYesButton.Size = new System.Drawing.Size(28, 25);
            this.mYesButton.TabIndex = 3;
            this.mYesButton.UseVisualStyleBackColor = true;
            this.mYesButton.Click += new System.EventHandler(this.mYesButton_Click);
            // 
            // mRelativeToFirstPointRadioButton
            // 
            this.mRelativeToFirstPointRadioButton.AutoSize = true;
            this.mRelativeToFirstPointRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mRelativeToFirstPointRadioButton.Location = new System.Drawing.Point(147, 16);
            this.mRelativeToFirstPointRadioButton.Name = "mRelativeToFirstPointRadioButton";
            this.mRelativeToFirstPointRadioButton.Size = new System.Drawing.Size(71, 17);
            this.mRelativeToFirstPointRadioButton.TabIndex = 5;
            this.mRelativeToFirstPointRadioButton.TabStop = true;
            this.mRelativeToFirstPointRadioButton.Text = "First Point";
            this.mRelativeToFirstPointRadioButton.UseVisualStyleBackColor = true;
            // 
            // mRelativeToPreviousPointRadioButton
            // 
            this.mRelativeToPreviousPointRadioButton.AutoSize = true;
            this.mRelativeToPreviousPointRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mRelativeToPreviousPointRadioButton.Location = new System.Drawing.Point(19, 16);
            this.mRelativeToPreviousPointRadioButton.Name = "mRelativeToPreviousPointRadioButton";
            this.mRelativeToPreviousPointRadioButton.Size = new System.Drawing.Size(93, 17);
            this.mRelativeToPreviousPointRadioButton.TabIndex = 6;
            this.mRelativeToPreviousPointRadioButton.TabStop = true;
            this.mRelativeToPreviousPointRadioButton.Text = "Previous Point";
            this.mRelativeToPreviousPointRadioButton.UseVisualStyleBackColor = true;
            // 
            // mRelativeToGroupBox
            // 
            this.mRelativeToGroupBox.Controls.Add(this.mRelativeToPreviousPointRadioButton);
            this.mRelativeToGroupBox.Controls.Add(this.mRelativeToFirstPointRadioButton);
            this.mRelativeToGroupBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mRelativeToGroupBox.Location = new System.Drawing.Point(9, 0);
            this.mRelativeToGroupBox.Name = "mRelativeToGroupBox";
            this.mRelativeToGroupBox.Size = new System.Drawing.Size(269, 42);
            this.mRelativeToGroupBox.TabIndex = 7;
            this.mRelativeToGroupBox.TabStop = false;
            this.mRelativeToGroupBox.Text = "Relative To ...";
            // 
            // GPSDistanceControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.mRelativeToGroupBox);
            this.Controls.Add(this.mYesButton);
            this.Name = "GPSDistanceControl";
            this.Size = new System.Drawing.Size(318, 46);
            this.mRelativeToGroupBox.ResumeLayout(false);
            this.mRelativeToGroupBox.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
