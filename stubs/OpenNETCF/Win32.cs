// Stand-in for OpenNETCF.Win32 (Smart Device Framework): the window calls that the CE clients make on their
// own forms, done on the open WinForms forms (a window is found by its title among Application.OpenForms;
// its style is read and set through the form's border style).
using System;
using System.Windows.Forms;

namespace OpenNETCF.Win32
{
    public enum GWL : int
    {
        STYLE = -16,
    }

    [Flags]
    public enum WS : uint
    {
        BORDER = 0x00800000,
        CAPTION = 0x00C00000,
    }

    [Flags]
    public enum SWP : int
    {
        SHOWWINDOW = 0x0040,
    }

    public enum WM : int
    {
        SETTINGCHANGE = 0x001A,
    }

    public static class Win32Window
    {
        public static IntPtr FindWindow(string className, string windowName)
        {
            foreach (Form form in Application.OpenForms)
            {
                if (className == null && form.Text == windowName)
                    return form.Handle;
            }
            return IntPtr.Zero;
        }

        public static int GetWindowLong(IntPtr hWnd, GWL nIndex)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            if (form == null || form.FormBorderStyle == FormBorderStyle.None)
                return 0;
            return (int)WS.CAPTION;
        }

        public static void SetWindowLong(IntPtr hWnd, GWL nIndex, int dwNewLong)
        {
            Form form = Control.FromHandle(hWnd) as Form;
            if (form != null)
                form.FormBorderStyle = (dwNewLong & (int)WS.BORDER) != 0 ? FormBorderStyle.FixedSingle : FormBorderStyle.None;
        }

        public static void SetWindowPos(IntPtr hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, SWP uFlags)
        {
            Control control = Control.FromHandle(hWnd);
            if (control != null)
            {
                control.Bounds = new System.Drawing.Rectangle(x, y, cx, cy);
                if ((uFlags & SWP.SHOWWINDOW) != 0)
                    control.Show();
            }
        }

        public static void EnableWindow(IntPtr hWnd, bool bEnable)
        {
            Control control = Control.FromHandle(hWnd);
            if (control != null)
                control.Enabled = bEnable;
        }
    }
}
