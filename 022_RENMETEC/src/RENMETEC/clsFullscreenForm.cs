/*
 * Changes how the Windows CE shell's taskbar, SIP button and Start icon appear around a form, and
 * how the form is sized for each screen mode. Both methods find the taskbar window by its class
 * name "HHTaskBar" and pass combinations of the SHFS show/hide flags to SHFullScreen for the
 * form's handle. SetTaskBarStartBarState follows the global hardware Fullscreen flag, while
 * SetFormFullscreen takes an explicit mode and also resets the form's border, window state, size
 * and menu. Exceptions are logged through ErrorLogging and not rethrown.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using OpenNETCF.Win32;
using NorsaTec;

namespace RENMETEC
{
    /// <summary>
    /// Holds only static members, so it is used without creating an instance.
    /// </summary>
    class clsFullscreenForm
    {
        /// <summary>
        /// http://www.pocketpcdn.com/articles/transparent_taskbar.html
        /// SHFullScreen(Form1.Handle, FullScreenEntireScreen);     // Full screen
        /// SHFullScreen(Form1.Handle, ForceTaskBar);               // Normal
        /// SHFullScreen(Form1.Handle, ForceFullScreen);            // Just the caption
        /// </summary>

        #region Constants

        private const uint SHFS_SHOWTASKBAR = 0x0001;
        /// <summary>
        /// The flags come in show/hide pairs for the taskbar, SIP button and Start icon; one flag
        /// of each pair is ORed into the state passed to SHFullScreen.
        /// </summary>
        private const uint SHFS_HIDETASKBAR = 0x0002;
        private const uint SHFS_SHOWSIPBUTTON = 0x0004;
        private const uint SHFS_HIDESIPBUTTON = 0x0008;
        private const uint SHFS_SHOWSTARTICON = 0x0010;
        private const uint SHFS_HIDESTARTICON = 0x0020;

        #endregion

        /// <summary>
        /// Shell call that applies the combined SHFS state to the window whose handle is given.
        /// </summary>
        [DllImport("aygshell.dll")]
        static extern uint SHFullScreen(IntPtr hwndRequester, uint dwState);

        [DllImport("coredll.dll", SetLastError = true)]
        internal static extern bool ShowWindow(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// This sets the state of the Windows taskbar while a form is running so this should be run
        /// after a form loads.
        /// </summary>
        /// <param name="FormToSet">Form</param>
        public static void SetTaskBarStartBarState(Form FormToSet)
        {
            try
            {
                // A zero handle means no taskbar window was found, and enabling it is skipped; the
                // SHFullScreen call below still runs.
                IntPtr h = Win32Window.FindWindow("HHTaskBar", null);

                if (!h.Equals(IntPtr.Zero))
                {
                    // The taskbar accepts input only when the hardware is not in fullscreen mode.
                    Win32Window.EnableWindow(h, !NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.Fullscreen);
                }

                uint iValue = 0;

                // The SIP button is hidden in both cases; only the Start icon depends on
                // fullscreen. With Fullscreen set, iValue = 0x0008 | 0x0020 = 0x0028.
                if (NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.Fullscreen)
                {
                    iValue = SHFS_HIDESIPBUTTON | SHFS_HIDESTARTICON;
                }
                else
                {
                    iValue = SHFS_HIDESIPBUTTON | SHFS_SHOWSTARTICON;
                }

                SHFullScreen(FormToSet.Handle, iValue);
            }
            catch(Exception e)
            {
                ErrorLogging.LogException(e);
            }
        }

        /// <summary>
        /// Sets the fullscreen mode of the Start/Task bar in WM based upon the UI form mode.
        /// </summary>
        /// <param name="FormToSet"></param>
        public static void SetFormFullscreen(EvneNex.ITGlobalEnums.FullScreenMode Mode, Form FormToSet)
        {
            try
            {
                // When the taskbar window is missing, every shell call in the switch is skipped,
                // but the form sizing below still applies.
                IntPtr h = Win32Window.FindWindow("HHTaskBar", null);

                if (!h.Equals(IntPtr.Zero))             
                {
                    switch (Mode)
                    {
                        // Normal is the only mode that re-enables the taskbar; CaptionOnly leaves
                        // its enabled state as it was, and DisabledBars shows it but disables it.
                        case EvneNex.ITGlobalEnums.FullScreenMode.Normal:
                            ShowWindow(h, 5);

                            Win32Window.EnableWindow(h, true);

                            SHFullScreen(FormToSet.Handle, SHFS_SHOWTASKBAR | SHFS_SHOWSIPBUTTON | SHFS_SHOWSTARTICON);
                            break;

                        case EvneNex.ITGlobalEnums.FullScreenMode.CaptionOnly:
                            ShowWindow(h, 5);

                            SHFullScreen(FormToSet.Handle, SHFS_SHOWTASKBAR | SHFS_HIDESIPBUTTON | SHFS_HIDESTARTICON);
                            break;

                        case EvneNex.ITGlobalEnums.FullScreenMode.DisabledBars:
                            ShowWindow(h, 5);  

                            Win32Window.EnableWindow(h, false);

                            SHFullScreen(FormToSet.Handle, SHFS_HIDETASKBAR | SHFS_HIDESIPBUTTON | SHFS_HIDESTARTICON);
                            break;

                        // Fullscreen is the only mode that passes a different show value to
                        // ShowWindow from the other modes.
                        case EvneNex.ITGlobalEnums.FullScreenMode.Fullscreen:
                            ShowWindow(h, 0);

                            SHFullScreen(FormToSet.Handle, SHFS_HIDETASKBAR | SHFS_HIDESIPBUTTON | SHFS_HIDESTARTICON);
                            break;
                    }
                }

                // Fullscreen and CaptionOnly size the form to the full screen bounds and remove
                // its menu; they differ only in the border style.
                if (Mode == EvneNex.ITGlobalEnums.FullScreenMode.Fullscreen)
                {
                    FormToSet.FormBorderStyle = FormBorderStyle.None;
                    FormToSet.WindowState = FormWindowState.Maximized;
                    FormToSet.Height = Screen.PrimaryScreen.Bounds.Height;
                    FormToSet.Width = Screen.PrimaryScreen.Bounds.Width;
                    FormToSet.Menu = null;
                }
                else if (Mode == EvneNex.ITGlobalEnums.FullScreenMode.CaptionOnly)
                {
                    FormToSet.FormBorderStyle = FormBorderStyle.FixedSingle;
                    FormToSet.WindowState = FormWindowState.Maximized;
                    FormToSet.Height = Screen.PrimaryScreen.Bounds.Height;
                    FormToSet.Width = Screen.PrimaryScreen.Bounds.Width;
                    FormToSet.Menu = null;
                }
                else
                {
                    // Normal, DisabledBars and any other mode value get a windowed form sized to
                    // the working area, which excludes the taskbar.
                    FormToSet.FormBorderStyle = FormBorderStyle.FixedSingle;
                    FormToSet.WindowState = FormWindowState.Normal;
                    // The menu is set before the size: a new menu keeps the old client size
                    // (Mono's WinForms), which would undo the size set here.
                    FormToSet.Menu = new MainMenu();
                    FormToSet.Height = Screen.PrimaryScreen.WorkingArea.Height;
                    FormToSet.Width = Screen.PrimaryScreen.WorkingArea.Width;
                }
            }
            catch(Exception e)
            {
                ErrorLogging.LogException(e);
            }
        }
    }
}
