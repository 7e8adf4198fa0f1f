/*
 * Device base with empty initialize and deinitialize hooks to override.
 */
namespace MfgBase
{
    public class DeviceBase
    {
        public virtual void DeinitializeDevice()
        {
        }

        public virtual void InitializeDevice()
        {
        }
    }
}
