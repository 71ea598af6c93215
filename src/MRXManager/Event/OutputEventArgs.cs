/*
 * Event data carrying one file string in a public field.
 */
namespace MRXManager.Event {
    public class OutputEventArgs : System.EventArgs {
        public string mszFile;

        public OutputEventArgs(string szFile) {
            mszFile = szFile;
        }
    }
}
