/*
 * Stands in for device hardware when a program runs inside the desktop simulator. Status queries
 * for battery, cradle, WiFi and phone network return public fields that other code can change,
 * trace and break requests go to the script debugger, and data-change notices are passed on to the
 * main designer form. The constructor sets defaults, names the device, takes this machine's first
 * IPv4 address as the server address and connects the scanners before any program runs. Exiting
 * the program disconnects the scanner and asks the hosting simulator form to close.
 */
using System.Linq;
using System.Windows.Forms;
using System.Net;
using System.Net.Sockets;
using EvneNex;
using VeldeZo;
using VeldeZo.ZXingScanner;
using VeldeZo.ImageCapture;
using LandaTro.ucCollectData;


namespace ValsaRio
{
    class ITHardwareSimulator : ITHardwarePC
    {
        /// <summary>
        /// The status overrides below return these fields as they are, and nothing here clamps
        /// them, so values outside a device's usual range pass straight through.
        /// </summary>
        public int SimulatorBatteryLevel;
        /// <summary>
        /// The constructor leaves this at false, so the simulated device starts out of its cradle.
        /// </summary>
        public bool SimulatorCradled;
        public bool SimulatorIsAssociated;
        public int SimulatorWiFiSignalStrength;
        public bool SimulatorIsRegistered;
        public int SimulatorPhoneSignalStrength;

        public ITHardwareSimulator( string strITBDirectory ) : base( strITBDirectory )
        {
            SimulatorBatteryLevel = 100;
            SimulatorIsAssociated = true;
            SimulatorWiFiSignalStrength = 90;
            SimulatorIsRegistered = true;
            SimulatorPhoneSignalStrength = 90;
            
            DeviceAlias = "SIMULATOR";
            DeviceAlias_Config = DeviceAlias;
            // Takes the first IPv4 address of this machine's host entry; the null-conditional
            // chain gives null rather than throwing when none is found.
            OMNIServerAddress_Config = Dns.GetHostEntry(Dns.GetHostName())?.AddressList?.Where(a => a.AddressFamily == AddressFamily.InterNetwork)?.FirstOrDefault()?.ToString();

            HardwareScanner = new SimulatorScanner();
            // Both scanners are connected with null arguments here, so they are ready before a
            // running program asks to scan.
            HardwareScanner.Connect(null, null);

            ZXingScanner = new ZXingScanner();
            ZXingScanner.Connect(null, null);

            CameraImageCapture = new CameraImageCapture();
        }

        /// <summary>
        /// Always returns 1; with no debugger attached, the trace text is dropped.
        /// </summary>
        internal override int NotifyTrace(TalnoVik.TalnoVikDebug Debugger, int iLine, string strText)
        {
            if (Debugger != null)   
                Debugger.AddOutputMessage(strText, Debugger.CurrentProperty, iLine, TalnoVik.TalnoVikDebug.OutputLogLevel.Info);

            return 1;
        }

        internal override int NotifyBreak(TalnoVik.TalnoVikDebug Debugger)
        {
            if ( Debugger != null )
                Debugger.Pause();

            return 1;
        }

        /// <summary>
        /// The scanner is disconnected only when the program's container is a ucCollectData, and
        /// the simulator form is closed only when that control's parent is a frmSimulator; 1 is
        /// returned in every case.
        /// </summary>
        internal override int ExitProgram(ITProgramCore Program, bool bRestartProgram = false)
        {
            ucCollectData ucCol = Program.Container as ucCollectData;
            if ( ucCol != null )
            {
                HardwareScanner.Disconnect();

                //
                // Notify the simulator form to close.
                //
                frmSimulator fSim = ucCol.ParentForm as frmSimulator;
                if ( fSim != null )
                    fSim.CloseSimulator( );
            }
            
            return 1;
        }

        internal override int BatteryLevel()
        {
            return SimulatorBatteryLevel;
        }

        internal override bool Cradled()
        {
            return SimulatorCradled;
        }

        internal override bool IsAssociated( ITProgramCore Program )
        {
            return SimulatorIsAssociated;
        }

        internal override int GetWiFiSignalStrength( ITProgramCore Program )
        {
            return SimulatorWiFiSignalStrength;
        }

        internal override bool IsGSMRegistered( ITProgramCore Program )
        {
            return SimulatorIsRegistered;
        }

        internal override int GetGSMSignalStrength( ITProgramCore Program )
        {
            return SimulatorPhoneSignalStrength;
        }

        /// <summary>
        /// Each of these notices is ignored while GlobalCore.MainForm is null, so notices sent
        /// before the main form exists are lost.
        /// </summary>
        internal override void CollectedDataUpdated()
        {
            if ( GlobalCore.MainForm != null )
            {
                GlobalCore.MainForm.CollectedDataUpdated();
            }
        }

        internal override void ValidationFileUpdated( string strValFile )
        {
            if ( GlobalCore.MainForm != null )
            {
                GlobalCore.MainForm.ValidationFileUpdated( strValFile );
            }
        }

        internal override void ScriptTableUpdated( string strTableName )
        {
            if ( GlobalCore.MainForm != null )
            {
                GlobalCore.MainForm.ScriptTableUpdated( strTableName );
            }
        }

        internal override void ScriptListUpdated( string strListName )
        {
            if ( GlobalCore.MainForm != null )
            {
                GlobalCore.MainForm.ScriptListUpdated( strListName );
            }
        }
    }
}
