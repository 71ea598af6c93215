using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Rentadex.Bellelor.Desktop.WinForms;
using Rentadex.Bellelor.Desktop.WinForms.Kml;
using Xunit;
using static MRXManager.Tests.Libraries.WinFormsDriver;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// Desktop.WinForms: the KML options dialog and the placemark settings it edits.
    /// </summary>
    [Collection("WinForms")]
    public class KmlOptionsTests : System.IDisposable
    {
        /// <summary>
        /// Only Depth starts selected, so adding Gain is an actual change.
        /// </summary>
        private readonly SelectablePlacemarkDescriptorField[] fields =
        {
            new SelectablePlacemarkDescriptorField(new PlacemarkDescriptorField("Depth", "Depth", PlacemarkDescriptorType.Metres, PlacemarkDescriptorDataGroup.Measurement, PlacemarkDescriptorSection.Data, 0), null, true),
            new SelectablePlacemarkDescriptorField(new PlacemarkDescriptorField("Gain", "Gain", PlacemarkDescriptorType.Decibels, PlacemarkDescriptorDataGroup.Measurement, PlacemarkDescriptorSection.Data, 1), null, false),
            new SelectablePlacemarkDescriptorField(new PlacemarkDescriptorField("GpsFix", "GPS Fix", PlacemarkDescriptorType.Selection, PlacemarkDescriptorDataGroup.Gps, PlacemarkDescriptorSection.Data, 2), null, false)
        };

        /// <summary>
        /// These settings are saved to the user's settings store and would otherwise carry over
        /// between tests and runs. Resetting before and after each test keeps every test on the
        /// defaults.
        /// </summary>
        public KmlOptionsTests()
        {
            ResetSavedSettings();
        }

        public void Dispose()
        {
            ResetSavedSettings();
        }

        [Fact]
        public void KmlOptionsDialogSavesItsEditsOnOkAndDropsThemOnCancel()
        {
            DialogResult result = ShowDialog(new KmlOptionsForm(this.fields), form =>
            {
                Find<TabControl>(form, "mapTabControl").SelectedTab = Find<TabPage>(form, "mapPlacemarksTabPage");
                // Items are picked by their display text, but what gets saved is the resource name
                // (checked below).
                Find<ListView>(form, "mapPlacemarksIconTypeListView").Items.Cast<ListViewItem>().Single(item => item.Text == "Rounded Square with Star").Selected = true;
                Find<LabelledNumericUpDownTrackBar>(form, "mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar").Value = 150;
                Find<CheckBox>(form, "mapPlacemarksDisplayConnectorsCheckBox").Checked = false;

                Find<TabControl>(form, "tabControl").SelectedTab = Find<TabPage>(form, "placemarkDescriptorTabPage");
                Find<ListView>(form, "availableDataListView").Items.Cast<ListViewItem>().Single(item => item.Text == "Gain").Selected = true;
                Find<Button>(form, "addSelectedButton").PerformClick();
                // The order is ignored here; only membership is checked.
                Assert.Equal(new[] { "Depth", "Gain" }, Find<ListView>(form, "selectedDataListView").Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(text => text));

                Find<Button>(form, "okButton").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.True(this.fields[1].IsSelected);

            // Fresh instances read what was saved, the values left at their defaults too.
            Assert.Equal("White_Rounded_Placemark_Square_with_Star", new IconPlacemarkTabSettings().SelectedPlacemarkIconTypeImageResourceName);
            // The colour was never edited, so it must still read as its default.
            Assert.Equal(Color.Blue.ToArgb(), new IconPlacemarkTabSettings().PlacemarkIconNormalColor.ToArgb());
            Assert.Equal(150, new LabelPlacemarkTabSettings().PlacemarkLabelSize);
            Assert.False(new ConnectorsPlacemarkSettings().DisplayPlacemarkConnectors);
            // The saved resource name must have an entry in the icon URL table.
            Assert.Equal("http://maps.google.com/mapfiles/kml/paddle/wht-stars-lv.png", KmlPlacemarkIconTypeUrls.Default[IconPlacemarkTabSettings.Default.SelectedPlacemarkIconTypeImageResourceName]);

            result = ShowDialog(new KmlOptionsForm(this.fields), form =>
            {
                Find<TabControl>(form, "mapTabControl").SelectedTab = Find<TabPage>(form, "mapPlacemarksTabPage");
                Assert.Equal(150, Find<LabelledNumericUpDownTrackBar>(form, "mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar").Value);
                Find<LabelledNumericUpDownTrackBar>(form, "mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar").Value = 40;
                // Edits reach Default at once while the dialog is still open.
                Assert.Equal(40, LabelPlacemarkTabSettings.Default.PlacemarkLabelSize);

                Find<Button>(form, "cancelButton").PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, result);
            // Cancel puts Default back to the saved 150 and leaves the store unchanged.
            Assert.Equal(150, LabelPlacemarkTabSettings.Default.PlacemarkLabelSize);
            Assert.Equal(150, new LabelPlacemarkTabSettings().PlacemarkLabelSize);
        }

        [Fact]
        public void IconResetPutsBackTheDefaultsUntilTheDialogIsCancelled()
        {
            // Non-default values are saved first, so Reset has something to change and Cancel has
            // something to restore.
            IconPlacemarkTabSettings.Default.PlacemarkIconNormalColor = Color.FromArgb(200, 30, 40);
            IconPlacemarkTabSettings.Default.PlacemarkIconScale = 250;
            IconPlacemarkTabSettings.Default.SelectedPlacemarkIconTypeImageResourceName = "White_Bubble_Pin_with_Diamond";
            IconPlacemarkTabSettings.Default.Save();

            Color previewCentre = Color.Empty;

            ShowDialog(new KmlOptionsForm(this.fields), form =>
            {
                Find<TabControl>(form, "mapTabControl").SelectedTab = Find<TabPage>(form, "mapPlacemarksTabPage");
                var iconTypes = Find<ListView>(form, "mapPlacemarksIconTypeListView");
                // On opening, the dialog selects the saved icon.
                Assert.Equal("Bubble-Pin with Diamond", iconTypes.SelectedItems.Cast<ListViewItem>().Single().Text);

                Find<Button>(form, "resetMapPlacemarkIconSettingsToDefaultButton").PerformClick();

                Assert.Equal(Color.Blue.ToArgb(), IconPlacemarkTabSettings.Default.PlacemarkIconNormalColor.ToArgb());
                Assert.Equal(100, IconPlacemarkTabSettings.Default.PlacemarkIconScale);
                Assert.Equal("White_Push_Pin", IconPlacemarkTabSettings.Default.SelectedPlacemarkIconTypeImageResourceName);
                Assert.Equal("Push-Pin", iconTypes.SelectedItems.Cast<ListViewItem>().Single().Text);

                // The preview is the newly selected icon, tinted with the normal colour.
                var preview = (Bitmap)Find<PictureBox>(form, "mapPlacemarksIconPictureBox").Image;
                // The pixel is read while the dialog is still open.
                previewCentre = preview.GetPixel(preview.Width / 2, preview.Height / 2);

                Find<Button>(form, "cancelButton").PerformClick();
            });

            Assert.Equal(Color.Blue.ToArgb(), previewCentre.ToArgb());
            // Cancel undoes the reset, both in Default and for all three values.
            Assert.Equal(Color.FromArgb(200, 30, 40).ToArgb(), IconPlacemarkTabSettings.Default.PlacemarkIconNormalColor.ToArgb());
            Assert.Equal(250, IconPlacemarkTabSettings.Default.PlacemarkIconScale);
            Assert.Equal("White_Bubble_Pin_with_Diamond", IconPlacemarkTabSettings.Default.SelectedPlacemarkIconTypeImageResourceName);
        }

        private static void ResetSavedSettings()
        {
            IconPlacemarkTabSettings.Default.Reset();
            LabelPlacemarkTabSettings.Default.Reset();
            ConnectorsPlacemarkSettings.Default.Reset();
        }
    }
}
