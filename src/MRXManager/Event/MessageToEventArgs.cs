/*
 * Event data holding a list of user strings, kept by reference rather than copied.
 */
using System;
using System.Collections.Generic;

namespace MRXManager.Event {
    public class MessageToEventArgs : EventArgs {
        public List<string> mszUsers;

        public MessageToEventArgs(List<string> szUsers) {
            mszUsers = szUsers;
        }
    }
}
