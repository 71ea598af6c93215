using System.Linq;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WinForms.Controls;
using Xunit;

namespace MRXManager.Tests.Common
{
    /// <summary>
    /// The field chooser of the survey measurement log grid (a real window, under Xvfb).
    /// </summary>
    public class FieldChooserFormTests
    {
        [Fact]
        public void ChosenOrderAndVisibilityComeBackAfterOk()
        {
            using (var grid = new DataGridView())
            using (var fieldChooserForm = new FieldChooserForm())
            {
                foreach (var name in new[] { "Depth", "Current", "Gain" })
                {
                    grid.Columns.Add(new DataGridViewTextBoxColumn { Name = name, HeaderText = name + " header", DataPropertyName = name });
                }
                // A hidden column starts with its box unchecked.
                grid.Columns["Gain"].Visible = false;

                fieldChooserForm.Populate(grid.Columns.Cast<DataGridViewColumn>(), true);
                // Button.PerformClick does nothing unless the button can be selected, which needs
                // the form shown.
                fieldChooserForm.Show();

                // Controls are found by name through all child levels, and Single fails unless
                // there is exactly one.
                var checkedListBox = (ExtCheckedListBox)fieldChooserForm.Controls.Find("checkedListBox", true).Single();
                Assert.Equal(new[] { true, true, false }, Enumerable.Range(0, 3).Select(checkedListBox.GetItemChecked));

                // Gain to the top, with the move-to-top tool button.
                checkedListBox.SelectedIndex = 2;
                var toolStrip = (ToolStrip)fieldChooserForm.Controls.Find("toolStrip", true).Single();
                toolStrip.Items["moveToTopToolStripButton"].PerformClick();

                ((Button)fieldChooserForm.Controls.Find("okButton", true).Single()).PerformClick();

                Assert.Equal(DialogResult.OK, fieldChooserForm.DialogResult);
                // Moving to the top puts Gain first and keeps the other two in their order. Its
                // unchecked state moves with it.
                Assert.Equal(new[] { "Gain", "Depth", "Current" }, fieldChooserForm.FieldSelectionItems.Select(item => item.Name));
                Assert.Equal(new[] { false, true, true }, fieldChooserForm.FieldSelectionItems.Select(item => item.IsChecked));
            }
        }
    }
}
