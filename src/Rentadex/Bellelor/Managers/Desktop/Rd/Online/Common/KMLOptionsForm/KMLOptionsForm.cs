/*
 * Loads the KML export settings from the MRXRegistry singleton into a tabbed options dialog, lets
 * the user change them, and writes them back when OK is clicked. The Load handler first localises
 * every caption through LanguageData and then fills each control from the registry. It fills the
 * icon list from Png.xml before it selects the stored icon, and it builds the precision list
 * before it selects the stored precision. Colour buttons, trackbar labels and the opacity preview
 * are kept in step by small event handlers while the dialog is open. The OK handler reads the same
 * controls back out and stores them as strings. Every method catches its own exceptions and logs
 * them under a "KMLOptionsForm.<method>" name instead of letting them escape.
 */
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXRegistry;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.XPath;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.KMLOptionsForm
{
    /// <summary>
    /// WinForm class responsible for providing user interface to select KML export data.
    /// </summary>
    public partial class KMLOptionsForm : Form
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="KMLOptionsForm"/> class.
        /// </summary>
        public KMLOptionsForm()
        {
            // The whole designer build sits in one try block, so a failure part way through is
            // logged and the constructor still returns, leaving controls after the failing
            // statement unconfigured.
            try
            {
                // Creates and wires every control, including the Load, Click, Scroll,
                // CheckedChanged and Paint handlers below, so none of them can fire before this
                // call.
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // The log key names the class and member, matching the pattern used by every other
                // catch block in this form.
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.KMLOptionsForm", ex);
            }
        }

        /// <summary>
        /// Handles the Load event of the KMLOptionsForm control.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void KMLOptionsForm_Load(object sender, EventArgs e)
        {
            // Every read in this handler shares one try block, so the first value that fails to
            // parse or fit its control stops the rest of the loading; controls not yet reached
            // keep their designer defaults (for example, every scale trackbar at 5 and every
            // colour dialog at red).
            try
            {
                // Populate language tags
                SetLanguages(this, new EventArgs());

                // Read all KML options in registry set by MRXManager
                // Marker Data
                string sData = string.Empty;
                // red, green and blue are reused for each RGB triple below, and iRed, iGreen and
                // iBlue hold their parsed forms; sTag is reused for both the tag format and the
                // label format.
                string red = string.Empty;
                string green = string.Empty;
                string blue = string.Empty;
                string sTag = string.Empty;
                int iRed = 0;
                int iGreen = 0;
                int iBlue = 0;
                // Each registry getter fills sData through ref, and the next line parses it
                // straight away before the same variable is reused for the following setting.
                MRXRegistry.MRXRegistry.Instance.GetKmlExportMarkerType(ref sData);
                // Convert.ToBoolean accepts "True" or "False" in any letter case, which is the
                // form that Checked.ToString() produces in mOKButton_Click; any other non-null
                // text throws a FormatException and ends the load here.
                this.mMarkerTypeCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportMarkerSignal(ref sData);
                this.mMarkerSignalCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportMarkerDepth(ref sData);
                this.mMarkerDepthCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportMarkerGain(ref sData);
                this.mMarkerGainCheckBox.Checked = Convert.ToBoolean(sData);

                // Survey Data
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyMode(ref sData);
                // Survey settings follow the same read-then-parse pattern; the order of these
                // pairs is free, because each checkbox depends only on its own registry value.
                this.mSurveyModeCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyFrequency(ref sData);
                this.mSurveyFrequencyCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyLogId(ref sData);
                this.mSurveyLogIDCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyVolume(ref sData);
                this.mSurveyVolumeCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyBattery(ref sData);
                this.mSurveyBatteryCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveySondeLine(ref sData);
                this.mSurveySondeLineCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyAccessoryType(ref sData);
                this.mSurveyAccessoryTypeCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyAntennaMode(ref sData);
                this.mSurveyAntennaModeCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyLeftRightArrows(ref sData);
                this.mSurveyLeftRightArrowsCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyCompassAngle(ref sData);
                this.mSurveyCompassAngleCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyDepth(ref sData);
                this.mSurveyDepthCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyFaultFindSignal(ref sData);
                this.mSurveyFaultFindSignalCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyCurrent(ref sData);
                this.mSurveyCurrentCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyCdPhase(ref sData);
                this.mSurveyCdPhaseCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveySignalStrength(ref sData);
                this.mSurveySignalStrengthCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyGain(ref sData);
                this.mSurveyGainCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportSurveyGpsMode(ref sData);
                this.mSurveyGpsModeCheckBox.Checked = Convert.ToBoolean(sData);

                // Log Data
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogMarkerMode(ref sData);
                // The getter named MarkerMode feeds the checkbox named mDataLogMrxModeCheckBox;
                // mOKButton_Click writes that same checkbox back through
                // SetKmlExportDataLogMarkerMode, so the pair stays symmetric.
                this.mDataLogMrxModeCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogAccessoryEnabled(ref sData);
                this.mDataLogAccessoryEnabledCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogFfArrow(ref sData);
                this.mDataLogFfArrowCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogUserWarning(ref sData);
                this.mDataLogUserWarningsCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogStrikeAlertSounding(ref sData);
                this.mDataLogStrikeAlertCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogTemperature(ref sData);
                this.mDataLogTemperatureCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogDopStatus(ref sData);
                this.mDataLogDopStatusCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogOverloadWarning(ref sData);
                this.mDataLogOverloadWarningCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogAudioIndication(ref sData);
                this.mDataLogAudioIndicationCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogCdReset(ref sData);
                this.mDataLogCdResetCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogKeyStroke(ref sData);
                this.mDataLogKeyStrokeCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogMenuActive(ref sData);
                this.mDataLogMenuActiveCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogBluetoothEnabled(ref sData);
                this.mDataLogBluetoothEnabledCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogSideStepActive(ref sData);
                this.mDataLogSideStepActiveCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogLanguage(ref sData);
                this.mDataLogLanguageCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogDepthUnits(ref sData);
                this.mDataLogDepthUnitsCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogPowerSetting(ref sData);
                this.mDataLogPowerSettingCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlExportDataLogCompassEnabled(ref sData);
                this.mDataLogCompassEnabledCheckBox.Checked = Convert.ToBoolean(sData);

                // Tag Format
                MRXRegistry.MRXRegistry.Instance.GetKmlTagFormat(ref sTag);
                // Only an exact, case-sensitive "TEXT" selects plain text; anything else,
                // including an empty string, falls through to HTML, which is what mOKButton_Click
                // writes whenever plain text is not checked.
                if (string.Compare(sTag, "TEXT") == 0)
                {
                    // Checking this radio button unchecks HTML, and the CheckedChanged handlers
                    // then disable the HTML properties group.
                    this.mPlainTextTagRadioButton.Checked = true;
                }
                else
                {
                    // When HTML is checked, the CheckedChanged handlers leave the HTML properties
                    // group enabled.
                    this.mHTMLTagRadioButton.Checked = true;
                }

                // The three channel getters for one colour are read before any is parsed, so red,
                // green and blue all belong to the same colour when Color.FromArgb combines them.
                MRXRegistry.MRXRegistry.Instance.GetKmlTagHeaderColourRed(ref red);
                MRXRegistry.MRXRegistry.Instance.GetKmlTagHeaderColourGreen(ref green);
                MRXRegistry.MRXRegistry.Instance.GetKmlTagHeaderColourBlue(ref blue);
                // Convert.ToInt32 returns 0 for a null string and throws for empty or non-numeric
                // text; a channel outside 0 to 255 makes Color.FromArgb throw an
                // ArgumentException, and either failure ends the load.
                iRed = Convert.ToInt32(red);
                iGreen = Convert.ToInt32(green);
                iBlue = Convert.ToInt32(blue);
                // The colour dialog holds the current colour so that the next ShowDialog opens on
                // it.
                this.mHTMLHeaderColorDialog.Color = Color.FromArgb(iRed, iGreen, iBlue);
                // The label's text colour and the button's back colour both mirror the dialog;
                // mOKButton_Click saves the button's BackColor, so the button is the copy that
                // actually gets written back.
                this.mHTMLHeaderColourLabel.ForeColor = this.mHTMLHeaderColorDialog.Color;
                this.mHTMLHeaderColourButton.BackColor = this.mHTMLHeaderColorDialog.Color;

                // The locate-data colour repeats the header's read, parse and mirror sequence with
                // its own dialog, label and button.
                MRXRegistry.MRXRegistry.Instance.GetKmlTagLocateDataColourRed(ref red);
                MRXRegistry.MRXRegistry.Instance.GetKmlTagLocateDataColourGreen(ref green);
                MRXRegistry.MRXRegistry.Instance.GetKmlTagLocateDataColourBlue(ref blue);
                iRed = Convert.ToInt32(red);
                iGreen = Convert.ToInt32(green);
                iBlue = Convert.ToInt32(blue);
                this.mHTMLLocateDataColorDialog.Color = Color.FromArgb(iRed, iGreen, iBlue);
                this.mHTMLLocateDataColourLabel.ForeColor = this.mHTMLLocateDataColorDialog.Color;
                this.mHTMLLocateDataColourButton.BackColor = this.mHTMLLocateDataColorDialog.Color;

                // The marker-data colour uses the same steps; each of the three HTML colours has
                // its own dialog, so picking one never changes the others.
                MRXRegistry.MRXRegistry.Instance.GetKmlTagMarkerDataColourRed(ref red);
                MRXRegistry.MRXRegistry.Instance.GetKmlTagMarkerDataColourGreen(ref green);
                MRXRegistry.MRXRegistry.Instance.GetKmlTagMarkerDataColourBlue(ref blue);
                iRed = Convert.ToInt32(red);
                iGreen = Convert.ToInt32(green);
                iBlue = Convert.ToInt32(blue);
                this.mHTMLMarkerDataColorDialog.Color = Color.FromArgb(iRed, iGreen, iBlue);
                this.mHTMLMarkerDataColourLabel.ForeColor = this.mHTMLMarkerDataColorDialog.Color;
                this.mHTMLMarkerDataColourButton.BackColor = this.mHTMLMarkerDataColorDialog.Color;

                // Icon Options
                this.ReadIconXML(System.IO.Path.Combine(FileManagement.GetFolderPath(FileManagement.FolderType.OtherProgramData), "Png.xml"));

                // The icon name is looked up only after ReadIconXML has refilled mIconComboBox,
                // because selection needs the items to exist.
                string sIconName = string.Empty;
                MRXRegistry.MRXRegistry.Instance.GetKmlIconName(ref sIconName);
                // The items are ComboBoxItem objects rather than strings, so the loop that follows
                // is what matches the stored name against each item's Text.
                this.mIconComboBox.SelectedIndex = this.mIconComboBox.Items.IndexOf(sIconName);
                // The scan is linear and stops at the first item whose Text equals the stored name
                // exactly (case-sensitive); if none matches, the selection is left as it is.
                foreach (ComboBoxItem item in this.mIconComboBox.Items)
                {
                    if (item.Text == sIconName)
                    {
                        // Changing the selection raises mIconComboBox_SelectedIndexChanged, which
                        // writes the icon name and path to the registry and loads the preview
                        // image during Load, before OK or Cancel is pressed.
                        this.mIconComboBox.SelectedItem = item;
                        break;
                    }
                }
                string sIconScale = string.Empty;
                MRXRegistry.MRXRegistry.Instance.GetKmlIconScale(ref sIconScale);
                // The trackbar accepts 5 to 25 only; a stored value outside that range makes the
                // Value setter throw ArgumentOutOfRangeException, which ends the load.
                this.mScaleIconTrackBar.Value = Convert.ToInt32(sIconScale);
                // The label shows the trackbar value divided by ten, so a stored "15" reads as 1.5
                // beside the fixed ": 1.0" label, meaning 1.5:1; the division is floating point,
                // and the current culture's number format is used.
                this.mScaleIconLabel.Text = string.Format("{0}", this.mScaleIconTrackBar.Value / 10.0f);

                // The icon normal and highlight colours follow the same channel parsing as the
                // HTML colours, each with its own dialog, label and button.
                MRXRegistry.MRXRegistry.Instance.GetKmlIconColourNormalRed(ref red);
                MRXRegistry.MRXRegistry.Instance.GetKmlIconColourNormalGreen(ref green);
                MRXRegistry.MRXRegistry.Instance.GetKmlIconColourNormalBlue(ref blue);
                iRed = Convert.ToInt32(red);
                iGreen = Convert.ToInt32(green);
                iBlue = Convert.ToInt32(blue);
                this.mIconNormalColorDialog.Color = Color.FromArgb(iRed, iGreen, iBlue);
                this.mIconColourNormalLabel.ForeColor = this.mIconNormalColorDialog.Color;
                this.mIconColourNormalButton.BackColor = this.mIconNormalColorDialog.Color;

                MRXRegistry.MRXRegistry.Instance.GetKmlIconColourHighlightRed(ref red);
                MRXRegistry.MRXRegistry.Instance.GetKmlIconColourHighlightGreen(ref green);
                MRXRegistry.MRXRegistry.Instance.GetKmlIconColourHighlightBlue(ref blue);
                iRed = Convert.ToInt32(red);
                iGreen = Convert.ToInt32(green);
                iBlue = Convert.ToInt32(blue);
                this.mIconHighlightColorDialog.Color = Color.FromArgb(iRed, iGreen, iBlue);
                this.mIconColourHighlightLabel.ForeColor = this.mIconHighlightColorDialog.Color;
                this.mIconColourHighlightButton.BackColor = this.mIconHighlightColorDialog.Color;

                // Label Options
                MRXRegistry.MRXRegistry.Instance.GetKmlLabelFormat(ref sTag);
                // An exact "INDEX" or "LOG" picks those formats; every other value, including the
                // "DATE" that mOKButton_Click writes, selects the date and time button.
                if (string.Compare(sTag, "INDEX") == 0)
                {
                    this.mIndexFormatRadioButton.Checked = true;
                }
                else if (string.Compare(sTag, "LOG") == 0)
                {
                    this.mLogFormatRadioButton.Checked = true;
                }
                else
                {
                    // This is the catch-all branch, so an unknown stored format is shown as date
                    // and time and is then saved back as "DATE" if OK is pressed.
                    this.mTimeStampFormatRadioButton.Checked = true;
                }

                // sLabelOpacity is a separate string so that a failed read here cannot leave the
                // previous icon scale or colour text in place.
                string sLabelOpacity = string.Empty;
                MRXRegistry.MRXRegistry.Instance.GetKmlLabelColourOpacity(ref sLabelOpacity);
                // The opacity trackbar runs from 0 to 255. Setting Value here does not raise
                // Scroll, so no invalidate runs; the group box paints the new value on its first
                // paint anyway.
                this.mLabelOpacityTrackBar.Value = Convert.ToInt32(sLabelOpacity);

                string sLabelScale = string.Empty;
                MRXRegistry.MRXRegistry.Instance.GetKmlLabelScale(ref sLabelScale);
                // The label scale uses the same 5 to 25 range and tenths display as the icon
                // scale; a stored "5" shows as 0.5.
                this.mScaleLabelTrackBar.Value = Convert.ToInt32(sLabelScale);
                this.mScaleLabelLabel.Text = string.Format("{0}", this.mScaleLabelTrackBar.Value / 10.0f);

                // The label normal and highlight colours follow the same channel parsing, each
                // with its own dialog, label and button.
                MRXRegistry.MRXRegistry.Instance.GetKmlLabelColourNormalRed(ref red);
                MRXRegistry.MRXRegistry.Instance.GetKmlLabelColourNormalGreen(ref green);
                MRXRegistry.MRXRegistry.Instance.GetKmlLabelColourNormalBlue(ref blue);
                iRed = Convert.ToInt32(red);
                iGreen = Convert.ToInt32(green);
                iBlue = Convert.ToInt32(blue);
                this.mLabelNormalColorDialog.Color = Color.FromArgb(iRed, iGreen, iBlue);
                this.mLabelColourNormalLabel.ForeColor = this.mLabelNormalColorDialog.Color;
                this.mLabelColourNormalButton.BackColor = this.mLabelNormalColorDialog.Color;

                MRXRegistry.MRXRegistry.Instance.GetKmlLabelColourHighlightRed(ref red);
                MRXRegistry.MRXRegistry.Instance.GetKmlLabelColourHighlightGreen(ref green);
                MRXRegistry.MRXRegistry.Instance.GetKmlLabelColourHighlightBlue(ref blue);
                iRed = Convert.ToInt32(red);
                iGreen = Convert.ToInt32(green);
                iBlue = Convert.ToInt32(blue);
                this.mLabelHighlightColorDialog.Color = Color.FromArgb(iRed, iGreen, iBlue);
                this.mLabelColourHighlightLabel.ForeColor = this.mLabelHighlightColorDialog.Color;
                this.mLabelColourHighlighButton.BackColor = this.mLabelHighlightColorDialog.Color;

                // Line Options
                MRXRegistry.MRXRegistry.Instance.GetKmlDisplayLine(ref sData);
                // The checkbox starts unchecked, so storing "False" does not change it and raises
                // no CheckedChanged; the two lines that follow therefore set the group boxes'
                // Enabled state directly.
                this.mDisplayLineCheckBox.Checked = Convert.ToBoolean(sData);
                // Without this, a stored "False" would leave the colour and width groups enabled,
                // because they start enabled and no event fires to disable them.
                this.mLineColourGroupBox.Enabled = this.mDisplayLineCheckBox.Checked;
                this.mLineWidthGroupBox.Enabled = this.mDisplayLineCheckBox.Checked;

                string sLineWidth = string.Empty;
                MRXRegistry.MRXRegistry.Instance.GetKmlLineWidth(ref sLineWidth);
                // The width trackbar runs from 1 to 5, and a stored value outside that range
                // throws here.
                this.mLineWidthTrackBar.Value = Convert.ToInt32(sLineWidth);
                // The width is shown as a plain integer, for example "3", unlike the scale
                // trackbars, which show tenths.
                this.mLineWidthLabel.Text = this.mLineWidthTrackBar.Value.ToString();

                MRXRegistry.MRXRegistry.Instance.GetKmlLineColourRed(ref red);
                MRXRegistry.MRXRegistry.Instance.GetKmlLineColourGreen(ref green);
                MRXRegistry.MRXRegistry.Instance.GetKmlLineColourBlue(ref blue);
                iRed = Convert.ToInt32(red);
                iGreen = Convert.ToInt32(green);
                iBlue = Convert.ToInt32(blue);
                this.mLineNormalColorDialog.Color = Color.FromArgb(iRed, iGreen, iBlue);
                this.mLineColourLabel.ForeColor = this.mLineNormalColorDialog.Color;
                this.mLineColourButton.BackColor = this.mLineNormalColorDialog.Color;

                //Filter
                MRXRegistry.MRXRegistry.Instance.GetKmlFilterDataLogs(ref sData);
                // The filter enable flags use the same "True"/"False" round trip as the export
                // checkboxes.
                this.mFilterDataLogsCheckBox.Checked = Convert.ToBoolean(sData);
                MRXRegistry.MRXRegistry.Instance.GetKmlFilterSurveyMeasurements(ref sData);
                this.mFilterSurveyMeasurementsCheckBox.Checked = Convert.ToBoolean(sData);

                string sPrecision = string.Empty;
                // The stored precision is read before the list is built, and it is matched against
                // item tags once all six items exist.
                MRXRegistry.MRXRegistry.Instance.GetKmlFilterPrecision(ref sPrecision);
                //Ideal
                string name = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterPrecisionComboBox.Ideal", "Ideal");
                // The tags rise in the order the items are added (1, 2, 5, 10, 20, 1000), so
                // choosing the third item stores "5".
                int tag = 1;
                this.mFilterPrecisionComboBox.Items.Add(new ComboBoxItem(name, tag.ToString()));
                //Excellent
                name = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterPrecisionComboBox.Excellent", "Excellent");
                tag = 2;
                this.mFilterPrecisionComboBox.Items.Add(new ComboBoxItem(name, tag.ToString()));
                //Good
                name = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterPrecisionComboBox.Good", "Good");
                tag = 5;
                this.mFilterPrecisionComboBox.Items.Add(new ComboBoxItem(name, tag.ToString()));
                //Moderate
                name = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterPrecisionComboBox.Moderate", "Moderate");
                tag = 10;
                this.mFilterPrecisionComboBox.Items.Add(new ComboBoxItem(name, tag.ToString()));
                //Fair
                name = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterPrecisionComboBox.Fair", "Fair");
                tag = 20;
                this.mFilterPrecisionComboBox.Items.Add(new ComboBoxItem(name, tag.ToString()));
                //Poor
                name = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterPrecisionComboBox.Poor", "Poor");
                // Poor is added last, so it is the sixth and final entry in the list.
                tag = 1000;
                this.mFilterPrecisionComboBox.Items.Add(new ComboBoxItem(name, tag.ToString()));
                // Items are added on every Load; Load fires once per form instance, so the list
                // starts from the designer's empty list each time.
                foreach (ComboBoxItem item in this.mFilterPrecisionComboBox.Items)
                {
                    // The match uses the item's Tag against the registry string, so "20" selects
                    // Fair; if nothing matches, the combo box is left with no selection.
                    if (item.Tag == sPrecision)
                    {
                        this.mFilterPrecisionComboBox.SelectedItem = item;
                        break;
                    }
                }

                string sNumSatellites  = string.Empty;
                MRXRegistry.MRXRegistry.Instance.GetKmlFilterSatellites(ref sNumSatellites);
                // The satellites trackbar accepts 1 to 20; a stored value outside that range
                // throws, and the label below is never set.
                this.mFilterSatellitesTrackBar.Value = Convert.ToInt32(sNumSatellites);
                // The label takes the raw registry string rather than the trackbar value, so it
                // shows the text exactly as stored, for example "4".
                this.mFilterSatellitesLabel.Text = sNumSatellites;

                string sSample = string.Empty;
                MRXRegistry.MRXRegistry.Instance.GetKmlFilterSample(ref sSample);
                // The sample trackbar accepts 1 to 100, which the group box caption describes as
                // keeping every n-th point.
                this.mFilterSampleTrackBar.Value = Convert.ToInt32(sSample);
                // As with satellites, the label shows the stored string unchanged; later updates
                // come from mFilterSampleTrackBar_Scroll.
                this.mFilterSampleLabel.Text = sSample;
            }
            catch (Exception ex)
            {
                // Logging here lets the dialog open even when a registry value is malformed,
                // showing whatever was loaded before the failure.
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.KMLOptionsForm_Load", ex);
            }
        }

        /// <summary>
        /// Sets the languages.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void SetLanguages(object sender, EventArgs e)
        {
            // Called at the start of Load, before any values are filled in. Its event-handler
            // signature lets it be called with a sender and EventArgs, as Load does.
            try
            {
                // Each lookup passes a language key and the English wording; the keys must match
                // the language data exactly, including the inconsistent "m" prefix that some keys
                // carry, such as mLogDataTabPage.
                this.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.Text", "KML Options");
                this.mOKButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.OKButton.Text", "OK");
                this.mCancelButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.CancelButton.Text", "Cancel");

                // Tooltips are attached through the shared mToolTip component, which the designer
                // created inside the components container, so Dispose releases it.
                string sTag = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.OKButton.ToolTipText", "Close Window and Save Changes");
                this.mToolTip.SetToolTip(this.mOKButton, sTag);

                string sCancel = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.CancelButton.ToolTipText", "Close Window and Ignore Changes");
                this.mToolTip.SetToolTip(this.mCancelButton, sCancel);

                this.mDataTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataTabPage.Text", "Data");
                this.mMarkerDataTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.MarkerDataTabPage.Text", "Marker");
                this.mSurveyDataTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyDataTabPage.Text", "Survey");
                // This key keeps the "m" prefix while its neighbours drop it; renaming it would
                // break the lookup for existing language files.
                this.mLogDataTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.mLogDataTabPage.Text", "Logging (Extra Fields)");
                this.mTagTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.TagTabPage.Text", "Tag");
                this.mIconTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.IconTabPage.Text", "Icons");
                this.mLabelTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LabelTabPage.Text", "Labels");
                this.mLineTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LineTabPage.Text", "Line");
                this.mFilterTabPage.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterTabPage.Text", "Filter");

                this.mMarkerTypeCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.MarkerTypeCheckBox.Text", "Type");
                this.mMarkerSignalCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.MarkerSignalCheckBox.Text", "Signal");
                this.mMarkerDepthCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.MarkerDepthCheckBox.Text", "Depth");
                this.mMarkerGainCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.MarkerGainCheckBox.Text", "Gain");

                this.mSurveyModeCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyModeCheckBox.Text", "Mode");
                this.mSurveyFrequencyCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyFrequencyCheckBox.Text", "Frequency");
                this.mSurveyLogIDCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyLogIDCheckBox.Text", "Log ID");
                this.mSurveyVolumeCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyVolumeCheckBox.Text", "Volume");
                this.mSurveyBatteryCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyBatteryCheckBox.Text", "Battery");
                this.mSurveySondeLineCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveySondeLineCheckBox.Text", "Sonde/Line");
                this.mSurveyAccessoryTypeCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyAccessoryTypeCheckBox.Text", "AccessoryType");
                this.mSurveyAntennaModeCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyAntennaModeCheckBox.Text", "Antenna Mode");
                this.mSurveyLeftRightArrowsCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyLeftRightArrowsCheckBox.Text", "Left/Right Arrows");
                this.mSurveyCompassAngleCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyCompassAngleCheckBox.Text", "Compass Angle");
                this.mSurveyDepthCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyDepthCheckBox.Text", "Depth");
                this.mSurveyFaultFindSignalCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyFaultFindSignalCheckBox.Text", "Fault Find Signal");
                this.mSurveyCurrentCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyCurrentCheckBox.Text", "Current");
                this.mSurveyCdPhaseCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyCdPhaseCheckBox.Text", "CD Phase");
                this.mSurveySignalStrengthCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveySignalStrengthCheckBox.Text", "Signal Strength");
                this.mSurveyGainCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyGainCheckBox.Text", "Gain");
                this.mSurveyGpsModeCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SurveyGpsModeCheckBox.Text", "GPS Mode");

                this.mDataLogMrxModeCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogMrxModeCheckBox.Text", "Marker Mode");
                this.mDataLogAccessoryEnabledCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogAccessoryEnabledCheckBox.Text", "Accessory Enabled");
                this.mDataLogFfArrowCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogFfArrowCheckBox.Text", "FF Arrow");
                this.mDataLogUserWarningsCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogUserWarningsCheckBox.Text", "User Warnings");
                this.mDataLogStrikeAlertCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogStrikeAlertCheckBox.Text", "Strike Alert Sounding");
                this.mDataLogTemperatureCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogTemperatureCheckBox.Text", "Temperature");
                this.mDataLogDopStatusCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogDopStatusCheckBox.Text", "DOP Status");
                this.mDataLogOverloadWarningCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogOverloadWarningCheckBox.Text", "Overload Warning");
                this.mDataLogAudioIndicationCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogAudioIndicationCheckBox.Text", "Audio Indication");
                this.mDataLogCdResetCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogCdResetCheckBox.Text", "CD Reset");
                this.mDataLogKeyStrokeCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogKeyStrokeCheckBox.Text", "Key Stroke");
                this.mDataLogMenuActiveCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogMenuActiveCheckBox.Text", "Menu Active");
                this.mDataLogBluetoothEnabledCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogBluetoothEnabledCheckBox.Text", "Bluetooth Enabled");
                // The English wording here is "Side Step Active", while the designer caption reads
                // "SideStep"; this text replaces the designer caption once this method runs.
                this.mDataLogSideStepActiveCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogSideStepActiveCheckBox.Text", "Side Step Active");
                this.mDataLogLanguageCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogLanguageCheckBox.Text", "Language");
                this.mDataLogDepthUnitsCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogDepthUnitsCheckBox.Text", "Depth Units");
                this.mDataLogPowerSettingCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogPowerSettingCheckBox.Text", "Power Setting");
                this.mDataLogCompassEnabledCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DataLogCompassEnabledCheckBox.Text", "Compass Enabled");

                this.mTagFormatGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.TagFormatGroupBox.Text", "Format");
                this.mPlainTextTagRadioButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.PlainTextTagRadioButton.Text", "Plain Text");
                this.mHTMLTagRadioButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.HTMLTagRadioButton.Text", "HTML");
                // The group box caption is translated even when the group is disabled for
                // plain-text tags.
                this.mHTMLPropertiesGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.HTMLPropertiesGroupBox.Text", "HTMLProperties");
                this.mHTMLHeaderColourLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.HTMLHeaderColourLabel.Text", "Headers");
                this.mHTMLLocateDataColourLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.HTMLLocateDataColourLabel.Text", "Locate Data");
                this.mHTMLMarkerDataColourLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.HTMLMarkerDataColourLabel.Text", "Marker Data");

                this.mIconColourNormalGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.mIconColourNormalGroupBox.Text", "Normal");
                this.mIconColourNormalLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.IconColourNormalLabel.Text", "Colour");
                this.mIconColourHighlightGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.mIconColourHighlightGroupBox.Text", "Highlight");
                this.mIconColourHighlightLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.IconColourHighlightLabel.Text", "Colour");
                this.mSelectIconGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.SelectIconGroupBox.Text", "Select Icon");
                this.mScaleIconGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.ScaleIconGroupBox.Text", "Scale");

                this.mFormatGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FormatGroupBox.Text", "Format");
                this.mIndexFormatRadioButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.IndexFormatRadioButton.Text", "Index (1, 2, 3, ...)");
                this.mLogFormatRadioButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LogFormatRadioButton.Text", "Log");
                this.mTimeStampFormatRadioButton.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.TimeStampFormatRadioButton.Text", "Date and Time");
                this.mLabelColourNormalGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.mLabelColourNormalGroupBox.Text", "Normal");
                this.mLabelColourNormalLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LabelColourNormalLabel.Text", "Colour");
                this.mLabelColourHighlightGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.mLabelColourHighlightGroupBox.Text", "Highlight");
                this.mLabelColourHighlightLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LabelColourHighlightLabel.Text", "Colour");
                // The opacity group box is captioned "Transparency" here, although its trackbar is
                // saved as an opacity value from 0 to 255.
                this.mOpacityGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.OpacityGroupBox.Text", "Transparency");
                this.mScaleLabelGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.ScaleLabelGroupBox.Text", "Scale");

                // Only the icon scale trackbar gets a tooltip; the label scale trackbar gets none.
                string scaleIcon = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.ScaleIconTrackBar.ToolTipText", "Resize the Icon (Default Scale 1:1)");
                this.mToolTip.SetToolTip(this.mScaleIconTrackBar, scaleIcon);

                this.mDisplayLineCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.DisplayLineCheckBox.Text", "Display Line");
                this.mLineColourGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LineColourGroupBox.Text", "Colour");
                this.mLineColourLabel.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LineColourLabel.Text", "Current Colour");
                this.mLineWidthGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LineWidthGroupBox.Text", "Line Width");
                string lineWidth = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.LineWidthTrackBar.ToolTipText", "Set Line Width");
                this.mToolTip.SetToolTip(this.mLineWidthTrackBar, lineWidth);

                this.mFilterDataLogsCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterDataLogsCheckBox.Text", "Enable Filter for Data Logs");
                this.mFilterSurveyMeasurementsCheckBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterSurveyMeasurementsCheckBox.Text", "Enable Filter for Survey Measurements");
                this.mFilterSatellitesGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterSatellitesGroupBox.Text", "Minimum Satellites");
                this.mFilterPrecisionGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterPrecisionGroupBox.Text", "Minimum Precision");
                this.mFilterSampleGroupBox.Text = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterSampleGroupBox.Text", "Sampling Rate (every n-th point)");
                // The filter tooltips are attached to the group boxes rather than their inner
                // trackbars or combo box, so they show when hovering the group frame.
                string filterSatellites = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterSatellitesGroupBox.ToolTipText", "Set Minuimum Number of Satellites");
                this.mToolTip.SetToolTip(this.mFilterSatellitesGroupBox, filterSatellites);
                string filterDataLogs = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterDataLogsCheckBox.ToolTipText", "Enable Filter for Data Logs");
                this.mToolTip.SetToolTip(this.mFilterDataLogsCheckBox, filterDataLogs);
                string filterSurveys = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterSurveyMeasurementsCheckBox.ToolTipText", "Enable Filter for Survey Measurements");
                this.mToolTip.SetToolTip(this.mFilterSurveyMeasurementsCheckBox, filterSurveys);
                // The precision tooltip states the basis of the list built in Load; the list
                // itself carries only the names and tags.
                string filterPrecision = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterPrecisionGroupBox.ToolTipText", "Set Minimum Precision (Based on GDOP)");
                this.mToolTip.SetToolTip(this.mFilterPrecisionGroupBox, filterPrecision);
                string filterSample = LanguageData.LanguageData.Instance.GetTagFromName("MRXManager.KMLOptionsForm.FilterSampleGroupBox.ToolTipText", "Set Data Sampling Rate");
                this.mToolTip.SetToolTip(this.mFilterSampleGroupBox, filterSample);
            }
            catch (Exception ex)
            {
                // A failure here is logged and Load still goes on to read the registry, so
                // captions after the failing lookup keep their designer text.
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.SetLanguages", ex);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the mPlainTextTagRadioButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mPlainTextTagRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Both radio handlers compute the same expression from the HTML button's state, so
                // whichever fires last when the selection flips leaves the group enabled only
                // while HTML is checked.
                this.mHTMLPropertiesGroupBox.Enabled = this.mHTMLTagRadioButton.Checked;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mPlainTextTagRadioButton_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the mHTMLTagRadioButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mHTMLTagRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // Mirrors mPlainTextTagRadioButton_CheckedChanged; wiring both keeps the state
                // right even if only one of the pair raises the event.
                this.mHTMLPropertiesGroupBox.Enabled = this.mHTMLTagRadioButton.Checked;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mHTMLTagRadioButton_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mHTMLHeaderColourButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mHTMLHeaderColourButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The DialogResult is not checked. If the user cancels, the dialog's Color keeps
                // its earlier value, so the two lines below re-apply the colour already shown.
                this.mHTMLHeaderColorDialog.ShowDialog();
                // The label text colour previews the picked colour next to its caption.
                this.mHTMLHeaderColourLabel.ForeColor = this.mHTMLHeaderColorDialog.Color;
                // The button BackColor is what mOKButton_Click reads, so updating it here is what
                // makes the new colour get saved.
                this.mHTMLHeaderColourButton.BackColor = this.mHTMLHeaderColorDialog.Color;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mHTMLHeaderColourButton_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mHTMLLocateDataColourButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mHTMLLocateDataColourButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for locate data: the colour is shown modally, then mirrored to the
                // label and to the button that gets saved.
                this.mHTMLLocateDataColorDialog.ShowDialog();
                this.mHTMLLocateDataColourLabel.ForeColor = this.mHTMLLocateDataColorDialog.Color;
                this.mHTMLLocateDataColourButton.BackColor = this.mHTMLLocateDataColorDialog.Color;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mHTMLLocateDataColourButton_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mHTMLMarkerDataColourButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mHTMLMarkerDataColourButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Same pattern for marker data, which has its own dialog so that its colour stays
                // independent of the other two HTML colours.
                this.mHTMLMarkerDataColorDialog.ShowDialog();
                this.mHTMLMarkerDataColourLabel.ForeColor = this.mHTMLMarkerDataColorDialog.Color;
                this.mHTMLMarkerDataColourButton.BackColor = this.mHTMLMarkerDataColorDialog.Color;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mHTMLMarkerDataColourButton_Click", ex);
            }
        }

        /// <summary>
        /// Reads the icon XML.
        /// </summary>
        /// <param name="szFile">The sz file.</param>
        public void ReadIconXML(string szFile)
        {
            // Public so that callers other than Load can repopulate the icon list from a different
            // file.
            try
            {
                // Clearing first means repeated calls replace the list rather than adding
                // duplicate icons.
                this.mIconComboBox.Items.Clear();

                XPathDocument document;
                // The file is opened read-only and the stream is closed as soon as XPathDocument
                // has parsed it, because the navigator works on the in-memory document.
                using (System.IO.FileStream stream = new System.IO.FileStream(@szFile, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    document = new XPathDocument(stream);
                }
                XPathNavigator navigator = document.CreateNavigator();

                // Compile a standard XPath expression
                XPathExpression expr;
                // "//@name" selects every name attribute anywhere in the document, in document
                // order, so the combo box lists icons in file order.
                expr = navigator.Compile("//@name");
                XPathNodeIterator iterator = navigator.Select(expr);

                // Iterate on the node set
                while (iterator.MoveNext())
                {
                    // Clone() takes a copy of the current node, so reading its Value does not
                    // depend on the iterator's position.
                    string value = iterator.Current.Clone().Value;
                    // The name is put inside single quotes in the XPath, so an icon name
                    // containing an apostrophe produces an invalid expression and throws.
                    string path = string.Format("/Icons/Icon[@name='{0}']/Path", value);
                    // SelectSingleNode returns the first matching Path; a name attribute with no
                    // matching /Icons/Icon/Path gives null, the .Value access throws, and the
                    // catch stops the loop with only the earlier icons added.
                    string filePath = navigator.SelectSingleNode(path).Value;

                    // The icon name becomes the item's display Text and the file path its Tag; the
                    // selection handler and the Load-time matching rely on that split.
                    ComboBoxItem item = new ComboBoxItem(value, filePath);
                    this.mIconComboBox.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                // Because the catch wraps the whole loop, any failure keeps the icons added before
                // it and drops the rest.
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.ReadIconXML", ex);
            }
        }

        /// <summary>
        /// Handles the SelectedIndexChanged event of the mIconComboBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mIconComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Runs whenever the selection changes, including the programmatic selection in Load,
            // so the registry is updated at selection time rather than in mOKButton_Click.
            try
            {
                // The cast assumes every item is a ComboBoxItem, which holds because ReadIconXML
                // is the only code shown that adds icon items.
                ComboBoxItem item = (ComboBoxItem)this.mIconComboBox.SelectedItem;
                // Name and path are written as a pair so that the stored path always belongs to
                // the stored name.
                MRXRegistry.MRXRegistry.Instance.SetKmlIconName(item.Text);
                // The path comes from the Tag that ReadIconXML set from the XML Path element.
                MRXRegistry.MRXRegistry.Instance.SetKmlIconPath(item.Tag);

                // PictureBox.Load reads the image synchronously from the path; a missing file
                // throws and is logged after both registry writes have already happened.
                this.mIconPictureBox.Load(item.Tag);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mIconComboBox_SelectedIndexChanged", ex);
            }
        }

        /// <summary>
        /// Handles the Scroll event of the mScaleIconTrackBar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mScaleIconTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Scroll fires for user moves only; the value divided by ten gives the ratio
                // shown, so 25 reads 2.5.
                this.mScaleIconLabel.Text = string.Format("{0}", this.mScaleIconTrackBar.Value / 10.0f);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mScaleIconTrackBar_Scroll", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mIconColourNormalButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mIconColourNormalButton_Click(object sender, EventArgs e)
        {
            // The icon and label colour buttons below reuse the same pick-and-mirror pattern as
            // the HTML colour buttons.
            try
            {
                // The icon normal colour is stored in the button BackColor, which mOKButton_Click
                // reads back as three channel strings.
                this.mIconNormalColorDialog.ShowDialog();
                this.mIconColourNormalLabel.ForeColor = this.mIconNormalColorDialog.Color;
                this.mIconColourNormalButton.BackColor = this.mIconNormalColorDialog.Color;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mIconColourNormalButton_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mIconColourHighlightButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mIconColourHighlightButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The icon highlight colour has its own dialog, so editing it never changes the
                // normal icon colour.
                this.mIconHighlightColorDialog.ShowDialog();
                this.mIconColourHighlightLabel.ForeColor = this.mIconHighlightColorDialog.Color;
                this.mIconColourHighlightButton.BackColor = this.mIconHighlightColorDialog.Color;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mIconColourHighlightButton_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mLabelColourNormalButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mLabelColourNormalButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The label normal colour is saved from mLabelColourNormalButton's BackColor.
                this.mLabelNormalColorDialog.ShowDialog();
                this.mLabelColourNormalLabel.ForeColor = this.mLabelNormalColorDialog.Color;
                this.mLabelColourNormalButton.BackColor = this.mLabelNormalColorDialog.Color;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mLabelColourNormalButton_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mLabelColourHighlighButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mLabelColourHighlighButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The button is named mLabelColourHighlighButton (no final t), and both the
                // designer wiring and mOKButton_Click use that exact name.
                this.mLabelHighlightColorDialog.ShowDialog();
                this.mLabelColourHighlightLabel.ForeColor = this.mLabelHighlightColorDialog.Color;
                this.mLabelColourHighlighButton.BackColor = this.mLabelHighlightColorDialog.Color;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mLabelColourHighlighButton_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Scroll event of the mLabelOpacityTrackBar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mLabelOpacityTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Invalidate schedules a repaint of the group box, and mOpacityGroupBox_Paint
                // redraws the number at the new opacity.
                this.mOpacityGroupBox.Invalidate();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mLabelOpacityTrackBar_Scroll", ex);
            }
        }

        /// <summary>
        /// Handles the Paint event of the mOpacityGroupBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.Windows.Forms.PaintEventArgs"/> instance containing the event data.</param>
        private void mOpacityGroupBox_Paint(object sender, PaintEventArgs e)
        {
            try
            {
                // The trackbar value (0 to 255) is used as the alpha of black, so at 0 the number
                // is invisible and at 255 it is fully opaque; for example, 128 draws it about half
                // transparent.
                using (Brush brush = new SolidBrush(Color.FromArgb(this.mLabelOpacityTrackBar.Value, Color.Black)))
                {
                    // The number is drawn at a fixed point in the group box, roughly where the
                    // other tabs place their value labels; the brush is disposed by the using
                    // block after drawing.
                    e.Graphics.DrawString(this.mLabelOpacityTrackBar.Value.ToString(), new Font(FontFamily.GenericSansSerif, 9, FontStyle.Bold), brush, new PointF(292, 27));
                }
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mOpacityGroupBox_Paint", ex);
            }
        }

        /// <summary>
        /// Handles the Scroll event of the mScaleLabelTrackBar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mScaleLabelTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Same tenths display as the icon scale, for example 12 shows 1.2.
                this.mScaleLabelLabel.Text = string.Format("{0}", this.mScaleLabelTrackBar.Value / 10.0f);
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mScaleLabelTrackBar_Scroll", ex);
            }
        }

        /// <summary>
        /// Handles the CheckedChanged event of the mDisplayLineCheckBox.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mDisplayLineCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                // The checkbox state is read once and applied to both groups, so colour and width
                // are editable only while the line is displayed.
                bool lDisplay = this.mDisplayLineCheckBox.Checked;
                // Disabling a group box disables its children, so the colour button and width
                // trackbar cannot be used while the line is hidden; their values are still saved
                // on OK.
                this.mLineColourGroupBox.Enabled = lDisplay;
                this.mLineWidthGroupBox.Enabled = lDisplay;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mDisplayLineCheckBox_CheckedChanged", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mLineColourButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mLineColourButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The line colour follows the same pattern, and mOKButton_Click reads it from
                // mLineColourButton.
                this.mLineNormalColorDialog.ShowDialog();
                this.mLineColourLabel.ForeColor = this.mLineNormalColorDialog.Color;
                this.mLineColourButton.BackColor = this.mLineNormalColorDialog.Color;
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mLineColourButton_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Scroll event of the mLineWidthTrackBar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mLineWidthTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                // The width label shows the integer from 1 to 5 directly, with no scaling.
                this.mLineWidthLabel.Text = this.mLineWidthTrackBar.Value.ToString();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mLineWidthTrackBar_Scroll", ex);
            }
        }

        /// <summary>
        /// Handles the Scroll event of the mFilterSatellitesTrackBar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mFilterSatellitesTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Keeps the label in step with the trackbar after user moves; Load set the first
                // value from the registry string.
                this.mFilterSatellitesLabel.Text = this.mFilterSatellitesTrackBar.Value.ToString();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mFilterSatellitesTrackBar_Scroll", ex);
            }
        }

        /// <summary>
        /// Handles the Scroll event of the mFilterSampleTrackBar.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mFilterSampleTrackBar_Scroll(object sender, EventArgs e)
        {
            try
            {
                // Same as the satellites label, over 1 to 100.
                this.mFilterSampleLabel.Text = this.mFilterSampleTrackBar.Value.ToString();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mFilterSampleTrackBar_Scroll", ex);
            }
        }
        
        /// <summary>
        /// Handles the Click event of the mOKButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mOKButton_Click(object sender, EventArgs e)
        {
            // Everything is written inside one try, so if a later step throws, the settings
            // already written stay written and Close is not reached from this handler.
            try
            {
                // Save all KML options
                string data = string.Empty;

                // Marker Data
                data = this.mMarkerTypeCheckBox.Checked.ToString();
                // Checked.ToString() gives "True" or "False", which Convert.ToBoolean in Load
                // parses back.
                MRXRegistry.MRXRegistry.Instance.SetKmlExportMarkerType(data);
                data = this.mMarkerSignalCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportMarkerSignal(data);
                data = this.mMarkerDepthCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportMarkerDepth(data);
                data = this.mMarkerGainCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportMarkerGain(data);

                // Survey Data
                data = this.mSurveyModeCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyMode(data);
                data = this.mSurveyFrequencyCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyFrequency(data);
                data = this.mSurveyLogIDCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyLogId(data);
                data = this.mSurveyVolumeCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyVolume(data);
                data = this.mSurveyBatteryCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyBattery(data);
                data = this.mSurveySondeLineCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveySondeLine(data);
                data = this.mSurveyAccessoryTypeCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyAccessoryType(data);
                data = this.mSurveyAntennaModeCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyAntennaMode(data);
                data = this.mSurveyLeftRightArrowsCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyLeftRightArrows(data);
                data = this.mSurveyCompassAngleCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyCompassAngle(data);
                data = this.mSurveyDepthCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyDepth(data);
                data = this.mSurveyFaultFindSignalCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyFaultFindSignal(data);
                data = this.mSurveyCurrentCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyCurrent(data);
                data = this.mSurveyCdPhaseCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyCdPhase(data);
                data = this.mSurveySignalStrengthCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveySignalStrength(data);
                data = this.mSurveyGainCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyGain(data);
                data = this.mSurveyGpsModeCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportSurveyGpsMode(data);

                //LogData
                data = this.mDataLogMrxModeCheckBox.Checked.ToString();
                // Log data checkboxes are written in the same order as they were read in Load, one
                // setter per checkbox.
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogMarkerMode(data);
                data = this.mDataLogAccessoryEnabledCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogAccessoryEnabled(data);
                data = this.mDataLogFfArrowCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogFfArrow(data);
                data = this.mDataLogUserWarningsCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogUserWarning(data);
                data = this.mDataLogStrikeAlertCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogStrikeAlertSounding(data);
                data = this.mDataLogTemperatureCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogTemperature(data);
                data = this.mDataLogDopStatusCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogDopStatus(data);
                data = this.mDataLogOverloadWarningCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogOverloadWarning(data);
                data = this.mDataLogAudioIndicationCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogAudioIndication(data);
                data = this.mDataLogCdResetCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogCdReset(data);
                data = this.mDataLogKeyStrokeCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogKeyStroke(data);
                data = this.mDataLogMenuActiveCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogMenuActive(data);
                data = this.mDataLogBluetoothEnabledCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogBluetoothEnabled(data);
                data = this.mDataLogSideStepActiveCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogSideStepActive(data);
                data = this.mDataLogLanguageCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogLanguage(data);
                data = this.mDataLogDepthUnitsCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogDepthUnits(data);
                data = this.mDataLogPowerSettingCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogPowerSetting(data);
                data = this.mDataLogCompassEnabledCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlExportDataLogCompassEnabled(data);

                // Tag Format
                if (this.mPlainTextTagRadioButton.Checked)
                {
                    // Exactly "TEXT" or "HTML" is stored, matching the case-sensitive "TEXT" test
                    // in Load.
                    MRXRegistry.MRXRegistry.Instance.SetKmlTagFormat("TEXT");
                }
                else
                {
                    MRXRegistry.MRXRegistry.Instance.SetKmlTagFormat("HTML");
                }

                // Each colour is saved as three decimal byte strings, 0 to 255, taken from the
                // button BackColor, which the colour handlers keep equal to the dialog colour;
                // Load parses them back with Convert.ToInt32.
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourHeaderRed(this.mHTMLHeaderColourButton.BackColor.R.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourHeaderGreen(this.mHTMLHeaderColourButton.BackColor.G.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourHeaderBlue(this.mHTMLHeaderColourButton.BackColor.B.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourLocateDataRed(this.mHTMLLocateDataColourButton.BackColor.R.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourLocateDataGreen(this.mHTMLLocateDataColourButton.BackColor.G.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourLocateDataBlue(this.mHTMLLocateDataColourButton.BackColor.B.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourMarkerDataRed(this.mHTMLMarkerDataColourButton.BackColor.R.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourMarkerDataGreen(this.mHTMLMarkerDataColourButton.BackColor.G.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlTagColourMarkerDataBlue(this.mHTMLMarkerDataColourButton.BackColor.B.ToString());

                // Icon Options
                MRXRegistry.MRXRegistry.Instance.SetKmlIconScale(this.mScaleIconTrackBar.Value.ToString());
                // Icon name and path are not written here; mIconComboBox_SelectedIndexChanged
                // already stored them when the selection changed.
                MRXRegistry.MRXRegistry.Instance.SetKmlIconColourNormalRed(this.mIconColourNormalButton.BackColor.R.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlIconColourNormalGreen(this.mIconColourNormalButton.BackColor.G.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlIconColourNormalBlue(this.mIconColourNormalButton.BackColor.B.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlIconColourHighlightRed(this.mIconColourHighlightButton.BackColor.R.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlIconColourHighlightGreen(this.mIconColourHighlightButton.BackColor.G.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlIconColourHighlightBlue(this.mIconColourHighlightButton.BackColor.B.ToString());

                // Label Options
                if (this.mIndexFormatRadioButton.Checked)
                {
                    // The three label formats map to "INDEX", "LOG" and "DATE"; DATE is the
                    // default when neither of the other buttons is checked.
                    MRXRegistry.MRXRegistry.Instance.SetKmlLabelFormat("INDEX");
                }
                else if (this.mLogFormatRadioButton.Checked)
                {
                    MRXRegistry.MRXRegistry.Instance.SetKmlLabelFormat("LOG");
                }
                else
                {
                    // Load treats any value other than INDEX or LOG as date and time, so "DATE"
                    // reloads as the same choice.
                    MRXRegistry.MRXRegistry.Instance.SetKmlLabelFormat("DATE");
                }

                // Opacity is stored as the raw trackbar integer from 0 to 255.
                MRXRegistry.MRXRegistry.Instance.SetKmlLabelColourOpacity(this.mLabelOpacityTrackBar.Value.ToString());
                // Scale is stored as the trackbar integer, not the displayed ratio, so 1.5 is
                // saved as "15"; Load divides by ten again for display.
                MRXRegistry.MRXRegistry.Instance.SetKmlLabelScale(this.mScaleLabelTrackBar.Value.ToString());
                
                MRXRegistry.MRXRegistry.Instance.SetKmlLabelColourNormalRed(this.mLabelColourNormalButton.BackColor.R.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlLabelColourNormalGreen(this.mLabelColourNormalButton.BackColor.G.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlLabelColourNormalBlue(this.mLabelColourNormalButton.BackColor.B.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlLabelColourHighlightRed(this.mLabelColourHighlighButton.BackColor.R.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlLabelColourHighlightGreen(this.mLabelColourHighlighButton.BackColor.G.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlLabelColourHighlightBlue(this.mLabelColourHighlighButton.BackColor.B.ToString());

                //Line Options
                data = this.mDisplayLineCheckBox.Checked.ToString();
                // The display flag is saved even when the line is hidden, and width and colour are
                // saved alongside it.
                MRXRegistry.MRXRegistry.Instance.SetKmlDisplayLine(data);
                // Width is stored as the integer 1 to 5 shown on the label.
                MRXRegistry.MRXRegistry.Instance.SetKmlLineWidth(this.mLineWidthTrackBar.Value.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlLineColourRed(this.mLineColourButton.BackColor.R.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlLineColourGreen(this.mLineColourButton.BackColor.G.ToString());
                MRXRegistry.MRXRegistry.Instance.SetKmlLineColourBlue(this.mLineColourButton.BackColor.B.ToString());

                //Filter
                data = this.mFilterDataLogsCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlFilterDataLogs(data);
                data = this.mFilterSurveyMeasurementsCheckBox.Checked.ToString();
                MRXRegistry.MRXRegistry.Instance.SetKmlFilterSurveyMeasurements(data);
                // The cast assumes a selection exists; with none selected, item is null, item.Tag
                // throws, and the catch logs it, so the satellite and sample values below are not
                // written.
                ComboBoxItem item = (ComboBoxItem)this.mFilterPrecisionComboBox.SelectedItem;
                // The tag string, for example "10" for Moderate, is what gets stored, and Load
                // matches it against item tags.
                MRXRegistry.MRXRegistry.Instance.SetKmlFilterPrecision(item.Tag);
                // Satellites and sample rate are stored as their trackbar integers, which Load
                // parses back and range-checks through the trackbar Value setters.
                MRXRegistry.MRXRegistry.Instance.SetKmlFilterSatellites(this.mFilterSatellitesTrackBar.Value.ToString());                
                MRXRegistry.MRXRegistry.Instance.SetKmlFilterSample(this.mFilterSampleTrackBar.Value.ToString());

                // Closes the dialog after a full save; the designer also gives this button
                // DialogResult.OK for callers that show the form modally.
                this.Close();
            }
            catch (Exception ex)
            {
                // A failure is logged and the form is not closed from here, leaving the values
                // already written in the registry.
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mOKButton_Click", ex);
            }
        }

        /// <summary>
        /// Handles the Click event of the mCancelButton.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void mCancelButton_Click(object sender, EventArgs e)
        {
            // Nothing is written here; only the icon selection may already be in the registry,
            // written when the combo box selection changed.
            try
            {
                // The designer gives this button DialogResult.Cancel, so a modal caller sees
                // Cancel when the dialog closes.
                this.Close();
            }
            catch (Exception ex)
            {
                ExceptionLog.ExceptionLog.Instance.Write("KMLOptionsForm.mCancelButton_Click", ex);
            }
        }
    }
}
