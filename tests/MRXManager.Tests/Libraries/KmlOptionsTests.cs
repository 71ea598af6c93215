using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
using Rentadex.Bellelor.Desktop.WinForms;
using Rentadex.Bellelor.Desktop.WinForms.Kml;
using Xunit;
using static MRXManager.Tests.Libraries.WinFormsDriver;

namespace MRXManager.Tests.Libraries
{
    /// <summary>
    /// 022: the KML options dialog, the placemark settings it edits and the KML they are written
    /// into.
    /// </summary>
    [Collection("WinForms")]
    public class KmlOptionsTests : System.IDisposable
    {
        private readonly SelectablePlacemarkDescriptorField[] fields =
        {
            new SelectablePlacemarkDescriptorField(new PlacemarkDescriptorField("Depth", "Depth", PlacemarkDescriptorType.Metres, PlacemarkDescriptorDataGroup.Measurement, PlacemarkDescriptorSection.Data, 0), null, true),
            new SelectablePlacemarkDescriptorField(new PlacemarkDescriptorField("Gain", "Gain", PlacemarkDescriptorType.Decibels, PlacemarkDescriptorDataGroup.Measurement, PlacemarkDescriptorSection.Data, 1), null, false),
            new SelectablePlacemarkDescriptorField(new PlacemarkDescriptorField("GpsFix", "GPS Fix", PlacemarkDescriptorType.Selection, PlacemarkDescriptorDataGroup.Gps, PlacemarkDescriptorSection.Data, 2), null, false)
        };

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
                Find<ListView>(form, "mapPlacemarksIconTypeListView").Items.Cast<ListViewItem>().Single(item => item.Text == "Rounded Square with Star").Selected = true;
                Find<LabelledNumericUpDownTrackBar>(form, "mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar").Value = 150;
                Find<CheckBox>(form, "mapPlacemarksDisplayConnectorsCheckBox").Checked = false;

                Find<TabControl>(form, "tabControl").SelectedTab = Find<TabPage>(form, "placemarkDescriptorTabPage");
                Find<ListView>(form, "availableDataListView").Items.Cast<ListViewItem>().Single(item => item.Text == "Gain").Selected = true;
                Find<Button>(form, "addSelectedButton").PerformClick();
                Assert.Equal(new[] { "Depth", "Gain" }, Find<ListView>(form, "selectedDataListView").Items.Cast<ListViewItem>().Select(item => item.Text).OrderBy(text => text));

