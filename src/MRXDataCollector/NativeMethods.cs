using System;
using System.Runtime.InteropServices;

namespace MRXDataCollector
{
    /// <summary>
    /// The Windows message and structure by which the Data Collector receives MRXManager's
    /// WM_COPYDATA messages.
    /// </summary>
    internal static class NativeMethods
    {
        #region Constants

        /// <summary>
        /// The message that carries a COPYDATASTRUCT from another program's window.
        /// </summary>
        internal const int WM_COPYDATA = 0x004A;

        #endregion

        #region Structures

        /// <summary>
        /// The data WM_COPYDATA carries: a number telling what it is, and a block of bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct COPYDATASTRUCT
        {
            public IntPtr dwData;
            public int cbData;
            public IntPtr lpData;
        }

        #endregion
    }
}
