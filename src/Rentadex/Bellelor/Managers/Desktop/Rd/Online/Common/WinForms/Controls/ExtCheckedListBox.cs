using System;
using System.Drawing;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms.Controls
{
    /// <summary>
    /// This class extends the .NET System.Windows.Forms.CheckedListBox so that items are only checked by clicking their checkbox,
    /// and allows the selected item to be moved within the list.
    /// </summary>
    public class ExtCheckedListBox : CheckedListBox
    {

        /// <summary>
        /// The direction the selected item should be moved in the list.
        /// </summary>
        public enum Direction
        {
            TOP,
            UP,
            DOWN,
            BOTTOM
        };
        #region "Instance Members"

        /// <summary>
        /// When this variable is true, the CheckBox state will be changed, otherwise, it will not.
        /// </summary>
        private bool mbAuthorizeCheck;

        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// This is the constructor.  It calls <code>InitializeComponent()</code> to initialize any child controls.
        /// </summary>
        public ExtCheckedListBox()
        {
            InitializeComponent();
            ItemCheck += new ItemCheckEventHandler(ItemCheckEventHandler);
            MouseDown += new MouseEventHandler(MouseDownEventHandler);
            // Check changes stay blocked until one of this class's methods opens the flag.
            mbAuthorizeCheck = false;
        }

        /// <summary>
        /// Moves the selected item to the position specified in the direction parameter.
        /// </summary>
        /// <param name="direction">0 = Top, 1 = Up, 2 = Down, 3 = Bottom</param>
        public void MoveSelectedItem(Direction direction)
        {
            try
            {
                int iLoc = SelectedIndex;
                int iBound = Items.Count;
                //First make sure there is an item selected.
                if (iLoc != -1)
                {
                    // Lets the ItemCheck handler accept the checked-state changes made while the
                    // item is moved; without it the copy would keep its default state.
                    mbAuthorizeCheck = true;
                    switch (direction)
                    {
                        case Direction.TOP:
                            // Check top Direction::
                            if (iLoc > 0)
                            {
                                bool selItemChecked = GetItemChecked(iLoc);
                                // Inserting before the selected item shifts it to iLoc + 1, which
                                // is why that index is removed afterwards.
                                Items.Insert(0, SelectedItem);
                                SetItemChecked(0, selItemChecked);
                                Items.RemoveAt(iLoc + 1);
                                SelectedIndex = 0;
                            }
                            break;

                        case Direction.UP:
                            // Check up Direction::
                            if (iLoc > 0)
                            {
                                bool selItemChecked = GetItemChecked(iLoc);
                                // The copy goes in above the neighbour, pushing both the neighbour
                                // and the original down one, so the original ends up at iLoc + 1.
                                Items.Insert(iLoc - 1, SelectedItem);
                                SetItemChecked(iLoc - 1, selItemChecked);
                                Items.RemoveAt(iLoc + 1);
                                SelectedIndex = iLoc - 1;
                            }
                            break;

                        case Direction.DOWN:
                            // Check down Direction::
                            if (iLoc < iBound - 1)
                            {
                                bool selItemChecked = GetItemChecked(iLoc);
                                // Inserting at iLoc + 2 places the copy after the next item;
                                // removing the original at iLoc then shifts the copy back to iLoc
                                // + 1.
                                Items.Insert(iLoc + 2, SelectedItem);
                                SetItemChecked(iLoc + 2, selItemChecked);
                                Items.RemoveAt(iLoc);
                                SelectedIndex = iLoc + 1;
                            }
                            break;

                        case Direction.BOTTOM:
                            // Check bottom Direction::
                            if (iLoc < iBound - 1)
                            {
                                bool selItemChecked = GetItemChecked(iLoc);
                                // Items.Add takes the checked state directly, so no separate
                                // SetItemChecked call is needed at the end of the list.
                                Items.Add(SelectedItem, selItemChecked);
                                Items.RemoveAt(iLoc);
                                // After the add and the remove the count is back to iBound, so the
                                // last index is iBound - 1.
                                SelectedIndex = iBound - 1;
                            }
                            break;

                    }
                    mbAuthorizeCheck = false;
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("ExtCheckedListBox.MoveSelectedItem", ex);
            }
        }

        /// <summary>
        /// Adds the specified item to the list.
        /// </summary>
        /// <param name="item">The <code>object</code> to add.</param>
        /// <param name="bChecked">If true, then <code>item</code> will be added as checked.</param>
        public void AddItem(object item, bool bChecked)
        {
            try
            {
                mbAuthorizeCheck = true;
                // The flag must be on here, or the ItemCheck handler would reset a checked new
                // item back to unchecked.
                Items.Add(item, bChecked);
                mbAuthorizeCheck = false;
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("ExtCheckedListBox.AddItem", ex);
            }
        }

        /// <summary>
        /// Sets the checked state all items in the list.
        /// </summary>
        /// <param name="bChecked"></param>
        public void SetAllItemsChecked(bool bChecked)
        {
            try
            {
                mbAuthorizeCheck = true;
                for (int i = 0; i < Items.Count; i++)
                    this.SetItemChecked(i, bChecked);
                mbAuthorizeCheck = false;
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("ExtCheckedListBox.SetAllItemsChecked", ex);
            }
        }

        /// <summary>
        /// Overrides OnPaint and calls the base implementation.
        /// </summary>
        /// <param name="pe">PaintEventArgs</param>
        protected override void OnPaint(PaintEventArgs pe)
        {
            base.OnPaint(pe);
        }

        #region "Event Handlers"

        /// <summary>
        /// Event hander that keeps the current checked state of the item when the mbAuthorizeCheck flag is false.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e">ItemCheckEventArgs</param>
        private void ItemCheckEventHandler(object sender, ItemCheckEventArgs e)
        {
            try
            {
                // Every check change that does not happen under the flag is cancelled, including
                // keyboard and ordinary item clicks; only this class's own methods can change
                // check states.
                if (!mbAuthorizeCheck)
                    e.NewValue = e.CurrentValue;
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("ExtCheckedListBox.ItemCheckEventHandler", ex);
            }
        }

        /// <summary>
        /// Event handler to find the location and state of the mouse when an item is clicked.  
        /// Causes a MouseDown on an item's checkbox to toggle that item's checked state.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MouseDownEventHandler(object sender, MouseEventArgs e)
        {
            try
            {
                //Grab the mouse position and convert it to a point within the client area.
                Point clickLoc = this.PointToClient(Cursor.Position);
                for (int i = 0; i < Items.Count; i++)
                {
                    // Find the rectangle for the item that was clicked and make it checkbox shaped by limiting its width to 16px.
                    // By default 0 is the leftmost edge of the ListBox.
                    Rectangle r = this.GetItemRectangle(i);
                    // Narrowing to 16 pixels from the item's left edge limits hits to the checkbox
                    // area, so clicking the text selects the item without checking it.
                    r.Width = 16;
                    if (r.Contains(clickLoc))
                    {
                        mbAuthorizeCheck = true;
                        bool newValue = !this.GetItemChecked(i);
                        this.SetItemChecked(i, newValue);
                        mbAuthorizeCheck = false;
                        // Only the first item whose box contains the click is toggled.
                        return;
                    }
                }
            }
            catch (Exception ex)
            {
                Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog.ExceptionLog.Instance.Write("ExtCheckedListBox.MouseDownEventHandler", ex);
            }
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // ExtCheckedListBox
            // 
            this.Size = new System.Drawing.Size(120, 94);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
