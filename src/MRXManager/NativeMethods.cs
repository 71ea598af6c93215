using System;
using System.Runtime.InteropServices;

namespace MRXManager
{
    /// <summary>
    /// The Windows calls MRXManager makes itself: finding the Data Collector's window and sending
    /// it a WM_COPYDATA message.
    /// </summary>
    internal static class NativeMethods
    {
        #region Constants

        /// <summary>
        /// The message that carries a COPYDATASTRUCT to another program's window.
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

        #region External Functions

        [DllImport("user32.dll", CharSet = CharSet.Unicode)]
        internal static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll")]
        internal static extern IntPtr SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        #endregion
    }
}
