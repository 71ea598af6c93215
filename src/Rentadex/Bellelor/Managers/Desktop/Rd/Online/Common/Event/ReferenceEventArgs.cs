/*
 * Event arguments carrying one reference string in the public field mszReference.
 */
using System;

namespace Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.Event
{
    public class ReferenceEventArgs : EventArgs
    {
        public string mszReference;
        public ReferenceEventArgs(string szReference)
        {
            mszReference = szReference;
        }
    }
}
