/*
 * Holds one low-resolution usage log record as a row object, with DisplayName attributes supplying
 * the captions that data-binding controls show for its columns; its one property with logic stores
 * a true/false flag as display text.
 */
using System;
using System.Windows.Forms;

namespace MRXDataCollector
{
    #region Lowresolution Usage Log Grid

    public class LowresolutionusagelogGrid
    {
        public string Reference { get; set; }

        [System.ComponentModel.DisplayName("Real-Time Clock Date-Time ")]
        public DateTime RealTimeClockDateTime { get; set; }

        [System.ComponentModel.DisplayName("Real-Time Clock Date-Time ")]
        public DateTime localizedRealTimeClockDateTime { get; set; }

        public float Depth { get; set; }

        public float Current { get; set; }

        public int Gain { get; set; }

        [System.ComponentModel.DisplayName("GPS Fix")]
        public string GpsFix { get; set; }

        public float? Longitude { get; set; }

        public float? Latitude { get; set; }

        public string FilePath { get; set; }

        /// <summary>
        /// Stays null until the setter runs, and after that is only ever "Yes" or "No".
        /// </summary>
        private string wasRealTimeClockDateTimeUpdated;

        [System.ComponentModel.DisplayName("Was Real-Time Clock Updated?")]
        public string WasRealTimeClockDateTimeUpdated
        {
            get
            {
                return wasRealTimeClockDateTimeUpdated;
            }
            set
            {
                // Case-insensitive match, so "True" gives "Yes", while "false", "1" or "" give
                // "No"; a null value throws when ToLower is called.
                wasRealTimeClockDateTimeUpdated = string.Equals(value.ToLower(), "true") ? "Yes" : "No";
            }
        }
    }

    #endregion Lowresolution Usage Log Grid
}
