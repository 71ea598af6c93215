/*
 * Event data holding one flag, mbRelativeToPreviousPoint, which the constructor sets.
 */
namespace MRXManager.Event {
    public class GpsDistanceEventArgs : System.EventArgs {
        public bool mbRelativeToPreviousPoint;

        public GpsDistanceEventArgs(bool bRelativeToPreviousPoint) {
            mbRelativeToPreviousPoint = bRelativeToPreviousPoint;
        }
    }
}
