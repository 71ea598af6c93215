/*
 * Carries one text string for an event in a public field.
 */
using System;

namespace MRXManager.Event {
    public class FilterEventArgs : EventArgs {
        public string mszText;

        public FilterEventArgs(string szText) {
            mszText = szText;
        }
    }
}
