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
            // 0x10 is VK_SHIFT, covering either Shift key.
            int state = GetAsyncKeyState(0x10);
            // The high bit of GetAsyncKeyState's result is set while the key is down at call time.
            if ((state & 0x8000) != 0)
            {
                result = true;
            }
            return result;
        }
    }
}
