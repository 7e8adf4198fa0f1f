/*
 * Software barcode scanner for the simulator. Scan raises the registered scan event only when the
 * symbology passes the filter set by ConfigureScanEngineSymbologies. Registering or removing the
 * scan event raises EnabledChanged, so listeners can show whether scanning is on.
 */
using System;
using MfgBase;

namespace ValsaRio
{
    class SimulatorScanner : BarcodeScannerBase
    {
        private SymbologyHelpersBase.Symbologies _SpecificSymbology;
        private SymbologySettingsBaseList _SymbologyConfig;

        public event EnabledChangedEventHandler EnabledChanged;

        public class EnabledChangedEventArgs : EventArgs
        {
            public bool Enabled;

            public EnabledChangedEventArgs()
            {

            }

            public EnabledChangedEventArgs( bool bEnabled )
            {
                Enabled = bEnabled;
            }
        }
        public delegate void EnabledChangedEventHandler( object sender, EnabledChangedEventArgs e );

        protected virtual void OnEnabledChanged( EnabledChangedEventArgs e )
        {
            if ( EnabledChanged != null )
            {
                EnabledChanged( this, e );
            }
        }

        public void Scan( string strData, SymbologyHelpersBase.Symbologies Symbology )
        {
            //
            // Only raise the scan event for symbologies allowed by the
            // configuration set through ConfigureScanEngineSymbologies.
            // 
            bool bSupported = false;
            // When one specific symbology is configured, only that one is accepted. When Any is
            // configured, every symbology passes unless customized settings are in use, and then
            // each symbology's Enabled flag decides. Before any configuration, _SpecificSymbology
            // holds the enum's default value.
            if ( _SpecificSymbology == Symbology )
            {
                bSupported = true;
            }
            else if ( _SpecificSymbology == SymbologyHelpersBase.Symbologies.Any )
            {
                if ( _SymbologyConfig is null || !_SymbologyConfig.UseCustomizedSymbologies )
                {
                    bSupported = true;
                }
                else
                {
                    if ( _SymbologyConfig.GetConfigBySymbology( Symbology ).Enabled )
                    {
                        bSupported = true;
                    }
                }
            }

            if ( bSupported )
            {
                BarcodeScannerBase.ScanEventArgs ea = new BarcodeScannerBase.ScanEventArgs( strData, Symbology );
                // With no handler registered, the scan is dropped without notice.
                if ( _ScanEvent != null )
                {
                    _ScanEvent( ea );
                }
            }
        }

        public override void RegisterScanEvent( BarcodeScanEventDelegate ScanEvent )
        {
            base.RegisterScanEvent( ScanEvent );

            // Registering a handler counts as enabling the scanner, and removing it as disabling
            // it.
            OnEnabledChanged( new EnabledChangedEventArgs( true ) );
        }

        public override void RemoveScanEvent()
        {
            base.RemoveScanEvent();

            OnEnabledChanged( new EnabledChangedEventArgs( false ) );
        }

        public override void ConfigureScanEngineSymbologies( SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologySettingsList )
        {
            _SpecificSymbology = SpecificSymbology;
            _SymbologyConfig = SymbologySettingsList;
        }
    }
}
