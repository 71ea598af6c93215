using System;
using System.Runtime.InteropServices;

namespace MRXDataCollector
{
    /// <summary>
    /// The Windows calls and structures by which the Data Collector receives MRXManager's
    /// WM_COPYDATA messages.
    /// </summary>
    internal static class NativeMethods
    {
        #region Constants

        /// <summary>
        /// The message that carries a COPYDATASTRUCT from another program's window.
        /// </summary>
        internal const int WM_COPYDATA = 0x004A;

        /// <summary>
        /// ChangeWindowMessageFilterEx action: let the message through.
        /// </summary>
        internal const uint MSGFLT_ALLOW = 1;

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

        #region External Functions

        /// <summary>
        /// Lets a message from a program of lower rights through to the window.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool ChangeWindowMessageFilterEx(IntPtr hWnd, uint message, uint action, IntPtr pChangeFilterStruct);

        #endregion
    }
}
