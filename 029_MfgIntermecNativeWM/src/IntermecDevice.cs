/*
 * Turns off the terminal's scan wedge while the device is in use, and afterwards restores it only
 * if it was enabled to begin with.
 */
using System;
using System.Runtime.InteropServices;

namespace MfgIntermecNativeWM
{
    internal class IntermecDevice : MfgBase.DeviceBase
    {
        #region Members
        private bool _OriginalWedgeState = false;
        #endregion

        #region API Calls
        [DllImport("itc50.dll")]
        private static extern int ITCWedgeIsEnabled(IntPtr lpDevice, ref bool lpIsEnabled);

        [DllImport("itc50.dll")]
        private static extern int ITCWedgeEnable(IntPtr lpDevice);

        [DllImport("itc50.dll")]
        private static extern int ITCWedgeDisable(IntPtr lpDevice);
        #endregion

        #region Public Methods
        /// <summary>
        /// The wedge state must be read before disabling, or the saved value would reflect the
        /// already disabled wedge.
        /// </summary>
        public override void InitializeDevice()
        {
            //remember original wedge state
            ITCWedgeIsEnabled(IntPtr.Zero, ref _OriginalWedgeState);

            //turn off scan wedge
            ITCWedgeDisable(IntPtr.Zero);

            base.InitializeDevice();
        }

        public override void DeinitializeDevice()
        {
            // If InitializeDevice never ran, _OriginalWedgeState stays false and the wedge is left
            // as it is.
            if (_OriginalWedgeState)
            {
                //turn on scan wedge
                ITCWedgeEnable(IntPtr.Zero);
            }

            base.DeinitializeDevice();
        }
        #endregion

    }
}
