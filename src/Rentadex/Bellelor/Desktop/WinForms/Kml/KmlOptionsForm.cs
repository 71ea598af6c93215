/*
 * Lets the user edit the KML export options on two tab pages, Map and Placemark Descriptor. The
 * supplied descriptor fields appear in two list views: those whose IsSelected is false in
 * Available Data and the rest in Selected Data. Each move button only sets IsSelected on fields.
 * The list views are rebuilt whenever the binding source resets or any field raises
 * PropertyChanged. The icon preview takes the chosen icon resource, scales it by the size
 * percentage, and tints it with the normal or mouse-over colour depending on where the pointer is.
 * Two tab pages host controls that callers supply through properties, and those controls are found
 * again by their Name.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Rentadex.Bellelor.Configuration;
using Rentadex.Bellelor.Desktop.WinForms.Properties;
using Rentadex.Bellelor.EventArguments;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Reflection;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// Options dialog for KML export. Bound controls write each edit straight into the shared
    /// placemark settings. OK saves those settings and a Cancel close reloads them. Descriptor
    /// field selections are changed on the supplied field objects, and this form neither saves nor
    /// reverts them.
    /// </summary>
    public class KmlOptionsForm : Form
    {
        #region Private Class Member Variables

        /// <summary>
        /// The hosted control must carry exactly this Name, character for character, or the
        /// property can neither find it nor replace it.
        /// </summary>
        private const string placemarkDescriptorColorOptionsControlName = "placemarkDescirptorColorOptionsControl";
        private const string placemarkDescriptorFieldSettingNameFormatString = "Is{0}PlacemarkDescriptorFieldVisible";
        /// <summary>
        /// The key for the control hosted on the map Displayed Data tab, under the same rule as the
        /// colour options key above.
        /// </summary>
        private const string displayedMapDataControlName = "surveyMeasurementLogDisplayedMapDataControl";

        /// <summary>
        /// Set once in the constructor and never null afterwards. It is enumerated again on every
        /// rebuild and every move, so the field objects it yields are the ones whose IsSelected and
        /// PropertyChanged the form relies on.
        /// </summary>
        private readonly IEnumerable<SelectablePlacemarkDescriptorField> selectablePlacemarkDescriptorFields;

        /// <summary>
        /// These are the same Default instances the designer bindings use. Every edit through a
        /// bound control lands here immediately, so Save, Reload and InMemoryReset act on exactly
        /// what the controls show.
        /// </summary>
        private readonly IconPlacemarkTabSettings iconPlacemarkTabSettings = IconPlacemarkTabSettings.Default;
        private readonly LabelPlacemarkTabSettings labelPlacemarkTabSettings = LabelPlacemarkTabSettings.Default;
        private readonly ConnectorsPlacemarkSettings connectorsPlacemarkSettings = ConnectorsPlacemarkSettings.Default;

        /// <summary>
        /// Scaled but untinted copy of the chosen icon. Hover and colour changes retint this copy
        /// without reloading the resource.
        /// </summary>
        private Bitmap originalPlacemarkImage = null;
        /// <summary>
        /// Picks which of the two icon colours the preview uses. The MouseEnter and MouseLeave
        /// handlers set it. The icon colour buttons also read it to decide whether a new colour
        /// shows at once.
        /// </summary>
        private bool isMouseOverPlacemarkIconPreview = false;

        /// <summary>
        /// Holds the two tooltips, the icon image list and the binding source, so Dispose releases
        /// them together.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Two tooltip components are in use. mToolTip carries the icon, label, descriptor and
        /// connectors check box tips set in SetLanguages. toolTip, which shows an info icon,
        /// carries only the connectors group box tip.
        /// </summary>
        private ToolTip mToolTip;
        private TabControl tabControl;
        private TabPage placemarkDescriptorTabPage;
        private TabPage mapTabPage;
        private Button okButton;
        private Button cancelButton;
        private TabControl placemarkDescriptorTabControl;
        private TabPage placemarkDescriptorDisplayedDataTabPage;
        private Button removeAllButton;
        private Button addAllButton;
        private Button removeSelectedButton;
        private Button addSelectedButton;
        private GroupBox selectedDataGroupBox;
        private GroupBox availableDataGroupBox;
        private ListView availableDataListView;
        private ColumnHeader dataColumnHeader;
        private ColumnHeader dataTypeColumnHeader;
        private TabControl mapTabControl;
        private TabPage mapPlacemarksTabPage;
        private GroupBox mapPlacemarksIconGroupBox;
        private PictureBox mapPlacemarksIconPictureBox;
        private ListView mapPlacemarksIconTypeListView;
        private ImageList mapPlacemarksIconTypeImageList;
        private Label mapPlacemarksIconSizeLabel;
        private Label mapPlacemarksIconMouseOverColorLabel;
        private Label mapPlacemarksIconNormalColorLabel;
        private Label mapPlacemarksIconTypeLabel;
        private System.Windows.Forms.ColorDialog colorDialog;
        private Button mapPlacemarksIconMouseOverColorButton;
        private Button mapPlacemarksIconNormalColorButton;
        private GroupBox mapPlacemarksConnectorsGroupBox;
        private CheckBox mapPlacemarksDisplayConnectorsCheckBox;
        private Button mapPlacemarksConnectorsLineColorButton;
        private Label mapPlacemarksConnectorsLineThicknessLabel;
        private Label mapPlacemarksConnectorsLineColorLabel;
        private TabPage mapDisplayedDataTabPage;
        private GroupBox mapPlacemarksLabelGroupBox;
        private Button mapPlacemarksLabelMouseOverColorButton;
        private Label mapPlacemarksLabelMouseOverColorLabel;
        private Button mapPlacemarksLabelNormalColorButton;
        private Label mapPlacemarksLabelNormalColorLabel;
        private ToolTip toolTip;
        private Label mapPlacemarksLabelSizeLabel;
        private TabPage placemarkDescriptorColorsTabPage;
        /// <summary>
        /// The three sliders have different ranges: icon size 1 to 300 percent, label size 0 to 200
        /// percent, and connector thickness 1 to 5 pixels. Each slider's ValueChanged handler
        /// writes its binding by hand.
        /// </summary>
        private LabelledNumericUpDownTrackBar mapPlacemarksIconSizeLabelledNumericUpDownTrackBar;
        private LabelledNumericUpDownTrackBar mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar;
        private LabelledNumericUpDownTrackBar mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar;
        private ListView selectedDataListView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        /// <summary>
        /// No list view is bound to this source. It is kept only to raise ListChanged, which
        /// triggers a list view rebuild when the constructor replaces the designer's type
        /// placeholder with the real fields.
        /// </summary>
        private BindingSource placemarkDescriptorFieldsBindingSource;
        private CheckBox showPlacemarkDescriptorCheckBox;
        private Button resetMapPlacemarkLabelSettingsToDefaultButton;
        private Button resetMapPlacemarkIconSettingsToDefaultButton;
        private Button resetMapPlacemarkConnectorSettingsToDefaultButton;
        private Button resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised when the user asks to reset descriptor field visibilities. This form does not
        /// reset them itself.
        /// </summary>
        public event EventHandler PlacemarkDescriptorFieldVisibilitiesResetRequest;

        #endregion

        #region Public Properties

        /// <summary>
        /// Hosts a caller's colour page on the descriptor Colors tab. The designer leaves that tab
        /// empty and turns AutoScroll on.
        /// </summary>
        public ColorOptionsControl PlacemarkDescriptorColorOptionsControl
        {
            // The direct cast throws InvalidCastException if a control with that Name is not a
            // ColorOptionsControl. A control added through the setter always is one.
            get
            {
                // The control is found only by its Name, and the setter does not assign one. A
                // control whose Name differs from placemarkDescriptorColorOptionsControlName is
                // added but never found or replaced afterwards. SingleOrDefault throws if two
                // controls on the page share that name.
                return (ColorOptionsControl)this.placemarkDescriptorColorsTabPage.Controls.Cast<Control>().SingleOrDefault(control => control.Name == placemarkDescriptorColorOptionsControlName);
            }

            set
            {
                Control.ControlCollection controls = this.placemarkDescriptorColorsTabPage.Controls;

                // This check runs the getter, so two controls sharing the name throw here before
                // anything is removed.
                if (this.PlacemarkDescriptorColorOptionsControl != null)
                {
                    // RemoveByKey takes the control off the page without disposing it, so the old
                    // control stays the caller's to dispose.
                    controls.RemoveByKey(placemarkDescriptorColorOptionsControlName);
                }

                // A null value throws here, after any existing control has already been removed.
                value.Dock = DockStyle.Fill;

                // Filling the page means the hosted control sizes with the dialog, whose minimum
                // size is set in the designer.
                controls.Add(value);
            }
        }

        /// <summary>
        /// Hosts a caller's control on the map Displayed Data tab, which the designer leaves empty.
        /// </summary>
        public UserControl DisplayedMapDataControl
        {
            // The direct cast throws InvalidCastException if a control with that Name is not a
            // UserControl.
            get
            {
                // Same rule as the colour options control, keyed on displayedMapDataControlName.
                return (UserControl)this.mapDisplayedDataTabPage.Controls.Cast<Control>().SingleOrDefault(control => control.Name == displayedMapDataControlName);
            }

            set
            {
                Control.ControlCollection controls = this.mapDisplayedDataTabPage.Controls;

                if (this.DisplayedMapDataControl != null)
                {
                    controls.RemoveByKey(displayedMapDataControlName);
                }

                // As on the colour page, the control is docked to fill before it is added, so it
                // takes the whole tab.
                value.Dock = DockStyle.Fill;

                controls.Add(value);
            }
        }

        /// <summary>
        /// Replacing the dialog changes the one every colour button opens.
        /// </summary>
        public System.Windows.Forms.ColorDialog ColorDialog
        {
            get
            {
                return this.colorDialog;
            }
            // The designer's dialog opens fully expanded and offers solid colours only. A
            // replacement brings its own options. A null dialog makes every colour button throw
            // when clicked.
            set
            {
                this.colorDialog = value;
            }
        }

        #endregion

        #region Public Constructors

        /// <summary>
        /// A null field list is accepted and treated as empty.
        /// </summary>
        public KmlOptionsForm(IEnumerable<SelectablePlacemarkDescriptorField> placemarkDescriptorFields)
        {
            // Must run first, because every later step uses the controls. It also reads the
            // initial values from the Default settings instances and binds the controls to them.
            this.InitializeComponent();
            // Runs after the designer texts are set, so language-table texts replace them. It is
            // called with a handler signature, so a new EventArgs is passed.
            this.SetLanguages(this, new EventArgs());

            // The designer's sample items and groups are cleared so the list views only ever show
            // items built from the supplied fields.
            this.availableDataListView.Items.Clear();
            this.selectedDataListView.Items.Clear();
            this.availableDataListView.Groups.Clear();
            this.selectedDataListView.Groups.Clear();

            // The handler is attached before DataSource is set, so the reset raised by assigning
            // DataSource fills both list views. A null field list becomes empty, which leaves both
            // lists empty and every move button disabled.
            this.placemarkDescriptorFieldsBindingSource.ListChanged += this.PlacemarkDescriptorFieldsBindingSource_ListChanged;

            // C# evaluates the inner assignment before the DataSource setter runs, so the field is
            // already set when the reset ListChanged reaches the rebuild that reads it.
            this.placemarkDescriptorFieldsBindingSource.DataSource = this.selectablePlacemarkDescriptorFields = placemarkDescriptorFields ?? Enumerable.Empty<SelectablePlacemarkDescriptorField>();

            foreach (SelectablePlacemarkDescriptorField placemarkDescriptorField in this.selectablePlacemarkDescriptorFields)
            {
                // Each field's PropertyChanged rebuilds both list views, so a bulk move rebuilds
                // them once per moved field.
                placemarkDescriptorField.PropertyChanged += this.PlacemarkDescriptorField_PropertyChanged;
            }

            // Runs after the designer has added the icon items, because it matches their image
            // keys against the saved resource name.
            this.UpdateSelectedMapPlacemarkIconType();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// Child controls are disposed by the base class through the Controls collection. This
        /// override adds only the components container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            base.Dispose(disposing);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Image keys map to resource names by turning hyphens and spaces into underscores and
        /// dropping the extension, so "White Push-Pin.png" becomes "White_Push_Pin". Null passes
        /// through as null.
        /// </summary>
        private static string ConvertImageKeyToResourceName(string selectedImageKey)
        {
            return selectedImageKey == null ? null :

                Path.GetFileNameWithoutExtension(selectedImageKey.Replace('-', '_').Replace(' ', '_'));
        }

        /// <summary>
        /// Single throws unless exactly one group in the target list has the field's group display
        /// string as its header. UpdatePlacemarkDescriptorFieldsListViews builds those groups from
        /// the same fields, so a match exists as long as no two group values share a display
        /// string.
        /// </summary>
        private static ListViewItem ConvertPlacemarkDescriptorFieldToListViewItem(PlacemarkDescriptorField placemarkDescriptorField, ListViewGroupCollection listViewGroups)
        {
            // The first string becomes the item's Text. MoveListViewItems later matches on that
            // text to find the field again, so the header is both display text and key.
            return new ListViewItem(

                new string[]

                {
                    placemarkDescriptorField.Header,

                    DataLister.GetEnumFieldDisplayString(placemarkDescriptorField.PlacemarkDescriptorType)
                },

                listViewGroups.Cast<ListViewGroup>().Single(listViewGroup => listViewGroup.Header == DataLister.GetEnumFieldDisplayString<PlacemarkDescriptorDataGroup>(placemarkDescriptorField.Group)));
        }

        /// <summary>
        /// Each text comes from the language table, with the English text as the fallback. All
        /// assignments share one try, so after an exception is logged, every assignment after the
        /// failing one keeps its designer text.
        /// </summary>
        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                // Each call looks up a tag and uses the English text when the tag is missing. Most
                // texts here repeat the designer's, so the designer text and the fallback give the
                // same visible result.
                this.mapTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapTabPage.Text", "Map");
                this.mapDisplayedDataTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapDisplayedDataTabPage.Text", "Displayed Data");
                this.placemarkDescriptorDisplayedDataTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.PlacemarkDescriptorDisplayedDataTabPage.Text", "Displayed Data");
                this.placemarkDescriptorColorsTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.placemarkDescriptorColorsTabPage.Text", "Colors");
                this.mapPlacemarksTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksTabPage.Text", "Placemarks");
                this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.ResetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.Text", "Reset to Defaults");
                this.mapPlacemarksIconGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksIconGroupBox.Text", "Icon");
                // This tip reuses the key of the connectors group box caption set further down.
                // Whatever the table returns for that key becomes both the caption and the tip,
                // and the two differ only when the key is missing.
                this.toolTip.SetToolTip(this.mapPlacemarksConnectorsGroupBox, LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksConnectorsGroupBox.Text", "Lines used to connect the placemarks on the map."));
                this.mapPlacemarksLabelGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksLabelGroupBox.Text", "Label");
                this.placemarkDescriptorTabPage.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.PlacemarkDescriptorTabPage.Text", "Placemark Descriptor");
                this.mapPlacemarksIconTypeLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksIconTypeLabel.Text", "Type");
                this.mapPlacemarksIconNormalColorLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.mapPlacemarksIconNormalColorLabel.Text", "Normal Color:");
                this.mapPlacemarksLabelNormalColorLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksLabelNormalColorLabel.Text", "Normal Color:");
                this.mapPlacemarksLabelMouseOverColorLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksLabelMouseOverColorLabel.Text", "Mouse-Over Color:");
                this.mapPlacemarksIconMouseOverColorLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksIconMouseOverColorLabel.Text", "Mouse-Over Color:");
                this.mapPlacemarksLabelSizeLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksLabelSizeLabel.Text", "Size");
                this.mapPlacemarksConnectorsLineColorLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksConnectorsLineColorLabel.Text", "Line Color:");
                this.availableDataGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.AvailableDataGroupBox.Text", "Available Data");
                this.selectedDataGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.SelectedDataGroupBox.Text", "Selected Data");
                this.dataColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.DataColumnHeader.Text", "Data");
                this.dataTypeColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.DataTypeColumnHeader.Text", "Type");
                this.columnHeader1.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.ColumnHeader1.Text", "Data");
                this.columnHeader2.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.ColumnHeader2.Text", "Type");
                this.cancelButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.CancelButton.Text", "Cancel");
                this.okButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.OkButton.Text", "OK");
                this.showPlacemarkDescriptorCheckBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.ShowPlacemarkDescriptorCheckBox.Text", "Include Placemark Descriptor on Map Placemarks?");
                this.mapPlacemarksConnectorsLineThicknessLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksConnectorsLineThicknessLabel.Text", "Line Thickness:");
                this.mapPlacemarksDisplayConnectorsCheckBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksDisplayConnectorsCheckBox.Text", "Display Connectors?");
                this.mapPlacemarksConnectorsGroupBox.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksConnectorsGroupBox.Text", "Connectors");
                this.mapPlacemarksIconSizeLabel.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.MapPlacemarksIconSizeLabel.Text", "Size");
                this.resetMapPlacemarkConnectorSettingsToDefaultButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.ResetMapPlacemarkConnectorSettingsToDefaultButton.Text", "Reset to Defaults");
                this.resetMapPlacemarkLabelSettingsToDefaultButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.ResetMapPlacemarkLabelSettingsToDefaultButton.Text", "Reset to Defaults");
                this.resetMapPlacemarkIconSettingsToDefaultButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.KmlOptionsForm.ResetMapPlacemarkIconSettingsToDefaultButton.Text", "Reset to Defaults");
                // The last four calls set tips on mToolTip, not toolTip. This is the only place in
                // the form where they are set.
                this.mToolTip.SetToolTip(this.mapPlacemarksIconGroupBox, LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.MapPlacemarksIconGroupBox.ToolTipText", "The icon used to determine the position of the placemark and Usage Log data in question."));
                this.mToolTip.SetToolTip(this.mapPlacemarksLabelGroupBox, LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.MapPlacemarksLabelGroupBox.ToolTipText", "The heading that appears over the placemark icon."));
                this.mToolTip.SetToolTip(this.showPlacemarkDescriptorCheckBox, LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.ShowPlacemarkDescriptorCheckBoxToolTip.ToolTipText", "Uncheck this to exclude the descriptor from the exported KML file (this will reduce the file size and decrease the time required to export the file)."));
                this.mToolTip.SetToolTip(this.mapPlacemarksDisplayConnectorsCheckBox, LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.MapPlacemarksDisplayConnectorsCheckBox.ToolTipText", "If checked, lines will be displayed connecting each placemark to its subsequent placemark."));
            }
            catch (Exception ex)
            {
                // The failure is logged under "KmlOptionsForm.SetLanguages" and swallowed, so the
                // constructor goes on and the form still opens with partly translated text.
                ExceptionLog.Instance.Write("KmlOptionsForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// Used by the constructor and by the icon reset. The comparison is exact and
        /// case-sensitive. For example, the item keyed "White Bubble-Pin with Star.png" is selected
        /// only when the setting reads "White_Bubble_Pin_with_Star".
        /// </summary>
        private void UpdateSelectedMapPlacemarkIconType()
        {
            foreach (ListViewItem listViewItem in this.mapPlacemarksIconTypeListView.Items.Cast<ListViewItem>())
            {
                // MultiSelect is off, so at most one item ends up selected. If no key matches the
                // saved name, nothing is selected.
                listViewItem.Selected = ConvertImageKeyToResourceName(listViewItem.ImageKey) == this.iconPlacemarkTabSettings.SelectedPlacemarkIconTypeImageResourceName;
            }
        }

        /// <summary>
        /// The single-move buttons follow the current selection. Both list views'
        /// SelectedIndexChanged handlers and every rebuild call these two methods.
        /// </summary>
        private void UpdateAddSelectedButtonEnabledState()
        {
            this.addSelectedButton.Enabled = this.availableDataListView.SelectedItems.Count > 0;
        }

        private void UpdateRemoveSelectedButtonEnabledState()
        {
            this.removeSelectedButton.Enabled = this.selectedDataListView.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Runs on the binding source's ListChanged and on any PropertyChanged from any field, even
        /// for properties other than IsSelected. Each run throws away all items and groups in both
        /// lists and builds them again.
        /// </summary>
        private void UpdatePlacemarkDescriptorFieldsListViews()
        {
            ListViewGroup ConvertToListViewGroup(PlacemarkDescriptorDataGroup group)
            {
                // Only Header is set. Items find their group by this header text, not by a Name.
                return new ListViewGroup(DataLister.GetEnumFieldDisplayString(group));
            }

            // Groups are rebuilt from the fields on every refresh, replacing the designer groups,
            // so only groups that have fields appear. Select runs ConvertToListViewGroup
            // separately for each list, so the two lists never share a group instance.
            PlacemarkDescriptorDataGroup[] distinctPlacemarkDescriptorDataGroups =

                this.selectablePlacemarkDescriptorFields.Select
                (
                    selectablePlacemarkDescriptorField => selectablePlacemarkDescriptorField.Field.Group
                )

                .Distinct()

                .ToArray();

            // Groups must be in place before items are added. Each item is built by finding its
            // group in the target list's Groups, and Single throws when the group is missing.
            this.availableDataListView.Groups.Clear();
            this.availableDataListView.Groups.AddRange(distinctPlacemarkDescriptorDataGroups.Select(ConvertToListViewGroup).ToArray());

            this.selectedDataListView.Groups.Clear();
            this.selectedDataListView.Groups.AddRange(distinctPlacemarkDescriptorDataGroups.Select(ConvertToListViewGroup).ToArray());

            this.availableDataListView.Items.Clear();

            // Both lists sort ascending in the designer, so the items show in header text order
            // within their groups, whatever order the fields come in.
            this.availableDataListView.Items.AddRange(

                this.selectablePlacemarkDescriptorFields

                    .Where(placemarkDescriptorField => !placemarkDescriptorField.IsSelected)

                    .Select(selectablePlacemarkDescriptorField => ConvertPlacemarkDescriptorFieldToListViewItem(selectablePlacemarkDescriptorField.Field, this.availableDataListView.Groups))

                    .ToArray());

            this.selectedDataListView.Items.Clear();

            this.selectedDataListView.Items.AddRange(

                this.selectablePlacemarkDescriptorFields

                    .Where(placemarkDescriptorField => placemarkDescriptorField.IsSelected)

                    .Select(selectablePlacemarkDescriptorField => ConvertPlacemarkDescriptorFieldToListViewItem(selectablePlacemarkDescriptorField.Field, this.selectedDataListView.Groups))

                    .ToArray());

            // The bulk buttons track whether each list has items. The single-move buttons track
            // the current selection, which Clear has just emptied.
            this.removeAllButton.Enabled = this.selectedDataListView.Items.Count > 0;
            this.addAllButton.Enabled = this.availableDataListView.Items.Count > 0;

            this.UpdateRemoveSelectedButtonEnabledState();
            this.UpdateAddSelectedButtonEnabledState();
        }

        /// <summary>
        /// With select true, fields move from Available to Selected, and with false they move back.
        /// The list views themselves change only through the rebuilds the fields trigger.
        /// </summary>
        private void MoveListViewItems(IEnumerable<ListViewItem> listViewItems, bool select)
        {
            // Take a snapshot first. Setting IsSelected below raises PropertyChanged, which
            // rebuilds both list views and clears the live Items or SelectedItems collection this
            // sequence came from.
            listViewItems = listViewItems.ToArray();

            // Fields are matched to items by header text. Every field sharing a header moves
            // together, and an item with no matching field is ignored.
            foreach (SelectablePlacemarkDescriptorField placemarkDescriptorField in this.selectablePlacemarkDescriptorFields.Where(selectablePlacemarkDescriptorField => listViewItems.Any(listViewItem => listViewItem.Text == selectablePlacemarkDescriptorField.Field.Header)))
            {
                // Every assignment goes through the field's own setter, so its PropertyChanged,
                // not this method, brings the lists up to date.
                placemarkDescriptorField.IsSelected = select;
            }
        }

        /// <summary>
        /// Both colours are read from the settings, which the colour buttons' bindings keep equal
        /// to the buttons' BackColor.
        /// </summary>
        private Color GetPlacemarkImagePreviewColor()
        {
            return this.isMouseOverPlacemarkIconPreview ? this.iconPlacemarkTabSettings.PlacemarkIconHighlightColor : this.iconPlacemarkTabSettings.PlacemarkIconNormalColor;
        }

        /// <summary>
        /// Reads the dialog at click time, so a dialog set through the ColorDialog property is used
        /// from the next click on.
        /// </summary>
        private void SelectColor(Button targetButton, Action<Color> additionalAction = null)
        {
            ColorDialogButtonLinker.SelectColor(targetButton, this.colorDialog, additionalAction);
        }

        /// <summary>
        /// The matrix scales red, green and blue by the chosen colour and keeps alpha, so a white
        /// icon takes the chosen colour exactly. Under (255, 128, 0), a white pixel becomes (255,
        /// 128, 0) and a grey (128, 128, 128) becomes about (128, 64, 0). The source image must not
        /// be null.
        /// </summary>
        private void SetPlacemarkImagePreview(Bitmap uncoloredPlacemarkImage, Color imageColor)
        {
            // In the matrix, each row scales one channel of a pixel: red, green, blue and alpha in
            // order. The fifth row adds nothing, because its offsets are zero.
            ImageAttributes imageAttributes = new ImageAttributes();
            imageAttributes.SetColorMatrix(new ColorMatrix(new float[][]

                {
                    new float[]{imageColor.R / 255.0f, 0.0f, 0.0f, 0.0f, 0.0f},
                    new float[]{0.0f, imageColor.G / 255.0f, 0.0f, 0.0f, 0.0f},
                    new float[]{0.0f, 0.0f, imageColor.B / 255.0f, 0.0f, 0.0f},
                    new float[]{0.0f, 0.0f, 0.0f, 1.0f, 0.0f},
                    new float[]{0.0f, 0.0f, 0.0f, 0.0f, 1.0f}
                }));

            // The target has the source's size, and the source is already scaled, so the preview
            // shows the icon at its chosen size. A new bitmap starts fully transparent, so the
            // transparent parts of the icon stay clear.
            Bitmap coloredPlacemarkImage = new Bitmap(uncoloredPlacemarkImage.Width, uncoloredPlacemarkImage.Height);

            using (Graphics graphics = Graphics.FromImage(coloredPlacemarkImage))
            {
                // The source rectangle is the whole image and the destination has the same size,
                // so no resampling happens. Only the colour matrix changes the pixels.
                graphics.DrawImage
                (
                    uncoloredPlacemarkImage,
                    new Rectangle(0, 0, uncoloredPlacemarkImage.Width, uncoloredPlacemarkImage.Height),
                    0,
                    0,
                    uncoloredPlacemarkImage.Width,
                    uncoloredPlacemarkImage.Height,
                    GraphicsUnit.Pixel,
                    imageAttributes
                );
            }

            // Every tint starts from the untinted copy, so tints never stack. Choosing a grey
            // twice still halves the channels once, not twice.
            this.mapPlacemarksIconPictureBox.Image = coloredPlacemarkImage;
        }

        /// <summary>
        /// Picks the normal or mouse-over colour from the current pointer state.
        /// </summary>
        private void SetPlacemarkImagePreview(Bitmap uncoloredPlacemarkImage)
        {
            this.SetPlacemarkImagePreview(uncoloredPlacemarkImage, this.GetPlacemarkImagePreviewColor());
        }

        /// <summary>
        /// The scale is a percentage of the image list's icon size, rounded up. With a 16 × 16
        /// size, 150 gives 24 × 24 and 1 gives 1 × 1. A scale of 0 would ask for a zero-sized
        /// bitmap, which the Bitmap constructor rejects, and the size control's minimum of 1 keeps
        /// it out.
        /// </summary>
        private void SetPlacemarkImagePreview(string resourceName, decimal scale)
        {
            // The maths is decimal, so fractions are exact before rounding up. With a 16-pixel
            // icon size, 33 becomes 0.33, and 16 × 0.33 = 5.28 rounds up to 6.
            scale /= 100;

            // The base is the image list's ImageSize, not the resource image's own size, so every
            // icon resource is scaled from the same base.
            Size iconSize = this.mapPlacemarksIconTypeImageList.ImageSize;

            // The untinted copy is stored as it is passed on, so later hover and colour changes
            // retint this same bitmap. A name with no matching resource gives a null image, which
            // the Bitmap constructor cannot scale and fails on.
            this.SetPlacemarkImagePreview
            (
                (this.originalPlacemarkImage =

                    resourceName == null

                        ? null

                        : new Bitmap

                            (
                                (Image)Resources.ResourceManager.GetObject(resourceName),

                                Convert.ToInt32(System.Math.Ceiling(iconSize.Width * scale)),

                                Convert.ToInt32(System.Math.Ceiling(iconSize.Height * scale))
                            )
                )
            );
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// While the pointer is over the preview, it shows the mouse-over colour, and leaving
        /// restores the normal colour.
        /// </summary>
        private void MapPlacemarksIconPictureBox_MouseEnter(object sender, EventArgs e)
        {
            // The flag changes before the retint, because the colour overload reads it to pick the
            // colour.
            this.isMouseOverPlacemarkIconPreview = true;
            this.SetPlacemarkImagePreview(this.originalPlacemarkImage);
        }

        private void MapPlacemarksIconPictureBox_MouseLeave(object sender, EventArgs e)
        {
            this.isMouseOverPlacemarkIconPreview = false;
            this.SetPlacemarkImagePreview(this.originalPlacemarkImage);
        }

        /// <summary>
        /// Fires when the constructor assigns DataSource, as well as for any other change the
        /// binding source reports.
        /// </summary>
        private void PlacemarkDescriptorFieldsBindingSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            this.UpdatePlacemarkDescriptorFieldsListViews();
        }

        /// <summary>
        /// A field that changes several properties at once causes one full rebuild per change.
        /// </summary>
        private void PlacemarkDescriptorField_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.UpdatePlacemarkDescriptorFieldsListViews();
        }

        private void MapPlacemarksIconNormalColorButton_Click(object sender, EventArgs e)
        {
            // The preview is retinted only when the edited colour is the one currently shown. The
            // other colour appears on the next mouse enter or leave.
            this.SelectColor(this.mapPlacemarksIconNormalColorButton, selectedColor =>
            {
                if (!this.isMouseOverPlacemarkIconPreview)
                {
                    // The chosen colour is passed in directly. It equals the button's new
                    // BackColor, which the binding carries into the settings.
                    this.SetPlacemarkImagePreview(this.originalPlacemarkImage, selectedColor);
                }
            });
        }

        private void MapPlacemarksIconMouseOverColorButton_Click(object sender, EventArgs e)
        {
            this.SelectColor(this.mapPlacemarksIconMouseOverColorButton, selectedColor =>
            {
                if (this.isMouseOverPlacemarkIconPreview)
                {
                    this.SetPlacemarkImagePreview(this.originalPlacemarkImage, selectedColor);
                }
            });
        }

        /// <summary>
        /// Label and connector colours have no preview, so only the button and its binding change.
        /// </summary>
        private void MapPlacemarksLabelNormalColorButton_Click(object sender, EventArgs e)
        {
            this.SelectColor(this.mapPlacemarksLabelNormalColorButton);
        }

        private void MapPlacemarksLabelMouseOverColorButton_Click(object sender, EventArgs e)
        {
            this.SelectColor(this.mapPlacemarksLabelMouseOverColorButton);
        }

        private void MapPlacemarksConnectorsLineColorButton_Click(object sender, EventArgs e)
        {
            this.SelectColor(this.mapPlacemarksConnectorsLineColorButton);
        }

        /// <summary>
        /// The single-move buttons pass the current selection, and the bulk buttons pass every item
        /// of their list.
        /// </summary>
        private void AddSelectedButton_Click(object sender, EventArgs e)
        {
            this.MoveListViewItems(this.availableDataListView.SelectedItems.Cast<ListViewItem>(), true);
        }

        private void AddAllButton_Click(object sender, EventArgs e)
        {
            this.MoveListViewItems(this.availableDataListView.Items.Cast<ListViewItem>(), true);
        }

        private void RemoveSelectedButton_Click(object sender, EventArgs e)
        {
            this.MoveListViewItems(this.selectedDataListView.SelectedItems.Cast<ListViewItem>(), false);
        }

        private void RemoveAllButton_Click(object sender, EventArgs e)
        {
            this.MoveListViewItems(this.selectedDataListView.Items.Cast<ListViewItem>(), false);
        }

        private void MapPlacemarksIconTypeListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            IEnumerable<ListViewItem> iconTypeListViewItems = this.mapPlacemarksIconTypeListView.Items.Cast<ListViewItem>();

            // SelectedIndexChanged also fires while the old item is deselected and nothing is
            // selected yet. Falling back to the first item, and then to the push-pin resource,
            // keeps a usable name in the settings at every step. MultiSelect is off, so
            // SingleOrDefault sees at most one selected item.
            string selectedMapPlacemarkIconResourceName = ConvertImageKeyToResourceName((iconTypeListViewItems.SingleOrDefault(item => item.Selected) ?? iconTypeListViewItems.FirstOrDefault())?.ImageKey) ?? @"White_Push_Pin";

            // Set by hand, because the icon type list has no data binding. OK saves this name
            // along with the bound values.
            this.iconPlacemarkTabSettings.SelectedPlacemarkIconTypeImageResourceName = selectedMapPlacemarkIconResourceName;
            // The name is already converted. Converting it again leaves it unchanged, because it
            // has no hyphens, spaces or extension.
            this.SetPlacemarkImagePreview(ConvertImageKeyToResourceName(selectedMapPlacemarkIconResourceName), this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Value);
        }

        private void MapPlacemarksIconSizeLabelledNumericUpDownTrackBar_ValueChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            // Icon size in percent, within the control's range of 1 to 300.
            int scale = e.CurrentValue;

            // Uses the same fallback as the selection handler: the selected item, else the first
            // item, else a null name when the list is empty.
            this.SetPlacemarkImagePreview
            (

                ConvertImageKeyToResourceName
                (
                    (this.mapPlacemarksIconTypeListView.Items.Count > 0 ?

                        this.mapPlacemarksIconTypeListView.Items.Cast<ListViewItem>().SingleOrDefault(item => item.Selected) ??
                        this.mapPlacemarksIconTypeListView.Items.Cast<ListViewItem>().First() : null)?.ImageKey
                ),

                scale
            );

            // Pushes the new scale into the icon settings. Without this step, OK would save the
            // old scale even though the preview shows the new one.
            DataBindingHelper.UpdateLabelledNumericUpDownTrackBarValueBindingSource(this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar);
        }

        private void MapPlacemarksLabelSizeLabelledNumericUpDownTrackBar_ValueChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            // Same write-through as for the icon size, here for the label size setting.
            DataBindingHelper.UpdateLabelledNumericUpDownTrackBarValueBindingSource(this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar);
        }

        private void MapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar_ValueChanged(object sender, PropertyChangedEventArgs<int> e)
        {
            // Same write-through for the connector line thickness.
            DataBindingHelper.UpdateLabelledNumericUpDownTrackBarValueBindingSource(this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar);
        }
        /// <summary>
        /// Keeps the add-selected button enabled only while at least one available item is
        /// selected.
        /// </summary>
        private void AvailableDataListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateAddSelectedButtonEnabledState();
        }

        private void SelectedDataListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.UpdateRemoveSelectedButtonEnabledState();
        }

        private void ResetMapPlacemarkIconSettingsToDefaultButton_Click(object sender, EventArgs e)
        {
            // Icon type selection is not data-bound, so it is re-synced from the reset settings by
            // hand. Like any other edit, the reset is kept by OK and discarded by Cancel.
            this.iconPlacemarkTabSettings.InMemoryReset();

            this.UpdateSelectedMapPlacemarkIconType();
        }

        /// <summary>
        /// No re-sync by hand follows, because every label control on the page is data-bound to
        /// these settings.
        /// </summary>
        private void ResetMapPlacemarkLabelSettingsToDefaultButton_Click(object sender, EventArgs e)
        {
            this.labelPlacemarkTabSettings.InMemoryReset();
        }

        /// <summary>
        /// The connectors check box, group box, colour button and thickness slider are all bound,
        /// so the reset reaches them without further code.
        /// </summary>
        private void ResetMapPlacemarkConnectorSettingsToDefaultButton_Click(object sender, EventArgs e)
        {
            this.connectorsPlacemarkSettings.InMemoryReset();
        }

        private void ResetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton_Click(object sender, EventArgs e)
        {
            // The fields are supplied from outside, so resetting their visibilities is left to the
            // subscriber; with none, nothing happens. Any resulting IsSelected changes rebuild the
            // lists through PropertyChanged.
            this.PlacemarkDescriptorFieldVisibilitiesResetRequest?.Invoke(sender, EventArgs.Empty);
        }

        /// <summary>
        /// Only the three placemark settings are saved. Setting DialogResult closes a modal dialog,
        /// and because it is then OK, OnFormClosed skips the reload.
        /// </summary>
        private void OkButton_Click(object sender, EventArgs e)
        {
            // okButton has no DialogResult in the designer, so this handler sets it. The form's
            // AcceptButton also sends Enter here.
            this.iconPlacemarkTabSettings.SaveEveryValue();
            this.labelPlacemarkTabSettings.SaveEveryValue();
            this.connectorsPlacemarkSettings.SaveEveryValue();

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// Bindings update the settings on every property change, so a close that leaves
        /// DialogResult as Cancel must reload the last saved values to undo the edits. That covers
        /// the Cancel button, Escape, or the close box of a modal dialog. Descriptor field
        /// selections are not reverted here.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // The base call raises FormClosed first, so its subscribers see the edited, unsaved
            // values before any reload.
            base.OnFormClosed(e);

            // A form shown without ShowDialog keeps DialogResult at None when closed, so its edits
            // are neither saved nor reloaded here.
            if (this.DialogResult == DialogResult.Cancel)
            {
                // Reload brings back the last saved values. Edits that were never saved, including
                // in-memory resets, are discarded.
                this.iconPlacemarkTabSettings.Reload();
                this.labelPlacemarkTabSettings.Reload();
                this.connectorsPlacemarkSettings.Reload();
            }
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Each settings-backed control receives both its initial value from the Default instance
        /// and a binding set to OnPropertyChanged. Escape closes the dialog with Cancel through
        /// cancelButton, whose own DialogResult is Cancel. The connectors group box and the
        /// descriptor tab control take their Enabled state from their check boxes' settings.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mToolTip = new ToolTip(this.components);
            ListViewGroup pinsListViewGroup = new ListViewGroup("Pins", HorizontalAlignment.Left);
            ListViewGroup squaresListViewGroup = new ListViewGroup("Squares", HorizontalAlignment.Left);
            ListViewGroup circlesListViewGroup = new ListViewGroup("Circles", HorizontalAlignment.Left);
            ListViewItem pushPinListViewItem = new ListViewItem("Push-Pin", "White Push-Pin.png");
            ListViewItem emptyBubblePinListViewItem = new ListViewItem("Empty Bubble-Pin", "White Bubble-Pin.png");
            ListViewItem bubblePinWithCircleListViewItem = new ListViewItem("Bubble-Pin with Circle", "White Bubble-Pin with Circle.png");
            ListViewItem bubblePinWithSquareListViewItem = new ListViewItem("Bubble-Pin with Square", "White Bubble-Pin with Square.png");
            ListViewItem bubblePinWithDiamondListViewItem = new ListViewItem("Bubble-Pin with Diamond", "White Bubble-Pin with Diamond.png");
            ListViewItem bubblePinWithStarListViewItem = new ListViewItem("Bubble-Pin with Star", "White Bubble-Pin with Star.png");
            ListViewItem roundedSquareListViewItem = new ListViewItem("Rounded Square", "White Rounded Placemark Square.png");
            ListViewItem roundedSquareWithCircleListViewItem = new ListViewItem("Rounded Square with Circle", "White Rounded Placemark Square with Circle.png");
            ListViewItem roundedSquareWithSquareListViewItem = new ListViewItem("Rounded Square with Square", "White Rounded Placemark Square with Square.png");
            ListViewItem roundedSquareWithDiamondListViewItem = new ListViewItem("Rounded Square with Diamond", "White Rounded Placemark Square with Diamond.png");
            ListViewItem roundedSquareWithStarListViewItem = new ListViewItem("Rounded Square with Star", "White Rounded Placemark Square with Star.png");
            ListViewItem squareWithSquareListViewItem = new ListViewItem("Square with Square", "White Placemark Square with Square.png");
            ListViewItem circleWithSquareListViewItem = new ListViewItem("Circle with Square", "White Placemark Circle with Square.png");
            ComponentResourceManager resources = new ComponentResourceManager(typeof(KmlOptionsForm));
            ListViewGroup selectedMeasurementListViewGroup = new ListViewGroup("Measurement", HorizontalAlignment.Left);
            ListViewGroup selectedGpsListViewGroup = new ListViewGroup("GPS", HorizontalAlignment.Left);
            ListViewGroup selectedModeListViewGroup = new ListViewGroup("Mode", HorizontalAlignment.Left);
            ListViewGroup selectedSignalStrengthListViewGroup = new ListViewGroup("Signal Strength", HorizontalAlignment.Left);
            ListViewGroup selectedDirectionalListViewGroup = new ListViewGroup("Directional", HorizontalAlignment.Left);
            ListViewGroup selectedAlertsAndWarningsListViewGroup = new ListViewGroup("Alerts & Warnings", HorizontalAlignment.Left);
            ListViewGroup selectedIdentificationListViewGroup = new ListViewGroup("Identification", HorizontalAlignment.Left);
            ListViewGroup availableMeasurementListViewGroup = new ListViewGroup("Measurement", HorizontalAlignment.Left);
            ListViewGroup availableGpsListViewGroup = new ListViewGroup("GPS", HorizontalAlignment.Left);
            ListViewGroup availableModeListViewGroup = new ListViewGroup("Mode", HorizontalAlignment.Left);
            ListViewGroup availableSignalStrengthListViewGroup = new ListViewGroup("Signal Strength", HorizontalAlignment.Left);
            ListViewGroup availableDirectionalListViewGroup = new ListViewGroup("Directional", HorizontalAlignment.Left);
            ListViewGroup availableAlertsAndWarningsListViewGroup = new ListViewGroup("Alerts & Warnings", HorizontalAlignment.Left);
            ListViewGroup availableIdentificationListViewGroup = new ListViewGroup("Identification", HorizontalAlignment.Left);
            ListViewItem accessoryListViewItem = new ListViewItem(new string[] { "Accessory", "Selection" }, -1);
            ListViewItem activeFault1AudioListViewItem = new ListViewItem(new string[] { "Active Fault #1 Audio", "Boolean Collection" }, -1);
            ListViewItem activeFault2AudioListViewItem = new ListViewItem(new string[] { "Active Fault #2 Audio", "Boolean Collection" }, -1);
            ListViewItem activeFaultFinding1ListViewItem = new ListViewItem(new string[] { "Active Fault-Finding #1", "Percentage" }, -1);
            ListViewItem activeFaultFinding2ListViewItem = new ListViewItem(new string[] { "Active Fault-Finding #2", "Percentage" }, -1);
            ListViewItem alternatingCurrentVoltageGainListViewItem = new ListViewItem(new string[] { "Alternating Current Voltage Gain", "Percentage" }, -1);
            ListViewItem altitudeListViewItem = new ListViewItem(new string[] { "Altitude", "Metres" }, -1);
            ListViewItem antennaModeListViewItem = new ListViewItem(new string[] { "Antenna Mode", "Selection" }, -1);
            ListViewItem bladeAngleListViewItem = new ListViewItem(new string[] { "Blade Angle", "Angle Collection" }, -1);
            ListViewItem compassDirectionListViewItem = new ListViewItem(new string[] { "Compass Direction", "Angle Collection" }, -1);
            ListViewItem currentListViewItem = new ListViewItem(new string[] { "Current", "Millivolts" }, -1);
            ListViewItem currentDirectionListViewItem = new ListViewItem(new string[] { "Current Direction", "Selection Collection" }, -1);
            ListViewItem currentDirectionPhaseListViewItem = new ListViewItem(new string[] { "Current Direction Phase", "Angle" }, -1);
            ListViewItem depthListViewItem = new ListViewItem(new string[] { "Depth", "Metres" }, -1);
            ListViewItem faultFindingDirectionListViewItem = new ListViewItem(new string[] { "Fault-Finding Direction", "Selection Collection" }, -1);
            ListViewItem frequencyListViewItem = new ListViewItem(new string[] { "Frequency", "Hertz" }, -1);
            ListViewItem gainListViewItem = new ListViewItem(new string[] { "Gain", "Decibels" }, -1);
            ListViewItem gpsHighResolutionListViewItem = new ListViewItem(new string[] { "GPS (High Resolution)", "Percentage Collection" }, -1);
            ListViewItem gpsMediumResolutionListViewItem = new ListViewItem(new string[] { "GPS (Medium Resolution)", "Percentage Collection" }, -1);
            ListViewItem gpsFixListViewItem = new ListViewItem(new string[] { "GPS Fix", "Selection" }, -1);
            ListViewItem gpsModeListViewItem = new ListViewItem(new string[] { "GPS Mode", "Selection" }, -1);
            ListViewItem locateModeListViewItem = new ListViewItem(new string[] { "Locate Mode", "Selection" }, -1);
            ListViewItem numberOfSatellitesInUseListViewItem = new ListViewItem(new string[] { "Number of Satellites in Use", "Whole Number" }, -1);
            ListViewItem operatingModeListViewItem = new ListViewItem(new string[] { "Operating Mode", "Selection" }, -1);
            ListViewItem overloadWarningListViewItem = new ListViewItem(new string[] { "Overload Warning", "Boolean Collection" }, -1);
            ListViewItem paddleAngleListViewItem = new ListViewItem(new string[] { "Paddle Angle", "Angle Collection" }, -1);
            ListViewItem peakProportionalArrowsListViewItem = new ListViewItem(new string[] { "Peak/Proportional Arrows", "Selection Collection" }, -1);
            ListViewItem powerListViewItem = new ListViewItem(new string[] { "Power", "Percentage" }, -1);
            ListViewItem powerAudioListViewItem = new ListViewItem(new string[] { "Power Audio", "Boolean Collection" }, -1);
            ListViewItem powerModeListViewItem = new ListViewItem(new string[] { "Power Mode", "Selection" }, -1);
            ListViewItem radioListViewItem = new ListViewItem(new string[] { "Radio", "Percentage" }, -1);
            ListViewItem radioAudioListViewItem = new ListViewItem(new string[] { "Radio Audio", "Boolean Collection" }, -1);
            ListViewItem sessionReferenceListViewItem = new ListViewItem(new string[] { "Session Reference", "Whole Number" }, -1);
            ListViewItem strikeAlertListViewItem = new ListViewItem(new string[] { "Strike Alert", "Boolean Collection" }, -1);
            ListViewItem swingWarningListViewItem = new ListViewItem(new string[] { "Swing Warning", "Boolean Collection" }, -1);
            ListViewItem temperatureListViewItem = new ListViewItem(new string[] { "Temperature", "Degrees Celcius" }, -1);
            ListViewItem utilitySelectionListViewItem = new ListViewItem(new string[] { "Utility Selection", "Selection" }, -1);
            ListViewItem utilityTypeListViewItem = new ListViewItem(new string[] { "Utility Type", "Selection" }, -1);
            this.tabControl = new TabControl();
            this.mapTabPage = new TabPage();
            this.mapTabControl = new TabControl();
            this.mapDisplayedDataTabPage = new TabPage();
            this.mapPlacemarksTabPage = new TabPage();
            this.resetMapPlacemarkConnectorSettingsToDefaultButton = new Button();
            this.mapPlacemarksLabelGroupBox = new GroupBox();
            this.resetMapPlacemarkLabelSettingsToDefaultButton = new Button();
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar = new LabelledNumericUpDownTrackBar();
            this.mapPlacemarksLabelMouseOverColorButton = new Button();
            this.mapPlacemarksLabelMouseOverColorLabel = new Label();
            this.mapPlacemarksLabelNormalColorButton = new Button();
            this.mapPlacemarksLabelSizeLabel = new Label();
            this.mapPlacemarksLabelNormalColorLabel = new Label();
            this.mapPlacemarksIconGroupBox = new GroupBox();
            this.resetMapPlacemarkIconSettingsToDefaultButton = new Button();
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar = new LabelledNumericUpDownTrackBar();
            this.mapPlacemarksIconMouseOverColorButton = new Button();
            this.mapPlacemarksIconNormalColorButton = new Button();
            this.mapPlacemarksIconPictureBox = new PictureBox();
            this.mapPlacemarksIconTypeListView = new ListView();
            this.mapPlacemarksIconTypeImageList = new ImageList(this.components);
            this.mapPlacemarksIconSizeLabel = new Label();
            this.mapPlacemarksIconMouseOverColorLabel = new Label();
            this.mapPlacemarksIconNormalColorLabel = new Label();
            this.mapPlacemarksIconTypeLabel = new Label();
            this.mapPlacemarksDisplayConnectorsCheckBox = new CheckBox();
            this.mapPlacemarksConnectorsGroupBox = new GroupBox();
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar = new LabelledNumericUpDownTrackBar();
            this.mapPlacemarksConnectorsLineColorButton = new Button();
            this.mapPlacemarksConnectorsLineThicknessLabel = new Label();
            this.mapPlacemarksConnectorsLineColorLabel = new Label();
            this.placemarkDescriptorTabPage = new TabPage();
            this.showPlacemarkDescriptorCheckBox = new CheckBox();
            this.placemarkDescriptorTabControl = new TabControl();
            this.placemarkDescriptorDisplayedDataTabPage = new TabPage();
            this.removeAllButton = new Button();
            this.addAllButton = new Button();
            this.removeSelectedButton = new Button();
            this.addSelectedButton = new Button();
            this.selectedDataGroupBox = new GroupBox();
            this.selectedDataListView = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.availableDataGroupBox = new GroupBox();
            this.availableDataListView = new ListView();
            this.dataColumnHeader = new ColumnHeader();
            this.dataTypeColumnHeader = new ColumnHeader();
            this.placemarkDescriptorColorsTabPage = new TabPage();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.colorDialog = new System.Windows.Forms.ColorDialog();
            this.toolTip = new ToolTip(this.components);
            this.placemarkDescriptorFieldsBindingSource = new BindingSource(this.components);
            this.tabControl.SuspendLayout();
            this.mapTabPage.SuspendLayout();
            this.mapTabControl.SuspendLayout();
            this.mapPlacemarksTabPage.SuspendLayout();
            this.mapPlacemarksLabelGroupBox.SuspendLayout();
            this.mapPlacemarksIconGroupBox.SuspendLayout();
            ((ISupportInitialize)this.mapPlacemarksIconPictureBox).BeginInit();
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton = new Button();
            this.mapPlacemarksConnectorsGroupBox.SuspendLayout();
            this.placemarkDescriptorTabPage.SuspendLayout();
            this.placemarkDescriptorTabControl.SuspendLayout();
            this.placemarkDescriptorDisplayedDataTabPage.SuspendLayout();
            this.selectedDataGroupBox.SuspendLayout();
            this.availableDataGroupBox.SuspendLayout();
            ((ISupportInitialize)this.placemarkDescriptorFieldsBindingSource).BeginInit();
            this.SuspendLayout();
            // 
            // tabControl
            // 
            this.tabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.tabControl.Controls.Add(this.mapTabPage);
            this.tabControl.Controls.Add(this.placemarkDescriptorTabPage);
            this.tabControl.Location = new Point(12, 12);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new Size(782, 632);
            this.tabControl.TabIndex = 0;
            // 
            // mapTabPage
            // 
            this.mapTabPage.Controls.Add(this.mapTabControl);
            this.mapTabPage.Location = new Point(4, 22);
            this.mapTabPage.Name = "mapTabPage";
            this.mapTabPage.Padding = new Padding(3);
            this.mapTabPage.Size = new Size(774, 606);
            this.mapTabPage.TabIndex = 1;
            this.mapTabPage.Text = "Map";
            this.mapTabPage.ToolTipText = "Colours, icons and sizes";
            this.mapTabPage.UseVisualStyleBackColor = true;
            // 
            // mapTabControl
            // 
            this.mapTabControl.Controls.Add(this.mapDisplayedDataTabPage);
            this.mapTabControl.Controls.Add(this.mapPlacemarksTabPage);
            this.mapTabControl.Dock = DockStyle.Fill;
            this.mapTabControl.Location = new Point(3, 3);
            this.mapTabControl.Name = "mapTabControl";
            this.mapTabControl.SelectedIndex = 0;
            this.mapTabControl.Size = new Size(768, 600);
            this.mapTabControl.TabIndex = 0;
            // 
            // mapDisplayedDataTabPage
            // 
            this.mapDisplayedDataTabPage.Location = new Point(4, 22);
            this.mapDisplayedDataTabPage.Name = "mapDisplayedDataTabPage";
            this.mapDisplayedDataTabPage.Size = new Size(760, 574);
            this.mapDisplayedDataTabPage.TabIndex = 3;
            this.mapDisplayedDataTabPage.Text = "Displayed Data";
            this.mapDisplayedDataTabPage.ToolTipText = "The data displayed on the map.";
            this.mapDisplayedDataTabPage.UseVisualStyleBackColor = true;
            // 
            // mapPlacemarksTabPage
            // 
            this.mapPlacemarksTabPage.Controls.Add(this.resetMapPlacemarkConnectorSettingsToDefaultButton);
            this.mapPlacemarksTabPage.Controls.Add(this.mapPlacemarksLabelGroupBox);
            this.mapPlacemarksTabPage.Controls.Add(this.mapPlacemarksIconGroupBox);
            this.mapPlacemarksTabPage.Controls.Add(this.mapPlacemarksDisplayConnectorsCheckBox);
            this.mapPlacemarksTabPage.Controls.Add(this.mapPlacemarksConnectorsGroupBox);
            this.mapPlacemarksTabPage.Location = new Point(4, 22);
            this.mapPlacemarksTabPage.Name = "mapPlacemarksTabPage";
            this.mapPlacemarksTabPage.Padding = new Padding(3);
            this.mapPlacemarksTabPage.Size = new Size(760, 574);
            this.mapPlacemarksTabPage.TabIndex = 0;
            this.mapPlacemarksTabPage.Text = "Placemarks";
            this.mapPlacemarksTabPage.ToolTipText = "Points on the map.";
            this.mapPlacemarksTabPage.UseVisualStyleBackColor = true;
            // 
            // resetMapPlacemarkConnectorSettingsToDefaultButton
            // 
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.AutoSize = true;
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.Location = new Point(649, 461);
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.Name = "resetMapPlacemarkConnectorSettingsToDefaultButton";
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.Size = new Size(99, 23);
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.TabIndex = 3;
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.Text = "Reset to Defaults";
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.UseVisualStyleBackColor = true;
            this.resetMapPlacemarkConnectorSettingsToDefaultButton.Click += new EventHandler(this.ResetMapPlacemarkConnectorSettingsToDefaultButton_Click);
            // 
            // mapPlacemarksLabelGroupBox
            // 
            this.mapPlacemarksLabelGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapPlacemarksLabelGroupBox.Controls.Add(this.resetMapPlacemarkLabelSettingsToDefaultButton);
            this.mapPlacemarksLabelGroupBox.Controls.Add(this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar);
            this.mapPlacemarksLabelGroupBox.Controls.Add(this.mapPlacemarksLabelMouseOverColorButton);
            this.mapPlacemarksLabelGroupBox.Controls.Add(this.mapPlacemarksLabelMouseOverColorLabel);
            this.mapPlacemarksLabelGroupBox.Controls.Add(this.mapPlacemarksLabelNormalColorButton);
            this.mapPlacemarksLabelGroupBox.Controls.Add(this.mapPlacemarksLabelSizeLabel);
            this.mapPlacemarksLabelGroupBox.Controls.Add(this.mapPlacemarksLabelNormalColorLabel);
            this.mapPlacemarksLabelGroupBox.Location = new Point(6, 342);
            this.mapPlacemarksLabelGroupBox.Name = "mapPlacemarksLabelGroupBox";
            this.mapPlacemarksLabelGroupBox.Size = new Size(748, 113);
            this.mapPlacemarksLabelGroupBox.TabIndex = 1;
            this.mapPlacemarksLabelGroupBox.TabStop = false;
            this.mapPlacemarksLabelGroupBox.Text = "Label";
            // 
            // resetMapPlacemarkLabelSettingsToDefaultButton
            // 
            this.resetMapPlacemarkLabelSettingsToDefaultButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.resetMapPlacemarkLabelSettingsToDefaultButton.AutoSize = true;
            this.resetMapPlacemarkLabelSettingsToDefaultButton.Location = new Point(643, 82);
            this.resetMapPlacemarkLabelSettingsToDefaultButton.Name = "resetMapPlacemarkLabelSettingsToDefaultButton";
            this.resetMapPlacemarkLabelSettingsToDefaultButton.Size = new Size(99, 23);
            this.resetMapPlacemarkLabelSettingsToDefaultButton.TabIndex = 3;
            this.resetMapPlacemarkLabelSettingsToDefaultButton.Text = "Reset to Defaults";
            this.resetMapPlacemarkLabelSettingsToDefaultButton.UseVisualStyleBackColor = true;
            this.resetMapPlacemarkLabelSettingsToDefaultButton.Click += new EventHandler(this.ResetMapPlacemarkLabelSettingsToDefaultButton_Click);
            // 
            // mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar
            // 
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.DataBindings.Add(new Binding("Value", LabelPlacemarkTabSettings.Default, "PlacemarkLabelSize", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.LargeChange = 5;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Location = new Point(395, 19);
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Margin = new Padding(4, 5, 4, 5);
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Maximum = 200;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Minimum = 0;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Name = "mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar";
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.SingularSymbol = null;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Size = new Size(346, 54);
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.SmallChange = 1;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Symbol = "%";
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.TabIndex = 2;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.TickFrequency = 10;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.Value = LabelPlacemarkTabSettings.Default.PlacemarkLabelSize;
            this.mapPlacemarksLabelSizeLabelledNumericUpDownTrackBar.ValueChanged += new PropertyChangedEventArgs<int>.PropertyChangedEvent(this.MapPlacemarksLabelSizeLabelledNumericUpDownTrackBar_ValueChanged);
            // 
            // mapPlacemarksLabelMouseOverColorButton
            // 
            this.mapPlacemarksLabelMouseOverColorButton.BackColor = LabelPlacemarkTabSettings.Default.PlacemarkLabelHighlightColor;
            this.mapPlacemarksLabelMouseOverColorButton.DataBindings.Add(new Binding("BackColor", LabelPlacemarkTabSettings.Default, "PlacemarkLabelHighlightColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksLabelMouseOverColorButton.Location = new Point(292, 25);
            this.mapPlacemarksLabelMouseOverColorButton.Name = "mapPlacemarksLabelMouseOverColorButton";
            this.mapPlacemarksLabelMouseOverColorButton.Size = new Size(32, 32);
            this.mapPlacemarksLabelMouseOverColorButton.TabIndex = 1;
            this.mapPlacemarksLabelMouseOverColorButton.UseVisualStyleBackColor = false;
            this.mapPlacemarksLabelMouseOverColorButton.Click += new EventHandler(this.MapPlacemarksLabelMouseOverColorButton_Click);
            // 
            // mapPlacemarksLabelMouseOverColorLabel
            // 
            this.mapPlacemarksLabelMouseOverColorLabel.Location = new Point(168, 30);
            this.mapPlacemarksLabelMouseOverColorLabel.Name = "mapPlacemarksLabelMouseOverColorLabel";
            this.mapPlacemarksLabelMouseOverColorLabel.Size = new Size(118, 23);
            this.mapPlacemarksLabelMouseOverColorLabel.TabIndex = 0;
            this.mapPlacemarksLabelMouseOverColorLabel.Text = "Mouse-Over Color:";
            this.mapPlacemarksLabelMouseOverColorLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mapPlacemarksLabelNormalColorButton
            // 
            this.mapPlacemarksLabelNormalColorButton.BackColor = LabelPlacemarkTabSettings.Default.PlacemarkLabelNormalColor;
            this.mapPlacemarksLabelNormalColorButton.DataBindings.Add(new Binding("BackColor", LabelPlacemarkTabSettings.Default, "PlacemarkLabelNormalColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksLabelNormalColorButton.Location = new Point(130, 25);
            this.mapPlacemarksLabelNormalColorButton.Name = "mapPlacemarksLabelNormalColorButton";
            this.mapPlacemarksLabelNormalColorButton.Size = new Size(32, 32);
            this.mapPlacemarksLabelNormalColorButton.TabIndex = 0;
            this.mapPlacemarksLabelNormalColorButton.UseVisualStyleBackColor = false;
            this.mapPlacemarksLabelNormalColorButton.Click += new EventHandler(this.MapPlacemarksLabelNormalColorButton_Click);
            // 
            // mapPlacemarksLabelSizeLabel
            // 
            this.mapPlacemarksLabelSizeLabel.Location = new Point(330, 30);
            this.mapPlacemarksLabelSizeLabel.Name = "mapPlacemarksLabelSizeLabel";
            this.mapPlacemarksLabelSizeLabel.Size = new Size(59, 23);
            this.mapPlacemarksLabelSizeLabel.TabIndex = 5;
            this.mapPlacemarksLabelSizeLabel.Text = "Size:";
            this.mapPlacemarksLabelSizeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mapPlacemarksLabelNormalColorLabel
            // 
            this.mapPlacemarksLabelNormalColorLabel.Location = new Point(6, 30);
            this.mapPlacemarksLabelNormalColorLabel.Name = "mapPlacemarksLabelNormalColorLabel";
            this.mapPlacemarksLabelNormalColorLabel.Size = new Size(118, 23);
            this.mapPlacemarksLabelNormalColorLabel.TabIndex = 0;
            this.mapPlacemarksLabelNormalColorLabel.Text = "Normal Color:";
            this.mapPlacemarksLabelNormalColorLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mapPlacemarksIconGroupBox
            // 
            this.mapPlacemarksIconGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapPlacemarksIconGroupBox.Controls.Add(this.resetMapPlacemarkIconSettingsToDefaultButton);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconMouseOverColorButton);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconNormalColorButton);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconPictureBox);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconTypeListView);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconSizeLabel);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconMouseOverColorLabel);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconNormalColorLabel);
            this.mapPlacemarksIconGroupBox.Controls.Add(this.mapPlacemarksIconTypeLabel);
            this.mapPlacemarksIconGroupBox.Location = new Point(6, 6);
            this.mapPlacemarksIconGroupBox.Name = "mapPlacemarksIconGroupBox";
            this.mapPlacemarksIconGroupBox.Size = new Size(748, 330);
            this.mapPlacemarksIconGroupBox.TabIndex = 0;
            this.mapPlacemarksIconGroupBox.TabStop = false;
            this.mapPlacemarksIconGroupBox.Text = "Icon";
            // 
            // resetMapPlacemarkIconSettingsToDefaultButton
            // 
            this.resetMapPlacemarkIconSettingsToDefaultButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.resetMapPlacemarkIconSettingsToDefaultButton.AutoSize = true;
            this.resetMapPlacemarkIconSettingsToDefaultButton.Location = new Point(643, 299);
            this.resetMapPlacemarkIconSettingsToDefaultButton.Name = "resetMapPlacemarkIconSettingsToDefaultButton";
            this.resetMapPlacemarkIconSettingsToDefaultButton.Size = new Size(99, 23);
            this.resetMapPlacemarkIconSettingsToDefaultButton.TabIndex = 4;
            this.resetMapPlacemarkIconSettingsToDefaultButton.Text = "Reset to Defaults";
            this.resetMapPlacemarkIconSettingsToDefaultButton.UseVisualStyleBackColor = true;
            this.resetMapPlacemarkIconSettingsToDefaultButton.Click += new EventHandler(this.ResetMapPlacemarkIconSettingsToDefaultButton_Click);
            // 
            // mapPlacemarksIconSizeLabelledNumericUpDownTrackBar
            // 
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.DataBindings.Add(new Binding("Value", IconPlacemarkTabSettings.Default, "PlacemarkIconScale", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.LargeChange = 5;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Location = new Point(264, 160);
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Margin = new Padding(4, 5, 4, 5);
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Maximum = 300;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Minimum = 1;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Name = "mapPlacemarksIconSizeLabelledNumericUpDownTrackBar";
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.SingularSymbol = null;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Size = new Size(478, 128);
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.SmallChange = 1;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Symbol = "%";
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.TabIndex = 3;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.TickFrequency = 10;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.Value = IconPlacemarkTabSettings.Default.PlacemarkIconScale;
            this.mapPlacemarksIconSizeLabelledNumericUpDownTrackBar.ValueChanged += new PropertyChangedEventArgs<int>.PropertyChangedEvent(this.MapPlacemarksIconSizeLabelledNumericUpDownTrackBar_ValueChanged);
            // 
            // mapPlacemarksIconMouseOverColorButton
            // 
            this.mapPlacemarksIconMouseOverColorButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mapPlacemarksIconMouseOverColorButton.BackColor = IconPlacemarkTabSettings.Default.PlacemarkIconHighlightColor;
            this.mapPlacemarksIconMouseOverColorButton.DataBindings.Add(new Binding("BackColor", IconPlacemarkTabSettings.Default, "PlacemarkIconHighlightColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksIconMouseOverColorButton.Location = new Point(292, 122);
            this.mapPlacemarksIconMouseOverColorButton.Name = "mapPlacemarksIconMouseOverColorButton";
            this.mapPlacemarksIconMouseOverColorButton.Size = new Size(32, 32);
            this.mapPlacemarksIconMouseOverColorButton.TabIndex = 2;
            this.mapPlacemarksIconMouseOverColorButton.UseVisualStyleBackColor = false;
            this.mapPlacemarksIconMouseOverColorButton.Click += new EventHandler(this.MapPlacemarksIconMouseOverColorButton_Click);
            // 
            // mapPlacemarksIconNormalColorButton
            // 
            this.mapPlacemarksIconNormalColorButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mapPlacemarksIconNormalColorButton.BackColor = IconPlacemarkTabSettings.Default.PlacemarkIconNormalColor;
            this.mapPlacemarksIconNormalColorButton.DataBindings.Add(new Binding("BackColor", IconPlacemarkTabSettings.Default, "PlacemarkIconNormalColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksIconNormalColorButton.Location = new Point(130, 122);
            this.mapPlacemarksIconNormalColorButton.Name = "mapPlacemarksIconNormalColorButton";
            this.mapPlacemarksIconNormalColorButton.Size = new Size(32, 32);
            this.mapPlacemarksIconNormalColorButton.TabIndex = 1;
            this.mapPlacemarksIconNormalColorButton.UseVisualStyleBackColor = false;
            this.mapPlacemarksIconNormalColorButton.Click += new EventHandler(this.MapPlacemarksIconNormalColorButton_Click);
            // 
            // mapPlacemarksIconPictureBox
            // 
            this.mapPlacemarksIconPictureBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mapPlacemarksIconPictureBox.Image = Resources.White_Push_Pin;
            this.mapPlacemarksIconPictureBox.Location = new Point(130, 160);
            this.mapPlacemarksIconPictureBox.Name = "mapPlacemarksIconPictureBox";
            this.mapPlacemarksIconPictureBox.Size = new Size(128, 128);
            this.mapPlacemarksIconPictureBox.TabIndex = 2;
            this.mapPlacemarksIconPictureBox.TabStop = false;
            this.mapPlacemarksIconPictureBox.MouseEnter += new EventHandler(this.MapPlacemarksIconPictureBox_MouseEnter);
            this.mapPlacemarksIconPictureBox.MouseLeave += new EventHandler(this.MapPlacemarksIconPictureBox_MouseLeave);
            // 
            // mapPlacemarksIconTypeListView
            // 
            this.mapPlacemarksIconTypeListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapPlacemarksIconTypeListView.ForeColor = SystemColors.WindowText;
            pinsListViewGroup.Header = "Pins";
            pinsListViewGroup.Name = "pinListViewGroup";
            squaresListViewGroup.Header = "Squares";
            squaresListViewGroup.Name = "squaresListViewGroup";
            circlesListViewGroup.Header = "Circles";
            circlesListViewGroup.Name = "circleesListViewGroup";
            this.mapPlacemarksIconTypeListView.Groups.AddRange(new ListViewGroup[] { pinsListViewGroup, squaresListViewGroup, circlesListViewGroup });
            this.mapPlacemarksIconTypeListView.HideSelection = false;
            pushPinListViewItem.Group = pinsListViewGroup;
            emptyBubblePinListViewItem.Group = pinsListViewGroup;
            bubblePinWithCircleListViewItem.Group = pinsListViewGroup;
            bubblePinWithSquareListViewItem.Group = pinsListViewGroup;
            bubblePinWithDiamondListViewItem.Group = pinsListViewGroup;
            bubblePinWithStarListViewItem.Group = pinsListViewGroup;
            roundedSquareListViewItem.Group = squaresListViewGroup;
            roundedSquareWithCircleListViewItem.Group = squaresListViewGroup;
            roundedSquareWithSquareListViewItem.Group = squaresListViewGroup;
            roundedSquareWithDiamondListViewItem.Group = squaresListViewGroup;
            roundedSquareWithStarListViewItem.Group = squaresListViewGroup;
            squareWithSquareListViewItem.Group = squaresListViewGroup;
            circleWithSquareListViewItem.Group = circlesListViewGroup;
            this.mapPlacemarksIconTypeListView.Items.AddRange(new ListViewItem[]
            {
                pushPinListViewItem,
                emptyBubblePinListViewItem,
                bubblePinWithCircleListViewItem,
                bubblePinWithSquareListViewItem,
                bubblePinWithDiamondListViewItem,
                bubblePinWithStarListViewItem,
                roundedSquareListViewItem,
                roundedSquareWithCircleListViewItem,
                roundedSquareWithSquareListViewItem,
                roundedSquareWithDiamondListViewItem,
                roundedSquareWithStarListViewItem,
                squareWithSquareListViewItem,
                circleWithSquareListViewItem
            });
            this.mapPlacemarksIconTypeListView.LargeImageList = this.mapPlacemarksIconTypeImageList;
            this.mapPlacemarksIconTypeListView.Location = new Point(130, 19);
            this.mapPlacemarksIconTypeListView.MultiSelect = false;
            this.mapPlacemarksIconTypeListView.Name = "mapPlacemarksIconTypeListView";
            this.mapPlacemarksIconTypeListView.Size = new Size(612, 97);
            this.mapPlacemarksIconTypeListView.SmallImageList = this.mapPlacemarksIconTypeImageList;
            this.mapPlacemarksIconTypeListView.TabIndex = 0;
            this.mapPlacemarksIconTypeListView.UseCompatibleStateImageBehavior = false;
            this.mapPlacemarksIconTypeListView.View = View.SmallIcon;
            this.mapPlacemarksIconTypeListView.SelectedIndexChanged += new EventHandler(this.MapPlacemarksIconTypeListView_SelectedIndexChanged);
            // 
            // mapPlacemarksIconTypeImageList
            // 
            this.mapPlacemarksIconTypeImageList.ImageStream = (ImageListStreamer)resources.GetObject("mapPlacemarksIconTypeImageList.ImageStream");
            this.mapPlacemarksIconTypeImageList.TransparentColor = Color.Transparent;
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(0, "White Bubble-Pin with Circle.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(1, "White Bubble-Pin with Diamond.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(2, "White Bubble-Pin with Square.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(3, "White Bubble-Pin with Star.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(4, "White Bubble-Pin.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(5, "White Placemark Circle with Square.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(6, "White Placemark Square with Square.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(7, "White Push-Pin.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(8, "White Rounded Placemark Square with Circle.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(9, "White Rounded Placemark Square with Diamond.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(10, "White Rounded Placemark Square with Square.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(11, "White Rounded Placemark Square with Star.png");
            this.mapPlacemarksIconTypeImageList.Images.SetKeyName(12, "White Rounded Placemark Square.png");
            // 
            // mapPlacemarksIconSizeLabel
            // 
            this.mapPlacemarksIconSizeLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mapPlacemarksIconSizeLabel.Location = new Point(6, 160);
            this.mapPlacemarksIconSizeLabel.Name = "mapPlacemarksIconSizeLabel";
            this.mapPlacemarksIconSizeLabel.Size = new Size(118, 23);
            this.mapPlacemarksIconSizeLabel.TabIndex = 0;
            this.mapPlacemarksIconSizeLabel.Text = "Size:";
            this.mapPlacemarksIconSizeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mapPlacemarksIconMouseOverColorLabel
            // 
            this.mapPlacemarksIconMouseOverColorLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mapPlacemarksIconMouseOverColorLabel.Location = new Point(168, 127);
            this.mapPlacemarksIconMouseOverColorLabel.Name = "mapPlacemarksIconMouseOverColorLabel";
            this.mapPlacemarksIconMouseOverColorLabel.Size = new Size(118, 23);
            this.mapPlacemarksIconMouseOverColorLabel.TabIndex = 0;
            this.mapPlacemarksIconMouseOverColorLabel.Text = "Mouse-Over Color:";
            this.mapPlacemarksIconMouseOverColorLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mapPlacemarksIconNormalColorLabel
            // 
            this.mapPlacemarksIconNormalColorLabel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            this.mapPlacemarksIconNormalColorLabel.Location = new Point(6, 127);
            this.mapPlacemarksIconNormalColorLabel.Name = "mapPlacemarksIconNormalColorLabel";
            this.mapPlacemarksIconNormalColorLabel.Size = new Size(118, 23);
            this.mapPlacemarksIconNormalColorLabel.TabIndex = 0;
            this.mapPlacemarksIconNormalColorLabel.Text = "Normal Color:";
            this.mapPlacemarksIconNormalColorLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mapPlacemarksIconTypeLabel
            // 
            this.mapPlacemarksIconTypeLabel.Location = new Point(6, 16);
            this.mapPlacemarksIconTypeLabel.Name = "mapPlacemarksIconTypeLabel";
            this.mapPlacemarksIconTypeLabel.Size = new Size(118, 23);
            this.mapPlacemarksIconTypeLabel.TabIndex = 0;
            this.mapPlacemarksIconTypeLabel.Text = "Type:";
            this.mapPlacemarksIconTypeLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mapPlacemarksDisplayConnectorsCheckBox
            // 
            this.mapPlacemarksDisplayConnectorsCheckBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapPlacemarksDisplayConnectorsCheckBox.Checked = ConnectorsPlacemarkSettings.Default.DisplayPlacemarkConnectors;
            this.mapPlacemarksDisplayConnectorsCheckBox.CheckState = CheckState.Checked;
            this.mapPlacemarksDisplayConnectorsCheckBox.DataBindings.Add(new Binding("Checked", ConnectorsPlacemarkSettings.Default, "DisplayPlacemarkConnectors", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksDisplayConnectorsCheckBox.Location = new Point(7, 465);
            this.mapPlacemarksDisplayConnectorsCheckBox.Name = "mapPlacemarksDisplayConnectorsCheckBox";
            this.mapPlacemarksDisplayConnectorsCheckBox.Size = new Size(123, 17);
            this.mapPlacemarksDisplayConnectorsCheckBox.TabIndex = 2;
            this.mapPlacemarksDisplayConnectorsCheckBox.Text = "Display Connectors?";
            this.mapPlacemarksDisplayConnectorsCheckBox.UseVisualStyleBackColor = true;
            // 
            // mapPlacemarksConnectorsGroupBox
            // 
            this.mapPlacemarksConnectorsGroupBox.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapPlacemarksConnectorsGroupBox.Controls.Add(this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar);
            this.mapPlacemarksConnectorsGroupBox.Controls.Add(this.mapPlacemarksConnectorsLineColorButton);
            this.mapPlacemarksConnectorsGroupBox.Controls.Add(this.mapPlacemarksConnectorsLineThicknessLabel);
            this.mapPlacemarksConnectorsGroupBox.Controls.Add(this.mapPlacemarksConnectorsLineColorLabel);
            this.mapPlacemarksConnectorsGroupBox.DataBindings.Add(new Binding("Enabled", ConnectorsPlacemarkSettings.Default, "DisplayPlacemarkConnectors", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksConnectorsGroupBox.Enabled = ConnectorsPlacemarkSettings.Default.DisplayPlacemarkConnectors;
            this.mapPlacemarksConnectorsGroupBox.Location = new Point(6, 490);
            this.mapPlacemarksConnectorsGroupBox.Name = "mapPlacemarksConnectorsGroupBox";
            this.mapPlacemarksConnectorsGroupBox.Size = new Size(748, 78);
            this.mapPlacemarksConnectorsGroupBox.TabIndex = 4;
            this.mapPlacemarksConnectorsGroupBox.TabStop = false;
            this.mapPlacemarksConnectorsGroupBox.Text = "Connectors";
            this.toolTip.SetToolTip(this.mapPlacemarksConnectorsGroupBox, "Lines used to connect the placemarks on the map.");
            // 
            // mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar
            // 
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.DataBindings.Add(new Binding("Value", ConnectorsPlacemarkSettings.Default, "PlacemarkConnectorLineThickness", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.LargeChange = 5;
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Location = new Point(292, 14);
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Margin = new Padding(4, 5, 4, 5);
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Maximum = 5;
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Minimum = 1;
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Name = "mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar";
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.SingularSymbol = " Pixel";
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Size = new Size(450, 54);
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.SmallChange = 1;
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Symbol = " Pixels";
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.TabIndex = 1;
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.TickFrequency = 10;
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.Value = ConnectorsPlacemarkSettings.Default.PlacemarkConnectorLineThickness;
            this.mapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar.ValueChanged += new PropertyChangedEventArgs<int>.PropertyChangedEvent(this.MapPlacemarksConnectorsLineThicknessLabelledNumericUpDownTrackBar_ValueChanged);
            // 
            // mapPlacemarksConnectorsLineColorButton
            // 
            this.mapPlacemarksConnectorsLineColorButton.BackColor = ConnectorsPlacemarkSettings.Default.PlacemarkConnectorColor;
            this.mapPlacemarksConnectorsLineColorButton.DataBindings.Add(new Binding("BackColor", ConnectorsPlacemarkSettings.Default, "PlacemarkConnectorColor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.mapPlacemarksConnectorsLineColorButton.Location = new Point(130, 19);
            this.mapPlacemarksConnectorsLineColorButton.Name = "mapPlacemarksConnectorsLineColorButton";
            this.mapPlacemarksConnectorsLineColorButton.Size = new Size(32, 32);
            this.mapPlacemarksConnectorsLineColorButton.TabIndex = 0;
            this.mapPlacemarksConnectorsLineColorButton.UseVisualStyleBackColor = false;
            this.mapPlacemarksConnectorsLineColorButton.Click += new EventHandler(this.MapPlacemarksConnectorsLineColorButton_Click);
            // 
            // mapPlacemarksConnectorsLineThicknessLabel
            // 
            this.mapPlacemarksConnectorsLineThicknessLabel.Location = new Point(168, 24);
            this.mapPlacemarksConnectorsLineThicknessLabel.Name = "mapPlacemarksConnectorsLineThicknessLabel";
            this.mapPlacemarksConnectorsLineThicknessLabel.Size = new Size(118, 23);
            this.mapPlacemarksConnectorsLineThicknessLabel.TabIndex = 0;
            this.mapPlacemarksConnectorsLineThicknessLabel.Text = "Line Thickness:";
            this.mapPlacemarksConnectorsLineThicknessLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // mapPlacemarksConnectorsLineColorLabel
            // 
            this.mapPlacemarksConnectorsLineColorLabel.Location = new Point(6, 24);
            this.mapPlacemarksConnectorsLineColorLabel.Name = "mapPlacemarksConnectorsLineColorLabel";
            this.mapPlacemarksConnectorsLineColorLabel.Size = new Size(118, 23);
            this.mapPlacemarksConnectorsLineColorLabel.TabIndex = 0;
            this.mapPlacemarksConnectorsLineColorLabel.Text = "Line Color:";
            this.mapPlacemarksConnectorsLineColorLabel.TextAlign = ContentAlignment.MiddleRight;
            // 
            // placemarkDescriptorTabPage
            // 
            this.placemarkDescriptorTabPage.Controls.Add(this.showPlacemarkDescriptorCheckBox);
            this.placemarkDescriptorTabPage.Controls.Add(this.placemarkDescriptorTabControl);
            this.placemarkDescriptorTabPage.Location = new Point(4, 22);
            this.placemarkDescriptorTabPage.Name = "placemarkDescriptorTabPage";
            this.placemarkDescriptorTabPage.Padding = new Padding(3);
            this.placemarkDescriptorTabPage.Size = new Size(774, 606);
            this.placemarkDescriptorTabPage.TabIndex = 0;
            this.placemarkDescriptorTabPage.Text = "Placemark Descriptor";
            this.placemarkDescriptorTabPage.ToolTipText = "The description container that appears when a map point (placemark) is clicked.";
            this.placemarkDescriptorTabPage.UseVisualStyleBackColor = true;
            // 
            // showPlacemarkDescriptorCheckBox
            // 
            this.showPlacemarkDescriptorCheckBox.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            this.showPlacemarkDescriptorCheckBox.AutoSize = true;
            this.showPlacemarkDescriptorCheckBox.Checked = IconPlacemarkTabSettings.Default.ShowPlacemarkDescriptor;
            this.showPlacemarkDescriptorCheckBox.CheckState = CheckState.Checked;
            this.showPlacemarkDescriptorCheckBox.DataBindings.Add(new Binding("Checked", IconPlacemarkTabSettings.Default, "ShowPlacemarkDescriptor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.showPlacemarkDescriptorCheckBox.Location = new Point(7, 6);
            this.showPlacemarkDescriptorCheckBox.Name = "showPlacemarkDescriptorCheckBox";
            this.showPlacemarkDescriptorCheckBox.Size = new Size(268, 17);
            this.showPlacemarkDescriptorCheckBox.TabIndex = 0;
            this.showPlacemarkDescriptorCheckBox.Text = "Include Placemark Descriptor on Map Placemarks?";
            this.showPlacemarkDescriptorCheckBox.UseVisualStyleBackColor = true;
            // 
            // placemarkDescriptorTabControl
            // 
            this.placemarkDescriptorTabControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.placemarkDescriptorTabControl.Controls.Add(this.placemarkDescriptorDisplayedDataTabPage);
            this.placemarkDescriptorTabControl.Controls.Add(this.placemarkDescriptorColorsTabPage);
            this.placemarkDescriptorTabControl.DataBindings.Add(new Binding("Enabled", IconPlacemarkTabSettings.Default, "ShowPlacemarkDescriptor", true, DataSourceUpdateMode.OnPropertyChanged));
            this.placemarkDescriptorTabControl.Enabled = IconPlacemarkTabSettings.Default.ShowPlacemarkDescriptor;
            this.placemarkDescriptorTabControl.Location = new Point(3, 29);
            this.placemarkDescriptorTabControl.Name = "placemarkDescriptorTabControl";
            this.placemarkDescriptorTabControl.SelectedIndex = 0;
            this.placemarkDescriptorTabControl.Size = new Size(768, 574);
            this.placemarkDescriptorTabControl.TabIndex = 1;
            // 
            // placemarkDescriptorDisplayedDataTabPage
            // 
            this.placemarkDescriptorDisplayedDataTabPage.Controls.Add(this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton);
            this.placemarkDescriptorDisplayedDataTabPage.Controls.Add(this.removeAllButton);
            this.placemarkDescriptorDisplayedDataTabPage.Controls.Add(this.addAllButton);
            this.placemarkDescriptorDisplayedDataTabPage.Controls.Add(this.removeSelectedButton);
            this.placemarkDescriptorDisplayedDataTabPage.Controls.Add(this.addSelectedButton);
            this.placemarkDescriptorDisplayedDataTabPage.Controls.Add(this.selectedDataGroupBox);
            this.placemarkDescriptorDisplayedDataTabPage.Controls.Add(this.availableDataGroupBox);
            this.placemarkDescriptorDisplayedDataTabPage.Location = new Point(4, 22);
            this.placemarkDescriptorDisplayedDataTabPage.Name = "placemarkDescriptorDisplayedDataTabPage";
            this.placemarkDescriptorDisplayedDataTabPage.Padding = new Padding(3);
            this.placemarkDescriptorDisplayedDataTabPage.Size = new Size(760, 548);
            this.placemarkDescriptorDisplayedDataTabPage.TabIndex = 0;
            this.placemarkDescriptorDisplayedDataTabPage.Text = "Displayed Data";
            this.placemarkDescriptorDisplayedDataTabPage.ToolTipText = "Data to include in the placemark descriptor.";
            this.placemarkDescriptorDisplayedDataTabPage.UseVisualStyleBackColor = true;
            // 
            // removeAllButton
            // 
            this.removeAllButton.Anchor = AnchorStyles.Right;
            this.removeAllButton.Location = new Point(360, 304);
            this.removeAllButton.Name = "removeAllButton";
            this.removeAllButton.Size = new Size(46, 23);
            this.removeAllButton.TabIndex = 4;
            this.removeAllButton.Text = "<<";
            this.removeAllButton.UseVisualStyleBackColor = true;
            this.removeAllButton.Click += new EventHandler(this.RemoveAllButton_Click);
            // 
            // addAllButton
            // 
            this.addAllButton.Anchor = AnchorStyles.Right;
            this.addAllButton.Location = new Point(360, 246);
            this.addAllButton.Name = "addAllButton";
            this.addAllButton.Size = new Size(46, 23);
            this.addAllButton.TabIndex = 2;
            this.addAllButton.Text = ">>";
            this.addAllButton.UseVisualStyleBackColor = true;
            this.addAllButton.Click += new EventHandler(this.AddAllButton_Click);
            // 
            // removeSelectedButton
            // 
            this.removeSelectedButton.Anchor = AnchorStyles.Right;
            this.removeSelectedButton.Location = new Point(360, 275);
            this.removeSelectedButton.Name = "removeSelectedButton";
            this.removeSelectedButton.Size = new Size(46, 23);
            this.removeSelectedButton.TabIndex = 3;
            this.removeSelectedButton.Text = "←";
            this.removeSelectedButton.UseVisualStyleBackColor = true;
            this.removeSelectedButton.Click += new EventHandler(this.RemoveSelectedButton_Click);
            // 
            // addSelectedButton
            // 
            this.addSelectedButton.Anchor = AnchorStyles.Right;
            this.addSelectedButton.Location = new Point(360, 217);
            this.addSelectedButton.Name = "addSelectedButton";
            this.addSelectedButton.Size = new Size(46, 23);
            this.addSelectedButton.TabIndex = 1;
            this.addSelectedButton.Text = "→";
            this.addSelectedButton.UseVisualStyleBackColor = true;
            this.addSelectedButton.Click += new EventHandler(this.AddSelectedButton_Click);
            // 
            // selectedDataGroupBox
            // 
            this.selectedDataGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
            this.selectedDataGroupBox.Controls.Add(this.selectedDataListView);
            this.selectedDataGroupBox.Location = new Point(415, 6);
            this.selectedDataGroupBox.Name = "selectedDataGroupBox";
            this.selectedDataGroupBox.Size = new Size(339, 504);
            this.selectedDataGroupBox.TabIndex = 5;
            this.selectedDataGroupBox.TabStop = false;
            this.selectedDataGroupBox.Text = "Selected Data";
            // 
            // selectedDataListView
            // 
            this.selectedDataListView.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader2 });
            this.selectedDataListView.Dock = DockStyle.Fill;
            selectedMeasurementListViewGroup.Header = "Measurement";
            selectedMeasurementListViewGroup.Name = "measurementListViewGroup";
            selectedGpsListViewGroup.Header = "GPS";
            selectedGpsListViewGroup.Name = "gpsListViewGroup";
            selectedModeListViewGroup.Header = "Mode";
            selectedModeListViewGroup.Name = "modeListViewGroup";
            selectedSignalStrengthListViewGroup.Header = "Signal Strength";
            selectedSignalStrengthListViewGroup.Name = "signalStrengthListViewGroup";
            selectedDirectionalListViewGroup.Header = "Directional";
            selectedDirectionalListViewGroup.Name = "directionalListViewGroup";
            selectedAlertsAndWarningsListViewGroup.Header = "Alerts & Warnings";
            selectedAlertsAndWarningsListViewGroup.Name = "alertsAndWarningsListViewGroup";
            selectedIdentificationListViewGroup.Header = "Identification";
            selectedIdentificationListViewGroup.Name = "identificationListViewGroup";
            this.selectedDataListView.Groups.AddRange(new ListViewGroup[]
            {
                selectedMeasurementListViewGroup,
                selectedGpsListViewGroup,
                selectedModeListViewGroup,
                selectedSignalStrengthListViewGroup,
                selectedDirectionalListViewGroup,
                selectedAlertsAndWarningsListViewGroup,
                selectedIdentificationListViewGroup
            });
            this.selectedDataListView.HideSelection = false;
            this.selectedDataListView.Location = new Point(3, 16);
            this.selectedDataListView.Name = "selectedDataListView";
            this.selectedDataListView.Size = new Size(333, 485);
            this.selectedDataListView.Sorting = SortOrder.Ascending;
            this.selectedDataListView.TabIndex = 0;
            this.selectedDataListView.UseCompatibleStateImageBehavior = false;
            this.selectedDataListView.View = View.Details;
            this.selectedDataListView.SelectedIndexChanged += new EventHandler(this.SelectedDataListView_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Data";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Type";
            this.columnHeader2.Width = 120;
            // 
            // availableDataGroupBox
            // 
            this.availableDataGroupBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.availableDataGroupBox.Controls.Add(this.availableDataListView);
            this.availableDataGroupBox.Location = new Point(6, 6);
            this.availableDataGroupBox.Name = "availableDataGroupBox";
            this.availableDataGroupBox.Size = new Size(348, 533);
            this.availableDataGroupBox.TabIndex = 0;
            this.availableDataGroupBox.TabStop = false;
            this.availableDataGroupBox.Text = "Available Data";
            // 
            // availableDataListView
            // 
            this.availableDataListView.Columns.AddRange(new ColumnHeader[] { this.dataColumnHeader, this.dataTypeColumnHeader });
            this.availableDataListView.Dock = DockStyle.Fill;
            availableMeasurementListViewGroup.Header = "Measurement";
            availableMeasurementListViewGroup.Name = "measurementListViewGroup";
            availableGpsListViewGroup.Header = "GPS";
            availableGpsListViewGroup.Name = "gpsListViewGroup";
            availableModeListViewGroup.Header = "Mode";
            availableModeListViewGroup.Name = "modeListViewGroup";
            availableSignalStrengthListViewGroup.Header = "Signal Strength";
            availableSignalStrengthListViewGroup.Name = "signalStrengthListViewGroup";
            availableDirectionalListViewGroup.Header = "Directional";
            availableDirectionalListViewGroup.Name = "directionalListViewGroup";
            availableAlertsAndWarningsListViewGroup.Header = "Alerts & Warnings";
            availableAlertsAndWarningsListViewGroup.Name = "alertsAndWarningsListViewGroup";
            availableIdentificationListViewGroup.Header = "Identification";
            availableIdentificationListViewGroup.Name = "identificationListViewGroup";
            this.availableDataListView.Groups.AddRange(new ListViewGroup[]
            {
                availableMeasurementListViewGroup,
                availableGpsListViewGroup,
                availableModeListViewGroup,
                availableSignalStrengthListViewGroup,
                availableDirectionalListViewGroup,
                availableAlertsAndWarningsListViewGroup,
                availableIdentificationListViewGroup
            });
            this.availableDataListView.HideSelection = false;
            accessoryListViewItem.Group = availableModeListViewGroup;
            activeFault1AudioListViewItem.Group = availableAlertsAndWarningsListViewGroup;
            activeFault2AudioListViewItem.Group = availableAlertsAndWarningsListViewGroup;
            activeFaultFinding1ListViewItem.Group = availableSignalStrengthListViewGroup;
            activeFaultFinding2ListViewItem.Group = availableSignalStrengthListViewGroup;
            alternatingCurrentVoltageGainListViewItem.Group = availableSignalStrengthListViewGroup;
            altitudeListViewItem.Group = availableMeasurementListViewGroup;
            antennaModeListViewItem.Group = availableModeListViewGroup;
            bladeAngleListViewItem.Group = availableDirectionalListViewGroup;
            bladeAngleListViewItem.ToolTipText = "Used to find the blade angle range for a given Usage Log Group.";
            compassDirectionListViewItem.Group = availableDirectionalListViewGroup;
            compassDirectionListViewItem.ToolTipText = "Used to find the used compass range for a given Usage Log Group.";
            currentListViewItem.Group = availableMeasurementListViewGroup;
            currentDirectionListViewItem.Group = availableDirectionalListViewGroup;
            currentDirectionPhaseListViewItem.Group = availableDirectionalListViewGroup;
            depthListViewItem.Group = availableMeasurementListViewGroup;
            faultFindingDirectionListViewItem.Group = availableDirectionalListViewGroup;
            frequencyListViewItem.Group = availableMeasurementListViewGroup;
            gainListViewItem.Group = availableMeasurementListViewGroup;
            gpsHighResolutionListViewItem.Group = availableSignalStrengthListViewGroup;
            gpsMediumResolutionListViewItem.Group = availableSignalStrengthListViewGroup;
            gpsFixListViewItem.Group = availableGpsListViewGroup;
            gpsModeListViewItem.Group = availableModeListViewGroup;
            locateModeListViewItem.Group = availableModeListViewGroup;
            numberOfSatellitesInUseListViewItem.Group = availableGpsListViewGroup;
            operatingModeListViewItem.Group = availableModeListViewGroup;
            overloadWarningListViewItem.Group = availableAlertsAndWarningsListViewGroup;
            paddleAngleListViewItem.Group = availableDirectionalListViewGroup;
            paddleAngleListViewItem.ToolTipText = "Used to find the paddle angle range for a given Usage Log Group.";
            peakProportionalArrowsListViewItem.Group = availableDirectionalListViewGroup;
            powerListViewItem.Group = availableSignalStrengthListViewGroup;
            powerAudioListViewItem.Group = availableAlertsAndWarningsListViewGroup;
            powerModeListViewItem.Group = availableModeListViewGroup;
            radioListViewItem.Group = availableSignalStrengthListViewGroup;
            radioAudioListViewItem.Group = availableAlertsAndWarningsListViewGroup;
            sessionReferenceListViewItem.Group = availableIdentificationListViewGroup;
            sessionReferenceListViewItem.ToolTipText = "The ID of the Session to which the Log in question belongs.";
            strikeAlertListViewItem.Group = availableAlertsAndWarningsListViewGroup;
            swingWarningListViewItem.Group = availableAlertsAndWarningsListViewGroup;
            temperatureListViewItem.Group = availableMeasurementListViewGroup;
            utilitySelectionListViewItem.Group = availableModeListViewGroup;
            utilityTypeListViewItem.Group = availableModeListViewGroup;
            this.availableDataListView.Items.AddRange(new ListViewItem[]
            {
                accessoryListViewItem,
                activeFault1AudioListViewItem,
                activeFault2AudioListViewItem,
                activeFaultFinding1ListViewItem,
                activeFaultFinding2ListViewItem,
                alternatingCurrentVoltageGainListViewItem,
                altitudeListViewItem,
                antennaModeListViewItem,
                bladeAngleListViewItem,
                compassDirectionListViewItem,
                currentListViewItem,
                currentDirectionListViewItem,
                currentDirectionPhaseListViewItem,
                depthListViewItem,
                faultFindingDirectionListViewItem,
                frequencyListViewItem,
                gainListViewItem,
                gpsHighResolutionListViewItem,
                gpsMediumResolutionListViewItem,
                gpsFixListViewItem,
                gpsModeListViewItem,
                locateModeListViewItem,
                numberOfSatellitesInUseListViewItem,
                operatingModeListViewItem,
                overloadWarningListViewItem,
                paddleAngleListViewItem,
                peakProportionalArrowsListViewItem,
                powerListViewItem,
                powerAudioListViewItem,
                powerModeListViewItem,
                radioListViewItem,
                radioAudioListViewItem,
                sessionReferenceListViewItem,
                strikeAlertListViewItem,
                swingWarningListViewItem,
                temperatureListViewItem,
                utilitySelectionListViewItem,
                utilityTypeListViewItem
            });
            this.availableDataListView.Location = new Point(3, 16);
            this.availableDataListView.Name = "availableDataListView";
            this.availableDataListView.Size = new Size(342, 514);
            this.availableDataListView.Sorting = SortOrder.Ascending;
            this.availableDataListView.TabIndex = 0;
            this.availableDataListView.UseCompatibleStateImageBehavior = false;
            this.availableDataListView.View = View.Details;
            this.availableDataListView.SelectedIndexChanged += new EventHandler(this.AvailableDataListView_SelectedIndexChanged);
            // 
            // dataColumnHeader
            // 
            this.dataColumnHeader.Text = "Data";
            this.dataColumnHeader.Width = 200;
            // 
            // dataTypeColumnHeader
            // 
            this.dataTypeColumnHeader.Text = "Type";
            this.dataTypeColumnHeader.Width = 120;
            // 
            // placemarkDescriptorColorsTabPage
            // 
            this.placemarkDescriptorColorsTabPage.AutoScroll = true;
            this.placemarkDescriptorColorsTabPage.Location = new Point(4, 22);
            this.placemarkDescriptorColorsTabPage.Name = "placemarkDescriptorColorsTabPage";
            this.placemarkDescriptorColorsTabPage.Padding = new Padding(3);
            this.placemarkDescriptorColorsTabPage.Size = new Size(760, 548);
            this.placemarkDescriptorColorsTabPage.TabIndex = 1;
            this.placemarkDescriptorColorsTabPage.Text = "Colors";
            this.placemarkDescriptorColorsTabPage.UseVisualStyleBackColor = true;
            // 
            // okButton
            // 
            this.okButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.okButton.Location = new Point(638, 650);
            this.okButton.Name = "okButton";
            this.okButton.Size = new Size(75, 23);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new EventHandler(this.OkButton_Click);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new Point(719, 650);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new Size(75, 23);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.UseVisualStyleBackColor = true;
            // 
            // colorDialog
            // 
            this.colorDialog.FullOpen = true;
            this.colorDialog.SolidColorOnly = true;
            // 
            // toolTip
            // 
            this.toolTip.ToolTipIcon = ToolTipIcon.Info;
            // 
            // placemarkDescriptorFieldsBindingSource
            // 
            this.placemarkDescriptorFieldsBindingSource.DataSource = typeof(SelectablePlacemarkDescriptorField);
            this.placemarkDescriptorFieldsBindingSource.Filter = "";
            // 
            // resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton
            // 
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.AutoSize = true;
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.Location = new Point(652, 516);
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.Name = "resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton";
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.Size = new Size(99, 23);
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.TabIndex = 6;
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.Text = "Reset to Defaults";
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.UseVisualStyleBackColor = true;
            this.resetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton.Click += new EventHandler(this.ResetPlacemarkDescriptorDisplayedDataSettingsToDefaultButton_Click);
            // 
            // KmlOptionsForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new Size(806, 685);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.MinimumSize = new Size(820, 594);
            this.Name = "KmlOptionsForm";
            this.Text = "KML Options";
            this.tabControl.ResumeLayout(false);
            this.mapTabPage.ResumeLayout(false);
            this.mapTabControl.ResumeLayout(false);
            this.mapPlacemarksTabPage.ResumeLayout(false);
            this.mapPlacemarksTabPage.PerformLayout();
            this.mapPlacemarksLabelGroupBox.ResumeLayout(false);
            this.mapPlacemarksLabelGroupBox.PerformLayout();
            this.mapPlacemarksIconGroupBox.ResumeLayout(false);
            this.mapPlacemarksIconGroupBox.PerformLayout();
            ((ISupportInitialize)this.mapPlacemarksIconPictureBox).EndInit();
            this.mapPlacemarksConnectorsGroupBox.ResumeLayout(false);
            this.placemarkDescriptorTabPage.ResumeLayout(false);
            this.placemarkDescriptorTabPage.PerformLayout();
            this.placemarkDescriptorTabControl.ResumeLayout(false);
            this.placemarkDescriptorDisplayedDataTabPage.ResumeLayout(false);
            this.placemarkDescriptorDisplayedDataTabPage.PerformLayout();
            this.selectedDataGroupBox.ResumeLayout(false);
            this.availableDataGroupBox.ResumeLayout(false);
            ((ISupportInitialize)this.placemarkDescriptorFieldsBindingSource).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
