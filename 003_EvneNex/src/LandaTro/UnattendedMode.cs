using System.Runtime.InteropServices; 

namespace LandaTro
{
    class UnattendedMode
    {
        // The CE power manager's calls: a desktop has no unattended mode and no CE idle timer, so
        // here they do nothing.
        static bool PowerPolicyNotify(int dwMessage, int dwData) { return true; }

        public static void SystemIdleTimerReset() { }

        private enum PPN_Message : int
        {
            PPN_REEVALUATESTATE = 0x00000001,
            PPN_POWERCHANGE = 0x00000002,
            PPN_SUSPENDKEYPRESSED = 0x00000004,
            PPN_SUSPENDKEYRELEASED = 0x00000005,
            PPN_APPBUTTONPRESSED = 0x00000006,
            PPN_POWERBUTTONPRESSED = 0x00000004,
            PPN_UNATTENDEDMODE = 0x00000003,
            PPN_OEMBASE = 0x00010000
        }

        public static void SetUnattendedMode(bool Unattended)
        {
            // A nonzero dwData asks the power manager to enter unattended mode and 0 asks it to
            // leave; the result is ignored.
            PowerPolicyNotify((int)PPN_Message.PPN_UNATTENDEDMODE, (Unattended == true) ? 1 : 0);
        }    
    }
}
