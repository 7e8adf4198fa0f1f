/*
 * Background loop that keeps the hardware GPS open and, in live-data mode, passes each position to
 * ITGPSFilter, whose return value sets the next sleep. StartThread launches a loop unless the
 * previous one is still flagged alive. ShutdownThread ends it by setting the exit event that the
 * loop waits on between passes. Both _IsAlive and _Program are cleared when the loop exits.
 */
using System.Threading;
using EvneNex;
using EvneNex.ITGPSTrackingCfg;

namespace NorsaTec.GPS
{
    /// <summary>
    /// Summary description for GPSCollectThread.
    /// </summary>
    /// 
    internal class ITGPSCollectThread
    {
        /// <summary>
        /// Manual-reset, so once set it stays signalled and ends the loop at its next wait until
        /// StartThread resets it.
        /// </summary>
        private ManualResetEvent _ExitEvent = new ManualResetEvent(false);
        Thread _Thread = null;
        bool _IsAlive = false;
        ITProgramCore _Program = null;

        /// <summary>
        ///  Call this function to start up collect thread
        /// </summary>
        public void StartThread(ITProgramCore Program)
        {
            if ((_Thread == null) || (_IsAlive == false))
            {
                _Program = Program;
                // The event is reset before the thread starts so an earlier shutdown signal does
                // not stop the new thread at once, and a shutdown right after this call is kept.
                _ExitEvent.Reset();
                _Thread = new Thread(new ThreadStart(CollectThread));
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

        public void CollectThread()
        {
            // Fallback sleep in milliseconds, used whenever the mode needs no filtering or a pass
            // throws.
            int iWaitInterval = 10000;

            _IsAlive = true;
            ITGPSTrackingCfg gpsTrackingCfg = _Program.gpsTrackingCfg;
            ITGPSFilter gpsFilter = new ITGPSFilter(_Program);

            try
            {
                // WaitOne returns true once the exit event is set, which ends the loop; otherwise
                // it sleeps for the chosen interval and runs another pass.
                do
                {
                    // The running mode is re-read on every pass, so a mode change takes effect at
                    // the next wake-up.
                    if ((gpsTrackingCfg.CollectionMode.RunningValue == ITGPSTrackingCfg.GPSCollectionMode.GPSKeepOpen) || (gpsTrackingCfg.CollectionMode.RunningValue == ITGPSTrackingCfg.GPSCollectionMode.GPSLiveData))
                    {
                        try
                        {
                            ITGPSBase.GPSLocation location = null;

                            if (ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.IsOpen == false)
                            {
                                ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.Open();
                            }

                            if (gpsTrackingCfg.CollectionMode.RunningValue == ITGPSTrackingCfg.GPSCollectionMode.GPSLiveData)
                            {
                                // When no location is returned, the interval from the last
                                // successful filter pass is kept.
                                if (ITHardwareBase.ITHardwareBase.GlobalHardware.GPS.GetLastLocation(out location))
                                {
                                    iWaitInterval = gpsFilter.FilterGPSData(gpsTrackingCfg.FilteringMode.RunningValue, location, _Program.gpsTrackingCfg.CollectUTC.RunningValue);
                                }
                            }
                            else
                            {
                                iWaitInterval = 10000;
                            }
                        }
                        catch 
                        {
                            iWaitInterval = 10000;
                        }                        
                    }
                    else
                    {
                        iWaitInterval = 10000;
                    }
                    
                } while (_ExitEvent.WaitOne(iWaitInterval, false) == false);
            }
            catch { }
            _Program = null;
            _IsAlive = false;
        }        
    }
}
