/*
 * Background loop that asks the hardware's OmniClient to send collected GPS tracking data every
 * SendInterval seconds. While the interval is zero or less, it checks again each minute.
 * StartThread and ShutdownThread share the exit event and alive flag in the same way as the
 * collect thread.
 */
using System.Threading;
using EvneNex;
using EvneNex.ITGPSTrackingCfg;

namespace NorsaTec.GPS
{
    /// <summary>
    /// Summary description for GPSSendThread.
    /// </summary>
    /// 
    internal class ITGPSSendThread
    {
        private ManualResetEvent _ExitEvent = new ManualResetEvent(false);
        Thread _Thread = null;
        bool _IsAlive = false;
        ITProgramCore _Program = null;


        /// <summary>
        ///  Call this function to start up send thread
        /// </summary>
        public void StartThread(ITProgramCore Program)
        {
            if ((_Thread == null) || (_IsAlive == false))
            {
                _Program = Program;
                _ExitEvent.Reset();
                _Thread = new Thread(new ThreadStart(SendThread));
                _Thread.Start();
            }
        }

        /// <summary>
        ///  Call this function to tell the thread to quit
        /// </summary>
        public void ShutdownThread()
        {
            _ExitEvent.Set();
        }

        public void SendThread()
        {
            int iWaitInterval = 1000;

            _IsAlive = true;
            ITGPSTrackingCfg gpsTrackingCfg = _Program.gpsTrackingCfg;

            try
            {
                do
                {
                    if (gpsTrackingCfg.SendInterval.RunningValue > 0)
                    {
                        // SendInterval is in seconds, so a value of 30 gives a 30000 ms wait after
                        // each send attempt.
                        iWaitInterval = (gpsTrackingCfg.SendInterval.RunningValue * 1000);

                        try
                        {
                            // Without a client nothing is sent, but the configured interval is
                            // still used.
                            if (ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient != null)
                            {
                                // Send failures are swallowed so the loop keeps its schedule.
                                ITHardwareBase.ITHardwareBase.GlobalHardware.OmniClient.SendGPSTrackingData(_Program, _Program.sProgramFullPath);
                            }
                        }
                        catch { }
                    }
                    else
                    {
                        // With the interval disabled, the loop polls once a minute so that
                        // enabling it later takes effect.
                        iWaitInterval = 60000;
                    }                    

                } while (_ExitEvent.WaitOne(iWaitInterval, false) == false);
            }
            catch { }
            _Program = null;
            _IsAlive = false;
        }
    }
}
