using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using NorsaTec;

namespace WCE50ClientCore
{
    /// <summary>
    /// Keeps the shell from animating a window as it opens and closes (the zoom of newer Windows Mobile
    /// shells), so the client's dialogs and progress windows appear at once: the window gets the
    /// no-animation extended style. A failure is logged and the window keeps its animation.
    /// </summary>
    class clsStopAnimation
    {
        private const int GWL_EXSTYLE = -20;
        private const int WS_EX_NOANIMATION = 0x04000000;

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern int GetWindowLong(IntPtr hWnd, int nIndex);

        [DllImport("coredll.dll", SetLastError = true)]
        private static extern int SetWindowLong(IntPtr hWnd, int nIndex, int dwNewLong);

        public static void StopAnimation(Form FormToSet)
        {
            try
            {
                IntPtr h = FormToSet.Handle;
                SetWindowLong(h, GWL_EXSTYLE, GetWindowLong(h, GWL_EXSTYLE) | WS_EX_NOANIMATION);
            }
            catch (Exception e)
            {
                ErrorLogging.LogExceptionToFileOnly(e);
            }
        }
    }
}
