namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms
{
    partial class FieldChooserForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The layout is set here in code: the form has no resource file. The tool buttons show
        /// short texts; SetLanguages gives them their tooltips.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.resetButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.toolStrip = new System.Windows.Forms.ToolStrip();
            this.moveToTopToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.moveUpToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.moveDownToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.moveToBottomToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.selectAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.unselectAllToolStripButton = new System.Windows.Forms.ToolStripButton();
            this.checkedListBox = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms.Controls.ExtCheckedListBox();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            //
            // okButton
            //
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(84, 364);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 23);
            this.okButton.TabIndex = 2;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OkButton_Click);
            //
            // cancelButton
            //
            this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(165, 364);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 23);
            this.cancelButton.TabIndex = 3;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.CancelButton_Click);
            //
            // resetButton
            //
            this.resetButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.resetButton.Location = new System.Drawing.Point(246, 364);
            this.resetButton.Name = "resetButton";
            this.resetButton.Size = new System.Drawing.Size(75, 23);
            this.resetButton.TabIndex = 4;
            this.resetButton.Text = "Reset";
            this.resetButton.UseVisualStyleBackColor = true;
            this.resetButton.Click += new System.EventHandler(this.ResetButton_Click);
            //
            // toolStrip
            //
            this.toolStrip.BackColor = System.Drawing.Color.White;
            this.toolStrip.Dock = System.Windows.Forms.DockStyle.Left;
            this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.moveToTopToolStripButton,
            this.toolStripSeparator1,
            this.moveUpToolStripButton,
            this.toolStripSeparator2,
            this.moveDownToolStripButton,
            this.toolStripSeparator3,
            this.moveToBottomToolStripButton,
            this.toolStripSeparator4,
            this.selectAllToolStripButton,
            this.toolStripSeparator5,
            this.unselectAllToolStripButton});
            this.toolStrip.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.VerticalStackWithOverflow;
            this.toolStrip.Location = new System.Drawing.Point(0, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.Size = new System.Drawing.Size(60, 399);
            this.toolStrip.Stretch = true;
            this.toolStrip.TabIndex = 0;
            //
            // moveToTopToolStripButton
            //
            this.moveToTopToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.moveToTopToolStripButton.Margin = new System.Windows.Forms.Padding(2);
            this.moveToTopToolStripButton.Name = "moveToTopToolStripButton";
            this.moveToTopToolStripButton.Padding = new System.Windows.Forms.Padding(2);
            this.moveToTopToolStripButton.Text = "Top";
            this.moveToTopToolStripButton.Click += new System.EventHandler(this.mTopToolStripButton_Click);
            //
            // toolStripSeparator1
            //
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            //
            // moveUpToolStripButton
            //
            this.moveUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.moveUpToolStripButton.Margin = new System.Windows.Forms.Padding(2);
            this.moveUpToolStripButton.Name = "moveUpToolStripButton";
            this.moveUpToolStripButton.Padding = new System.Windows.Forms.Padding(2);
            this.moveUpToolStripButton.Text = "Up";
            this.moveUpToolStripButton.Click += new System.EventHandler(this.mUpToolStripButton_Click);
            //
            // toolStripSeparator2
            //
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            //
            // moveDownToolStripButton
            //
            this.moveDownToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.moveDownToolStripButton.Margin = new System.Windows.Forms.Padding(2);
            this.moveDownToolStripButton.Name = "moveDownToolStripButton";
            this.moveDownToolStripButton.Padding = new System.Windows.Forms.Padding(2);
            this.moveDownToolStripButton.Text = "Down";
            this.moveDownToolStripButton.Click += new System.EventHandler(this.mDownToolStripButton_Click);
            //
            // toolStripSeparator3
            //
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            //
            // moveToBottomToolStripButton
            //
            this.moveToBottomToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.moveToBottomToolStripButton.Margin = new System.Windows.Forms.Padding(2);
            this.moveToBottomToolStripButton.Name = "moveToBottomToolStripButton";
            this.moveToBottomToolStripButton.Padding = new System.Windows.Forms.Padding(2);
            this.moveToBottomToolStripButton.Text = "Bottom";
            this.moveToBottomToolStripButton.Click += new System.EventHandler(this.mBottomToolStripButton_Click);
            //
            // toolStripSeparator4
            //
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            //
            // selectAllToolStripButton
            //
            this.selectAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.selectAllToolStripButton.Margin = new System.Windows.Forms.Padding(2);
            this.selectAllToolStripButton.Name = "selectAllToolStripButton";
            this.selectAllToolStripButton.Padding = new System.Windows.Forms.Padding(2);
            this.selectAllToolStripButton.Text = "All";
            this.selectAllToolStripButton.Click += new System.EventHandler(this.mSelectAllToolStripButton_Click);
            //
            // toolStripSeparator5
            //
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            //
            // unselectAllToolStripButton
            //
            this.unselectAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.unselectAllToolStripButton.Margin = new System.Windows.Forms.Padding(2);
            this.unselectAllToolStripButton.Name = "unselectAllToolStripButton";
            this.unselectAllToolStripButton.Padding = new System.Windows.Forms.Padding(2);
            this.unselectAllToolStripButton.Text = "None";
            this.unselectAllToolStripButton.Click += new System.EventHandler(this.mDeselectAllToolStripButton_Click);
            //
            // checkedListBox
            //
            this.checkedListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.checkedListBox.FormattingEnabled = true;
            this.checkedListBox.Location = new System.Drawing.Point(66, 12);
            this.checkedListBox.Name = "checkedListBox";
            this.checkedListBox.Size = new System.Drawing.Size(255, 334);
            this.checkedListBox.TabIndex = 1;
            this.checkedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.mCheckedListBox_ItemCheck);
            //
            // FieldChooserForm
            //
            this.AcceptButton = this.okButton;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(333, 399);
            this.Controls.Add(this.checkedListBox);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.resetButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FieldChooserForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Tag = "MRXManager.FieldChooserForm";
            this.Text = "Field Chooser";
            this.Load += new System.EventHandler(this.FieldChooserForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FieldChooserForm_KeyDown);
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button resetButton;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStrip toolStrip;
        private System.Windows.Forms.ToolStripButton moveToTopToolStripButton;
        private System.Windows.Forms.ToolStripButton moveUpToolStripButton;
        private System.Windows.Forms.ToolStripButton moveDownToolStripButton;
        private System.Windows.Forms.ToolStripButton moveToBottomToolStripButton;
        private System.Windows.Forms.ToolStripButton selectAllToolStripButton;
        private System.Windows.Forms.ToolStripButton unselectAllToolStripButton;
        private Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms.Controls.ExtCheckedListBox checkedListBox;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
    }
}
