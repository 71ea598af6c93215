/*
 * Runs a dialog in which the user reorders grid columns and picks which ones to show. Populate
 * fills an extended checked list box with each column's header text and records, per header, the
 * column's DataPropertyName and visibility. The toolbar buttons move the selected entry or check
 * or uncheck every entry through that list box. On OK, the list order and check states are matched
 * back to the recorded names by header text, exposed through FieldSelectionItems and OkEvent, and
 * the dialog closes. Populate must run before OK or Reset, because both read state that only
 * Populate sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Event;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Utilities;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms.Controls;
using Rentadex.Bellelor.EventArguments;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms
{
  public partial class FieldChooserForm : Form
  {
    /// <summary>
    /// Name holds the column's DataPropertyName, not the header text shown in the list, and
    /// IsChecked says whether that field is shown. The constructor is internal, so only this
    /// assembly can create items.
    /// </summary>
    public struct FieldSelectionItem
    {
      public string Name { get; }
      public bool IsChecked { get; }

      internal FieldSelectionItem(string name, bool isChecked)
      {
        Name = name;
        IsChecked = isChecked;
      }
    }

    /// <summary>
    /// Stays null until OK is clicked.
    /// </summary>
    public IEnumerable<FieldSelectionItem> FieldSelectionItems{get; private set;}

    /// <summary>
    /// Raised from OK with the values recorded by Populate first and the new selection second.
    /// </summary>
    public event PropertyChangedEventArgs<IEnumerable<FieldSelectionItem>>.PropertyChangedEvent OkEvent;

    /// <summary>
    /// Keyed by header text, because the list box shows and returns only header texts. Header texts
    /// must therefore be unique, or ToDictionary throws.
    /// </summary>
    private IDictionary<string, FieldSelectionItem> fieldSelectionItemsOnFormPopulation;

    /// <summary>
    /// Set only when Populate mirrors the grid. It holds the unevaluated OrderBy query, so each
    /// enumeration sorts the same column sequence again by its DisplayIndex at that moment.
    /// </summary>
    private IEnumerable<DataGridViewColumn> columnData; // persistent reference of our columns

    /// <summary>
    /// Guards mFieldEvent so that only the first handler passed to SetFieldEvent is kept.
    /// </summary>
    private bool mbCallback;
    private FieldEventHandler mFieldEvent;

    public FieldChooserForm ()
    {
      InitializeComponent ();
      mbCallback = false;
    }

    private void FieldChooserForm_Load (object sender, EventArgs e)
    {
      try
      {
        // Runs on Load, so these texts replace the captions and tips that the designer took from
        // resources.
        SetLanguages (this, new EventArgs ());
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.FieldChooserForm_Load", ex);
      }
    }

    private void SetLanguages (object sender, EventArgs e)
    {
      // All lookups share one try, so a failing lookup leaves that caption and every later one at
      // its designer value.
      try
      {
        Text = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.Text", "Field Chooser");
        okButton.Text = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.OkButton.Text", "OK");
        cancelButton.Text = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.CancelButton.Text", "Cancel");
        resetButton.Text = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.ResetButton.Text", "Reset");
        var checkedListBoxTip = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.CheckedListBox.ToolTipText", "List of Available Fields");
        toolTip.SetToolTip (checkedListBox, checkedListBoxTip);
        moveToTopToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.moveToTopToolStripButton.ToolTipText", "Move Selected Field to Top");
        moveUpToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.moveUpToolStripButton.ToolTipText", "Move Selected Field Up");
        moveDownToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.moveDownToolStripButton.ToolTipText", "Move Selected Field Down");
        moveToBottomToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.moveToBottomToolStripButton.ToolTipText", "Move Selected Field to Bottom");
        selectAllToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.selectAllToolStripButton.ToolTipText", "Select All");
        unselectAllToolStripButton.ToolTipText = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.unselectAllToolStripButton.ToolTipText", "Unselect All");
        var okTip = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.OkButton.ToolTipText", "Close Window and Apply Field Changes");
        toolTip.SetToolTip (okButton, okTip);
        var cancelTip = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.CancelButton.ToolTipText", "Close Window and Ignore Changes");
        toolTip.SetToolTip (cancelButton, cancelTip);
        var resetTip = LanguageData.LanguageData.Instance.GetTagFromName ("MRXManager.FieldChooserForm.ResetButton.ToolTipText", "Close Window and Reset Fields to Factory Settings");
        toolTip.SetToolTip (resetButton, resetTip);
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.SetLanguages", ex);
      }
    }

    /// <summary>
    /// When mirrorGrid is true, the list mirrors the grid as displayed. When it is false, it lists the
    /// columns in collection order with all of them checked.
    /// </summary>
    public void Populate (IEnumerable<DataGridViewColumn> columns, bool mirrorGrid)
    {
      if (mirrorGrid) // Get everything from the grid. Use this method to Reset a grid, or rebuild a grid, or render the initial grid.
      {
        // The list follows the on-screen column order, and each entry is checked when its column
        // is visible. For example, columns with Index 0, 1, 2 and DisplayIndex 2, 0, 1 are listed
        // as the second, third, first.
        columnData = columns.OrderBy (column => column.DisplayIndex);
        checkedListBox.Items.Clear();
        foreach (DataGridViewColumn column in columnData)
          checkedListBox.AddItem(column.HeaderText, column.Visible);

        // ToDictionary runs after the list is filled, so a duplicate header text leaves the list
        // filled but throws before this map is replaced.
        fieldSelectionItemsOnFormPopulation = columnData.ToDictionary(column => column.HeaderText, column => new FieldSelectionItem(column.DataPropertyName, column.Visible));
      }
      else
      {
        // Uses the columns' collection order and ignores how they are arranged on screen.
        var columnsOrdered = columns.OrderBy (column => column.Index);
        checkedListBox.Items.Clear();
        foreach (DataGridViewColumn column in columnsOrdered)
          checkedListBox.AddItem(column.HeaderText, column.Selected = true);

        // Visibility is still recorded from the column here, even though every entry in the list
        // is checked.
        fieldSelectionItemsOnFormPopulation = columnsOrdered.ToDictionary(column => column.HeaderText, column => new FieldSelectionItem(column.DataPropertyName, column.Visible));
      }
    }

    public void SetFieldEvent(FieldEventHandler fieldEvent)
    {
      try
      {
        // Later calls are ignored once a handler has been stored; the constructor clears the flag.
        if (!mbCallback)
        {
          mbCallback = true;
          mFieldEvent = new FieldEventHandler (fieldEvent);
        }
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write("FieldChooserForm.SetFieldEvent", ex);
      }
    }

    private void OkButton_Click (object sender, EventArgs e)
    {
      // The query is deferred: it reads the list's items and check states each time
      // FieldSelectionItems is enumerated, not here. The join keeps list order and drops entries
      // whose text is not a recorded header. For example, a list of "Date", "Amount" with Amount
      // unchecked yields (Date's property name, true), (Amount's property name, false).
      FieldSelectionItems = from indexedItem in checkedListBox.Items.Cast<string>().Select((item, index) => new { item, index })
                 join fieldSelectionItemOnFormPopulation in fieldSelectionItemsOnFormPopulation on indexedItem.item equals fieldSelectionItemOnFormPopulation.Key
                 select new FieldSelectionItem(fieldSelectionItemOnFormPopulation.Value.Name, checkedListBox.GetItemChecked(indexedItem.index));

      OkEvent?.Invoke(this, new PropertyChangedEventArgs<IEnumerable<FieldSelectionItem>> (fieldSelectionItemsOnFormPopulation.Values, FieldSelectionItems));
      // Setting DialogResult is what lets ShowDialog return OK; Close then ends the dialog.
      DialogResult = DialogResult.OK;
      Close ();
    }

    private void CancelButton_Click (object sender, EventArgs e)
    {
      DialogResult = DialogResult.Cancel;
      Close ();
    }

    /// <summary>
    /// Each toolbar handler hands its action to the list box and logs any exception instead of
    /// letting it escape the click event.
    /// </summary>
    private void mTopToolStripButton_Click (object sender, EventArgs e)
    {
      try
      {
        checkedListBox.MoveSelectedItem (ExtCheckedListBox.Direction.TOP);
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.mTopToolStripButton_Click", ex);
      }
    }

    private void mUpToolStripButton_Click (object sender, EventArgs e)
    {
      try
      {
        checkedListBox.MoveSelectedItem (ExtCheckedListBox.Direction.UP);
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.mUpToolStripButton_Click", ex);
      }
    }

    private void mDownToolStripButton_Click (object sender, EventArgs e)
    {
      try
      {
        checkedListBox.MoveSelectedItem (ExtCheckedListBox.Direction.DOWN);
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.mDownToolStripButton_Click", ex);
      }
    }

    private void mBottomToolStripButton_Click (object sender, EventArgs e)
    {
      try
      {
        checkedListBox.MoveSelectedItem (ExtCheckedListBox.Direction.BOTTOM);
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.mBottomToolStripButton_Click", ex);
      }
    }

    private void mSelectAllToolStripButton_Click (object sender, EventArgs e)
    {
      try
      {
        checkedListBox.SetAllItemsChecked (true);
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.mSelectAllToolStripButton_Click", ex);
      }
    }

    private void mDeselectAllToolStripButton_Click (object sender, EventArgs e)
    {
      try
      {
        checkedListBox.SetAllItemsChecked (false);
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.mDeselectAllToolStripButton_Click", ex);
      }
    }

    /// <summary>
    /// Only the list is rebuilt; the dialog stays open, and the caller sees the result only if OK
    /// follows.
    /// </summary>
    private void ResetButton_Click(object sender, EventArgs e)
    {
      // Rebuilds the list from the columns kept by the last Populate that mirrored the grid, in collection order
      // with every field checked.
      Populate (columnData, false);
    }

    private void FieldChooserForm_KeyDown (object sender, KeyEventArgs e)
    {
      try
      {
        // KeyPreview is on, so these shortcuts work whichever control has focus.
        if (e.Control)
        {
          if (e.KeyCode == Keys.F2)
          {
            // Ctrl+F2 opens help for the form's Tag, and Ctrl+F3 shows the Tag in a message box.
            Utilities.Utilities.LaunchHelp (Tag.ToString());
            e.Handled = true;
          }
          else if (e.KeyCode == Keys.F3)
          {
            MessageBox.Show (Tag.ToString(), "Tag", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            e.Handled = true;
          }
        }
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write ("FieldChooserForm.FieldChooserForm_KeyDown", ex);
      }
    }

    private void mCheckedListBox_ItemCheck(object sender, ItemCheckEventArgs e)
    {
      try
      {
        // Ensure the user can't remove all selected items
        okButton.Enabled = !(checkedListBox.CheckedItems.Count == 1 && e.NewValue == CheckState.Unchecked);
      }
      catch (Exception ex)
      {
        ExceptionLog.ExceptionLog.Instance.Write("FieldChooserForm.mCheckedListBox_ItemCheck", ex);
      }
    }
  }
}
