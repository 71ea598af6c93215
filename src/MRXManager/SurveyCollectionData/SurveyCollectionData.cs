using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace MRXManager.SurveyCollectionData
{
    /// <summary>
    /// The fields of the survey measurement table the user has chosen to see, and their order: the
    /// column visibilities and display indices the field chooser saved.
    /// </summary>
    public class SurveyCollectionData
    {
        #region Fields

        private static readonly SurveyMeasurementLogColumnVisibilities columnVisibilities = SurveyMeasurementLogColumnVisibilities.Default;
        private static readonly SurveyMeasurementLogColumnDisplayIndices columnDisplayIndices = SurveyMeasurementLogColumnDisplayIndices.Default;

        #endregion

        #region Properties

        /// <summary>
        /// The one instance the survey measurement table uses.
        /// </summary>
        public static SurveyCollectionData Instance { get; } = new SurveyCollectionData();

        #endregion

        #region Constructor

        private SurveyCollectionData()
        {
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Fills the list with the names of the visible fields, in display order; the list's
        /// earlier content is replaced.
        /// </summary>
        public void GetVisibleFields(ref List<string> visibleFields)
        {
            visibleFields = GetVisibleFieldsInDisplayOrder().ToList();
        }

        /// <summary>
        /// The name of the visible field shown at the display index; null when fewer fields are
        /// visible.
        /// </summary>
        public string GetNameFromDisplayIndex(int displayIndex)
        {
            return GetVisibleFieldsInDisplayOrder().ElementAtOrDefault(displayIndex);
        }

        #endregion

        #region Private Methods

        private static IEnumerable<string> GetVisibleFieldsInDisplayOrder()
        {
            return columnVisibilities.Properties.Cast<SettingsProperty>()
                                     .Select(property => property.Name)
                                     .Where(name => (bool)columnVisibilities[name])
                                     .OrderBy(name => (int)columnDisplayIndices[name]);
        }

        #endregion
    }
}
