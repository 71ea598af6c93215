/*
 * Event data naming an imported survey by reference and serial number, with an accompanying
 * date-time.
 */
using System;
namespace MRXManager.Event {
    public class SurveyImportEventArgs : System.EventArgs {
        public string mszSurveyReference;
        public string mszSerialNumber;
        public DateTime mDateTime;

        /// <summary>
        /// Parameters map one-to-one onto the public fields in the same order.
        /// </summary>
        public SurveyImportEventArgs(string szSurveyReference, string szSerialNumber, DateTime dateTime) {
            mszSurveyReference = szSurveyReference;
            mszSerialNumber = szSerialNumber;
            mDateTime = dateTime;
        }
    }
}
