/*
 * Defines a scanner base whose operations are empty virtual methods, plus storage for one scan
 * callback and one tone callback. Each Register method assigns its delegate field rather than
 * combining with it, so only the most recently registered handler is kept, and each Remove method
 * sets that field back to null. The base class never calls either delegate; they sit in protected
 * fields that subclasses can read. ScanEventArgs pairs a barcode string with its symbology from
 * the SymbologyHelpersBase enum.
 */
using System;

//
// Provides a definition of a base scanner object. Other classes should be derived from this one.
//

namespace MfgBase
{
    public class BarcodeScannerBase
    {
        public class ScanEventArgs : EventArgs
        {
            /// <summary>
            /// Starts as an empty string, so the parameterless constructor never leaves Barcode
            /// null; Symbology then keeps its default, Any, the enum's zero value.
            /// </summary>
            public string Barcode = "";
            public SymbologyHelpersBase.Symbologies Symbology;

            public ScanEventArgs()
            {
            }

            public ScanEventArgs(string sBarcode, SymbologyHelpersBase.Symbologies eSymbology)
            {
                Barcode = sBarcode;
                Symbology = eSymbology;
            }
        };
        public delegate void BarcodeScanEventDelegate(ScanEventArgs e);
        public delegate void BarcodeToneDelegate(int ToneFreqHz, int DurationMS, int VolumePercent, bool Async);

        protected BarcodeScanEventDelegate _ScanEvent = null;
        protected BarcodeToneDelegate _ToneEvent = null;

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

        public virtual void RegisterScanEvent(BarcodeScanEventDelegate ScanEvent)
        {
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

        /// <summary>
        /// The base version ignores both the single symbology and the settings list.
        /// </summary>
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