                Find<Button>(form, "okButton").PerformClick();
            });

            Assert.Equal(DialogResult.OK, result);
            Assert.True(this.fields[1].IsSelected);

            // Fresh instances read what was saved, the values left at their defaults too.
            Assert.Equal("White_Rounded_Placemark_Square_with_Star", new IconPlacemarkTabSettings().SelectedPlacemarkIconTypeImageResourceName);
            Assert.Equal(Color.Blue.ToArgb(), new IconPlacemarkTabSettings().PlacemarkIconNormalColor.ToArgb());
            Assert.Equal(150, new LabelPlacemarkTabSettings().PlacemarkLabelSize);
            Assert.False(new ConnectorsPlacemarkSettings().DisplayPlacemarkConnectors);
            Assert.Equal("http://maps.google.com/mapfiles/kml/paddle/wht-stars-lv.png", KmlPlacemarkIconTypeUrls.Default[IconPlacemarkTabSettings.Default.SelectedPlacemarkIconTypeImageResourceName]);

            result = ShowDialog(new KmlOptionsForm(this.fields), form =>
            {
                Find<TabControl>(form, "mapTabControl").SelectedTab = Find<TabPage>(form, "mapPlacemarksTabPage");
                Assert.Equal(150, Find<LabelledNumericUpDownTrackBar>(form, "mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar").Value);
                Find<LabelledNumericUpDownTrackBar>(form, "mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar").Value = 40;
                Assert.Equal(40, LabelPlacemarkTabSettings.Default.PlacemarkLabelSize);

                Find<Button>(form, "cancelButton").PerformClick();
            });

            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal(150, LabelPlacemarkTabSettings.Default.PlacemarkLabelSize);
            Assert.Equal(150, new LabelPlacemarkTabSettings().PlacemarkLabelSize);
        }

        [Fact]
        public void IconResetPutsBackTheDefaultsUntilTheDialogIsCancelled()
        {
            IconPlacemarkTabSettings.Default.PlacemarkIconNormalColor = Color.FromArgb(200, 30, 40);
            IconPlacemarkTabSettings.Default.PlacemarkIconScale = 250;
            IconPlacemarkTabSettings.Default.SelectedPlacemarkIconTypeImageResourceName = "White_Bubble_Pin_with_Diamond";
            IconPlacemarkTabSettings.Default.Save();

            Color previewCentre = Color.Empty;

            ShowDialog(new KmlOptionsForm(this.fields), form =>
            {
                Find<TabControl>(form, "mapTabControl").SelectedTab = Find<TabPage>(form, "mapPlacemarksTabPage");
                var iconTypes = Find<ListView>(form, "mapPlacemarksIconTypeListView");
                Assert.Equal("Bubble-Pin with Diamond", iconTypes.SelectedItems.Cast<ListViewItem>().Single().Text);

                Find<Button>(form, "resetMapPlacemarkIconSettingsToDefaultButton").PerformClick();

                Assert.Equal(Color.Blue.ToArgb(), IconPlacemarkTabSettings.Default.PlacemarkIconNormalColor.ToArgb());
                Assert.Equal(100, IconPlacemarkTabSettings.Default.PlacemarkIconScale);
                Assert.Equal("White_Push_Pin", IconPlacemarkTabSettings.Default.SelectedPlacemarkIconTypeImageResourceName);
                Assert.Equal("Push-Pin", iconTypes.SelectedItems.Cast<ListViewItem>().Single().Text);

                // The preview is the newly selected icon, tinted with the normal colour.
                var preview = (Bitmap)Find<PictureBox>(form, "mapPlacemarksIconPictureBox").Image;
                previewCentre = preview.GetPixel(preview.Width / 2, preview.Height / 2);

                Find<Button>(form, "cancelButton").PerformClick();
            });

            Assert.Equal(Color.Blue.ToArgb(), previewCentre.ToArgb());
            Assert.Equal(Color.FromArgb(200, 30, 40).ToArgb(), IconPlacemarkTabSettings.Default.PlacemarkIconNormalColor.ToArgb());
            Assert.Equal(250, IconPlacemarkTabSettings.Default.PlacemarkIconScale);
            Assert.Equal("White_Bubble_Pin_with_Diamond", IconPlacemarkTabSettings.Default.SelectedPlacemarkIconTypeImageResourceName);
        }

        [Fact]
        public void KmlDocumentsCarryColoursAsAlphaBlueGreenRedAndLeaveOutAMissingAltitude()
        {
            var document = new kml
            {
                Document = new kmlDocument
                {
                    name = "survey.kml",
                    Style = new[]
                    {
                        new kmlDocumentStyle
                        {
                            id = "sn_pushpin",
                            IconStyle = new kmlDocumentStyleIconStyle { Items = new object[] { new kmlDocumentStyleIconStyleIcon { href = KmlPlacemarkIconTypeUrls.Default["White_Push_Pin"] }, new kmlDocumentStyleIconStyleHotSpot { x = 20, y = 2, xunits = "pixels", yunits = "pixels" }, Color.FromArgb(128, 255, 102, 0).ToKmlHexadecimalColorString(), 1.5m } },
                            LineStyle = new kmlDocumentStyleLineStyle { color = Color.Red.ToKmlHexadecimalColorString(), width = 3 }
                        }
                    },
                    Folder = new[]
                    {
                        new kmlDocumentPlacemark { name = 7, LookAt = new kmlDocumentPlacemarkLookAt { longitude = -2.5, latitude = 53.4, altitude = null }, styleUrl = "#sn_pushpin", Point = new kmlDocumentPlacemarkPoint { coordinates = "-2.5,53.4" } }
                    }
                }
            };

            var writer = new StringWriter();
            new XmlSerializer(typeof(kml)).Serialize(writer, document);
            XNamespace ns = "http://www.opengis.net/kml/2.2";
            XElement root = XElement.Parse(writer.ToString());

            Assert.Equal(ns + "kml", root.Name);
            XElement iconStyle = root.Descendants(ns + "IconStyle").Single();
            Assert.Equal(new[] { "Icon", "hotSpot", "color", "scale" }, iconStyle.Elements().Select(element => element.Name.LocalName));
            Assert.Equal("http://maps.google.com/mapfiles/kml/pushpin/wht-pushpin.png", (string)iconStyle.Element(ns + "Icon").Element(ns + "href"));
            Assert.Equal("20", (string)iconStyle.Element(ns + "hotSpot").Attribute("x"));
            Assert.Equal("800066ff", (string)iconStyle.Element(ns + "color"));
            Assert.Equal("ff0000ff", (string)root.Descendants(ns + "LineStyle").Single().Element(ns + "color"));
            XElement placemark = root.Element(ns + "Document").Element(ns + "Folder").Element(ns + "Placemark");
            Assert.Equal("7", (string)placemark.Element(ns + "name"));
            Assert.Equal("-2.5,53.4", (string)placemark.Element(ns + "Point").Element(ns + "coordinates"));

            // A log without an altitude has no altitude element at all.
            Assert.Equal(new[] { "longitude", "latitude", "heading", "tilt", "range" }, placemark.Element(ns + "LookAt").Elements().Select(element => element.Name.LocalName));
        }

        private static void ResetSavedSettings()
        {
            IconPlacemarkTabSettings.Default.Reset();
            LabelPlacemarkTabSettings.Default.Reset();
            ConnectorsPlacemarkSettings.Default.Reset();
        }
    }
}
