/*
 * Event data pairing the previous and the new MeasurementType values so a handler can compare
 * them.
 */
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.CommonData;

namespace MRXManager.Event {
    public class MeasurementTypeEventArgs : System.EventArgs {
        public MeasurementType mOldMeasurementType;
        public MeasurementType mNewMeasurementType;

        /// <summary>
        /// Arguments go old first, then new; swapping them would reverse the reported change.
        /// </summary>
        public MeasurementTypeEventArgs(MeasurementType oldMeasurementType, MeasurementType newMeasurementType) {
            mOldMeasurementType = oldMeasurementType;
            mNewMeasurementType = newMeasurementType;
        }
    }
}
