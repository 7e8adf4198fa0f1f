/*
 * Connects a ZXing camera scanning form to the scanner base class: the symbology settings and
 * parent form are stored first, ActivateScanner then shows the form modally, and each decoded
 * barcode is passed on as a scan event.
 */
using System.Collections.Generic;
using MfgBase;
using NorsaTec;
using ZXing;
using ZXing.Common;
using ZXing.Datamatrix;

namespace RENMETEC
{
    class ZXingScanner : BarcodeScannerBase 
    {
        LandaTro.frmZXingScanner _ScannerForm;
        SymbologyHelpersBase.Symbologies _SpecificSymbology;
        SymbologySettingsBaseList _SymbologyConfig;
        System.Windows.Forms.Form _ParentForm;
        /// <summary>
        /// Only stores the settings; SetupSymbologyOptions reads them later, so they need to be set
        /// before it is called.
        /// </summary>
        public override void ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfig)
        {
            _SpecificSymbology = SpecificSymbology;
            _SymbologyConfig = SymbologyConfig;
        }
        public override void Connect(object Container, object Components)
        {
            _ParentForm = Container as System.Windows.Forms.Form;
        }

        public override void Disconnect()
        {
        }
        public override void ActivateScanner()
        {
            try
            {
                // ShowDialog blocks until the form closes, so _ScannerForm is non-null only while
                // the dialog is open; any exception is swallowed.
                using (_ScannerForm = new LandaTro.frmZXingScanner())
                {
                    if (_ParentForm != null)
                    {
                        _ScannerForm.Owner = _ParentForm;
                    }
                    _ScannerForm.delBarcodeScanned = BarcodeScanned;
                    _ScannerForm.ShowDialog();
                }
                _ScannerForm = null;
            }
            catch { };
        }
        public override void EnableScanner(bool bEnable)
        {
        }
        public void BarcodeScanned()
        {
            // Reads the data and symbology from the scanner form, so this depends on the form
            // still being open.
            ScanEventArgs SEA = new ScanEventArgs(_ScannerForm.ScannedData, _ScannerForm.Symbology);
            if (_ScanEvent != null)
            { _ScanEvent(SEA); }
        }
        public System.Collections.Generic.List<ZXing.BarcodeFormat> SetupSymbologyOptions()
        {
            return NorsaTec.BarcodeScanner.ZXingScannerHelpers.SetupSymbologyOptions(_SpecificSymbology, _SymbologyConfig);
        }
        public override void LayoutChanged()
        {
 	        // Forwarded only while the dialog is open.
 	        if(_ScannerForm!=null)
            {
                _ScannerForm.LayoutChanged();
            }
        }
    }
}
