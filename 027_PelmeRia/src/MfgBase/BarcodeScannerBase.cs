using System;

using NorsaTec;

namespace MfgBase
{
    /// <summary>
    /// Scanner base with empty virtual methods; each derived scanner overrides only what its
    /// hardware supports.
    /// </summary>
    public class BarcodeScannerBase
    {
        public class ScanEventArgs : EventArgs
        {
            /// <summary>
            /// Leaves Barcode empty and Symbology at the enum's default value.
            /// </summary>
            public ScanEventArgs()
            {
            }

            public ScanEventArgs(string sBarcode, SymbologyHelpersBase.Symbologies eSymbology)
                : base()
            {

                Barcode = sBarcode;
                Symbology = eSymbology;
            }

            public String Barcode = "";

            public SymbologyHelpersBase.Symbologies Symbology;
        }


        public delegate void BarcodeScanEventDelegate(ScanEventArgs e);
        /// <summary>
        /// Holds a single handler; registering another replaces it rather than adding to it.
        /// </summary>
        protected BarcodeScanEventDelegate _ScanEvent;

        // Allows clients to make the scanner make a noise when the batter is low via the beconyard background proccess
        // Matched to the BT_Beep function
        // Parameters: Frequency, Duration, Async wait until complete before returning
        public delegate void BarcodeToneDelegate (int ToneFreqHz, int DurationMS, int VolumePercent, bool Async);
        /// <summary>
        /// Stored for derived scanners; the base never invokes it.
        /// </summary>
        protected BarcodeToneDelegate _ToneEvent;

        public virtual void Connect(object Container, object Components)
        {
        }
        public virtual void Disconnect()
        {
        }

        public virtual void EnableScanner(bool bEnable)
        {
        }

        public virtual void ActivateScanner()
        {
        }

        public virtual void RestartScanner()
        {
        }

        /// <summary>
        /// Replaces any earlier handler; passing null has the same effect as RemoveScanEvent.
        /// </summary>
        public virtual void RegisterScanEvent(BarcodeScanEventDelegate ScanEvent)
        {
            // Hook _ScanEvent to the external event so that a Custom Session can work with this object just like the regular event.
            _ScanEvent = ScanEvent;
        }

        public virtual void RemoveScanEvent()
        {
            _ScanEvent = null;
        }

        public virtual void RegisterToneEvent(BarcodeToneDelegate ToneEvent)
        {
            _ToneEvent = ToneEvent;
        }

        public virtual void RemoveToneEvent()
        {
            _ToneEvent = null;
        }

        public virtual void DisableAllSymbologies()
        {
        }

        public virtual void ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfigList)
        {
        }

        protected virtual void ConfigureSymbology(SymbologyHelpersBase.Symbologies Symbology, SymbologySettingsBase Options)
        {
        }

        public virtual void LayoutChanged()
        {
        }
    }
}
