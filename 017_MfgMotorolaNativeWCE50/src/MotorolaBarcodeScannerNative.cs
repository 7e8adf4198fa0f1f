/*
 * Runs a background thread that waits on the native scanner and raises the base class's scan event
 * for each decoded read. Connect initializes the scanner and starts the thread.
 * EnableScanner(true) applies the stored symbology settings and signals the thread to start
 * reading. Disconnect sets the exit flag, wakes the thread and uninitializes the scanner. The
 * thread compares itself with _ReaderThread, so a thread left from an earlier Connect passes the
 * signal on and stops instead of reading alongside the new one.
 */
namespace MfgMotorolaNativeWCE50
{
    using System;
    using System.Threading;
    using MfgBase;

    internal class MotorolaBarcodeScannerNative : BarcodeScannerBase
    {
        private ScannerWrapper _Scanner = new ScannerWrapper();
        /// <summary>
        /// Each Set releases one waiting thread and then resets, which is why a stale thread must
        /// Set again to pass a signal on.
        /// </summary>
        private AutoResetEvent _mreSignalReaderThread = new AutoResetEvent(false);
        private Thread _ReaderThread = null;
        private readonly object _SessionLock = new object();
        private bool _ScannerEnabled = false;
        private bool _ExitReaderThread = false;
        private SymbologyHelpersBase.Symbologies _SpecificSymbology;
        private SymbologySettingsBaseList _SymbologyConfigList;

        public override void Connect(object Container, object Components)
        {
            lock (this._SessionLock)
            {
                // Clearing the owner makes any thread from an earlier session find that it no
                // longer owns the session. Its loop then ends, and its cleanup leaves this
                // session's flags alone.
                this._ReaderThread = null;
                this._mreSignalReaderThread.Reset();

                this._ScannerEnabled = false;
                this._ExitReaderThread = false;
            }

            // If ScanInit fails, no thread starts and _ReaderThread stays null.
            if (this._Scanner.ScanInit() == true)
            {
                ThreadStart tsa = new ThreadStart(this.WaitForScanThread);
                Thread t = new Thread(tsa);
                this._ReaderThread = t;

                t.Start();
            }
        }

        public override void Disconnect()
        {
            // The flags are set before the event so that the woken thread sees the exit request
            // when it checks them.
            this._ScannerEnabled = false;
            this._ExitReaderThread = true;
            this._mreSignalReaderThread.Set();

            this._Scanner.ScanUninit();
        }

        public override void EnableScanner(bool bEnable)
        {
            if (this._Scanner != null)
            {
                this._ScannerEnabled = bEnable;
                this._Scanner.ScannerEnable(bEnable);

                if (bEnable == true)
                {
                    // Uses the values last passed to ConfigureScanEngineSymbologies. If that was
                    // never called, they are the defaults, with a null list.
                    this._Scanner.ConfigureScanEngineSymbologies(this._SpecificSymbology, this._SymbologyConfigList);
                    this._mreSignalReaderThread.Set();
                }
            }
        }

        public override void RestartScanner()
        {
            this._Scanner.RestartScanning();
            base.RestartScanner();
        }

        public override void ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfigList)
        {
            this._SpecificSymbology = SpecificSymbology;
            this._SymbologyConfigList = SymbologyConfigList;
        }

        private void WaitForScanThread()
        {
            bool bResult = false;

            do
            {
                try
                {
                    // Blocks until EnableScanner(true) or Disconnect signals.
                    this._mreSignalReaderThread.WaitOne();

                    if (this._ReaderThread != Thread.CurrentThread)
                    {
                        // A newer session owns the event; hand the signal on to its thread.
                        this._mreSignalReaderThread.Set();
                        break;
                    }

                    // Reads continue while the scanner stays enabled. A false result from
                    // WaitForScan raises no event and just waits again.
                    while (this._ScannerEnabled == true && this._ReaderThread == Thread.CurrentThread)
                    {
                        string strReadString = "";
                        SymbologyHelpersBase.Symbologies Symbology = SymbologyHelpersBase.Symbologies.Any;

                        bResult = this._Scanner.WaitForScan(ref strReadString, ref Symbology);

                        if (bResult == true)
                        {
                            ScanEventArgs ScanEventMessage = new ScanEventArgs(strReadString, Symbology);
                            if (base._ScanEvent != null)
                            {
                                base._ScanEvent(ScanEventMessage);
                            }
                        }
                    }

                    // When the scanner is disabled but not exiting, the loop pauses briefly and
                    // then goes back to waiting on the event.
                    if ((this._ScannerEnabled == false) && (this._ExitReaderThread == false))
                    {
                        Thread.Sleep(10);
                    }
                }
                catch (Exception e)
                {
                    // The error is reported and the loop goes on, so one failed read does not end
                    // the thread.
                    ErrorLogging.ReportError("ScanInit:" + e.Message);
                }
            }
            while (this._ExitReaderThread == false && this._ReaderThread == Thread.CurrentThread);

            lock (this._SessionLock)
            {
                // Only the current owner resets the shared state; a stale thread leaves it
                // untouched.
                if (this._ReaderThread == Thread.CurrentThread)
                {
                    this._mreSignalReaderThread.Reset();

                    this._ScannerEnabled = false;
                    this._ExitReaderThread = false;
                }
            }
        }
    }
}
