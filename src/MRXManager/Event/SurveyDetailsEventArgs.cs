/*
 * Event data carrying a text string, a flag for deleting data, and a date-time, all set by the
 * constructor.
 */
namespace MRXManager.Event {
    public class SurveyDetailsEventArgs : System.EventArgs {
        public string mszText;
        public bool mbDeleteData;
        public System.DateTime mDateTime;

        public SurveyDetailsEventArgs(string szText, bool bDeleteData, System.DateTime dateTime) {
            mszText = szText;
            mbDeleteData = bDeleteData;
            mDateTime = dateTime;
        }
    }
}
