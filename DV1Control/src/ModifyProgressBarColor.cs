using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DV1_Control
{
    public static class ModifyProgressBarColor
    {
        [DllImport("user32.dll")]
        static extern IntPtr SendMessage(IntPtr hWnd, int msg, IntPtr wp, IntPtr lp);

        /// <summary>
        /// Sets the bar colour through PBM_SETSTATE: 1 is normal (green), 2 is error (red) and 3
        /// is paused (yellow).
        /// </summary>
        public static void SetState(this ProgressBar pBar, int state)
        {
            SendMessage(pBar.Handle, 1040, (IntPtr)state, IntPtr.Zero);
        }
    }
}
