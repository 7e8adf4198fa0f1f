/*
 * Drives the scan engine through a background reader thread that sleeps on an auto-reset event.
 * Connect initializes the engine and starts a thread for the new session. EnableScanner(true)
 * applies the stored symbology settings and wakes that thread, which then loops on blocking
 * WaitForScan calls and raises _ScanEvent for each successful read. Disconnect raises the exit
 * flag, wakes the thread and uninitializes the engine. _ReaderThread marks which thread owns the
 * current session, so a thread left from an earlier Connect steps aside.
 */
using System;
using System.Threading;
using System.Windows.Forms;

using MfgBase;

namespace MfgMotorolaNativeWCE50
{
    class MotorolaBarcodeScannerNative : BarcodeScannerBase
	{
        private bool _ScannerEnabled = false;
        private bool _ExitReaderThread = false;

        private ScannerWrapper _Scanner = new ScannerWrapper();
        private AutoResetEvent _mreSignalReaderThread = new AutoResetEvent(false);
        private Thread _ReaderThread = null;
        /// <summary>
        /// _SessionLock guards the session reset in Connect against the cleanup done at the end of
        /// an exiting reader thread.
        /// </summary>
        private readonly object _SessionLock = new object();

        private SymbologyHelpersBase.Symbologies _SpecificSymbology;
        private SymbologySettingsBaseList _SymbologyConfigList = null;

        public override void Connect(object Container, object Components)
        {
            lock (_SessionLock)
            {
                // Clearing the owner first makes any thread left from an earlier session fail its
                // ownership checks and leave on its next wake-up.
                _ReaderThread = null;
                _mreSignalReaderThread.Reset();
                _ScannerEnabled = false;
                _ExitReaderThread = false;
            }

            bool bInitSuccessful = _Scanner.ScanInit();

            if (bInitSuccessful)
            {
                ThreadStart starter = new ThreadStart(WaitForScanThread);
                Thread readerThread = new Thread(starter);
                _ReaderThread = readerThread;
                readerThread.Start();
            }
        }

        public override void Disconnect()
        {
            _ScannerEnabled = false;
            _ExitReaderThread = true;
            // The flags are set before signaling, so the woken thread skips both the scan loop and
            // the sleep and leaves at the loop test.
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
                    // Symbology settings stored by ConfigureScanEngineSymbologies take effect only
                    // here, each time the scanner is enabled.
                    _Scanner.ConfigureScanEngineSymbologies(_SpecificSymbology, _SymbologyConfigList);
                    
                    _mreSignalReaderThread.Set();
                }
            }
        }

        public override void RestartScanner()
        {
            _Scanner.RestartScanning();
            base.RestartScanner();
        }

        public override void ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfigList)
        {
            _SpecificSymbology = SpecificSymbology;
            _SymbologyConfigList = SymbologyConfigList;
        }

        private void WaitForScanThread()
        {
            bool bScanned = false;
            do
            {
                try
                {
                    _mreSignalReaderThread.WaitOne();

                    if (_ReaderThread != Thread.CurrentThread)
                    {
                        // A newer session owns the event; hand the signal on to its thread.
                        _mreSignalReaderThread.Set();
                        break;
                    }

                    // Each WaitForScan call blocks inside the wrapper. Enable state and ownership
                    // are rechecked only between calls.
                    while (_ScannerEnabled && _ReaderThread == Thread.CurrentThread)
                    {
                        string strScan = "";
                        SymbologyHelpersBase.Symbologies CodeType = SymbologyHelpersBase.Symbologies.None;

                        bScanned = _Scanner.WaitForScan(ref strScan, ref CodeType);

                        if (bScanned)
                        {
                            ScanEventArgs scanEventArgs = new ScanEventArgs(strScan, CodeType);
                            if (_ScanEvent != null)
                            {
                                _ScanEvent(scanEventArgs);
                            }
                        }
                    }

                    if (!_ScannerEnabled && !_ExitReaderThread)
                    {
                        Thread.Sleep(10);
                    }
                }
                catch (Exception e)
                {
                    MfgMotorolaNativeWCE50.ErrorLogging.ReportError("ScanInit:" + e.Message);
                }
            } while (!_ExitReaderThread && _ReaderThread == Thread.CurrentThread);
            
            // Only the thread that still owns the session resets the event and flags. This stops a
            // finishing old thread from clearing a newer session's state and leaves the fields
            // ready for a later Connect.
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
	}
}
