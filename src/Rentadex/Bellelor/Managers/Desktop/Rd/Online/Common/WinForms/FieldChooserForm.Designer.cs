namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms
{
  partial class FieldChooserForm
  {
    private System.ComponentModel.IContainer components = null;

    protected override void Dispose (bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose ();
      }
      base.Dispose (disposing);
    }

    private void InitializeComponent ()
    {
      this.components = new System.ComponentModel.Container ();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager (typeof (FieldChooserForm));
      this.okButton = new System.Windows.Forms.Button ();
      this.cancelButton = new System.Windows.Forms.Button ();
      this.resetButton = new System.Windows.Forms.Button ();
      this.toolTip = new System.Windows.Forms.ToolTip (this.components);
      this.toolStrip = new System.Windows.Forms.ToolStrip ();
      this.moveToTopToolStripButton = new System.Windows.Forms.ToolStripButton ();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator ();
      this.moveUpToolStripButton = new System.Windows.Forms.ToolStripButton ();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator ();
      this.moveDownToolStripButton = new System.Windows.Forms.ToolStripButton ();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator ();
      this.moveToBottomToolStripButton = new System.Windows.Forms.ToolStripButton ();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator ();
      this.selectAllToolStripButton = new System.Windows.Forms.ToolStripButton ();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator ();
      this.unselectAllToolStripButton = new System.Windows.Forms.ToolStripButton ();
      this.checkedListBox = new Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms.Controls.ExtCheckedListBox ();
      this.toolStrip.SuspendLayout ();
      this.SuspendLayout ();
      //
      // okButton
      //
      resources.ApplyResources (this.okButton, "okButton");
      this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.okButton.Name = "okButton";
      this.toolTip.SetToolTip (this.okButton, resources.GetString ("okButton.ToolTip"));
      this.okButton.UseVisualStyleBackColor = true;
      this.okButton.Click += new System.EventHandler (this.OkButton_Click);
      //
      // cancelButton
      //
      resources.ApplyResources (this.cancelButton, "cancelButton");
      this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.cancelButton.Name = "cancelButton";
      this.toolTip.SetToolTip (this.cancelButton, resources.GetString ("cancelButton.ToolTip"));
      this.cancelButton.UseVisualStyleBackColor = true;
      this.cancelButton.Click += new System.EventHandler (this.CancelButton_Click);
      //
      // resetButton
      //
      resources.ApplyResources (this.resetButton, "resetButton");
      this.resetButton.Name = "resetButton";
      this.toolTip.SetToolTip (this.resetButton, resources.GetString ("resetButton.ToolTip"));
      this.resetButton.UseVisualStyleBackColor = true;
      this.resetButton.Click += new System.EventHandler (this.ResetButton_Click);
      //
      // toolStrip
      //
      resources.ApplyResources (this.toolStrip, "toolStrip");
      this.toolStrip.BackColor = System.Drawing.Color.White;
      this.toolStrip.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip.Items.AddRange (new System.Windows.Forms.ToolStripItem[] {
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
      this.toolStrip.Name = "toolStrip";
      this.toolStrip.Stretch = true;
      this.toolTip.SetToolTip (this.toolStrip, resources.GetString ("toolStrip.ToolTip"));
      //
      // moveToTopToolStripButton
      //
      resources.ApplyResources (this.moveToTopToolStripButton, "moveToTopToolStripButton");
      this.moveToTopToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.moveToTopToolStripButton.Margin = new System.Windows.Forms.Padding (2);
      this.moveToTopToolStripButton.Name = "moveToTopToolStripButton";
      this.moveToTopToolStripButton.Padding = new System.Windows.Forms.Padding (2);
      this.moveToTopToolStripButton.Click += new System.EventHandler (this.mTopToolStripButton_Click);
      //
      // toolStripSeparator1
      //
      resources.ApplyResources (this.toolStripSeparator1, "toolStripSeparator1");
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      //
      // moveUpToolStripButton
      //
      resources.ApplyResources (this.moveUpToolStripButton, "moveUpToolStripButton");
      this.moveUpToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.moveUpToolStripButton.Margin = new System.Windows.Forms.Padding (2);
      this.moveUpToolStripButton.Name = "moveUpToolStripButton";
      this.moveUpToolStripButton.Padding = new System.Windows.Forms.Padding (2);
      this.moveUpToolStripButton.Click += new System.EventHandler (this.mUpToolStripButton_Click);
      //
      // toolStripSeparator2
      //
      resources.ApplyResources (this.toolStripSeparator2, "toolStripSeparator2");
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      //
      // moveDownToolStripButton
      //
      resources.ApplyResources (this.moveDownToolStripButton, "moveDownToolStripButton");
      this.moveDownToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.moveDownToolStripButton.Margin = new System.Windows.Forms.Padding (2);
      this.moveDownToolStripButton.Name = "moveDownToolStripButton";
      this.moveDownToolStripButton.Padding = new System.Windows.Forms.Padding (2);
      this.moveDownToolStripButton.Click += new System.EventHandler (this.mDownToolStripButton_Click);
      //
      // toolStripSeparator3
      //
      resources.ApplyResources (this.toolStripSeparator3, "toolStripSeparator3");
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      //
      // moveToBottomToolStripButton
      //
      resources.ApplyResources (this.moveToBottomToolStripButton, "moveToBottomToolStripButton");
      this.moveToBottomToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.moveToBottomToolStripButton.Margin = new System.Windows.Forms.Padding (2);
      this.moveToBottomToolStripButton.Name = "moveToBottomToolStripButton";
      this.moveToBottomToolStripButton.Padding = new System.Windows.Forms.Padding (2);
      this.moveToBottomToolStripButton.Click += new System.EventHandler (this.mBottomToolStripButton_Click);
      //
      // toolStripSeparator4
      //
      resources.ApplyResources (this.toolStripSeparator4, "toolStripSeparator4");
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      //
      // selectAllToolStripButton
      //
      resources.ApplyResources (this.selectAllToolStripButton, "selectAllToolStripButton");
      this.selectAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.selectAllToolStripButton.Margin = new System.Windows.Forms.Padding (2);
      this.selectAllToolStripButton.Name = "selectAllToolStripButton";
      this.selectAllToolStripButton.Padding = new System.Windows.Forms.Padding (2);
      this.selectAllToolStripButton.Click += new System.EventHandler (this.mSelectAllToolStripButton_Click);
      //
      // toolStripSeparator5
      //
      resources.ApplyResources (this.toolStripSeparator5, "toolStripSeparator5");
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      //
      // unselectAllToolStripButton
      //
      resources.ApplyResources (this.unselectAllToolStripButton, "unselectAllToolStripButton");
      this.unselectAllToolStripButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.unselectAllToolStripButton.Margin = new System.Windows.Forms.Padding (2);
      this.unselectAllToolStripButton.Name = "unselectAllToolStripButton";
      this.unselectAllToolStripButton.Padding = new System.Windows.Forms.Padding (2);
      this.unselectAllToolStripButton.Click += new System.EventHandler (this.mDeselectAllToolStripButton_Click);
      //
      // checkedListBox
      //
      resources.ApplyResources (this.checkedListBox, "checkedListBox");
      this.checkedListBox.FormattingEnabled = true;
      this.checkedListBox.Name = "checkedListBox";
      this.toolTip.SetToolTip (this.checkedListBox, resources.GetString ("checkedListBox.ToolTip"));
      this.checkedListBox.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler (this.mCheckedListBox_ItemCheck);
      //
      // FieldChooserForm
      //
      this.AcceptButton = this.okButton;
      resources.ApplyResources (this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb (152, 180, 194);
      this.CancelButton = this.cancelButton;
      this.Controls.Add (this.checkedListBox);
      this.Controls.Add (this.toolStrip);
      this.Controls.Add (this.resetButton);
      this.Controls.Add (this.cancelButton);
      this.Controls.Add (this.okButton);
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "FieldChooserForm";
      this.Tag = "MRXManager.FieldChooserForm";
      this.toolTip.SetToolTip (this, resources.GetString ("$this.ToolTip"));
      this.Load += new System.EventHandler (this.FieldChooserForm_Load);
      this.KeyDown += new System.Windows.Forms.KeyEventHandler (this.FieldChooserForm_KeyDown);
      this.toolStrip.ResumeLayout (false);
      this.toolStrip.PerformLayout ();
      this.ResumeLayout (false);
      this.PerformLayout ();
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
