using System.Collections.Generic;

using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.MRXSurveyData;

namespace MRXManager.MRXData
{
    /// <summary>
    /// What the survey measurement log threads of the older locators share: the logs read from the
    /// locator's EEPROM and the outcome of the last read.
    /// </summary>
    public class SurveyData
    {
        #region Properties

        /// <summary>
        /// The one instance the survey measurement log threads share.
        /// </summary>
        public static SurveyData Instance { get; } = new SurveyData();

        /// <summary>
        /// The logs read from the locator, in the order they were read.
        /// </summary>
        public List<UnitSurveyData> UnitSurveyData { get; } = new List<UnitSurveyData>();

        /// <summary>
        /// True when the last read worked.
        /// </summary>
        public bool Status { get; set; }

        #endregion

        #region Constructor

        private SurveyData()
        {
        }

        #endregion
    }
}
