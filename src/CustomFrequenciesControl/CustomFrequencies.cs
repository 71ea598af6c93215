/*
 * Presents five rows of custom frequency settings, each with an enable box, a numeric value box, a
 * line/sonde radio pair and a CD box, and exposes them through index-based getters and setters
 * that take 0..4. The constructor wires the rows into parallel arrays, localizes labels and
 * tooltips, and drives every row to disabled, line mode, CD off and a value of 50 within 50..1000.
 * UpdateCd couples the CD box to line mode and switches the value box between 50..1000 and
 * 220..679; it runs from the line and CD handlers as well as from EnableCd. Enable, mode and CD
 * changes always raise FrequencyDataChanged. Value changes raise it, together with warning dialogs
 * for exactly 440 and for two bands, only while the static isdeviceConnected flag is false, and
 * the constructor sets that flag to true for all instances.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Math;

namespace CustomFrequenciesControl
{
    /// <summary>
    /// Each row's widgets sit in one panel, and InitializeComponent hooks every widget's event to
    /// the handler carrying the same row number, so each handler knows its row index as a constant
    /// rather than from the sender.
    /// </summary>
    public class CustomFrequencies : UserControl
    {
        /// <summary>
        /// The sender is always this control. The event is raised whenever an enable box, mode
        /// button or CD box changes state. Value changes raise it only while isdeviceConnected is
        /// false. Value changes pass EventArgs.Empty; the others pass the control's own event
        /// arguments.
        /// </summary>
        public event EventHandler FrequencyDataChanged;
        /// <summary>
        /// This flag is static, so it is shared by all instances. Changes to the value boxes are
        /// checked for warnings and reported only while it is false. The enable, mode and CD boxes
        /// report regardless.
        /// </summary>
        public static bool isdeviceConnected = true;

        #region _checkBoxCustomFrequenciesEnabled
        /// <summary>
        /// Index 0..4 in each of these arrays is custom frequency 1..5, and every public method
        /// relies on that mapping.
        /// </summary>
        private readonly CheckBox[] _checkBoxCustomFrequenciesEnabled;
        #endregion
        #region _numericUpDownFrequencies
        /// <summary>
        /// Value boxes. UpdateCd rewrites their Minimum and Maximum, and both SetFrequency's range
        /// test and its zero default read those live limits rather than fixed numbers.
        /// </summary>
        private readonly NumericUpDown[] _numericUpDownFrequencies;
        #endregion
        #region _radioButtonCustomFrequenciesLine
        /// <summary>
        /// Line buttons. Their Checked state is the only input GetLineOrSonde and UpdateCd read to
        /// decide the mode.
        /// </summary>
        private readonly RadioButton[] _radioButtonCustomFrequenciesLine;
        #endregion
        #region _radioButtonCustomFrequenciesSonde
        /// <summary>
        /// Sonde buttons. Nothing in this class reads them; SetLineOrSonde sets them explicitly
        /// alongside the line buttons.
        /// </summary>
        private readonly RadioButton[] _radioButtonCustomFrequenciesSonde;
        #endregion
        #region _checkBoxCdEnabled

        /// <summary>
        /// CD boxes. UpdateCd keeps each one unticked and disabled unless its row is in line mode.
        /// </summary>
        private readonly CheckBox[] _checkBoxCdEnabled;

        #endregion

        /// <summary>
        /// Holds two entries, for 692..704 and 981..993, which are scanned in that order on every
        /// value change of any box while isdeviceConnected is false.
        /// </summary>
        private readonly IEnumerable<WarnableFrequencyRange> warnableFrequencyRanges;

        /// <summary>
        /// This pairs a warning range with its message and with one "already warned" flag per value
        /// box, indexed like _numericUpDownFrequencies.
        /// </summary>
        private class WarnableFrequencyRange
        {
            /// <summary>
            /// Both bounds are inclusive, because the band check compares with &lt;= and &gt;=, so
            /// Start and End themselves trigger the warning.
            /// </summary>
            internal Signed32BitIntegerRange FrequencyRange { get; }

            /// <summary>
            /// The text is resolved through LanguageData once, when the constructor runs, and is
            /// shown as stored from then on.
            /// </summary>
            internal string WarningMessage {get;}

            /// <summary>
            /// Entry n is true while box n sits inside the range after its warning was shown, and
            /// is cleared once the value leaves.
            /// </summary>
            internal bool[] AreValuesAlreadyInRange { get; set; }

            /// <summary>
            /// The flag array is stored as given rather than copied, so each range needs its own
            /// array; the constructor builds a fresh one of length 5 per entry.
            /// </summary>
            internal WarnableFrequencyRange(Signed32BitIntegerRange frequencyRange, string warningMessage, bool[] areValuesAlreadyInRange)
            {
                this.FrequencyRange = frequencyRange;
                this.WarningMessage = warningMessage;
                this.AreValuesAlreadyInRange = areValuesAlreadyInRange;
            }
        }

        /// <summary>
        /// The statements below must keep their order, because each loop calls a public method that
        /// reads only the arrays assigned before it. Afterwards every row is unchecked and in line
        /// mode, with its CD box enabled but unticked, and holds 50 within 50..1000. No listener
        /// hears any of this, since nothing can subscribe to FrequencyDataChanged before the
        /// constructor returns.
        /// </summary>
        public CustomFrequencies(bool IsConnected)
        {
            // Because this is true before InitializeComponent runs, the designer's Value
            // assignments and the SetFrequency calls below reach handlers that do nothing. The
            // flag is static, so this also affects every other instance.
            isdeviceConnected = true;
            this.InitializeComponent();
            // Array order follows the digit in each control name, so index 0 is row 1, even though
            // InitializeComponent adds the panels to Controls in the order 1, 5, 2, 4, 3.
            this._checkBoxCustomFrequenciesEnabled = new CheckBox[] {this.checkBoxCustomFrequency1Enabled, this.checkBoxCustomFrequency2Enabled, this.checkBoxCustomFrequency3Enabled, this.checkBoxCustomFrequency4Enabled, this.checkBoxCustomFrequency5Enabled};
            // Only the enable array exists at this point, and Enable touches nothing else. The
            // boxes start unchecked, so no CheckedChanged is raised.
            for (Int32 i = 0; i < 5; ++i)
            {
                this.Enable(i, false);
            }
            // The EnableCd loop further down reads this array, both directly and through UpdateCd.
            this._checkBoxCdEnabled = new[] {this.checkBoxCustumFrequency1CD, this.checkBoxCustumFrequency2CD, this.checkBoxCustumFrequency3CD, this.checkBoxCustumFrequency4CD, this.checkBoxCustumFrequency5CD};
            // UpdateCd reads this array to decide the CD state, so it must exist before the first
            // EnableCd call.
            this._radioButtonCustomFrequenciesLine = new RadioButton[] {this.radioButtonCustomFrequency1Line, this.radioButtonCustomFrequency2Line, this.radioButtonCustomFrequency3Line, this.radioButtonCustomFrequency4Line, this.radioButtonCustomFrequency5Line};
            this._numericUpDownFrequencies = new NumericUpDown[]
                                                {this.numericUpDownCustomFrequency1, this.numericUpDownCustomFrequency2, this.numericUpDownCustomFrequency3, this.numericUpDownCustomFrequency4, this.numericUpDownCustomFrequency5};
            // Each entry pairs a number used only to build the translation key, such as
            // "...WarningText698Hz.Text", with the inclusive range that triggers its warning: 698
            // gives 692..704 and 987 gives 981..993, six either side. The final ToArray is
            // required. Without it the Select would build new objects on every enumeration, and
            // the per-box "already warned" flags would be lost between calls. The flag arrays take
            // their length from _numericUpDownFrequencies, so that array must be assigned before
            // this statement.
            this.warnableFrequencyRanges = new Tuple<Int32, Signed32BitIntegerRange>[]
                                               {
                                                   new Tuple<Int32, Signed32BitIntegerRange>(
                                                       698,
                                                       new Signed32BitIntegerRange(
                                                           692,
                                                           704)),
                                                   new Tuple<Int32, Signed32BitIntegerRange>(
                                                       987,
                                                       new Signed32BitIntegerRange(
                                                           981,
                                                           993))
                                               }.Select(translationFrequencyAndRange =>
                                                               new WarnableFrequencyRange(
                                                                   translationFrequencyAndRange.Item2,
                                                                   LanguageData.Instance.GetTagFromName(
                                                                       $"MRXManager.MRXManagerForm.MenuEditorTab.WarningText{translationFrequencyAndRange.Item1}Hz.Text",
                                                                       $"We strongly recommend that you set {Environment.NewLine}your locator volume to 'OFF' {Environment.NewLine}when using frequencies in the {Environment.NewLine}range {translationFrequencyAndRange.Item2.Start}Hz to {translationFrequencyAndRange.Item2.End}Hz."),
                                                                   Enumerable.Range(0, this
                                                                                            ._numericUpDownFrequencies
                                                                                            .Length)
                                                                             .Select(index => false).ToArray()))
                                               .ToArray();

            // At this point neither radio button in any row is checked, so UpdateCd disables every
            // CD box and sets the 50..1000 range. UpdateCd reads the CD, line and value arrays,
            // which are all assigned above. It does not read the sonde array, which is assigned
            // later.
            for (Int32 i = 0; i < 5; ++i)
            {
                this.EnableCd(i, false);
            }

            // Each caption is replaced by the text LanguageData returns for its key; the second
            // argument repeats the designer's English caption.
            this.checkBoxCustomFrequency1Enabled.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.CheckBoxCustomFrequency1Enabled.Text", "Click To Enable");
            this.checkBoxCustomFrequency2Enabled.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.CheckBoxCustomFrequency2Enabled.Text", "Click To Enable");
            this.checkBoxCustomFrequency3Enabled.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.CheckBoxCustomFrequency3Enabled.Text", "Click To Enable");
            this.checkBoxCustomFrequency4Enabled.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.CheckBoxCustomFrequency4Enabled.Text", "Click To Enable");
            this.checkBoxCustomFrequency5Enabled.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.CheckBoxCustomFrequency5Enabled.Text", "Click To Enable");
            // Line captions are localized in the same way. The Sonde and CD captions keep the
            // designer text.
            this.radioButtonCustomFrequency1Line.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.RadioButtonCustomFrequency1Line.Text", "Line");
            this.radioButtonCustomFrequency2Line.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.RadioButtonCustomFrequency2Line.Text", "Line");
            this.radioButtonCustomFrequency3Line.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.RadioButtonCustomFrequency3Line.Text", "Line");
            this.radioButtonCustomFrequency4Line.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.RadioButtonCustomFrequency4Line.Text", "Line");
            this.radioButtonCustomFrequency5Line.Text = LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.RadioButtonCustomFrequency5Line.Text", "Line");

            // The enable-box tooltips are set once and never changed, unlike the value-box
            // tooltips, which UpdateCd rewrites.
            this.toolTipCustomControl.SetToolTip(this.checkBoxCustomFrequency1Enabled, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipcheckBoxCustomFrequency1Enabled.Text", "Enable or disable custom frequency 1"));
            this.toolTipCustomControl.SetToolTip(this.checkBoxCustomFrequency2Enabled, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipcheckBoxCustomFrequency2Enabled.Text", "Enable or disable custom frequency 2"));
            this.toolTipCustomControl.SetToolTip(this.checkBoxCustomFrequency3Enabled, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipcheckBoxCustomFrequency3Enabled.Text", "Enable or disable custom frequency 3"));
            this.toolTipCustomControl.SetToolTip(this.checkBoxCustomFrequency4Enabled, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipcheckBoxCustomFrequency4Enabled.Text", "Enable or disable custom frequency 4"));
            this.toolTipCustomControl.SetToolTip(this.checkBoxCustomFrequency5Enabled, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipcheckBoxCustomFrequency5Enabled.Text", "Enable or disable custom frequency 5"));

            // This must run after the EnableCd loop. That loop widens every box to 50..1000; under
            // the designer range of 220..679, SetFrequency would reject 50 and return false.
            // Because isdeviceConnected is true here, these value changes raise no warning and no
            // FrequencyDataChanged.
            for (Int32 i = 0; i < 5; ++i)
            {
                this.SetFrequency(i, 50u);
            }
            // These replace the tooltips UpdateCd set just before and show the limits at this
            // point, 50..1000. Later CD changes overwrite them again through UpdateCd.
            this.toolTipCustomControl.SetToolTip(this.numericUpDownCustomFrequency1, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipnumericUpDownCustomFrequency1.Text", $"Set custom frequency 1 ({this.numericUpDownCustomFrequency1.Minimum}hz to {this.numericUpDownCustomFrequency1.Maximum}Hz)"));
            this.toolTipCustomControl.SetToolTip(this.numericUpDownCustomFrequency2, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipnumericUpDownCustomFrequency2.Text", $"Set custom frequency 2 ({this.numericUpDownCustomFrequency2.Minimum}hz to {this.numericUpDownCustomFrequency2.Maximum}Hz)"));
            this.toolTipCustomControl.SetToolTip(this.numericUpDownCustomFrequency3, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipnumericUpDownCustomFrequency3.Text", $"Set custom frequency 3 ({this.numericUpDownCustomFrequency3.Minimum}hz to {this.numericUpDownCustomFrequency3.Maximum}Hz)"));
            this.toolTipCustomControl.SetToolTip(this.numericUpDownCustomFrequency4, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipnumericUpDownCustomFrequency4.Text", $"Set custom frequency 4 ({this.numericUpDownCustomFrequency4.Minimum}hz to {this.numericUpDownCustomFrequency4.Maximum}Hz)"));
            this.toolTipCustomControl.SetToolTip(this.numericUpDownCustomFrequency5, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipnumericUpDownCustomFrequency5.Text", $"Set custom frequency 5 ({this.numericUpDownCustomFrequency5.Minimum}hz to {this.numericUpDownCustomFrequency5.Maximum}Hz)"));

            // Line and sonde tooltips are also set only here. The CD boxes get no tooltip.
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency1Line, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency1Line.Text", "Set line mode for custom frequency 1"));
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency2Line, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency2Line.Text", "Set line mode for custom frequency 2"));
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency3Line, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency3Line.Text", "Set line mode for custom frequency 3"));
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency4Line, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency4Line.Text", "Set line mode for custom frequency 4"));
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency5Line, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency5Line.Text", "Set line mode for custom frequency 5"));

            // UpdateCd and every handler that has run so far leave this array alone, which is why
            // it can be filled this late; only the SetLineOrSonde loop below writes it.
            this._radioButtonCustomFrequenciesSonde = new RadioButton[] {this.radioButtonCustomFrequency1Sonde, this.radioButtonCustomFrequency2Sonde, this.radioButtonCustomFrequency3Sonde, this.radioButtonCustomFrequency4Sonde, this.radioButtonCustomFrequency5Sonde};

            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency1Sonde, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency1Sonde.Text", "Set sonde mode for custom frequency 1"));
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency2Sonde, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency2Sonde.Text", "Set sonde mode for custom frequency 2"));
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency3Sonde, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency3Sonde.Text", "Set sonde mode for custom frequency 3"));
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency4Sonde, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency4Sonde.Text", "Set sonde mode for custom frequency 4"));
            this.toolTipCustomControl.SetToolTip(this.radioButtonCustomFrequency5Sonde, LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTipradioButtonCustomFrequency5Sonde.Text", "Set sonde mode for custom frequency 5"));

            // This must follow the assignment of _radioButtonCustomFrequenciesSonde, because
            // SetLineOrSonde writes to that array.
            for (Int32 i = 0; i < 5; ++i)
            {
                // Checking each line button raises its CheckedChanged, and the handler runs
                // UpdateCd for that row. This enables the CD box that the EnableCd loop left
                // disabled, while keeping it unticked and the range at 50..1000.
                this.SetLineOrSonde(i, LineOrSonde.Line);
            }
        }

        #region Enable
        /// <summary>
        /// Indices outside 0..4 are ignored. FrequencyDataChanged fires through the CheckedChanged
        /// handler only when the state actually changes.
        /// </summary>
        public void Enable(Int32 index, Boolean check)
        {
            if (index >= 0 && index < 5)
            {
                // The row's CheckedChanged handler forwards the checkbox's own EventArgs. No range
                // or CD state depends on this box.
                this._checkBoxCustomFrequenciesEnabled[index].Checked = check;
            }
        }
        #endregion

        #region EnableCd

        /// <summary>
        /// Indices outside 0..4 are ignored. Otherwise the CD box is then reconciled with the
        /// line/sonde choice and the value range.
        /// </summary>
        public void EnableCd(Int32 index, Boolean check)
        {
            if (index >= 0 && index < 5)
            {
                // A disabled CD box can still be ticked from code. In sonde mode the tick lasts
                // only until UpdateCd clears it, so EnableCd(2, true) on a sonde row raises
                // FrequencyDataChanged twice and leaves CD off.
                this._checkBoxCdEnabled[index].Checked = check;
                // Setting Checked to its current value raises no CheckedChanged, so this call is
                // what applies the rule in that case. When the state did change, the handler has
                // already run UpdateCd, and running it again changes nothing.
                this.UpdateCd(index);
            }
        }

        #endregion
        #region IsEnabled
        /// <summary>
        /// An index outside 0..4 reads as disabled, which cannot be told apart from an unchecked
        /// box.
        /// </summary>
        public Boolean IsEnabled(Int32 index)
        {
            if (index >= 0 && index < 5)
            {
                return this._checkBoxCustomFrequenciesEnabled[index].Checked;
            }
            return false;
        }
        #endregion

        #region IsCheckedCd

        /// <summary>
        /// An index outside 0..4 reads as CD off.
        /// </summary>
        public Boolean IsCheckedCd(Int32 index)
        {
            if (index >= 0 && index < 5)
            {
                return this._checkBoxCdEnabled[index].Checked;
            }
            return false;
        }

        #endregion

        #region SetFrequency
        /// <summary>
        /// Returns true once the masked value has been written. A value outside the box's current
        /// Minimum..Maximum returns false and leaves the box untouched. For example, setting 900 on
        /// a row with CD ticked returns false; setting 900 before CD is ticked succeeds, and
        /// UpdateCd then clamps it to 679.
        /// </summary>
        public Boolean SetFrequency(Int32 index, UInt32 frequency)
        {
            // Only the low 29 bits are kept, and the second mask (2^29 - 1) already implies the
            // first. For example, 0x20000032 becomes 0x32, which is 50.
            frequency &= UInt32.MaxValue >> 2;
            frequency &= 536870911u;
            // Zero means "use the box's current minimum": 50 normally, or 220 when CD is ticked in
            // line mode.
            if (frequency == 0)
            {
                frequency = (UInt32)this._numericUpDownFrequencies[index].Minimum;
            }
            // The check uses the box's current limits, so the accepted range depends on the CD
            // state. For example, 100 is accepted normally. While CD is active it is rejected: the
            // method returns false and the value is left unchanged.
            if (index >= 0 && index < 5 && frequency >= (UInt32)this._numericUpDownFrequencies[index].Minimum && frequency <= (UInt32)this._numericUpDownFrequencies[index].Maximum)
            {
                // Setting Value raises ValueChanged only when the value differs, and the handler
                // acts only while isdeviceConnected is false.
                this._numericUpDownFrequencies[index].Value = frequency;
                return true;
            }
            return false;
        }
        #endregion
        #region GetFrequency
        /// <summary>
        /// The cast truncates any fraction. The 0 returned for an invalid index cannot be mistaken
        /// for a real value, since every range starts at 50 or above.
        /// </summary>
        public UInt32 GetFrequency(Int32 index)
        {
            if (index >= 0 && index < 5)
            {
                return (UInt32)this._numericUpDownFrequencies[index].Value;
            }
            return 0;
        }
        #endregion
        #region SetLineOrSonde
        /// <summary>
        /// Both buttons are set explicitly. Any value other than Line selects sonde, and indices
        /// outside 0..4 are ignored.
        /// </summary>
        public void SetLineOrSonde(Int32 index, LineOrSonde lineOrSondeParam)
        {
            if (index >= 0 && index < 5)
            {
                if (lineOrSondeParam == LineOrSonde.Line)
                {
                    // Checking line raises this row's line CheckedChanged, whose handler runs
                    // UpdateCd and re-enables the CD box.
                    this._radioButtonCustomFrequenciesLine[index].Checked = true;
                    this._radioButtonCustomFrequenciesSonde[index].Checked = false;
                }
                else
                {
                    // Line is cleared before sonde is checked, so the handler's UpdateCd already
                    // sees sonde mode. It unticks and disables CD and restores 50..1000 before the
                    // sonde button's own event fires.
                    this._radioButtonCustomFrequenciesLine[index].Checked = false;
                    this._radioButtonCustomFrequenciesSonde[index].Checked = true;
                }
            }
        }
        #endregion
        #region GetLineOrSonde
        /// <summary>
        /// This reports sonde whenever the line button is unchecked, including when neither button
        /// is checked. An index outside 0..4 reports Line.
        /// </summary>
        public LineOrSonde GetLineOrSonde(Int32 index)
        {
            if (index >= 0 && index < 5 && !this._radioButtonCustomFrequenciesLine[index].Checked)
            {
                return LineOrSonde.Sonde;
            }
            return LineOrSonde.Line;
        }
        #endregion
        #region IsSonde
        /// <summary>
        /// This is false for indices outside 0..4, because GetLineOrSonde falls back to Line.
        /// </summary>
        public Boolean IsSonde(Int32 index)
        {
            return this.GetLineOrSonde(index) == LineOrSonde.Sonde;
        }

        #endregion

        #region UpdateCd

        /// <summary>
        /// This applies the CD rule to row i. CD is allowed only in line mode, and while it is on,
        /// the row's range narrows from 50..1000 to 220..679. i must be 0..4, because there is no
        /// bounds check here.
        /// </summary>
        public void UpdateCd(Int32 i)
        {
            // Clearing Checked here raises CheckedChanged, and its handler reports the change and
            // calls UpdateCd again. The nested pass finds the state already consistent and changes
            // nothing, so the recursion stops after one level.
            this._checkBoxCdEnabled[i].Checked = this._checkBoxCdEnabled[i].Checked && this._radioButtonCustomFrequenciesLine[i].Checked;
            // A sonde row greys out its CD box. Switching back to line mode makes the box
            // clickable again but leaves it unticked.
            this._checkBoxCdEnabled[i].Enabled = this._radioButtonCustomFrequenciesLine[i].Checked;

            // After the assignment above, a ticked CD box already implies line mode, so this test
            // is true exactly when CD is on.
            if (this._radioButtonCustomFrequenciesLine[i].Checked && this._checkBoxCdEnabled[i].Checked)
            {
                // Narrowing the limits makes NumericUpDown pull the current value into 220..679,
                // which raises ValueChanged. For example, 900 becomes 679 and 100 becomes 220.
                this._numericUpDownFrequencies[i].Maximum = 679;
                this._numericUpDownFrequencies[i].Minimum = 220;
                // The tooltip uses one key shared by all rows and fills in the live limits, here
                // 220 and 679.
                this.toolTipCustomControl.SetToolTip(
                    this._numericUpDownFrequencies[i],
                    $"{String.Format(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTip.Text", "Set custom frequency ({0}Hz to {1}Hz)"), this._numericUpDownFrequencies[i].Minimum, this._numericUpDownFrequencies[i].Maximum)}");
            }
            else
            {
                // Widening back to 50..1000 never moves the current value, because 220..679 lies
                // inside it.
                this._numericUpDownFrequencies[i].Minimum = 50;
                this._numericUpDownFrequencies[i].Maximum = 1000;
                // This also runs during the constructor's SetLineOrSonde loop, so the per-row
                // tooltip texts the constructor gives the value boxes are replaced by this
                // shared-key text, showing 50 and 1000, before construction ends.
                this.toolTipCustomControl.SetToolTip(
                    this._numericUpDownFrequencies[i],
                    $"{String.Format(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.SetToolTip.Text", "Set custom frequency ({0}Hz to {1}Hz)"), this._numericUpDownFrequencies[i].Minimum, this._numericUpDownFrequencies[i].Maximum)}");
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Forwards the checkbox's own EventArgs with this control as sender. The enable state
        /// affects no other widget, so nothing else runs.
        /// </summary>
        private void checkBoxCustomFrequency1Enabled_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        private void checkBoxCustomFrequency2Enabled_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        private void checkBoxCustomFrequency3Enabled_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        private void checkBoxCustomFrequency4Enabled_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        private void checkBoxCustomFrequency5Enabled_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        /// <summary>
        /// The index passed to the range check must match this box: 0 here, rising to 4 for box 5.
        /// </summary>
        private void numericUpDownCustomFrequency1_ValueChanged(Object sender, EventArgs e)
        {
            // The 440 prompt runs before the band check and the event, so after a No answer both
            // the band check and the listeners see the reset minimum rather than 440.
            if (isdeviceConnected == false)
            {
                Show440HzWarning(this.numericUpDownCustomFrequency1);
                // The index selects which flag slot in each range belongs to this box.
                this.ShowFrequencyWarningIfEnteringWarnableFrequencyRange(0);
                if (this.FrequencyDataChanged != null)
                {
                    this.FrequencyDataChanged(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Only an exact 440 triggers the prompt. Answering No sets the box to its minimum, and Yes
        /// keeps 440. Each Thread.Sleep blocks the UI thread for 500 ms, so the panel is
        /// unresponsive for about a second in addition to the dialog.
        /// </summary>
        private void Show440HzWarning(NumericUpDown numericUpDown)
        {
            // The decimal Value is compared exactly, so 439 or 441 pass silently. A clamp from
            // UpdateCd cannot land on 440, since it only yields 220 or 679.
            if (numericUpDown.Value == 440)
            {
                Thread.Sleep(500);
                // The dialog is modal and its caption is the literal "Warning"; only a No answer
                // changes the value.
                if (MessageBox.Show(LanguageData.Instance.GetTagFromName("MRXManager.MRXManagerForm.MenuEditorTab.WarningText440Hz.Text", "The 440Hz frequency has been identified as one reserved for \r\nspecific applications in one or more countries. Use of this frequency \r\nmay require permission(s) from the relevant operator. Your local \r\nBellelor office or distributor can help you to identify \r\nthese operators if you are unsure.\r\n\r\nIf you have the relevant permissions for your country press Yes, \r\notherwise press No."),
                            "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
                {
                    // Assigning Value re-enters the ValueChanged handler before this method
                    // returns. That nested run sees the minimum, shows no dialog and raises
                    // FrequencyDataChanged. The outer handler then checks the ranges and raises
                    // the event again.
                    numericUpDown.Value = numericUpDown.Minimum;
                }

                Thread.Sleep(500);
            }
        }

        /// <summary>
        /// Each range's warning is shown once when a box enters it and re-armed after the box
        /// leaves; the bounds are inclusive. For example, box 1 moving from 690 to 695 warns for
        /// 692..704. Moving on to 700 stays silent. Moving to 710 clears the flag, so a later
        /// return warns again. The flags are kept per box, so the same value in another box warns
        /// separately.
        /// </summary>
        private void ShowFrequencyWarningIfEnteringWarnableFrequencyRange(Int32 numericUpDownControlIndex)
        {
            // This reads the box's current value, which can differ from the value that raised the
            // event if the 440 prompt reset it.
            decimal frequency = this._numericUpDownFrequencies[numericUpDownControlIndex].Value;
            // The two bands do not overlap, so one call shows at most one dialog.
            foreach (WarnableFrequencyRange warnableFrequencyRange in warnableFrequencyRanges)
            {
                // First case: this box has no flag set for the range, and the value lies within
                // Start..End inclusive.
                if (!warnableFrequencyRange
                         .AreValuesAlreadyInRange[numericUpDownControlIndex] &&
                    warnableFrequencyRange.FrequencyRange.Start <=
                    frequency &&
                    warnableFrequencyRange.FrequencyRange.End >=
                    frequency)
                {
                    // The dialog only informs. The value is kept, and the caption is not
                    // localized.
                    MessageBox.Show(warnableFrequencyRange
                                        .WarningMessage, "Warning",
                                    MessageBoxButtons.OK);
                    // The flag is set after the dialog closes, so later changes that stay inside
                    // the band fall through both branches and stay silent.
                    warnableFrequencyRange.AreValuesAlreadyInRange[
                        numericUpDownControlIndex] = true;
                }
                else if (warnableFrequencyRange.FrequencyRange.Start >
                         frequency ||
                         warnableFrequencyRange.FrequencyRange.End <
                         frequency)
                {
                    // Second case: the value is outside the band. Moving from inside to an edge
                    // value such as 704 still counts as inside and keeps the flag.
                    if (warnableFrequencyRange
                            .AreValuesAlreadyInRange[
                                numericUpDownControlIndex])
                    {
                        warnableFrequencyRange.AreValuesAlreadyInRange[
                                numericUpDownControlIndex] =
                            false;
                    }
                }
            }
        }

        /// <summary>
        /// Same sequence as box 1, using flag slot 1.
        /// </summary>
        private void numericUpDownCustomFrequency2_ValueChanged(Object sender, EventArgs e)
        {
            if (isdeviceConnected == false)
            {
                Show440HzWarning(this.numericUpDownCustomFrequency2);
                this.ShowFrequencyWarningIfEnteringWarnableFrequencyRange(1);
                if (this.FrequencyDataChanged != null)
                {
                    this.FrequencyDataChanged(this, EventArgs.Empty);
                }
            }
        }
        private void numericUpDownCustomFrequency3_ValueChanged(Object sender, EventArgs e)
        {
            if (isdeviceConnected == false)
            {
                Show440HzWarning(this.numericUpDownCustomFrequency3);
                this.ShowFrequencyWarningIfEnteringWarnableFrequencyRange(2);
                if (this.FrequencyDataChanged != null)
                {
                    this.FrequencyDataChanged(this, EventArgs.Empty);
                }
            }
        }
        private void numericUpDownCustomFrequency4_ValueChanged(Object sender, EventArgs e)
        {
            if (isdeviceConnected == false)
            {
                Show440HzWarning(this.numericUpDownCustomFrequency4);
                this.ShowFrequencyWarningIfEnteringWarnableFrequencyRange(3);
                if (this.FrequencyDataChanged != null)
                {
                    this.FrequencyDataChanged(this, EventArgs.Empty);
                }
            }
        }
        private void numericUpDownCustomFrequency5_ValueChanged(Object sender, EventArgs e)
        {
            if (isdeviceConnected == false)
            {
                Show440HzWarning(this.numericUpDownCustomFrequency5);
                this.ShowFrequencyWarningIfEnteringWarnableFrequencyRange(4);
                if (this.FrequencyDataChanged != null)
                {
                    this.FrequencyDataChanged(this, EventArgs.Empty);
                }
            }
        }
        /// <summary>
        /// A switch between line and sonde flips two buttons, and each raises CheckedChanged, so
        /// listeners usually hear about it twice.
        /// </summary>
        private void radioButtonCustomFrequency1Line_CheckedChanged(Object sender, EventArgs e)
        {
            // This fires both when the button is checked and when it is unchecked, and the event
            // is raised before UpdateCd changes CD or the range.
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            // Calling UpdateCd from the line handler alone covers both directions of a switch,
            // because the line button changes state in both.
            this.UpdateCd(0);
        }
        private void radioButtonCustomFrequency2Line_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(1);
        }
        private void radioButtonCustomFrequency3Line_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(2);
        }
        private void radioButtonCustomFrequency4Line_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(3);
        }
        private void radioButtonCustomFrequency5Line_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(4);
        }
        /// <summary>
        /// Sonde handlers only report. The CD and range effects of a switch come from the matching
        /// line handler.
        /// </summary>
        private void radioButtonCustomFrequency1Sonde_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        private void radioButtonCustomFrequency2Sonde_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        private void radioButtonCustomFrequency3Sonde_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        private void radioButtonCustomFrequency4Sonde_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        private void radioButtonCustomFrequency5Sonde_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
        }
        /// <summary>
        /// Listeners are notified before UpdateCd adjusts the range, so during the event the box
        /// may still hold a value outside the new range. While isdeviceConnected is false, the
        /// clamp in UpdateCd then raises a second notification through ValueChanged.
        /// </summary>
        private void checkBoxCustumFrequency1CD_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(0);
        }
        /// <summary>
        /// The handlers are declared out of row order. The index passed here, 4, matches box 5 and
        /// must stay in step with the control this handler belongs to.
        /// </summary>
        private void checkBoxCustumFrequency5CD_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(4);
        }
        private void checkBoxCustumFrequency2CD_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(1);
        }
        private void checkBoxCustumFrequency3CD_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(2);
        }
        private void checkBoxCustumFrequency4CD_CheckedChanged(Object sender, EventArgs e)
        {
            if (this.FrequencyDataChanged != null)
            {
                this.FrequencyDataChanged(this, e);
            }
            this.UpdateCd(3);
        }
        #endregion

        /// <summary>
        /// Line is the default (zero) value.
        /// </summary>
        public enum LineOrSonde
        {
            Line,
            Sonde
        }

        /// <summary>
        /// components owns the tooltip, so disposing it releases the tooltip. The child controls
        /// are disposed by the base class.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer's 220..679 range and value of 220 do not last, because the constructor
        /// resets each box to 50..1000 with a value of 50.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelCustomFrequency1 = new System.Windows.Forms.Panel();
            this.checkBoxCustumFrequency1CD = new System.Windows.Forms.CheckBox();
            this.checkBoxCustomFrequency1Enabled = new System.Windows.Forms.CheckBox();
            this.numericUpDownCustomFrequency1 = new System.Windows.Forms.NumericUpDown();
            this.radioButtonCustomFrequency1Line = new System.Windows.Forms.RadioButton();
            this.radioButtonCustomFrequency1Sonde = new System.Windows.Forms.RadioButton();
            this.panelCustomFrequency5 = new System.Windows.Forms.Panel();
            this.checkBoxCustumFrequency5CD = new System.Windows.Forms.CheckBox();
            this.radioButtonCustomFrequency5Sonde = new System.Windows.Forms.RadioButton();
            this.checkBoxCustomFrequency5Enabled = new System.Windows.Forms.CheckBox();
            this.numericUpDownCustomFrequency5 = new System.Windows.Forms.NumericUpDown();
            this.radioButtonCustomFrequency5Line = new System.Windows.Forms.RadioButton();
            this.panelCustomFrequency2 = new System.Windows.Forms.Panel();
            this.checkBoxCustumFrequency2CD = new System.Windows.Forms.CheckBox();
            this.radioButtonCustomFrequency2Sonde = new System.Windows.Forms.RadioButton();
            this.checkBoxCustomFrequency2Enabled = new System.Windows.Forms.CheckBox();
            this.numericUpDownCustomFrequency2 = new System.Windows.Forms.NumericUpDown();
            this.radioButtonCustomFrequency2Line = new System.Windows.Forms.RadioButton();
            this.panelCustomFrequency4 = new System.Windows.Forms.Panel();
            this.checkBoxCustumFrequency4CD = new System.Windows.Forms.CheckBox();
            this.radioButtonCustomFrequency4Line = new System.Windows.Forms.RadioButton();
            this.checkBoxCustomFrequency4Enabled = new System.Windows.Forms.CheckBox();
            this.numericUpDownCustomFrequency4 = new System.Windows.Forms.NumericUpDown();
            this.radioButtonCustomFrequency4Sonde = new System.Windows.Forms.RadioButton();
            this.panelCustomFrequency3 = new System.Windows.Forms.Panel();
            this.checkBoxCustumFrequency3CD = new System.Windows.Forms.CheckBox();
            this.radioButtonCustomFrequency3Sonde = new System.Windows.Forms.RadioButton();
            this.checkBoxCustomFrequency3Enabled = new System.Windows.Forms.CheckBox();
            this.numericUpDownCustomFrequency3 = new System.Windows.Forms.NumericUpDown();
            this.radioButtonCustomFrequency3Line = new System.Windows.Forms.RadioButton();
            this.toolTipCustomControl = new System.Windows.Forms.ToolTip(this.components);
            this.panelCustomFrequency1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency1)).BeginInit();
            this.panelCustomFrequency5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency5)).BeginInit();
            this.panelCustomFrequency2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency2)).BeginInit();
            this.panelCustomFrequency4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency4)).BeginInit();
            this.panelCustomFrequency3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency3)).BeginInit();
            this.SuspendLayout();
            // 
            // numericUpDownCustomFrequency1
            // 
            this.numericUpDownCustomFrequency1.Location = new System.Drawing.Point(183, 1);
            this.numericUpDownCustomFrequency1.Maximum = new decimal(new int[] {
            679,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency1.Minimum = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency1.Name = "numericUpDownCustomFrequency1";
            this.numericUpDownCustomFrequency1.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownCustomFrequency1.TabIndex = 1;
            this.numericUpDownCustomFrequency1.Value = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency1.ValueChanged += new System.EventHandler(this.numericUpDownCustomFrequency1_ValueChanged);
            // 
            // radioButtonCustomFrequency1Line
            // 
            this.radioButtonCustomFrequency1Line.AutoSize = true;
            this.radioButtonCustomFrequency1Line.Location = new System.Drawing.Point(320, 3);
            this.radioButtonCustomFrequency1Line.Name = "radioButtonCustomFrequency1Line";
            this.radioButtonCustomFrequency1Line.Size = new System.Drawing.Size(45, 17);
            this.radioButtonCustomFrequency1Line.TabIndex = 2;
            this.radioButtonCustomFrequency1Line.TabStop = true;
            this.radioButtonCustomFrequency1Line.Text = "Line";
            this.radioButtonCustomFrequency1Line.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency1Line.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency1Line_CheckedChanged);
            // 
            // radioButtonCustomFrequency1Sonde
            // 
            this.radioButtonCustomFrequency1Sonde.AutoSize = true;
            this.radioButtonCustomFrequency1Sonde.Location = new System.Drawing.Point(382, 3);
            this.radioButtonCustomFrequency1Sonde.Name = "radioButtonCustomFrequency1Sonde";
            this.radioButtonCustomFrequency1Sonde.Size = new System.Drawing.Size(56, 17);
            this.radioButtonCustomFrequency1Sonde.TabIndex = 3;
            this.radioButtonCustomFrequency1Sonde.TabStop = true;
            this.radioButtonCustomFrequency1Sonde.Text = "Sonde";
            this.radioButtonCustomFrequency1Sonde.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency1Sonde.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency1Sonde_CheckedChanged);
            // 
            // panelCustomFrequency1
            // 
            this.panelCustomFrequency1.Controls.Add(this.checkBoxCustumFrequency1CD);
            this.panelCustomFrequency1.Controls.Add(this.checkBoxCustomFrequency1Enabled);
            this.panelCustomFrequency1.Controls.Add(this.numericUpDownCustomFrequency1);
            this.panelCustomFrequency1.Controls.Add(this.radioButtonCustomFrequency1Line);
            this.panelCustomFrequency1.Controls.Add(this.radioButtonCustomFrequency1Sonde);
            this.panelCustomFrequency1.Location = new System.Drawing.Point(6, 5);
            this.panelCustomFrequency1.Name = "panelCustomFrequency1";
            this.panelCustomFrequency1.Size = new System.Drawing.Size(497, 21);
            this.panelCustomFrequency1.TabIndex = 0;
            // 
            // checkBoxCustumFrequency1CD
            // 
            this.checkBoxCustumFrequency1CD.AutoSize = true;
            this.checkBoxCustumFrequency1CD.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.checkBoxCustumFrequency1CD.CheckAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.checkBoxCustumFrequency1CD.Enabled = false;
            this.checkBoxCustumFrequency1CD.Location = new System.Drawing.Point(444, 3);
            this.checkBoxCustumFrequency1CD.Name = "checkBoxCustumFrequency1CD";
            this.checkBoxCustumFrequency1CD.Size = new System.Drawing.Size(41, 17);
            this.checkBoxCustumFrequency1CD.TabIndex = 5;
            this.checkBoxCustumFrequency1CD.Text = "CD";
            this.checkBoxCustumFrequency1CD.UseVisualStyleBackColor = true;
            this.checkBoxCustumFrequency1CD.CheckedChanged += new System.EventHandler(this.checkBoxCustumFrequency1CD_CheckedChanged);
            // 
            // checkBoxCustomFrequency1Enabled
            // 
            this.checkBoxCustomFrequency1Enabled.AutoSize = true;
            this.checkBoxCustomFrequency1Enabled.Location = new System.Drawing.Point(3, 3);
            this.checkBoxCustomFrequency1Enabled.Name = "checkBoxCustomFrequency1Enabled";
            this.checkBoxCustomFrequency1Enabled.Size = new System.Drawing.Size(101, 17);
            this.checkBoxCustomFrequency1Enabled.TabIndex = 0;
            this.checkBoxCustomFrequency1Enabled.Text = "Click To Enable";
            this.checkBoxCustomFrequency1Enabled.UseVisualStyleBackColor = true;
            this.checkBoxCustomFrequency1Enabled.CheckedChanged += new System.EventHandler(this.checkBoxCustomFrequency1Enabled_CheckedChanged);
            // 
            // numericUpDownCustomFrequency2
            // 
            this.numericUpDownCustomFrequency2.Location = new System.Drawing.Point(183, 1);
            this.numericUpDownCustomFrequency2.Maximum = new decimal(new int[] {
            679,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency2.Minimum = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency2.Name = "numericUpDownCustomFrequency2";
            this.numericUpDownCustomFrequency2.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownCustomFrequency2.TabIndex = 1;
            this.numericUpDownCustomFrequency2.Value = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency2.ValueChanged += new System.EventHandler(this.numericUpDownCustomFrequency2_ValueChanged);
            // 
            // panelCustomFrequency2
            // 
            this.panelCustomFrequency2.Controls.Add(this.checkBoxCustumFrequency2CD);
            this.panelCustomFrequency2.Controls.Add(this.radioButtonCustomFrequency2Sonde);
            this.panelCustomFrequency2.Controls.Add(this.checkBoxCustomFrequency2Enabled);
            this.panelCustomFrequency2.Controls.Add(this.numericUpDownCustomFrequency2);
            this.panelCustomFrequency2.Controls.Add(this.radioButtonCustomFrequency2Line);
            this.panelCustomFrequency2.Location = new System.Drawing.Point(6, 29);
            this.panelCustomFrequency2.Name = "panelCustomFrequency2";
            this.panelCustomFrequency2.Size = new System.Drawing.Size(497, 21);
            this.panelCustomFrequency2.TabIndex = 1;
            // 
            // checkBoxCustumFrequency2CD
            // 
            this.checkBoxCustumFrequency2CD.AutoSize = true;
            this.checkBoxCustumFrequency2CD.Enabled = false;
            this.checkBoxCustumFrequency2CD.Location = new System.Drawing.Point(444, 1);
            this.checkBoxCustumFrequency2CD.Name = "checkBoxCustumFrequency2CD";
            this.checkBoxCustumFrequency2CD.Size = new System.Drawing.Size(41, 17);
            this.checkBoxCustumFrequency2CD.TabIndex = 6;
            this.checkBoxCustumFrequency2CD.Text = "CD";
            this.checkBoxCustumFrequency2CD.UseVisualStyleBackColor = true;
            this.checkBoxCustumFrequency2CD.CheckedChanged += new System.EventHandler(this.checkBoxCustumFrequency2CD_CheckedChanged);
            // 
            // radioButtonCustomFrequency2Sonde
            // 
            this.radioButtonCustomFrequency2Sonde.AutoSize = true;
            this.radioButtonCustomFrequency2Sonde.Location = new System.Drawing.Point(382, 3);
            this.radioButtonCustomFrequency2Sonde.Name = "radioButtonCustomFrequency2Sonde";
            this.radioButtonCustomFrequency2Sonde.Size = new System.Drawing.Size(56, 17);
            this.radioButtonCustomFrequency2Sonde.TabIndex = 3;
            this.radioButtonCustomFrequency2Sonde.TabStop = true;
            this.radioButtonCustomFrequency2Sonde.Text = "Sonde";
            this.radioButtonCustomFrequency2Sonde.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency2Sonde.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency2Sonde_CheckedChanged);
            // 
            // checkBoxCustomFrequency2Enabled
            // 
            this.checkBoxCustomFrequency2Enabled.AutoSize = true;
            this.checkBoxCustomFrequency2Enabled.Location = new System.Drawing.Point(3, 3);
            this.checkBoxCustomFrequency2Enabled.Name = "checkBoxCustomFrequency2Enabled";
            this.checkBoxCustomFrequency2Enabled.Size = new System.Drawing.Size(101, 17);
            this.checkBoxCustomFrequency2Enabled.TabIndex = 0;
            this.checkBoxCustomFrequency2Enabled.Text = "Click To Enable";
            this.checkBoxCustomFrequency2Enabled.UseVisualStyleBackColor = true;
            this.checkBoxCustomFrequency2Enabled.CheckedChanged += new System.EventHandler(this.checkBoxCustomFrequency2Enabled_CheckedChanged);
            // 
            // radioButtonCustomFrequency2Line
            // 
            this.radioButtonCustomFrequency2Line.AutoSize = true;
            this.radioButtonCustomFrequency2Line.Location = new System.Drawing.Point(320, 3);
            this.radioButtonCustomFrequency2Line.Name = "radioButtonCustomFrequency2Line";
            this.radioButtonCustomFrequency2Line.Size = new System.Drawing.Size(45, 17);
            this.radioButtonCustomFrequency2Line.TabIndex = 2;
            this.radioButtonCustomFrequency2Line.TabStop = true;
            this.radioButtonCustomFrequency2Line.Text = "Line";
            this.radioButtonCustomFrequency2Line.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency2Line.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency2Line_CheckedChanged);
            // 
            // numericUpDownCustomFrequency3
            // 
            this.numericUpDownCustomFrequency3.Location = new System.Drawing.Point(183, 1);
            this.numericUpDownCustomFrequency3.Maximum = new decimal(new int[] {
            679,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency3.Minimum = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency3.Name = "numericUpDownCustomFrequency3";
            this.numericUpDownCustomFrequency3.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownCustomFrequency3.TabIndex = 1;
            this.numericUpDownCustomFrequency3.Value = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency3.ValueChanged += new System.EventHandler(this.numericUpDownCustomFrequency3_ValueChanged);
            // 
            // panelCustomFrequency3
            // 
            this.panelCustomFrequency3.Controls.Add(this.checkBoxCustumFrequency3CD);
            this.panelCustomFrequency3.Controls.Add(this.radioButtonCustomFrequency3Sonde);
            this.panelCustomFrequency3.Controls.Add(this.checkBoxCustomFrequency3Enabled);
            this.panelCustomFrequency3.Controls.Add(this.numericUpDownCustomFrequency3);
            this.panelCustomFrequency3.Controls.Add(this.radioButtonCustomFrequency3Line);
            this.panelCustomFrequency3.Location = new System.Drawing.Point(6, 53);
            this.panelCustomFrequency3.Name = "panelCustomFrequency3";
            this.panelCustomFrequency3.Size = new System.Drawing.Size(497, 21);
            this.panelCustomFrequency3.TabIndex = 2;
            // 
            // checkBoxCustumFrequency3CD
            // 
            this.checkBoxCustumFrequency3CD.AutoSize = true;
            this.checkBoxCustumFrequency3CD.Enabled = false;
            this.checkBoxCustumFrequency3CD.Location = new System.Drawing.Point(444, 4);
            this.checkBoxCustumFrequency3CD.Name = "checkBoxCustumFrequency3CD";
            this.checkBoxCustumFrequency3CD.Size = new System.Drawing.Size(41, 17);
            this.checkBoxCustumFrequency3CD.TabIndex = 6;
            this.checkBoxCustumFrequency3CD.Text = "CD";
            this.checkBoxCustumFrequency3CD.UseVisualStyleBackColor = true;
            this.checkBoxCustumFrequency3CD.CheckedChanged += new System.EventHandler(this.checkBoxCustumFrequency3CD_CheckedChanged);
            // 
            // radioButtonCustomFrequency3Sonde
            // 
            this.radioButtonCustomFrequency3Sonde.AutoSize = true;
            this.radioButtonCustomFrequency3Sonde.Location = new System.Drawing.Point(382, 3);
            this.radioButtonCustomFrequency3Sonde.Name = "radioButtonCustomFrequency3Sonde";
            this.radioButtonCustomFrequency3Sonde.Size = new System.Drawing.Size(56, 17);
            this.radioButtonCustomFrequency3Sonde.TabIndex = 3;
            this.radioButtonCustomFrequency3Sonde.TabStop = true;
            this.radioButtonCustomFrequency3Sonde.Text = "Sonde";
            this.radioButtonCustomFrequency3Sonde.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency3Sonde.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency3Sonde_CheckedChanged);
            // 
            // checkBoxCustomFrequency3Enabled
            // 
            this.checkBoxCustomFrequency3Enabled.AutoSize = true;
            this.checkBoxCustomFrequency3Enabled.Location = new System.Drawing.Point(3, 3);
            this.checkBoxCustomFrequency3Enabled.Name = "checkBoxCustomFrequency3Enabled";
            this.checkBoxCustomFrequency3Enabled.Size = new System.Drawing.Size(101, 17);
            this.checkBoxCustomFrequency3Enabled.TabIndex = 0;
            this.checkBoxCustomFrequency3Enabled.Text = "Click To Enable";
            this.checkBoxCustomFrequency3Enabled.UseVisualStyleBackColor = true;
            this.checkBoxCustomFrequency3Enabled.CheckedChanged += new System.EventHandler(this.checkBoxCustomFrequency3Enabled_CheckedChanged);
            // 
            // radioButtonCustomFrequency3Line
            // 
            this.radioButtonCustomFrequency3Line.AutoSize = true;
            this.radioButtonCustomFrequency3Line.Location = new System.Drawing.Point(320, 3);
            this.radioButtonCustomFrequency3Line.Name = "radioButtonCustomFrequency3Line";
            this.radioButtonCustomFrequency3Line.Size = new System.Drawing.Size(45, 17);
            this.radioButtonCustomFrequency3Line.TabIndex = 2;
            this.radioButtonCustomFrequency3Line.TabStop = true;
            this.radioButtonCustomFrequency3Line.Text = "Line";
            this.radioButtonCustomFrequency3Line.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency3Line.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency3Line_CheckedChanged);
            // 
            // numericUpDownCustomFrequency4
            // 
            this.numericUpDownCustomFrequency4.Location = new System.Drawing.Point(183, 0);
            this.numericUpDownCustomFrequency4.Maximum = new decimal(new int[] {
            679,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency4.Minimum = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency4.Name = "numericUpDownCustomFrequency4";
            this.numericUpDownCustomFrequency4.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownCustomFrequency4.TabIndex = 1;
            this.numericUpDownCustomFrequency4.Value = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency4.ValueChanged += new System.EventHandler(this.numericUpDownCustomFrequency4_ValueChanged);
            // 
            // panelCustomFrequency4
            // 
            this.panelCustomFrequency4.Controls.Add(this.checkBoxCustumFrequency4CD);
            this.panelCustomFrequency4.Controls.Add(this.radioButtonCustomFrequency4Line);
            this.panelCustomFrequency4.Controls.Add(this.checkBoxCustomFrequency4Enabled);
            this.panelCustomFrequency4.Controls.Add(this.numericUpDownCustomFrequency4);
            this.panelCustomFrequency4.Controls.Add(this.radioButtonCustomFrequency4Sonde);
            this.panelCustomFrequency4.Location = new System.Drawing.Point(6, 77);
            this.panelCustomFrequency4.Name = "panelCustomFrequency4";
            this.panelCustomFrequency4.Size = new System.Drawing.Size(497, 21);
            this.panelCustomFrequency4.TabIndex = 3;
            // 
            // checkBoxCustumFrequency4CD
            // 
            this.checkBoxCustumFrequency4CD.AutoSize = true;
            this.checkBoxCustumFrequency4CD.Enabled = false;
            this.checkBoxCustumFrequency4CD.Location = new System.Drawing.Point(444, 2);
            this.checkBoxCustumFrequency4CD.Name = "checkBoxCustumFrequency4CD";
            this.checkBoxCustumFrequency4CD.Size = new System.Drawing.Size(41, 17);
            this.checkBoxCustumFrequency4CD.TabIndex = 6;
            this.checkBoxCustumFrequency4CD.Text = "CD";
            this.checkBoxCustumFrequency4CD.UseVisualStyleBackColor = true;
            this.checkBoxCustumFrequency4CD.CheckedChanged += new System.EventHandler(this.checkBoxCustumFrequency4CD_CheckedChanged);
            // 
            // radioButtonCustomFrequency4Line
            // 
            this.radioButtonCustomFrequency4Line.AutoSize = true;
            this.radioButtonCustomFrequency4Line.Location = new System.Drawing.Point(320, 2);
            this.radioButtonCustomFrequency4Line.Name = "radioButtonCustomFrequency4Line";
            this.radioButtonCustomFrequency4Line.Size = new System.Drawing.Size(45, 17);
            this.radioButtonCustomFrequency4Line.TabIndex = 2;
            this.radioButtonCustomFrequency4Line.TabStop = true;
            this.radioButtonCustomFrequency4Line.Text = "Line";
            this.radioButtonCustomFrequency4Line.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency4Line.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency4Line_CheckedChanged);
            // 
            // checkBoxCustomFrequency4Enabled
            // 
            this.checkBoxCustomFrequency4Enabled.AutoSize = true;
            this.checkBoxCustomFrequency4Enabled.Location = new System.Drawing.Point(3, 2);
            this.checkBoxCustomFrequency4Enabled.Name = "checkBoxCustomFrequency4Enabled";
            this.checkBoxCustomFrequency4Enabled.Size = new System.Drawing.Size(101, 17);
            this.checkBoxCustomFrequency4Enabled.TabIndex = 0;
            this.checkBoxCustomFrequency4Enabled.Text = "Click To Enable";
            this.checkBoxCustomFrequency4Enabled.UseVisualStyleBackColor = true;
            this.checkBoxCustomFrequency4Enabled.CheckedChanged += new System.EventHandler(this.checkBoxCustomFrequency4Enabled_CheckedChanged);
            // 
            // radioButtonCustomFrequency4Sonde
            // 
            this.radioButtonCustomFrequency4Sonde.AutoSize = true;
            this.radioButtonCustomFrequency4Sonde.Location = new System.Drawing.Point(382, 2);
            this.radioButtonCustomFrequency4Sonde.Name = "radioButtonCustomFrequency4Sonde";
            this.radioButtonCustomFrequency4Sonde.Size = new System.Drawing.Size(56, 17);
            this.radioButtonCustomFrequency4Sonde.TabIndex = 3;
            this.radioButtonCustomFrequency4Sonde.TabStop = true;
            this.radioButtonCustomFrequency4Sonde.Text = "Sonde";
            this.radioButtonCustomFrequency4Sonde.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency4Sonde.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency4Sonde_CheckedChanged);
            // 
            // numericUpDownCustomFrequency5
            // 
            this.numericUpDownCustomFrequency5.Location = new System.Drawing.Point(183, 1);
            this.numericUpDownCustomFrequency5.Maximum = new decimal(new int[] {
            679,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency5.Minimum = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency5.Name = "numericUpDownCustomFrequency5";
            this.numericUpDownCustomFrequency5.Size = new System.Drawing.Size(120, 20);
            this.numericUpDownCustomFrequency5.TabIndex = 1;
            this.numericUpDownCustomFrequency5.Value = new decimal(new int[] {
            220,
            0,
            0,
            0});
            this.numericUpDownCustomFrequency5.ValueChanged += new System.EventHandler(this.numericUpDownCustomFrequency5_ValueChanged);
            // 
            // panelCustomFrequency5
            // 
            this.panelCustomFrequency5.Controls.Add(this.checkBoxCustumFrequency5CD);
            this.panelCustomFrequency5.Controls.Add(this.radioButtonCustomFrequency5Sonde);
            this.panelCustomFrequency5.Controls.Add(this.checkBoxCustomFrequency5Enabled);
            this.panelCustomFrequency5.Controls.Add(this.numericUpDownCustomFrequency5);
            this.panelCustomFrequency5.Controls.Add(this.radioButtonCustomFrequency5Line);
            this.panelCustomFrequency5.Location = new System.Drawing.Point(6, 100);
            this.panelCustomFrequency5.Name = "panelCustomFrequency5";
            this.panelCustomFrequency5.Size = new System.Drawing.Size(497, 21);
            this.panelCustomFrequency5.TabIndex = 4;
            // 
            // checkBoxCustumFrequency5CD
            // 
            this.checkBoxCustumFrequency5CD.AutoSize = true;
            this.checkBoxCustumFrequency5CD.Enabled = false;
            this.checkBoxCustumFrequency5CD.Location = new System.Drawing.Point(444, 0);
            this.checkBoxCustumFrequency5CD.Name = "checkBoxCustumFrequency5CD";
            this.checkBoxCustumFrequency5CD.Size = new System.Drawing.Size(41, 17);
            this.checkBoxCustumFrequency5CD.TabIndex = 6;
            this.checkBoxCustumFrequency5CD.Text = "CD";
            this.checkBoxCustumFrequency5CD.UseVisualStyleBackColor = true;
            this.checkBoxCustumFrequency5CD.CheckedChanged += new System.EventHandler(this.checkBoxCustumFrequency5CD_CheckedChanged);
            // 
            // radioButtonCustomFrequency5Sonde
            // 
            this.radioButtonCustomFrequency5Sonde.AutoSize = true;
            this.radioButtonCustomFrequency5Sonde.Location = new System.Drawing.Point(382, 1);
            this.radioButtonCustomFrequency5Sonde.Name = "radioButtonCustomFrequency5Sonde";
            this.radioButtonCustomFrequency5Sonde.Size = new System.Drawing.Size(56, 17);
            this.radioButtonCustomFrequency5Sonde.TabIndex = 3;
            this.radioButtonCustomFrequency5Sonde.TabStop = true;
            this.radioButtonCustomFrequency5Sonde.Text = "Sonde";
            this.radioButtonCustomFrequency5Sonde.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency5Sonde.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency5Sonde_CheckedChanged);
            // 
            // checkBoxCustomFrequency5Enabled
            // 
            this.checkBoxCustomFrequency5Enabled.AutoSize = true;
            this.checkBoxCustomFrequency5Enabled.Location = new System.Drawing.Point(3, 1);
            this.checkBoxCustomFrequency5Enabled.Name = "checkBoxCustomFrequency5Enabled";
            this.checkBoxCustomFrequency5Enabled.Size = new System.Drawing.Size(101, 17);
            this.checkBoxCustomFrequency5Enabled.TabIndex = 0;
            this.checkBoxCustomFrequency5Enabled.Text = "Click To Enable";
            this.checkBoxCustomFrequency5Enabled.UseVisualStyleBackColor = true;
            this.checkBoxCustomFrequency5Enabled.CheckedChanged += new System.EventHandler(this.checkBoxCustomFrequency5Enabled_CheckedChanged);
            // 
            // radioButtonCustomFrequency5Line
            // 
            this.radioButtonCustomFrequency5Line.AutoSize = true;
            this.radioButtonCustomFrequency5Line.Location = new System.Drawing.Point(320, 1);
            this.radioButtonCustomFrequency5Line.Name = "radioButtonCustomFrequency5Line";
            this.radioButtonCustomFrequency5Line.Size = new System.Drawing.Size(45, 17);
            this.radioButtonCustomFrequency5Line.TabIndex = 2;
            this.radioButtonCustomFrequency5Line.TabStop = true;
            this.radioButtonCustomFrequency5Line.Text = "Line";
            this.radioButtonCustomFrequency5Line.UseVisualStyleBackColor = true;
            this.radioButtonCustomFrequency5Line.CheckedChanged += new System.EventHandler(this.radioButtonCustomFrequency5Line_CheckedChanged);
            // 
            // CustomFrequencies
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelCustomFrequency1);
            this.Controls.Add(this.panelCustomFrequency5);
            this.Controls.Add(this.panelCustomFrequency2);
            this.Controls.Add(this.panelCustomFrequency4);
            this.Controls.Add(this.panelCustomFrequency3);
            this.Name = "CustomFrequencies";
            this.Size = new System.Drawing.Size(511, 126);
            this.panelCustomFrequency1.ResumeLayout(false);
            this.panelCustomFrequency1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency1)).EndInit();
            this.panelCustomFrequency5.ResumeLayout(false);
            this.panelCustomFrequency5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency5)).EndInit();
            this.panelCustomFrequency2.ResumeLayout(false);
            this.panelCustomFrequency2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency2)).EndInit();
            this.panelCustomFrequency4.ResumeLayout(false);
            this.panelCustomFrequency4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency4)).EndInit();
            this.panelCustomFrequency3.ResumeLayout(false);
            this.panelCustomFrequency3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownCustomFrequency3)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// InitializeComponent creates this container, and the tooltip is registered with it when
        /// the tooltip is constructed.
        /// </summary>
        private IContainer components;
        /// <summary>
        /// Each row has its own panel. Because a row's two radio buttons share that panel, WinForms
        /// treats them as one group, in which checking one unchecks the other.
        /// </summary>
        private Panel panelCustomFrequency1;
        private CheckBox checkBoxCustomFrequency1Enabled;
        private NumericUpDown numericUpDownCustomFrequency1;
        private RadioButton radioButtonCustomFrequency1Line;
        private RadioButton radioButtonCustomFrequency1Sonde;
        private Panel panelCustomFrequency5;
        private RadioButton radioButtonCustomFrequency5Sonde;
        private CheckBox checkBoxCustomFrequency5Enabled;
        private NumericUpDown numericUpDownCustomFrequency5;
        private RadioButton radioButtonCustomFrequency5Line;
        private Panel panelCustomFrequency2;
        private RadioButton radioButtonCustomFrequency2Sonde;
        private CheckBox checkBoxCustomFrequency2Enabled;
        private NumericUpDown numericUpDownCustomFrequency2;
        private RadioButton radioButtonCustomFrequency2Line;
        private Panel panelCustomFrequency4;
        private RadioButton radioButtonCustomFrequency4Line;
        private CheckBox checkBoxCustomFrequency4Enabled;
        private NumericUpDown numericUpDownCustomFrequency4;
        private RadioButton radioButtonCustomFrequency4Sonde;
        private Panel panelCustomFrequency3;
        private RadioButton radioButtonCustomFrequency3Sonde;
        private CheckBox checkBoxCustomFrequency3Enabled;
        private NumericUpDown numericUpDownCustomFrequency3;
        private RadioButton radioButtonCustomFrequency3Line;
        /// <summary>
        /// One tooltip object serves every widget. SetToolTip on a control replaces that control's
        /// earlier text, which is how UpdateCd updates the value-box hints.
        /// </summary>
        private ToolTip toolTipCustomControl;
        /// <summary>
        /// The designer starts all five CD boxes disabled. They become enabled only when UpdateCd
        /// finds their row in line mode.
        /// </summary>
        private CheckBox checkBoxCustumFrequency1CD;
        private CheckBox checkBoxCustumFrequency5CD;
        private CheckBox checkBoxCustumFrequency2CD;
        private CheckBox checkBoxCustumFrequency4CD;
        private CheckBox checkBoxCustumFrequency3CD;
    }
}
