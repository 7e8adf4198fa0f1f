//
// Defines the base class for access to initializing the device, which include the scanner engine.
//

namespace MfgBase
{
    /// <summary>
    /// Both methods are empty, so calling them on this base class leaves the hardware untouched.
    /// </summary>
    public class DeviceBase
    {
        //
        // Occurs when application is starting. Enables all peripherals keeping Scanning OFF.
        // In a typical workflow, this method would be called from "Application.ApplicationInitialize"
        //
        public virtual void InitializeDevice()
        { }

        //
        // Occurs when application is ending. Disables all peripherals.
        // In a typical workflow, this method would be called from "Application.ApplicationEnding"
        //
        public virtual void DeinitializeDevice()
        { }
    }
}
