/*
 * Base scanner whose hardware operations are empty virtual hooks for subclasses to override. Its
 * only behaviour is holding one scan callback and one tone callback, which subclasses are left to
 * invoke when a barcode is read or a beep is wanted.
 */
using System;

namespace MfgBase
{
    public class BarcodeScannerBase
    {
        protected BarcodeScanEventDelegate _ScanEvent;
        protected BarcodeToneDelegate _ToneEvent;

        public virtual void ActivateScanner()
        {
        }

        public virtual void ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfigList)
        {
        }

        protected virtual void ConfigureSymbology(SymbologyHelpersBase.Symbologies Symbology, SymbologySettingsBase Options)
        {
        }

        public virtual void Connect(object Container, object Components)
        {
        }

        public virtual void Disconnect()
        {
        }

        public virtual void DisableAllSymbologies()
        {
        }

        public virtual void EnableScanner(bool bEnable)
        {
        }

        public virtual void LayoutChanged()
        {
        }

        /// <summary>
        /// Assignment replaces any earlier callback rather than adding to it, so only one listener
        /// is held at a time; RemoveScanEvent sets it back to null.
        /// </summary>
        public virtual void RegisterScanEvent(BarcodeScanEventDelegate ScanEvent)
        {
            this._ScanEvent = ScanEvent;
        }

        public virtual void RegisterToneEvent(BarcodeToneDelegate ToneEvent)
        {
            this._ToneEvent = ToneEvent;
        }

        public virtual void RemoveScanEvent()
        {
            this._ScanEvent = null;
        }

        public virtual void RemoveToneEvent()
        {
            this._ToneEvent = null;
        }

        public virtual void RestartScanner()
        {
        }

        public class ScanEventArgs : EventArgs
        {
            /// <summary>
            /// Defaults to an empty string, not null, when the parameterless constructor is used.
            /// </summary>
            public string Barcode = "";
            public SymbologyHelpersBase.Symbologies Symbology;

            public ScanEventArgs()
            {
            }

            public ScanEventArgs(string sBarcode, SymbologyHelpersBase.Symbologies eSymbology)
            {
                this.Barcode = sBarcode;
                this.Symbology = eSymbology;
            }
        }

        public delegate void BarcodeScanEventDelegate(BarcodeScannerBase.ScanEventArgs e);

        /// <summary>
        /// Tone request: frequency in hertz, length in milliseconds, volume as a percentage, plus
        /// an Async flag.
        /// </summary>
        public delegate void BarcodeToneDelegate(int ToneFreqHz, int DurationMS, int VolumePercent, bool Async);
    }
}
