using System;
using System.ComponentModel;
using System.Windows.Forms;
using Rentadex.Bellelor.EventArguments;

namespace Rentadex.Bellelor.Desktop.WinForms
{
    /// <summary>
    /// A whole number chosen either with a track bar or with the numeric box beside it, followed
    /// by a label holding its unit symbol. The two inputs always show the same value.
    /// </summary>
    /// <remarks>
    /// <see cref="ValueChanged"/> is not an <see cref="EventHandler"/>, so a "Value" data binding
    /// does not notice a change by itself: a handler of <see cref="ValueChanged"/> calls
    /// <see cref="DataBindingHelper.UpdateLabelledNumericUpDownTrackBarValueBindingSource"/> to write
    /// the value to the data source.
    /// </remarks>
    public partial class LabelledNumericUpDownTrackBar : UserControl
    {
        #region Private Class Member Variables

        private int mValue;
        private string mSymbol;
        private string mSingularSymbol;

        /// <summary>
        /// True while this control itself moves the track bar or the numeric box, so their own
        /// change events are not taken for user input.
        /// </summary>
        private bool mIsSynchronizing;

        #endregion

        #region Public Events

        /// <summary>
        /// Raised once for each change of <see cref="Value"/>, whether it came from the track bar,
        /// the numeric box, the <see cref="Value"/> setter or a narrowed range.
        /// </summary>
        public event PropertyChangedEventArgs<int>.PropertyChangedEvent ValueChanged;

        #endregion

        #region Public Properties

        /// <summary>
        /// A value outside <see cref="Minimum"/>..<see cref="Maximum"/> is moved to the nearer
        /// limit. Designer code adds the "Value" binding before it sets the range, and a binding
        /// that pushes its value at once (as under Mono) would otherwise fail on a saved value
        /// above the default maximum of 100; the designer sets the value again once the range is
        /// in place.
        /// </summary>
        [Bindable(true)]
        public int Value
        {
            get
            {
                return this.mValue;
            }

            set
            {
                this.SetValue(System.Math.Min(System.Math.Max(value, this.Minimum), this.Maximum));
            }
        }

        /// <summary>
        /// Raising the minimum above the value moves the value up to it, and raising it above the
        /// maximum moves the maximum up too.
        /// </summary>
        public int Minimum
        {
            get
            {
                return this.mTrackBar.Minimum;
            }

            set
            {
                this.mIsSynchronizing = true;
                this.mNumericUpDown.Minimum = value;
                this.mTrackBar.Minimum = value;
                this.mIsSynchronizing = false;

                this.SetValue(this.mTrackBar.Value);
            }
        }

        /// <summary>
        /// Lowering the maximum below the value moves the value down to it, and lowering it below
        /// the minimum moves the minimum down too.
        /// </summary>
        public int Maximum
        {
            get
            {
                return this.mTrackBar.Maximum;
            }

            set
            {
                this.mIsSynchronizing = true;
                this.mNumericUpDown.Maximum = value;
                this.mTrackBar.Maximum = value;
                this.mIsSynchronizing = false;

                this.SetValue(this.mTrackBar.Value);
            }
        }

        /// <summary>
        /// The step of the arrow keys on the track bar and of the numeric box's arrows.
        /// </summary>
        public int SmallChange
        {
            get
            {
                return this.mTrackBar.SmallChange;
            }

            set
            {
                this.mTrackBar.SmallChange = value;
                this.mNumericUpDown.Increment = value;
            }
        }

        /// <summary>
        /// The step of Page Up, Page Down and a click on the track beside the slider.
        /// </summary>
        public int LargeChange
        {
            get
            {
                return this.mTrackBar.LargeChange;
            }

            set
            {
                this.mTrackBar.LargeChange = value;
            }
        }

        public int TickFrequency
        {
            get
            {
                return this.mTrackBar.TickFrequency;
            }

            set
            {
                this.mTrackBar.TickFrequency = value;
            }
        }

        /// <summary>
        /// The unit written after the value, for example "%" or " Logs". Null shows no unit.
        /// </summary>
        public string Symbol
        {
            get
            {
                return this.mSymbol;
            }

            set
            {
                this.mSymbol = value;
                this.UpdateSymbolLabel();
            }
        }

        /// <summary>
        /// The unit written instead of <see cref="Symbol"/> while the value is 1, for example
        /// " Log". Null uses <see cref="Symbol"/> for 1 as well.
        /// </summary>
        public string SingularSymbol
        {
            get
            {
                return this.mSingularSymbol;
            }

            set
            {
                this.mSingularSymbol = value;
                this.UpdateSymbolLabel();
            }
        }

        #endregion

        #region Public Constructors

        public LabelledNumericUpDownTrackBar()
        {
            this.InitializeComponent();

            this.mValue = this.mTrackBar.Value;
            this.UpdateSymbolLabel();
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Moves both inputs to <paramref name="value"/>, which must lie in their range, and
        /// raises <see cref="ValueChanged"/> if the value is new.
        /// </summary>
        private void SetValue(int value)
        {
            if (value == this.mValue)
            {
                return;
            }

            int oldValue = this.mValue;

            this.mValue = value;

            this.mIsSynchronizing = true;
            this.mTrackBar.Value = value;
            this.mNumericUpDown.Value = value;
            this.mIsSynchronizing = false;

            this.UpdateSymbolLabel();

            this.ValueChanged?.Invoke(this, new PropertyChangedEventArgs<int>(oldValue, value));
        }

        private void UpdateSymbolLabel()
        {
            this.mSymbolLabel.Text = this.mValue == 1 && this.mSingularSymbol != null ? this.mSingularSymbol : this.mSymbol;
        }

        #endregion

        #region Event Handlers

        private void MTrackBar_ValueChanged(object sender, EventArgs e)
        {
            if (!this.mIsSynchronizing)
            {
                this.SetValue(this.mTrackBar.Value);
            }
        }

        private void MNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.mIsSynchronizing)
            {
                this.SetValue((int)this.mNumericUpDown.Value);
            }
        }

        #endregion
    }
}
