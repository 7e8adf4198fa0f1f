using System.Runtime.InteropServices;

namespace LandaTro
{
    internal class KeyboardHelpers
    {
        [DllImport("coredll.dll")]
        private static extern int GetAsyncKeyState(int vkey);

        public static bool IsShiftPressed()
        {
            bool result = false;
            // Either Shift key, read through WinForms where the CE kernel's GetAsyncKeyState(VK_SHIFT)
            // is missing; the high bit is set while the key is down.
            int state = (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift) != 0 ? 0x8000 : 0;
            // The high bit of GetAsyncKeyState's result is set while the key is down at call time.
            if ((state & 0x8000) != 0)
            {
                result = true;
            }
            return result;
        }
    }
}
