using System;
using System.Drawing;
using MfgBase;
using NorsaTec.BarcodeScanner;
using ZXing;

namespace VeldeZo.ZXingScanner
{
    /// <summary>
    /// Camera barcode scanner: each activation takes a frame from the PC's camera and decodes it
    /// with ZXing, limited to the symbologies the element configured. A decoded code is reported
    /// through the registered scan event; a frame without one reports nothing.
    /// </summary>
    class ZXingScanner : BarcodeScannerBase
    {
        SymbologyHelpersBase.Symbologies _SpecificSymbology;
        SymbologySettingsBaseList _SymbologyConfig;

        public override void ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfig)
        {
            _SpecificSymbology = SpecificSymbology;
            _SymbologyConfig = SymbologyConfig;
        }

        public override void ActivateScanner()
        {
            try
            {
                using (Bitmap bmpFrame = ImageCapture.CameraImageCapture.GrabFrame())
                {
                    if (bmpFrame == null)
                    {
                        return;
                    }
                    BarcodeReader reader = new BarcodeReader();
                    reader.Options.PossibleFormats = ZXingScannerHelpers.SetupSymbologyOptions(_SpecificSymbology, _SymbologyConfig);
                    reader.Options.TryHarder = true;
                    Result result = reader.Decode(bmpFrame);
                    if (result != null && _ScanEvent != null)
                    {
                        _ScanEvent(new ScanEventArgs(result.Text, ZXingScannerHelpers.ConvertZXingSymbologyToDRAVEVEX(result.BarcodeFormat)));
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }
    }
}
