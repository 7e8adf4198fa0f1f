/*
 * Runs a barcode scanner session on a dedicated reader thread that blocks on an auto-reset event.
 * While scanning is enabled, the thread pulls scans from ScannerWrapper and raises the base scan
 * event. Connect resets the shared flags and starts the thread only if ScanInit succeeds.
 * EnableScanner applies the saved symbology settings and wakes the thread, and Disconnect sets the
 * exit flag and wakes it. The thread keeps comparing _ReaderThread with itself, so a thread left
 * over from an earlier session stops instead of reading once Connect has replaced it.
 */
using System;
using System.Threading;

namespace MfgIntermecNativeWM
{
    internal class IntermecBarcodeScannerNative : MfgBase.BarcodeScannerBase
    {
        #region Members
        private ScannerWrapper _Scanner = new ScannerWrapper();
        private bool _ScannerEnabled = false;
        private AutoResetEvent _mreSignalReaderThread = new AutoResetEvent(false);
        private bool _ExitReaderThread = false;
        private Thread _ReaderThread = null;
        /// <summary>
        /// Guards the reset of the session flags so it cannot interleave with a finishing reader
        /// thread that is clearing the same flags.
        /// </summary>
        private readonly object _SessionLock = new object();
        private MfgBase.SymbologyHelpersBase.Symbologies _SpecificSymbology;
        private MfgBase.SymbologySettingsBaseList _SymbologyConfigList;
        #endregion

        #region Public Methods
        public override void Connect(object Container, object Components)
        {
            lock (_SessionLock)
            {
                // Clearing the owner first means any older reader thread, once woken, sees it is
                // no longer current and leaves.
                _ReaderThread = null;
                _mreSignalReaderThread.Reset();
                _ScannerEnabled = false;
                _ExitReaderThread = false;
            }

            bool success = _Scanner.ScanInit();
            if (success)
            {
                ThreadStart ReaderRef = new ThreadStart(WaitForScanThread);
                Thread ScannerThread = new Thread(ReaderRef);
                _ReaderThread = ScannerThread;
                ScannerThread.Start();
            }
        }

        public override void Disconnect()
        {
            // The flags are set before the event so the woken thread sees the exit request and
            // falls out of both loops.
            _ScannerEnabled = false;
            _ExitReaderThread = true;
            _mreSignalReaderThread.Set();

            _Scanner.ScanUninit();
        }

        public override void EnableScanner(bool bEnable)
        {
            if (_Scanner != null)
            {
                _ScannerEnabled = bEnable;
                _Scanner.ScannerEnable(bEnable);
                if (bEnable)
                {
                    // This runs on every enable, so settings changed while disabled take effect
                    // here. Before any ConfigureScanEngineSymbologies call, both fields still hold
                    // their default values.
                    _Scanner.ConfigureScanEngineSymbologies(_SpecificSymbology, _SymbologyConfigList);
                    _mreSignalReaderThread.Set();
                }
            }
        }

        public override void RestartScanner()
        {
            _Scanner.ScannerEnable(true);
            base.RestartScanner();
        }

        public override void ConfigureScanEngineSymbologies(MfgBase.SymbologyHelpersBase.Symbologies SpecificSymbology, MfgBase.SymbologySettingsBaseList SymbologyConfigList)
        {
            //save settings for use when the scanner is enabled
            _SpecificSymbology = SpecificSymbology;
            _SymbologyConfigList = SymbologyConfigList;
        }
        #endregion

        #region Members
        /// <summary>
        /// Scanner reader thread method.  This method waits and processes scan data forever until we 
        /// set the exit flag.  This design avoids starting/stopping the thread.
        /// </summary>
        private void WaitForScanThread()
        {
            bool success = false;

            do
            {
                try
                {
                    //wait forever until we are signaled
                    _mreSignalReaderThread.WaitOne();

                    if (_ReaderThread != Thread.CurrentThread)
                    {
                        // A newer session owns the event; hand the signal on to its thread.
                        _mreSignalReaderThread.Set();
                        break;
                    }

                    // Both checks are repeated for each scan. Disabling stops reading once the
                    // current WaitForScan returns, and a newer Connect stops this thread from
                    // raising events.
                    while (_ScannerEnabled && _ReaderThread == Thread.CurrentThread)
                    {
                        //read string from scanner
                        string strScanData = "";
                        MfgBase.SymbologyHelpersBase.Symbologies Symbology = MfgBase.SymbologyHelpersBase.Symbologies.Any;

                        success = _Scanner.WaitForScan(ref strScanData, ref Symbology);

                        if (success)
                        {
                            MfgBase.BarcodeScannerBase.ScanEventArgs ScanArgs = new MfgBase.BarcodeScannerBase.ScanEventArgs(strScanData, Symbology);
                            if (_ScanEvent != null)
                            {
                                _ScanEvent(ScanArgs);
                            }
                        }
                    }

                    if (!_ScannerEnabled && !_ExitReaderThread)
                    {
                        //we need a small sleep period to keep this thread from monopolizing the CPU
                        Thread.Sleep(10);
                    }
                }
                catch (System.Exception exc)
                {
                    ErrorLogging.ReportError("ScanInit:" + exc.Message);
                }

            } while (_ExitReaderThread != true && _ReaderThread == Thread.CurrentThread);

            // Only the thread that still owns the session clears the event and flags, so a stale
            // thread exiting late cannot undo state set up by a newer Connect.
            lock (_SessionLock)
            {
                if (_ReaderThread == Thread.CurrentThread)
                {
                    _mreSignalReaderThread.Reset();
                    _ScannerEnabled = false;
                    _ExitReaderThread = false;
                }
            }
        }
        #endregion
    }
}
