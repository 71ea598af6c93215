using System.ComponentModel;

namespace Rentadex.Bellelor.Desktop.WinForms.Kml
{
    /// <summary>
    /// A placemark descriptor field together with whether the user has chosen to show it. A
    /// change of <see cref="IsSelected"/> raises <see cref="PropertyChanged"/> with the property
    /// name "IsSelected", which both the KML options dialog and the owner of the visibility
    /// settings listen to.
    /// </summary>
    public class SelectablePlacemarkDescriptorField : INotifyPropertyChanged
    {
        #region Private Class Member Variables

        private bool isSelected;

        #endregion

        #region Public Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Public Properties

        public PlacemarkDescriptorField Field { get; }

        /// <summary>
        /// The chart the field is drawn as, or null when it is written as text.
        /// </summary>
        public ChartType? ChartType { get; }

        /// <summary>
        /// Setting the value it already has raises nothing.
        /// </summary>
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }

            set
            {
                if (this.isSelected != value)
                {
                    this.isSelected = value;

                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.IsSelected)));
                }
            }
        }

        #endregion

        #region Public Constructors

        public SelectablePlacemarkDescriptorField(PlacemarkDescriptorField field, ChartType? chartType, bool isSelected)
        {
            this.Field = field;
            this.ChartType = chartType;
            this.isSelected = isSelected;
        }

        #endregion
    }
}
