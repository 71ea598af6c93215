using System.Windows.Forms;

namespace MRXManager.LogRecordControls
{
    /// <summary>
    /// The columns of the program's tables, by table, for code that finds a column's cells by the
    /// column's name.
    /// </summary>
    internal static class DataGridViewManagement
    {
        /// <summary>
        /// The columns of the survey measurement logs table (SurveyMeasurementLogsForm).
        /// </summary>
        internal static class SurveyMeasurementLogs
        {
            /// <summary>
            /// The column of the number of satellites; its name is the table's column's.
            /// </summary>
            internal static DataGridViewColumn NumberOfSatellitesDataGridViewTextBoxColumn { get; } = new DataGridViewTextBoxColumn
            {
                Name = "numberOfSatellitesDataGridViewTextBoxColumn",
                DataPropertyName = "NumberOfSatellites"
            };
        }
    }
}
