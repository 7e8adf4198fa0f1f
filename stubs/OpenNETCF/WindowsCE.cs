// Stand-in for OpenNETCF.WindowsCE (Smart Device Framework): the power-up notification, raised here when
// the desktop session resumes from suspend.
using Microsoft.Win32;

namespace OpenNETCF.WindowsCE
{
    public delegate void DeviceNotification();

    public static class PowerManagement
    {
        static PowerManagement()
        {
            SystemEvents.PowerModeChanged += (sender, e) =>
            {
                if (e.Mode == PowerModes.Resume && PowerUp != null)
                    PowerUp();
            };
        }

        public static event DeviceNotification PowerUp;
    }
}
