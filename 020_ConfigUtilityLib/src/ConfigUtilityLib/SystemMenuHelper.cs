using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ConfigUtilityLib
{
    /// <summary>
    /// Adds "Select Skin..." to a form's system menu and opens frmSkin when it is chosen. The form hands on its
    /// handle from OnHandleCreated and every message from WndProc.
    /// </summary>
    public class SystemMenuHelper
    {
        private const int WM_SYSCOMMAND = 0x0112;
        private const int MF_STRING = 0x0000;
        private const int MF_SEPARATOR = 0x0800;
        /// <summary>
        /// System command IDs below 0xF000 are free for the application.
        /// </summary>
        private const int IDM_SELECTSKIN = 0x1000;

        [DllImport("user32.dll")]
        private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern bool AppendMenu(IntPtr hMenu, int uFlags, int uIDNewItem, string lpNewItem);

        private IntPtr _hWnd = IntPtr.Zero;

        public void OnHandleCreated(EventArgs e, IntPtr hWnd)
        {
            _hWnd = hWnd;
            // Where the window has no system menu of its own to extend, the form simply goes without the item.
            try
            {
                IntPtr hSysMenu = GetSystemMenu(hWnd, false);
                AppendMenu(hSysMenu, MF_SEPARATOR, 0, string.Empty);
                AppendMenu(hSysMenu, MF_STRING, IDM_SELECTSKIN, "Select Skin...");
            }
            catch { }
        }

        public void WndProc(ref Message m)
        {
            if (m.Msg == WM_SYSCOMMAND && m.WParam.ToInt64() == IDM_SELECTSKIN)
            {
                using (frmSkin form = new frmSkin())
                {
                    form.ShowDialog(Control.FromHandle(_hWnd));
                }
            }
        }
    }
}
