/*
 * Drives a native barcode decoder on Windows CE through ScannerWrapper and a hot key for the
 * hardware scan button. ConfigureScanEngineSymbologies only stores the requested symbology and
 * settings list. EnableScanner(true) then connects, registers the key and calls
 * ApplyScanEngineSymbologies, which resets the decoder to defaults, turns every symbology off and
 * enables one symbology, the caller's list or a fixed default set, clearing the stored settings
 * afterwards. ConfigureSymbology either simply enables a symbology or reads its configuration
 * structure, overlays option values and writes it back before enabling it. A press of the scan
 * button reaches _HotKeys_KeyPressed, which checks that the key is still down, waits for a decode,
 * sounds a tone, waits for release and raises the scan event with the ASCII text and the mapped
 * symbology.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using MfgBase;

namespace MfgHoneywellNative
{
    /// <summary>
    /// State is shared across calls. _HotKeys and _CallbackDelegate are created by ConnectToScanner
    /// and released by DisconnectFromScanner, and _bScannerEnabled gates the key handler. Results
    /// leave the class only through the base class delegates _ScanEvent and _ToneEvent, and each is
    /// checked for null before it is invoked.
    /// </summary>
    internal class HoneywellBarcodeScannerNative : BarcodeScannerBase
    {
        #region Code From Honeywell Sample

        /// <summary>
        /// GetAsyncKeyState returns a short whose sign bit is set while the key is physically held
        /// down, which is why DecodeCallback tests for a value below zero rather than comparing
        /// with a fixed number. The import names coredll, the core system library on Windows CE, so
        /// this class depends on that platform.
        /// </summary>
        [DllImport("coredll.dll")]
        private static extern short GetAsyncKeyState(Keys vKey);

        /// <summary>
        /// While this object exists, the scan key is registered and its KeyPressed event is wired
        /// to _HotKeys_KeyPressed, so button presses reach the decoder only between
        /// ConnectToScanner and DisconnectFromScanner.
        /// </summary>
        CFHotKeys.HotKeys _HotKeys = null; //Hotkeys object for registering hardware buttons

        /// <summary>
        /// Construction does no work. No decoder connection, key registration or symbology setup
        /// happens until EnableScanner(true) is called.
        /// </summary>
        public HoneywellBarcodeScannerNative()
        {
        }

        //**Create a callback delegate to be retained by class, and passed to wait for decode function
        //   delegate called periodically during hardware trigger wait function
        ScannerWrapper.DecodeCallbackDelegate _CallbackDelegate;

        #endregion

        /// <summary>
        /// Override to connect to interface device.
        /// </summary>
        /// <param name="Container">Container object</param>
        /// <param name="Components">Components object</param>
        public override void Connect(object Container, object Components)
        {
        }
        /// <summary>
        /// Override to disconnect from interface device.
        /// </summary>
        public override void Disconnect()
        {
        }

        /// <summary>
        /// Gates _HotKeys_KeyPressed. ConnectToScanner sets it to false, and EnableScanner then
        /// assigns the requested value at the very end, so presses that arrive while the connection
        /// and the symbology setup are still in progress are rejected by the handler's check.
        /// </summary>
        private bool _bScannerEnabled;

        /// <summary>
        /// Any selects the list or the fixed default set, and any other value enables only that one
        /// symbology. ApplyScanEngineSymbologies resets this field to Any after every apply.
        /// </summary>
        private SymbologyHelpersBase.Symbologies _SpecificSymbology;

        /// <summary>
        /// Read only when _SpecificSymbology is Any, and it must be non-null at that point because
        /// its UseCustomizedSymbologies property is read without a null check. It is cleared after
        /// every apply, so ConfigureScanEngineSymbologies has to supply it again before each
        /// EnableScanner(true).
        /// </summary>
        private SymbologySettingsBaseList _SymbologyConfigList;

        /// <summary>
        /// One key code serves three purposes: it registers the hot key, it unregisters it and
        /// DecodeCallback polls it. Changing the value here changes all three together.
        /// </summary>
        private int _ScanKey = 42; // virtual key of the scan button, from VK table

        /// <summary>
        /// Configures the scanner software to scan any combination of symbologies.
        /// </summary>
        public override void ConfigureScanEngineSymbologies(SymbologyHelpersBase.Symbologies SpecificSymbology, SymbologySettingsBaseList SymbologyConfigList)
        {
            // Only stores the request. Nothing reaches the decoder until EnableScanner(true) runs
            // ApplyScanEngineSymbologies, so this call must come before enabling for its settings
            // to take effect.
            _SpecificSymbology = SpecificSymbology;
            // The reference is stored as given. Changes that the caller makes to the list before
            // the next enable are therefore seen by the apply step.
            _SymbologyConfigList = SymbologyConfigList;
        }

        /// <summary>
        /// Enable or disable the scanner as requested.
        /// </summary>
        /// <param name="Enable">Enable if true</param>
        public override void EnableScanner(bool Enable)
        {
            // Connection comes before the apply step because the symbology calls go to the decoder
            // connection that ConnectToScanner opens. Disabling only disconnects.
            if (Enable)
            {
                ConnectToScanner();
                // Consumes _SpecificSymbology and _SymbologyConfigList and then resets them. A
                // second EnableScanner(true) without a new ConfigureScanEngineSymbologies call
                // therefore applies with Any and a null list.
                ApplyScanEngineSymbologies();
            }
            else
                DisconnectFromScanner();

            // This assignment comes last so that the key handler accepts presses only after the
            // connection and the symbology setup have both run. ConnectToScanner and
            // ApplyScanEngineSymbologies catch their own exceptions, so the flag becomes true even
            // if either of them failed part way.
            _bScannerEnabled = Enable;
        }
        /// <summary>
        /// Initialize the scanner hardware and software, establish connection.
        /// </summary>
        private void ConnectToScanner()
        {
            // Every exception from the decoder or the hot key setup stops here, and EnableScanner
            // has no way to tell whether connecting succeeded. A throw leaves the later
            // assignments undone: if decConnect throws, for example, _HotKeys stays null and
            // _CallbackDelegate keeps its old value.
            try
            {
                // The decoder connection has to exist before the symbology calls in
                // ApplyScanEngineSymbologies and before decWaitForDecode in the key handler.
                ScannerWrapper.decConnect();

                // The delegate is kept in a field, not created at each call, so the same object is
                // passed to decWaitForDecode every time and stays referenced. This keeps the
                // garbage collector from reclaiming it while native code may still call it.
                _CallbackDelegate = new ScannerWrapper.DecodeCallbackDelegate(this.DecodeCallback);

                // A new HotKeys object is created for each connection. DisconnectFromScanner drops
                // it, so every enable and disable cycle builds a fresh one.
                _HotKeys = new CFHotKeys.HotKeys(); //Create our hotkeys instance object
                // Only the scan key is registered, so every KeyPressed event this class receives
                // comes from that key.
                _HotKeys.Register((Keys)_ScanKey); //Register all of the hot keys
                // The handler is attached after registration. DisconnectFromScanner later removes
                // it with a newly built but equivalent delegate, which works because delegate
                // removal matches on target and method.
                _HotKeys.KeyPressed += new CFHotKeys.HotKeys.KeyPressedEventHandler(_HotKeys_KeyPressed);

                // Keeps the handler closed while connecting. EnableScanner overwrites this with
                // the requested value once symbology setup has run.
                _bScannerEnabled = false;

            }
            catch (Exception ex) //Just eat any errors on begin
            {
            }

        }



        /// <summary>
        /// Ends software connection andPowers down the hardware.
        /// </summary>
        private void DisconnectFromScanner()
        {
            // Errors are caught so that disabling never throws back to the caller. A throw from
            // decDisconnect skips the hot key and delegate cleanup that follow it.
            try
            {
                // Closes the decoder connection opened by ConnectToScanner. EnableScanner assigns
                // _bScannerEnabled only after this method returns.
                ScannerWrapper.decDisconnect();

                // _HotKeys is null when disabling happens with no earlier enable, when
                // ConnectToScanner threw before creating it, or after an earlier disconnect, for
                // example on a second EnableScanner(false).
                if(_HotKeys != null) //Testing shows this is sometimes null, blowing this call up
                {
                    // Unregisters the same key code that ConnectToScanner registered. The two stay
                    // in step because both read _ScanKey.
                    _HotKeys.UnRegister((Keys)_ScanKey); //Unregister the keys
                    _HotKeys.KeyPressed -= new CFHotKeys.HotKeys.KeyPressedEventHandler(_HotKeys_KeyPressed);
                    // Dropping the reference makes the next ConnectToScanner build a new HotKeys
                    // object instead of reusing this one.
                    _HotKeys = null;
                }

                // Released only after the decoder is disconnected. ConnectToScanner creates a new
                // one on the next enable.
                _CallbackDelegate = null;
            }
            catch (Exception ex) //Just eat any errors on begin
            {
            }
         }

        
        /// <summary>
        /// Runs for each press of the registered key. The key argument is not consulted, because
        /// _ScanKey is the only key registered. The checks run in a fixed order: the physical key
        /// state is polled first, then the enabled flag, and only then does the handler block
        /// inside decWaitForDecode.
        /// </summary>
        private void _HotKeys_KeyPressed(Keys key)
        {
            // Any exception, whether from the decoder calls, the buffer conversion or a subscriber
            // of the scan or tone event, ends up here. The handler then just returns, so a failed
            // scan produces no scan event.
            try
            {
                // invoke a callback to make sure that the hardware button
                //is currently pressed.
                if (DecodeCallback() == 0)
                    return;

                // This flag is checked after the key-state poll, so a press while disabled still
                // polls the key but never reaches the decoder.
                if (!_bScannerEnabled)	// Don't try to decode scan data if we'ew not actively scanning
                    return;

                //wait for trigger pulled
                short iMaxMessageChars = 0;
                // Asks the decoder for its largest possible message so that the buffer can hold
                // any result. If the call leaves the value unchanged it stays 0, and the buffer is
                // then empty.
                ScannerWrapper.decGetMaxMessageChars(ref iMaxMessageChars);

                // The buffer is sized from the decoder's character count, one byte each.
                // iBytesDecoded later marks how much of it holds data, and the rest is ignored.
                byte[] abMessageBuffer = new byte[iMaxMessageChars];

                // Together with bAimType and bCodeIDChar, this is filled by decWaitForDecode. Only
                // bSymbology is used afterwards, converted into the shared Symbologies
                // enumeration.
                byte bSymbology = 0;
                byte bAimType = 0; // Honeywell AIM Type ( Added in version 2.00.00 )
                byte bCodeIDChar = 0; // Honeywell standardized CodeID ( Added in version 2.00.00 )

                // After a successful decode, this holds the count of valid bytes in
                // abMessageBuffer. It bounds the ASCII conversion so that trailing buffer bytes do
                // not appear in the text.
                short iBytesDecoded = 0;

                // start this thread and scan for hardware trigger.
                // Decoder will let us know when we've gotten a code.
                //**Use the callback delegate directly here
                int iQueueStatus = ScannerWrapper.decWaitForDecode(2000, abMessageBuffer, ref bSymbology, ref bAimType, ref bCodeIDChar, ref iBytesDecoded, _CallbackDelegate);	// 2 second timeout

                // Only status 0 produces a result. Any other status ends the handler with no tone
                // and no scan event.
                if (iQueueStatus == 0)//DECODE_STATUS_OK)
                {
                    // Only the first iBytesDecoded bytes are decoded as ASCII. For example, with
                    // iBytesDecoded of 3 and a buffer starting with the bytes for A, B and C, the
                    // text is ABC no matter how large the buffer is. Bytes outside the ASCII range
                    // do not keep their original values.
                    string strScannedData = System.Text.Encoding.ASCII.GetString(abMessageBuffer, 0, iBytesDecoded);
                    // Converts the decoder's one-byte symbology code into the shared Symbologies
                    // value that ScanEventArgs carries to subscribers.
                    SymbologyHelpersBase.Symbologies Symbology = ScannerWrapper.ConvertHoneywellSymbology(bSymbology);

                    // The tone sounds as soon as a decode succeeds, before the wait for the button
                    // release, so the user hears feedback while still holding the key.
                    if (_ToneEvent != null)
                        _ToneEvent(2000, 150, -1, true);

                    //after decoding scan gun status remains pressed, so
                    //wait until it's released -- don't jump out again unless 
                    //user has pressed and released the button
                    while (DecodeCallback() != 0) ;

                    // The busy-wait just above polls the key continuously and blocks this thread
                    // until the key is released. ScanEventArgs is therefore built, and the scan
                    // delivered, only after the key is let go.
                    ScanEventArgs SEA = new ScanEventArgs(strScannedData, Symbology);
                    // _ScanEvent belongs to the base class and may have no subscriber. In that
                    // case the null check skips delivery and the decoded data goes nowhere.
                    if (_ScanEvent != null)
                        _ScanEvent(SEA);

                }

            }
            catch(Exception ex)
            {
            }


        }

        /// <summary>
        /// Callback delegate invoked during hardware trigger wait function.
        /// </summary>
        /// <returns>Integer value designating whether or not to continue waiting</returns>
        private int DecodeCallback()
        {
            // Returns 1 while the scan key is held and 0 once it is up. _HotKeys_KeyPressed uses 0
            // to drop presses that have already ended, and its release loop spins until it sees 0.
            // The same method also reaches decWaitForDecode through _CallbackDelegate.
            int Result = 0; //Continue

            //Is hardware trigger still down?
            if (GetAsyncKeyState((Keys)_ScanKey) < 0)
                Result = 1; //Stop

            // The key state is read fresh on each call and nothing is cached, so repeated calls
            // track the button as it changes.
            return Result;
        }

        #region Symbologies
        /// <summary>
        /// Generic function to configure scanner software from stored settings.
        /// </summary>
        private void ApplyScanEngineSymbologies()
        {
            // One try covers the whole selection. An exception here, such as one from reading the
            // list, stops the remaining symbologies. ConfigureSymbology has its own catch, so
            // decoder errors inside one symbology do not stop the loop.
            try
            {
                //Set defaults for all symbologies:
                ScannerWrapper.decSetSymbologyDefaults(ScannerWrapper.SYM_ALL);

                // Resetting to defaults and then turning every symbology off means only the
                // symbologies configured below end up enabled. Anything left out of the request
                // stays off, whatever was set before.
                ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_ALL, false); // disable all symbologies(even though we just set them all to defaults)
                
                // Any takes the multi-symbology path. Any other value enables exactly that one
                // symbology with default options.
                if (_SpecificSymbology == SymbologyHelpersBase.Symbologies.Any) // Apply all configurations
                {
                    // When customized symbologies are turned off, the list entries are not read
                    // and the fixed default set below is used instead.
                    if (_SymbologyConfigList.UseCustomizedSymbologies)
                    {
                        // Entries are applied in the list's enumeration order. Each entry carries
                        // its own Enabled flag, so an entry with Enabled false is skipped inside
                        // ConfigureSymbology and stays disabled from the step above.
                        foreach (KeyValuePair<SymbologyHelpersBase.Symbologies, SymbologySettingsBase> kvp in _SymbologyConfigList.List)
                        {
                            SymbologySettingsBase SymbOptions = kvp.Value;
                            // The symbology comes from the settings object's own Symbology
                            // property, not from the dictionary key. The two must agree for the
                            // entry to configure the symbology it is stored under.
                            ConfigureSymbology(SymbOptions.Symbology, SymbOptions);
                        }
                    }
                    else
                    {
                        // With null options, each of these thirteen symbologies is enabled using
                        // the configuration read from the decoder, with no lengths or flags
                        // overridden.
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.Aztec, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.Codabar, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.Code39, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.Code128, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.DataMatrix, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.EAN13, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.EAN8, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.I25, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.Maxicode, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.QR, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.RSS, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.UPCA, null);
                        ConfigureSymbology(SymbologyHelpersBase.Symbologies.UPCE, null);
                    }
                }
                else
                {
                    // This path passes null options, so even when a list was supplied its settings
                    // for this symbology are not used.
                    ConfigureSymbology(_SpecificSymbology, null);
                }

            }
            catch (Exception ex) //Just eat any errors on begin
            {
            }

            // These two resets sit outside the try, so they happen after every apply, whether it
            // succeeded or not.
            _SpecificSymbology = SymbologyHelpersBase.Symbologies.Any;
            // After this reset, configuring from a list again requires a new
            // ConfigureScanEngineSymbologies call before the next enable.
            _SymbologyConfigList = null;

        }



        /// <summary>
        /// Apply configuration based on symbology type and current settings.
        /// </summary>
        /// <param name="Symbology">Symbology to apply configuration to</param>
        /// <param name="Options">Options for scanner from configuration universe</param>
        protected override void ConfigureSymbology(SymbologyHelpersBase.Symbologies Symbology, SymbologySettingsBase Options)
        {
            // Starts false so that only a null Options or an Options with Enabled set turns it on.
            // When it stays false no decoder call is made, and the symbology stays disabled as
            // ApplyScanEngineSymbologies left it.
            bool bEnabled = false;

            // A failure for one symbology is caught here and stops only that symbology's remaining
            // steps. For example, a throw from the write skips the enable call, so that symbology
            // stays off.
            try
            {
                // By defualt we enable the symbology, emptying Options means options default
                if (Options == null)
                    bEnabled = true;
                // else if Options was passed in, use the value from this Options
                else if (Options.Enabled)
                    bEnabled = true;

                // Inside this branch bEnabled is true, so every decEnableDisableSymbology call
                // below enables. This method never disables a symbology itself.
                if (bEnabled)
                {
                    // Symbologies without a case, including Any, pass through with no decoder
                    // call. The cases follow two patterns. Postal and similar codes are only
                    // enabled, while the rest read a structure, overlay option values, write it
                    // back and then enable.
                    switch (Symbology)
                    {
                        case SymbologyHelpersBase.Symbologies.AustralianPostal:
                            // This case passes the literal true, which equals bEnabled at this
                            // point.
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_AUSPOST, true);
                            break;
                        case SymbologyHelpersBase.Symbologies.Aztec:
                            // This is the read-modify-write pattern that the other structure cases
                            // repeat. dwStructSize gives the native side the size of the managed
                            // struct, dwMask of SYM_MASK_ALL covers every field, and the read
                            // fills the struct using QueryType_Default. Fields the options do not
                            // touch keep their read values when the struct is written back.
                            ScannerWrapper.SymFlagsRange stSymFlagsAztec = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsAztec.dwStructSize = Marshal.SizeOf(stSymFlagsAztec);
                            stSymFlagsAztec.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_AZTEC, ref stSymFlagsAztec);
                            if (Options != null)
                            {
                                // Aztec takes its lengths from IntOption6 and IntOption7, unlike
                                // most range cases. For example, IntOption6 = 3000 and IntOption7
                                // = 1 write a maximum of 3000 and a minimum of 1. A non-null
                                // Options always replaces both lengths, including with zero.
                                stSymFlagsAztec.dwMaxLen = Options.IntOption6;
                                stSymFlagsAztec.dwMinLen = Options.IntOption7;
                            }
                            // The configuration write comes before the enable call, the same order
                            // that every other structure case uses.
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_AZTEC, ref stSymFlagsAztec);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_AZTEC, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.BritishPostal:
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_BPO, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.CanadianPostal:
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CANPOST, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.ChinaPostal:
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CHINAPOST, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Codabar:
                            // Codabar uses a range structure, so both flag options and length
                            // options apply.
                            ScannerWrapper.SymFlagsRange stSymFlagsCodabar = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsCodabar.dwStructSize = Marshal.SizeOf(stSymFlagsCodabar);
                            stSymFlagsCodabar.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_CODABAR, ref stSymFlagsCodabar);
                            if (Options != null)
                            {
                                // Flags are only ORed in and never cleared, so an option of 0
                                // leaves that bit as it was read. For example, IntOption0 = 1,
                                // IntOption1 = 0 and IntOption2 = 1 add the check-enable and
                                // start/stop-transmit bits, while check-transmit keeps its read
                                // state.
                                if (Options.IntOption0 != 0)
                                    stSymFlagsCodabar.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_ENABLE;
                                if (Options.IntOption1 != 0)
                                    stSymFlagsCodabar.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                if (Options.IntOption2 != 0)
                                    stSymFlagsCodabar.dwFlags |= ScannerWrapper.SYMBOLOGY_START_STOP_XMIT;
                                // Codabar lengths come from IntOption3 and IntOption4, after its
                                // three flag options.
                                stSymFlagsCodabar.dwMaxLen = Options.IntOption3;
                                stSymFlagsCodabar.dwMinLen = Options.IntOption4;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_CODABAR, ref stSymFlagsCodabar);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODABAR, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Codablock:
                            ScannerWrapper.SymFlagsRange stSymFlagsCodablock = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsCodablock.dwStructSize = Marshal.SizeOf(stSymFlagsCodablock);
                            stSymFlagsCodablock.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_CODABLOCK, ref stSymFlagsCodablock);
                            if (Options != null)
                            {
                                // Codablock has no flag options. IntOption0 and IntOption1 serve
                                // only as the maximum and minimum length.
                                stSymFlagsCodablock.dwMaxLen = Options.IntOption0;
                                stSymFlagsCodablock.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_CODABLOCK, ref stSymFlagsCodablock);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODABLOCK, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Code11:
                            ScannerWrapper.SymFlagsRange stSymFlagsCode11 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsCode11.dwStructSize = Marshal.SizeOf(stSymFlagsCode11);
                            stSymFlagsCode11.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_CODE11, ref stSymFlagsCode11);
                            if (Options != null)
                            {
                                // Code 11 has a single flag, check transmit from IntOption0, so
                                // its lengths shift to IntOption1 and IntOption2.
                                if (Options.IntOption0 != 0)
                                    stSymFlagsCode11.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                stSymFlagsCode11.dwMaxLen = Options.IntOption1;
                                stSymFlagsCode11.dwMinLen = Options.IntOption2;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_CODE11, ref stSymFlagsCode11);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODE11, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Code128:
                            ScannerWrapper.SymFlagsRange stSymFlagsCode128 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsCode128.dwStructSize = Marshal.SizeOf(stSymFlagsCode128);
                            stSymFlagsCode128.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_CODE128, ref stSymFlagsCode128);
                            if (Options != null)
                            {
                                // Only the lengths are set for Code 128, and its flags keep the
                                // values read from the decoder. Code 128 is in the default set,
                                // where Options is null and this block is skipped.
                                stSymFlagsCode128.dwMaxLen = Options.IntOption0;//iCode128MaxLength;
                                stSymFlagsCode128.dwMinLen = Options.IntOption1;//iCode128MinLength;

                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_CODE128, ref stSymFlagsCode128);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODE128, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Code16K:
                            ScannerWrapper.SymFlagsRange stSymFlagsCode16K = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsCode16K.dwStructSize = Marshal.SizeOf(stSymFlagsCode16K);
                            stSymFlagsCode16K.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            // Code 16K follows the plain range pattern, with lengths in IntOption0
                            // and IntOption1 and no flags.
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_CODE16K, ref stSymFlagsCode16K);
                            if (Options != null)
                            {
                                stSymFlagsCode16K.dwMaxLen = Options.IntOption0;
                                stSymFlagsCode16K.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_CODE16K, ref stSymFlagsCode16K);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODE16K, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Code32:
                            // Code 32 is enable-only. No option values are read, even when Options
                            // is supplied.
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODE32, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Code39:
                            ScannerWrapper.SymFlagsRange stSymFlagsCode39 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsCode39.dwStructSize = Marshal.SizeOf(stSymFlagsCode39);
                            stSymFlagsCode39.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_CODE39, ref stSymFlagsCode39);
                            if (Options != null)
                            {
                                // Code 39 maps five flag options in order from IntOption0 to
                                // IntOption4. For example, IntOption3 = 1 and IntOption4 = 1 with
                                // the others 0 add the full ASCII and append mode bits to the read
                                // flags.
                                if (Options.IntOption0 != 0)
                                    stSymFlagsCode39.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_ENABLE;
                                if (Options.IntOption1 != 0)
                                    stSymFlagsCode39.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                if (Options.IntOption2 != 0)
                                    stSymFlagsCode39.dwFlags |= ScannerWrapper.SYMBOLOGY_START_STOP_XMIT;
                                if (Options.IntOption3 != 0)
                                    stSymFlagsCode39.dwFlags |= ScannerWrapper.SYMBOLOGY_ENABLE_FULLASCII;
                                if (Options.IntOption4 != 0)
                                    stSymFlagsCode39.dwFlags |= ScannerWrapper.SYMBOLOGY_ENABLE_APPEND_MODE;

                                // The lengths follow the five flags, at IntOption5 and IntOption6.
                                stSymFlagsCode39.dwMaxLen = Options.IntOption5;
                                stSymFlagsCode39.dwMinLen = Options.IntOption6;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_CODE39, ref stSymFlagsCode39);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODE39, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Code49:
                            ScannerWrapper.SymFlagsRange stSymFlagsCode49 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsCode49.dwStructSize = Marshal.SizeOf(stSymFlagsCode49);
                            stSymFlagsCode49.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            // Code 49 reads and writes lengths only, and its flags stay as read.
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_CODE49, ref stSymFlagsCode49);
                            if (Options != null)
                            {
                                stSymFlagsCode49.dwMaxLen = Options.IntOption0;// iCode49MaxLength;
                                stSymFlagsCode49.dwMinLen = Options.IntOption1;//iCode49MinLength;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_CODE49, ref stSymFlagsCode49);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODE49, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Code93:
                            ScannerWrapper.SymFlagsRange stSymFlagsCode93 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsCode93.dwStructSize = Marshal.SizeOf(stSymFlagsCode93);
                            stSymFlagsCode93.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_CODE93, ref stSymFlagsCode93);
                            if (Options != null)
                            {
                                // Code 93, like the other plain range cases, places the maximum at
                                // IntOption0 and the minimum at IntOption1.
                                stSymFlagsCode93.dwMaxLen = Options.IntOption0;
                                stSymFlagsCode93.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_CODE93, ref stSymFlagsCode93);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_CODE93, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.DataMatrix:
                            ScannerWrapper.SymFlagsRange stSymFlagsDataMatrix = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsDataMatrix.dwStructSize = Marshal.SizeOf(stSymFlagsDataMatrix);
                            stSymFlagsDataMatrix.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_DATAMATRIX, ref stSymFlagsDataMatrix);
                            if (Options != null)
                            {
                                // DataMatrix is in the default set. There Options is null, so
                                // these length assignments are skipped and the read lengths are
                                // written back.
                                stSymFlagsDataMatrix.dwMaxLen = Options.IntOption0;
                                stSymFlagsDataMatrix.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_DATAMATRIX, ref stSymFlagsDataMatrix);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_DATAMATRIX, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.DutchPostal:
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_DUTCHPOST, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.EAN13:
                            // EAN-13 uses SymFlagsOnly, a structure with no length fields, so only
                            // flag options apply. Its five flags come from IntOption0 to
                            // IntOption4.
                            ScannerWrapper.SymFlagsOnly stSymFlagsEAN13 = new ScannerWrapper.SymFlagsOnly();
                            stSymFlagsEAN13.dwStructSize = Marshal.SizeOf(stSymFlagsEAN13);
                            stSymFlagsEAN13.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_EAN13, ref stSymFlagsEAN13);
                            if (Options != null)
                            {
                                if (Options.IntOption0 != 0)
                                    stSymFlagsEAN13.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                // For example, IntOption1 = 1 and IntOption3 = 1 add the 2-digit
                                // addenda and addenda-required bits, and every other bit keeps its
                                // read value.
                                if (Options.IntOption1 != 0)
                                    stSymFlagsEAN13.dwFlags |= ScannerWrapper.SYMBOLOGY_2_DIGIT_ADDENDA;
                                if (Options.IntOption2 != 0)
                                    stSymFlagsEAN13.dwFlags |= ScannerWrapper.SYMBOLOGY_5_DIGIT_ADDENDA;
                                if (Options.IntOption3 != 0)
                                    stSymFlagsEAN13.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_REQUIRED;
                                if (Options.IntOption4 != 0)
                                    stSymFlagsEAN13.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_SEPARATOR;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_EAN13, ref stSymFlagsEAN13);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_EAN13, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.EAN8:
                            // EAN-8 mirrors EAN-13, with the same structure type and the same five
                            // option indices.
                            ScannerWrapper.SymFlagsOnly stSymFlagsEAN8 = new ScannerWrapper.SymFlagsOnly();
                            stSymFlagsEAN8.dwStructSize = Marshal.SizeOf(stSymFlagsEAN8);
                            stSymFlagsEAN8.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_EAN8, ref stSymFlagsEAN8);
                            if (Options != null)
                            {
                                if (Options.IntOption0 != 0)
                                    stSymFlagsEAN8.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                if (Options.IntOption1 != 0)
                                    stSymFlagsEAN8.dwFlags |= ScannerWrapper.SYMBOLOGY_2_DIGIT_ADDENDA;
                                if (Options.IntOption2 != 0)
                                    stSymFlagsEAN8.dwFlags |= ScannerWrapper.SYMBOLOGY_5_DIGIT_ADDENDA;
                                if (Options.IntOption3 != 0)
                                    stSymFlagsEAN8.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_REQUIRED;
                                if (Options.IntOption4 != 0)
                                    stSymFlagsEAN8.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_SEPARATOR;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_EAN8, ref stSymFlagsEAN8);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_EAN8, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.I25:
                            ScannerWrapper.SymFlagsRange stSymFlagsInterleaved2of5 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsInterleaved2of5.dwStructSize = Marshal.SizeOf(stSymFlagsInterleaved2of5);
                            stSymFlagsInterleaved2of5.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_INT25, ref stSymFlagsInterleaved2of5);
                            if (Options != null)
                            {
                                // Interleaved 2 of 5 reads two flag options first. Its lengths
                                // therefore come from IntOption2 and IntOption3.
                                if (Options.IntOption0 != 0)
                                    stSymFlagsInterleaved2of5.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_ENABLE;
                                if (Options.IntOption1 != 0)
                                    stSymFlagsInterleaved2of5.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                stSymFlagsInterleaved2of5.dwMaxLen = Options.IntOption2;
                                stSymFlagsInterleaved2of5.dwMinLen = Options.IntOption3;

                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_INT25, ref stSymFlagsInterleaved2of5);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_INT25, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.IATA25:
                            ScannerWrapper.SymFlagsRange stSymFlagsIATA2of5 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsIATA2of5.dwStructSize = Marshal.SizeOf(stSymFlagsIATA2of5);
                            stSymFlagsIATA2of5.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_IATA25, ref stSymFlagsIATA2of5);
                            if (Options != null)
                            {
                                // IATA 2 of 5 uses only the plain length pair from IntOption0 and
                                // IntOption1.
                                stSymFlagsIATA2of5.dwMaxLen = Options.IntOption0;
                                stSymFlagsIATA2of5.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_IATA25, ref stSymFlagsIATA2of5);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_IATA25, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.JapanesePostal:
                            // Japanese postal is enable-only, like the other postal cases.
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_JAPOST, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.KoreaPostal:
                            ScannerWrapper.SymFlagsRange stSymFlagsKoreaPost = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsKoreaPost.dwStructSize = Marshal.SizeOf(stSymFlagsKoreaPost);
                            stSymFlagsKoreaPost.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_KOREAPOST, ref stSymFlagsKoreaPost);
                            if (Options != null)
                            {
                                // Korean postal is the one postal case that reads a range
                                // structure and takes lengths from the options.
                                stSymFlagsKoreaPost.dwMaxLen = Options.IntOption0;
                                stSymFlagsKoreaPost.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_KOREAPOST, ref stSymFlagsKoreaPost);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_KOREAPOST, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Matrix25:
                            ScannerWrapper.SymFlagsRange stSymFlagsMatrix2of5 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsMatrix2of5.dwStructSize = Marshal.SizeOf(stSymFlagsMatrix2of5);
                            stSymFlagsMatrix2of5.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_MATRIX25, ref stSymFlagsMatrix2of5);
                            if (Options != null)
                            {
                                // Matrix 2 of 5 follows the plain range pattern.
                                stSymFlagsMatrix2of5.dwMaxLen = Options.IntOption0;
                                stSymFlagsMatrix2of5.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_MATRIX25, ref stSymFlagsMatrix2of5);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_MATRIX25, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Maxicode:
                            ScannerWrapper.SymFlagsRange stSymFlagsMaxiCode = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsMaxiCode.dwStructSize = Marshal.SizeOf(stSymFlagsMaxiCode);
                            stSymFlagsMaxiCode.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_MAXICODE, ref stSymFlagsMaxiCode);
                            if (Options != null)
                            {
                                // Maxicode is in the default set, where Options is null and the
                                // read lengths are kept.
                                stSymFlagsMaxiCode.dwMaxLen = Options.IntOption0;
                                stSymFlagsMaxiCode.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_MAXICODE, ref stSymFlagsMaxiCode);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_MAXICODE, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.MicroPDF417:
                            ScannerWrapper.SymFlagsRange stSymFlagsMicroPDF = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsMicroPDF.dwStructSize = Marshal.SizeOf(stSymFlagsMicroPDF);
                            stSymFlagsMicroPDF.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_MICROPDF, ref stSymFlagsMicroPDF);
                            if (Options != null)
                            {
                                // MicroPDF417 takes only lengths. Its flags are written back
                                // unchanged.
                                stSymFlagsMicroPDF.dwMaxLen = Options.IntOption0;//iMicroPdfMaxLength;
                                stSymFlagsMicroPDF.dwMinLen = Options.IntOption1;//iMicroPdfMinLength;

                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_MICROPDF, ref stSymFlagsMicroPDF);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_MICROPDF, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.MSI:
                            ScannerWrapper.SymFlagsRange stSymFlagsMSI = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsMSI.dwStructSize = Marshal.SizeOf(stSymFlagsMSI);
                            stSymFlagsMSI.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_MSI, ref stSymFlagsMSI);
                            if (Options != null)
                            {
                                // MSI has one flag, check transmit from IntOption0, so its lengths
                                // shift to IntOption1 and IntOption2.
                                if (Options.IntOption0 != 0)
                                    stSymFlagsMSI.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                stSymFlagsMSI.dwMaxLen = Options.IntOption1;
                                stSymFlagsMSI.dwMinLen = Options.IntOption2;
                                
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_MSI, ref stSymFlagsMSI);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_MSI, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.PDF417:
                            ScannerWrapper.SymFlagsRange stSymFlagsPDF417 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsPDF417.dwStructSize = Marshal.SizeOf(stSymFlagsPDF417);
                            stSymFlagsPDF417.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_PDF417, ref stSymFlagsPDF417);
                            if (Options != null)
                            {
                                // PDF417 takes only lengths, from IntOption0 and IntOption1.
                                stSymFlagsPDF417.dwMaxLen = Options.IntOption0;//iPdfMaxLength;
                                stSymFlagsPDF417.dwMinLen = Options.IntOption1; ;//iPdfMinLength;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_PDF417, ref stSymFlagsPDF417);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_PDF417, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Planet:
                            // Planet is enable-only, and options are ignored.
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_PLANET, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Plessey:
                            ScannerWrapper.SymFlagsRange stSymFlagsPlessey = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsPlessey.dwStructSize = Marshal.SizeOf(stSymFlagsPlessey);
                            stSymFlagsPlessey.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_PLESSEY, ref stSymFlagsPlessey);
                            if (Options != null)
                            {
                                // Plessey follows the plain range pattern.
                                stSymFlagsPlessey.dwMaxLen = Options.IntOption0;
                                stSymFlagsPlessey.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_PLESSEY, ref stSymFlagsPlessey);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_PLESSEY, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Posicode:
                            ScannerWrapper.SymFlagsRange stSymFlagsPosiCode = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsPosiCode.dwStructSize = Marshal.SizeOf(stSymFlagsPosiCode);
                            stSymFlagsPosiCode.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_POSICODE, ref stSymFlagsPosiCode);
                            if (Options != null)
                            {
                                // Posicode sets its lengths before its flags, with lengths from
                                // IntOption0 and IntOption1 and the two limited flags from
                                // IntOption2 and IntOption3.
                                stSymFlagsPosiCode.dwMaxLen = Options.IntOption0;
                                stSymFlagsPosiCode.dwMinLen = Options.IntOption1;

                                if (Options.IntOption2 != 0)
                                    stSymFlagsPosiCode.dwFlags |= ScannerWrapper.SYMBOLOGY_POSICODE_LIMITED_1;
                                if (Options.IntOption3 != 0)
                                    stSymFlagsPosiCode.dwFlags |= ScannerWrapper.SYMBOLOGY_POSICODE_LIMITED_2;

                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_POSICODE, ref stSymFlagsPosiCode);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_POSICODE, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Postnet:
                            ScannerWrapper.SymFlagsOnly stSymFlagsPostnet = new ScannerWrapper.SymFlagsOnly();
                            stSymFlagsPostnet.dwStructSize = Marshal.SizeOf(stSymFlagsPostnet);
                            stSymFlagsPostnet.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_POSTNET, ref stSymFlagsPostnet);
                            // Postnet combines the null check and the value check in one
                            // condition. With null Options, the read flags are written back
                            // unchanged.
                            if ((Options != null) && (Options.IntOption0 != 0))
                                stSymFlagsPostnet.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_POSTNET, ref stSymFlagsPostnet);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_POSTNET, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.QR:
                            ScannerWrapper.SymFlagsRange stSymFlagsQRCode = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsQRCode.dwStructSize = Marshal.SizeOf(stSymFlagsQRCode);
                            stSymFlagsQRCode.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_QR, ref stSymFlagsQRCode);
                            if (Options != null)
                            {
                                // QR Code is in the default set, where Options is null and only
                                // the read configuration is written back.
                                stSymFlagsQRCode.dwMaxLen = Options.IntOption0;
                                stSymFlagsQRCode.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_QR, ref stSymFlagsQRCode);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_QR, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.RSS:
                            ScannerWrapper.SymFlagsRange stSymFlagsRSS = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsRSS.dwStructSize = Marshal.SizeOf(stSymFlagsRSS);
                            stSymFlagsRSS.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_RSS, ref stSymFlagsRSS);
                            if (Options != null)
                            {
                                // RSS is also in the default set, and the lengths here apply only
                                // when the list supplies options.
                                stSymFlagsRSS.dwMaxLen = Options.IntOption0;
                                stSymFlagsRSS.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_RSS, ref stSymFlagsRSS);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_RSS, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Strt25:
                            ScannerWrapper.SymFlagsRange stSymFlagsStraight2of5 = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsStraight2of5.dwStructSize = Marshal.SizeOf(stSymFlagsStraight2of5);
                            stSymFlagsStraight2of5.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_STRT25, ref stSymFlagsStraight2of5);
                            if (Options != null)
                            {
                                // Straight 2 of 5 follows the plain range pattern.
                                stSymFlagsStraight2of5.dwMaxLen = Options.IntOption0;
                                stSymFlagsStraight2of5.dwMinLen = Options.IntOption1;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_STRT25, ref stSymFlagsStraight2of5);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_STRT25, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Telepen:
                            ScannerWrapper.SymFlagsRange stSymFlagsTelepen = new ScannerWrapper.SymFlagsRange();
                            stSymFlagsTelepen.dwStructSize = Marshal.SizeOf(stSymFlagsTelepen);
                            stSymFlagsTelepen.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_TELEPEN, ref stSymFlagsTelepen);
                            if (Options != null)
                            {
                                // Telepen's single flag, old style, comes first at IntOption0,
                                // which moves its lengths to IntOption1 and IntOption2.
                                if (Options.IntOption0 != 0)
                                    stSymFlagsTelepen.dwFlags |= ScannerWrapper.SYMBOLOGY_TELEPEN_OLD_STYLE;

                                stSymFlagsTelepen.dwMaxLen = Options.IntOption1;
                                stSymFlagsTelepen.dwMinLen = Options.IntOption2;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_TELEPEN, ref stSymFlagsTelepen);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_TELEPEN, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.TLCode39:
                            // TLCode39 is enable-only.
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_TLCODE39, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.Trioptic:
                            // Trioptic is enable-only.
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_TRIOPTIC, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.UCCEAN128:
                            // UCCEAN128 maps to the decoder constant SYM_GS1_128 and is only
                            // enabled. No options apply.
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_GS1_128, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.UPCA:
                            ScannerWrapper.SymFlagsOnly stSymFlagsUPCEANGroupA = new ScannerWrapper.SymFlagsOnly();
                            stSymFlagsUPCEANGroupA.dwStructSize = Marshal.SizeOf(stSymFlagsUPCEANGroupA);
                            stSymFlagsUPCEANGroupA.dwMask = ScannerWrapper.SYM_MASK_ALL;
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_UPCA, ref stSymFlagsUPCEANGroupA);
                            if (Options != null)
                            {
                                // Unlike the other flag cases, UPC-A clears dwFlags before
                                // applying options, so the result holds only the bits the options
                                // ask for. For example, IntOption0 = 1 and IntOption2 = 1 with the
                                // rest 0 give exactly check transmit plus 2-digit addenda. With
                                // null Options the read flags are kept.
                                stSymFlagsUPCEANGroupA.dwFlags = 0; // zero it first

                                if (Options.IntOption0 != 0)
                                    stSymFlagsUPCEANGroupA.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;

                                if (Options.IntOption1 != 0)
                                    stSymFlagsUPCEANGroupA.dwFlags |= ScannerWrapper.SYMBOLOGY_NUM_SYS_TRANSMIT;

                                if (Options.IntOption2 != 0)
                                    stSymFlagsUPCEANGroupA.dwFlags |= ScannerWrapper.SYMBOLOGY_2_DIGIT_ADDENDA;

                                if (Options.IntOption3 != 0)
                                    stSymFlagsUPCEANGroupA.dwFlags |= ScannerWrapper.SYMBOLOGY_5_DIGIT_ADDENDA;

                                if (Options.IntOption4 != 0)
                                    stSymFlagsUPCEANGroupA.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_REQUIRED;
                                if (Options.IntOption5 != 0)
                                   stSymFlagsUPCEANGroupA.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_SEPARATOR;
                                // IntOption6 ORs in the raw value 0x44 rather than a named
                                // constant, and UPC-E uses the same value for IntOption7.
                                if (Options.IntOption6 != 0)
                                    stSymFlagsUPCEANGroupA.dwFlags |= 0x44;
                            }
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_UPCA, ref stSymFlagsUPCEANGroupA);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_UPCA, bEnabled);
                            break;
                        case SymbologyHelpersBase.Symbologies.UPCE:
                            // UPC-E is configured as two decoder symbologies, SYM_UPCE0 and
                            // SYM_UPCE1, each with its own structure. Both structures are read
                            // before any option is applied.
                            ScannerWrapper.SymFlagsOnly stSymFlagsEnhanced = new ScannerWrapper.SymFlagsOnly();
                            stSymFlagsEnhanced.dwStructSize = Marshal.SizeOf(stSymFlagsEnhanced);
                            stSymFlagsEnhanced.dwMask = ScannerWrapper.SYM_MASK_ALL;

                            ScannerWrapper.SymFlagsOnly stSymFlagsEnhancedAddOn = new ScannerWrapper.SymFlagsOnly();
                            stSymFlagsEnhancedAddOn.dwStructSize = Marshal.SizeOf(stSymFlagsEnhancedAddOn);
                            stSymFlagsEnhancedAddOn.dwMask = ScannerWrapper.SYM_MASK_ALL;

                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_UPCE0, ref stSymFlagsEnhanced);
                            ScannerWrapper.decReadSymbologyConfig(ScannerWrapper.QueryType_Default, ScannerWrapper.SYM_UPCE1, ref stSymFlagsEnhancedAddOn);

                            if (Options != null)
                            {
                                // Flags are ORed onto the read values without clearing, unlike
                                // UPC-A. Eight options, IntOption0 to IntOption7, set the same
                                // bits on both structures, so UPC-E0 and UPC-E1 receive matching
                                // additions.
                                if (Options.IntOption0 != 0)
                                    stSymFlagsEnhanced.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                if (Options.IntOption1 != 0)
                                    stSymFlagsEnhanced.dwFlags |= ScannerWrapper.SYMBOLOGY_NUM_SYS_TRANSMIT;
                                if (Options.IntOption2 != 0)
                                    stSymFlagsEnhanced.dwFlags |= ScannerWrapper.SYMBOLOGY_2_DIGIT_ADDENDA;
                                if (Options.IntOption3 != 0)
                                    stSymFlagsEnhanced.dwFlags |= ScannerWrapper.SYMBOLOGY_5_DIGIT_ADDENDA;
                                if (Options.IntOption4 != 0)
                                    stSymFlagsEnhanced.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_REQUIRED;
                                if (Options.IntOption5 != 0)
                                    stSymFlagsEnhanced.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_SEPARATOR;
                                if (Options.IntOption6 != 0)
                                    stSymFlagsEnhanced.dwFlags |= ScannerWrapper.SYMBOLOGY_EXPANDED_UPCE;
                                if (Options.IntOption7 != 0)
                                    stSymFlagsEnhanced.dwFlags |= 0x44;



                                // This block repeats the eight checks above for the second
                                // structure. Changing an option index in one block without the
                                // other would configure UPC-E0 and UPC-E1 differently.
                                if (Options.IntOption0 != 0)
                                    stSymFlagsEnhancedAddOn.dwFlags |= ScannerWrapper.SYMBOLOGY_CHECK_TRANSMIT;
                                if (Options.IntOption1 != 0)
                                    stSymFlagsEnhancedAddOn.dwFlags |= ScannerWrapper.SYMBOLOGY_NUM_SYS_TRANSMIT;
                                if (Options.IntOption2 != 0)
                                    stSymFlagsEnhancedAddOn.dwFlags |= ScannerWrapper.SYMBOLOGY_2_DIGIT_ADDENDA;
                                if (Options.IntOption3 != 0)
                                    stSymFlagsEnhancedAddOn.dwFlags |= ScannerWrapper.SYMBOLOGY_5_DIGIT_ADDENDA;
                                if (Options.IntOption4 != 0)
                                    stSymFlagsEnhancedAddOn.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_REQUIRED;
                                if (Options.IntOption5 != 0)
                                    stSymFlagsEnhancedAddOn.dwFlags |= ScannerWrapper.SYMBOLOGY_ADDENDA_SEPARATOR;
                                if (Options.IntOption6 != 0)
                                    stSymFlagsEnhancedAddOn.dwFlags |= ScannerWrapper.SYMBOLOGY_EXPANDED_UPCE;
                                if (Options.IntOption7 != 0)
                                    stSymFlagsEnhancedAddOn.dwFlags |= 0x44;


                            }

                            // Both structures are written before either one is enabled, so neither
                            // variant starts decoding with settings that differ from the other's.
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_UPCE0, ref stSymFlagsEnhanced);
                            ScannerWrapper.decWriteSymbologyConfig(ScannerWrapper.SYM_UPCE1, ref stSymFlagsEnhancedAddOn);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_UPCE0, bEnabled);
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_UPCE1, bEnabled);
                            break;

                        case SymbologyHelpersBase.Symbologies.USPS4CB:
                            // USPS4CB is enable-only, like the other postal cases.
                            ScannerWrapper.decEnableDisableSymbology(ScannerWrapper.SYM_USPS4CB, bEnabled);
                            break;

                    }
                }


            }
            catch (Exception ex) //Just eat any errors on begin
            {
            }

        }
        #endregion
    }
}
