/*
 * Models one text-box element of a prompt, from its stored settings through to checking the typed
 * or scanned response. Settings are created as typed properties, registered for saving and script
 * dispatch, and copied or archived with the element. The barcode symbology list is archived with
 * them through its own save and load path. On the client, Activate evaluates the default settings
 * and picks the starting value on the first activation only, then lays out and repaints the edit
 * control. While the element has focus it holds one registered scanner in _CurrentBarcodeScanner,
 * and _IgnoreFocusForScan links a scan to the focus event that follows it. PostInPromptScripts
 * checks the response on accept, and SaveResponse may strip a required prefix before storing it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using MfgBase;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex.Prompts;
using EvneNex.Symbology;
using EvneNex.ValidationFiles;

namespace EvneNex.Elements
{
    /// <summary>
    /// A text box. The response is checked on accept: blank, length, first character, input mask,
    /// numeric range and the validation file, with the client's language strings as messages.
    /// </summary>
    public class ITInputText : ITInput
    {
        /// <summary>
        /// Values match the script constants keyNoChange..keyLowercaseAlpha.
        /// </summary>
        public enum KeyboardModes
        {
            [Description("No Change")] NoChange = 0,
            [Description("Numeric")] NumericMode = 1,
            [Description("Uppercase Alpha")] UppercaseAlpha = 2,
            [Description("Lowercase Alpha")] LowercaseAlpha = 3
        }

        public enum LimitKeyOptions
        {
            [Description("No Limit")] NoLimit = 0,
            [Description("Numeric Only")] NumericOnly = 1,
            [Description("Alpha Only")] AlphaOnly = 2,
            [Description("Alphanumeric Only")] AlphaNumericOnly = 3
        }

        /// <summary>
        /// Values match the script constants valLookup..valPickList.
        /// </summary>
        public enum ValidationTypes
        {
            /// <summary>
            /// Only Found and NotFound can make PostInPromptScripts fail. Lookup and PickList still
            /// run the validation-file lookup and fill ElementLookup, but they never reject the
            /// response.
            /// </summary>
            [Description("Lookup")] Lookup = 0,
            [Description("Must Be Found")] Found = 1,
            [Description("Must Not Be Found")] NotFound = 2,
            [Description("Pick List")] PickList = 3
        }

        /// <summary>
        /// Values match the first three script constants btnshapeRectangle..btnshapeHalfCircle.
        /// </summary>
        public enum TextboxShapes
        {
            [Description("Rectangle")] Rectangle = 0,
            [Description("Rounded")] Rounded = 1,
            [Description("Half Circle")] HalfCircle = 2
        }

        /// <summary>
        /// The design value sets the maximum response length when it is above zero; zero or less
        /// turns the length check off. SaveLength also returns this value.
        /// </summary>
        public ITPropertyType<int> ResponseLen;
        public ITPropertyType<string> BlankPrompt;
        public ITPropertyType<bool> Autocomplete;
        public ITPropertyType<bool> SelectOnFocus;
        public ITPropertyType<bool> SuppressKeypad;
        public ITPropertyType<KeyboardModes> KeyboardMode;
        public ITPropertyType<LimitKeyOptions> LimitKeys;
        public ITPropertyType<InputSources> InputSource;
        public ITPropertyType<BarcodeScanners> BarcodeScanner;
        public ITPropertyType<SymbologyHelpersBase.Symbologies> Symbology;
        /// <summary>
        /// This is a list, not a single property. It is archived through SaveStart and
        /// LoadSpecialObject, and its properties are evaluated each time the element gets focus
        /// with a scanner.
        /// </summary>
        public SymbologyConfigList SymbologyConfig;
        /// <summary>
        /// MatchesMask always checks the mask when one is set. FollowInputMask only brings the
        /// length check forward, so a wrong length gets the MustBeXChars message instead of
        /// FormatInvalid.
        /// </summary>
        public ITPropertyType<string> InputMask;
        public ITPropertyType<bool> FollowInputMask;
        public ITPropertyType<bool> StoreMaskWithResponse;
        /// <summary>
        /// This is compared as a whole prefix of any length using StartsWith. Unless
        /// StoreFirstCharWithResponse is set, SaveResponse drops the prefix from the stored value.
        /// </summary>
        public ITPropertyType<string> RequireFirstChar;
        public ITPropertyType<bool> StoreFirstCharWithResponse;
        /// <summary>
        /// The two bounds below are strings that are parsed as doubles when checked. A bound that
        /// does not parse, such as an empty one, sets no limit on its side.
        /// </summary>
        public ITPropertyType<bool> EnableRangeChecking;
        public ITPropertyType<string> LowestResponse;
        public ITPropertyType<string> HighestResponse;
        public ITPropertyType<string> ValidationFile;
        public ITPropertyType<ValidationTypes> ValidationType;
        public ITPropertyType<string> ValidationField;
        public ITPropertyType<string> LookupField;
        /// <summary>
        /// Only the script attached to this property is used. It runs only after a check has
        /// failed, and only a non-empty result replaces the message.
        /// </summary>
        public ITPropertyType<string> MessageOverrideScript;
        public ITPropertyType<string> KeypressEvent;
        public ITPropertyType<TextboxShapes> Shape;
        public ITPropertyType<int> CornerRadius;
        public ITPropertyType<int> BorderWidth;
        public ITPropertyType<Color> BorderColor;
        public ITPropertyType<bool> RectangleBorderLeft;
        public ITPropertyType<bool> RectangleBorderTop;
        public ITPropertyType<bool> RectangleBorderRight;
        public ITPropertyType<bool> RectangleBorderBottom;
        public ITPropertyType<string> LeftImage;
        public ITPropertyType<int> LeftImageWidth;
        public ITPropertyType<int> LeftImageHeight;
        public ITPropertyType<string> LeftImageClickedEvent;
        public ITPropertyType<string> RightImage;
        public ITPropertyType<int> RightImageWidth;
        public ITPropertyType<int> RightImageHeight;
        public ITPropertyType<string> RightImageClickedEvent;

        /// <summary>
        /// This is the scanner registered for this element while it has focus. ReleaseScanner sets
        /// it back to null.
        /// </summary>
        private BarcodeScannerBase _CurrentBarcodeScanner;
        /// <summary>
        /// A scan sets this flag so that the next focus event does not start the camera again.
        /// Every focus event clears it at its end.
        /// </summary>
        private bool _IgnoreFocusForScan = false;

        internal ITInputText(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            // Registers this element's properties for saving and for script dispatch once the base
            // constructor has finished.
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        protected override void InitializeMembers()
        {
            base.InitializeMembers();
            // The string passed here, not the field name, is the name given to the property.
            // ResponseLen is registered as "ResponseLength", with a starting value of 20.
            ResponseLen = new ITPropertyType<int>("ResponseLength", 20, this);
            BlankPrompt = new ITPropertyType<string>("BlankPrompt", "", this);
            Autocomplete = new ITPropertyType<bool>("Autocomplete", false, this);
            SelectOnFocus = new ITPropertyType<bool>("SelectOnFocus", false, this);
            SuppressKeypad = new ITPropertyType<bool>("SuppressKeypad", false, this);
            KeyboardMode = new ITPropertyType<KeyboardModes>("KeyboardMode", KeyboardModes.NoChange, this);
            LimitKeys = new ITPropertyType<LimitKeyOptions>("LimitKeys", LimitKeyOptions.NoLimit, this);
            InputSource = new ITPropertyType<InputSources>("InputSource", InputSources.EitherKeyboardOrScanner, this);
            BarcodeScanner = new ITPropertyType<BarcodeScanners>("BarcodeScanner", BarcodeScanners.HardwareScanner, this);
            Symbology = new ITPropertyType<SymbologyHelpersBase.Symbologies>("Symbology", SymbologyHelpersBase.Symbologies.Any, this);
            SymbologyConfig = new SymbologyConfigList(this);
            InputMask = new ITPropertyType<string>("InputMask", "", this);
            FollowInputMask = new ITPropertyType<bool>("FollowInputMask", false, this);
            StoreMaskWithResponse = new ITPropertyType<bool>("StoreMaskWithResponse", false, this);
            RequireFirstChar = new ITPropertyType<string>("RequireFirstChar", "", this);
            StoreFirstCharWithResponse = new ITPropertyType<bool>("StoreFirstCharWithResponse", false, this);
            EnableRangeChecking = new ITPropertyType<bool>("EnableRangeChecking", false, this);
            LowestResponse = new ITPropertyType<string>("LowestResponse", "", this);
            HighestResponse = new ITPropertyType<string>("HighestResponse", "", this);
            ValidationFile = new ITPropertyType<string>("ValidationFile", "", this);
            ValidationType = new ITPropertyType<ValidationTypes>("ValidationType", ValidationTypes.Lookup, this);
            ValidationField = new ITPropertyType<string>("ValidationField", "", this);
            LookupField = new ITPropertyType<string>("LookupField", "", this);
            MessageOverrideScript = new ITPropertyType<string>("MessageOverrideScript", "", this);
            KeypressEvent = new ITPropertyType<string>("KeypressEvent", "", this);
            Shape = new ITPropertyType<TextboxShapes>("Shape", TextboxShapes.Rectangle, this);
            CornerRadius = new ITPropertyType<int>("CornerRadius", 3, this);
            BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);
            RectangleBorderLeft = new ITPropertyType<bool>("RectangleBorderLeft", true, this);
            RectangleBorderTop = new ITPropertyType<bool>("RectangleBorderTop", true, this);
            RectangleBorderRight = new ITPropertyType<bool>("RectangleBorderRight", true, this);
            RectangleBorderBottom = new ITPropertyType<bool>("RectangleBorderBottom", true, this);
            LeftImage = new ITPropertyType<string>("LeftImage", "", this);
            LeftImageWidth = new ITPropertyType<int>("LeftImageWidth", 0, this);
            LeftImageHeight = new ITPropertyType<int>("LeftImageHeight", 0, this);
            LeftImageClickedEvent = new ITPropertyType<string>("LeftImageClickedEvent", "", this);
            RightImage = new ITPropertyType<string>("RightImage", "", this);
            RightImageWidth = new ITPropertyType<int>("RightImageWidth", 0, this);
            RightImageHeight = new ITPropertyType<int>("RightImageHeight", 0, this);
            RightImageClickedEvent = new ITPropertyType<string>("RightImageClickedEvent", "", this);
        }

        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();
            AddInputPropertyDispatch();
        }

        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();
            // Passing this class's type adds the properties declared here on top of the base class
            // list.
            AddDeclaredProperties(typeof(ITInputText));
        }

        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            // The source is only copied from when it is also a text input. Otherwise only the base
            // data is copied, and these properties keep their starting values.
            if (old is ITInputText)
            {
                CopyDeclaredProperties(old, typeof(ITInputText));
            }
        }

        internal override bool LoadSpecialObject(Archiver.ArchiverLoad load, string strNode)
        {
            bool bRet = false;
            // No other node is handled here and the base class is not called, so any other node
            // returns false.
            if (strNode == SymbologyConfigList.sSymbologyListConfigNode)
            {
                bRet = SymbologyConfig.Load(load);
            }
            return bRet;
        }

        internal override void SaveStart(Archiver.ArchiverSave save)
        {
            base.SaveStart(save);
            // The symbology list is written after the base class's start data.
            SymbologyConfig.Save(save);
        }

        internal override int SaveLength()
        {
            // Uses the design length, so scripts that change the running value do not affect this
            // result.
            return ResponseLen.DesignValue;
        }

        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();
            // Each program start resets the running default settings to their design values,
            // undoing any changes a script made in an earlier run.
            DefaultMode.RunningValue = DefaultMode.DesignValue;
            DefaultResponse.RunningValue = DefaultResponse.DesignValue;
        }

        internal override void Activate()
        {
            base.Activate();
            // The defaults are evaluated before the starting value is chosen.
            // BuildDefaultResponsePropertyName("") gives names such as "P1.Qty.DefaultResponse"
            // for prompt P1 and element Qty.
            DefaultMode.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            DefaultResponse.EvaluatePropertyStringTable(_Parent.Program, _Parent, BuildDefaultResponsePropertyName(""));
            BlankPrompt.EvaluatePropertyStringTable(_Parent.Program, _Parent, BuildBlankPromptPropertyName(""));
            // The starting value is chosen on the first activation only. Later activations keep
            // whatever value the element already holds.
            if (!_bHasActivated)
            {
                // DefaultToLast always loads the last saved response. DefaultToPending keeps the
                // current value. PendingOrLast loads the last response only when the value is
                // empty and a last value exists. Every other mode uses the evaluated
                // DefaultResponse.
                switch (DefaultMode.RunningValue)
                {
                    case DefaultModes.DefaultToLast:
                        ElementValue.RunningValue = LastSavedResponse;
                        break;
                    case DefaultModes.DefaultToPending:
                        break;
                    case DefaultModes.PendingOrLast:
                        if (ElementValue.RunningValue.Length == 0 && LastValueSet)
                        {
                            ElementValue.RunningValue = LastSavedResponse;
                        }
                        break;
                    default:
                        ElementValue.RunningValue = DefaultResponse.RunningValue;
                        break;
                }
            }
            // These are evaluated again on each activation so that the focus handler uses their
            // current values when it picks a scanner.
            InputSource.EvaluateProperty(_Parent.Program, _Parent);
            BarcodeScanner.EvaluateProperty(_Parent.Program, _Parent);
            Symbology.EvaluateProperty(_Parent.Program, _Parent);
            PelmeRia.Elements.ITInputText_Control textControl = Control as PelmeRia.Elements.ITInputText_Control;
            if (textControl != null)
            {
                textControl.Initialize();
            }
            // RecalculatePosition ends with ForceRepaint, which pushes the starting value chosen
            // above into the control. The activation flag is set only after this step.
            RecalculatePosition();
            SetControlState();
            _bHasActivated = true;
        }

        internal override void SetControlState()
        {
            PelmeRia.Elements.ITInputText_Control textControl = Control as PelmeRia.Elements.ITInputText_Control;
            if (textControl != null)
            {
                // The running disabled and hidden flags are inverted into the control's enabled
                // and visible states.
                textControl.SetEnabled(!ElementDisabled.RunningValue);
                textControl.SetVisible(!ElementHidden.RunningValue);
                SetAcceptFocus();
            }
        }

        internal override void ElementShow(bool bShow)
        {
            // The running flag is stored first, then SetControlState applies it, so the flag and
            // the control stay the same.
            ElementHidden.RunningValue = !bShow;
            SetControlState();
        }

        internal override void ElementEnable(bool bEnable)
        {
            ElementDisabled.RunningValue = !bEnable;
            SetControlState();
        }

        internal override void RecalculatePosition()
        {
            PelmeRia.Elements.ITInputText_Control textControl = Control as PelmeRia.Elements.ITInputText_Control;
            // The control is moved only when a layout has been set. ForceRepaint still runs
            // without one.
            if (textControl != null && _CurrentLayout != null)
            {
                textControl.ChangeLayout(_CurrentLayout, _CurrentScaleFactor);
                // The left position and width use the X scale, and the top position and height use
                // the Y scale.
                textControl.SetPosition(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
                    _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
            }
            ForceRepaint();
        }

        internal override void RepositionElement()
        {
            RecalculatePosition();
        }

        /// <summary>
        /// The edit box shows the response as a default, a script or a scan left it.
        /// </summary>
        internal override void ForceRepaint()
        {
            PelmeRia.Elements.ITInputText_Control textControl = Control as PelmeRia.Elements.ITInputText_Control;
            if (textControl != null)
            {
                // Sets the control text to the running value, which replaces any text the control
                // held.
                textControl.Value = ElementValue.RunningValue;
            }
        }

        internal override void ElementSetFocus()
        {
            PelmeRia.Elements.ITInputText_Control textControl = Control as PelmeRia.Elements.ITInputText_Control;
            if (textControl != null)
            {
                textControl.Focus();
            }
        }

        internal override void ElementGetFocusEvent()
        {
            base.ElementGetFocusEvent();
            PelmeRia.Elements.ITInputText_Control textControl = Control as PelmeRia.Elements.ITInputText_Control;
            if (textControl != null)
            {
                textControl.ControlGotFocus();
            }
            // As the combobox: the hardware scanner, or the camera's unless this focus follows a camera scan.
            if (InputSource.RunningValue == InputSources.EitherKeyboardOrScanner || InputSource.RunningValue == InputSources.Scanner)
            {
                // Any non-camera setting uses the hardware scanner. In camera mode with the flag
                // set, the field keeps what it held. That is null if focus was lost after the
                // scan, because ReleaseScanner cleared it, so no scanner is registered on that
                // focus.
                if (BarcodeScanner.RunningValue != BarcodeScanners.Camera)
                {
                    _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.HardwareScanner;
                }
                else if (!_IgnoreFocusForScan)
                {
                    _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
                }
                if (_CurrentBarcodeScanner != null)
                {
                    // The symbology settings are evaluated before the engine is configured. The
                    // scanner is then registered, configured and enabled, in that order.
                    SymbologyConfig.EvaluateProperties(_Parent.Program, _Parent);
                    _CurrentBarcodeScanner.RegisterScanEvent(BarcodeScanEvent);
                    _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, SymbologyConfig.ConvertToBaseList());
                    _CurrentBarcodeScanner.EnableScanner(true);
                }
            }
            // The flag is cleared whatever the input source is, so it only affects the first focus
            // event after a scan.
            _IgnoreFocusForScan = false;
        }

        internal override void ElementBarcodeScanCamera()
        {
            // Setting focus may register the hardware scanner through the focus event. That
            // scanner is then disabled and unregistered before the camera scanner takes over.
            ElementSetFocus();
            if (_CurrentBarcodeScanner != null && _CurrentBarcodeScanner.Equals(ITHardwareBase.GlobalHardware.HardwareScanner))
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
            }
            _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
            // The camera scanner is registered and configured again here, then started with
            // ActivateScanner rather than EnableScanner.
            _CurrentBarcodeScanner.RegisterScanEvent(BarcodeScanEvent);
            _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, SymbologyConfig.ConvertToBaseList());
            _CurrentBarcodeScanner.ActivateScanner();
        }

        /// <summary>
        /// A scan fills the box (on the control's thread), is the last input ("S"), and the scanner
        /// restarts when the after-scan action leaves the focus here.
        /// </summary>
        private void BarcodeScanEvent(BarcodeScannerBase.ScanEventArgs e)
        {
            PelmeRia.Elements.ITInputText_Control textControl = Control as PelmeRia.Elements.ITInputText_Control;
            if (textControl != null)
            {
                // A scan that arrives on another thread is passed again to the control's thread
                // with the same arguments. The rest of the method only runs on that thread.
                if (textControl.InvokeRequired)
                {
                    textControl.Invoke(new BarcodeScannerBase.BarcodeScanEventDelegate(BarcodeScanEvent), new object[] { e });
                    return;
                }
                // The flag is set before BarcodeScanned runs, so a focus event that the after-scan
                // action causes does not restart the camera.
                _IgnoreFocusForScan = true;
                ITHardwareBase.GlobalHardware.LastSource = "S";
                // The symbology is stored as the number of its enum value, so a symbology with
                // value 3 becomes "3".
                ITHardwareBase.GlobalHardware.LastSymbology = ((int)e.Symbology).ToString();
                ITHardwareBase.GlobalHardware.LastScan = e.Barcode;
                textControl.Value = e.Barcode;
                // The scanner is restarted only when BarcodeScanned returns true and the field is
                // still set. If the after-scan action moved the focus away, ReleaseScanner has
                // already set it to null.
                if (BarcodeScanned() && _CurrentBarcodeScanner != null)
                {
                    _CurrentBarcodeScanner.RestartScanner();
                }
            }
        }

        internal override void ElementLoseFocusEvent()
        {
            base.ElementLoseFocusEvent();
            PelmeRia.Elements.ITInputText_Control textControl = Control as PelmeRia.Elements.ITInputText_Control;
            if (textControl != null)
            {
                textControl.ControlLostFocus();
            }
            // Every loss of focus disables and unregisters the scanner, so only the element with
            // focus receives scans.
            ReleaseScanner();
        }

        public override void DestroyControl()
        {
            // The scanner is released before the base class destroys the control, so no scan event
            // arrives for a control that is gone.
            ReleaseScanner();
            base.DestroyControl();
        }

        private void ReleaseScanner()
        {
            // After the first call the field is null, so calling this again does nothing.
            if (_CurrentBarcodeScanner != null)
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
                _CurrentBarcodeScanner = null;
            }
        }

        public string BuildDefaultResponsePropertyName(string strElementName)
        {
            // An empty name uses this element's own name. Any other name builds the key for that
            // element under this prompt. For example, prompt Login and "User" give
            // "Login.User.DefaultResponse".
            return Parent.PromptName.DesignValue + "." + (strElementName.Length > 0 ? strElementName : ElementName.DesignValue) + ".DefaultResponse";
        }

        public string BuildBlankPromptPropertyName(string strElementName)
        {
            return Parent.PromptName.DesignValue + "." + (strElementName.Length > 0 ? strElementName : ElementName.DesignValue) + ".BlankPrompt";
        }

        internal override void ElementClear()
        {
            // The change is measured before the value is cleared, so clearing an already empty box
            // raises no change event.
            bool bChanged = ElementValue.RunningValue.Length > 0;
            ElementValue.RunningValue = "";
            ForceRepaint();
            if (bChanged)
            {
                ElementValueChangedEvent();
            }
        }

        /// <summary>
        /// Checks the response in the order of the client's messages; the first failure is
        /// reported. A message override script, when given, replaces the message.
        /// </summary>
        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            strValidationErrorMessage = "";
            LanguageFile.LanguageStrings eFailure = LanguageFile.LanguageStrings.OK;
            string strValue = ElementValue.RunningValue;

            // Only these script-only properties are evaluated again here. The length, mask, bounds
            // and field-name checks below read design values, so scripts do not affect them.
            AllowBlank.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            RequireFirstChar.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            EnableRangeChecking.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            ValidationFile.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
            ValidationType.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);

            if (strValue.Length == 0)
            {
                // An empty value never reaches the other checks. When AllowBlank is set it passes
                // outright, and the validation file is skipped as well.
                if (!AllowBlank.RunningValue)
                {
                    eFailure = LanguageFile.LanguageStrings.MustNotBeBlank;
                }
            }
            else if (ResponseLen.DesignValue > 0 && strValue.Length > ResponseLen.DesignValue)
            {
                // With ResponseLen 20, a response of 21 characters fails here.
                eFailure = LanguageFile.LanguageStrings.DataTooLong;
            }
            else if (FollowInputMask.DesignValue && InputMask.DesignValue.Length > 0 && strValue.Length != InputMask.DesignValue.Length)
            {
                // With mask "999-99" (6 characters) and value "12345", FollowInputMask gives this
                // message. Without it, the same value fails in MatchesMask with FormatInvalid.
                eFailure = LanguageFile.LanguageStrings.MustBeXChars;
            }
            else if (RequireFirstChar.RunningValue.Length > 0 && !strValue.StartsWith(RequireFirstChar.RunningValue))
            {
                // The prefix is compared with the default StartsWith rules. A value that fails
                // here is not checked against the mask.
                eFailure = LanguageFile.LanguageStrings.FirstCharMustBe;
            }
            else if (InputMask.DesignValue.Length > 0 && !MatchesMask(strValue, InputMask.DesignValue))
            {
                // The mask is checked against the whole value, including any required prefix.
                eFailure = LanguageFile.LanguageStrings.FormatInvalid;
            }
            else if (EnableRangeChecking.RunningValue)
            {
                double dValue, dLow, dHigh;
                // For example, with bounds "1" and "100", "abc" gives DataNotNumeric, "150" gives
                // OutOfRange and "50" passes. An unparseable bound is simply skipped.
                if (!double.TryParse(strValue, out dValue))
                {
                    eFailure = LanguageFile.LanguageStrings.DataNotNumeric;
                }
                else if ((double.TryParse(LowestResponse.DesignValue, out dLow) && dValue < dLow) ||
                         (double.TryParse(HighestResponse.DesignValue, out dHigh) && dValue > dHigh))
                {
                    eFailure = LanguageFile.LanguageStrings.OutOfRange;
                }
            }

            // The file lookup runs only when every earlier check passed and the value is not
            // empty.
            if (eFailure == LanguageFile.LanguageStrings.OK && strValue.Length > 0 && ValidationFile.RunningValue.Length > 0)
            {
                ITValidationMatchList matchList = new ITValidationMatchList();
                // Matches the value in ValidationField. The value returned comes from LookupField,
                // or from ValidationField when LookupField is empty.
                matchList.Add(new ITValidationMatchParam(ValidationField.DesignValue, strValue));
                string strLookup;
                bool bFound = ITValidationFile.LookupValidation(_Parent.Program, ValidationFile.RunningValue,
                    LookupField.DesignValue.Length > 0 ? LookupField.DesignValue : ValidationField.DesignValue, matchList, out strLookup);
                // Any lookup sets ElementLookup: it holds the found text on a match and is cleared
                // on a miss, whatever the validation type.
                ElementLookup.RunningValue = bFound ? strLookup : "";
                if (!bFound && ValidationType.RunningValue == ValidationTypes.Found)
                {
                    eFailure = LanguageFile.LanguageStrings.DataNotFound;
                }
                else if (bFound && ValidationType.RunningValue == ValidationTypes.NotFound)
                {
                    eFailure = LanguageFile.LanguageStrings.DataNotAllowed;
                }
            }

            if (eFailure != LanguageFile.LanguageStrings.OK)
            {
                // The message comes from the language strings in the client's language. The
                // override replaces it only when a script is set and returns non-empty text.
                strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, eFailure, ITHardwareBase.GlobalHardware.ClientLanguage);
                if (MessageOverrideScript.PropertyScript != null && MessageOverrideScript.PropertyScript.Length > 0)
                {
                    string strOverride = _Parent.Program.ClientExecutePropertyScript(MessageOverrideScript, _Parent);
                    if (!string.IsNullOrEmpty(strOverride))
                    {
                        strValidationErrorMessage = strOverride;
                    }
                }
                // A debugger message records the prompt and element names, the failure name and
                // the final message.
                _Parent.Program.ClientDebuggerMessage(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue + " : Validation Failed - " + eFailure.ToString() + " - Message: " + strValidationErrorMessage);
            }
            return eFailure == LanguageFile.LanguageStrings.OK;
        }

        /// <summary>
        /// Mask characters: '9' or '#' a digit, 'A' or 'L' a letter, '?' or '*' any character;
        /// any other mask character must appear as it is.
        /// </summary>
        internal static bool MatchesMask(string strValue, string strMask)
        {
            // Values of different lengths fail at once, and the loop stops at the first mismatch.
            // For example, "A9-99" matches "B7-12" but not "B7/12". The mask characters are
            // case-sensitive, so a lowercase 'a' must appear as it is.
            bool bMatch = strValue.Length == strMask.Length;
            for (int i = 0; bMatch && i < strMask.Length; i++)
            {
                // Indexing is within range because the loop only runs when the two lengths are
                // equal.
                char c = strValue[i];
                switch (strMask[i])
                {
                    case '9':
                    case '#':
                        bMatch = char.IsDigit(c);
                        break;
                    case 'A':
                    case 'L':
                        bMatch = char.IsLetter(c);
                        break;
                    case '?':
                    case '*':
                        break;
                    default:
                        bMatch = c == strMask[i];
                        break;
                }
            }
            return bMatch;
        }

        /// <summary>
        /// The active prompt's response goes into a saved running state and comes back from it
        /// through the element's own response calls (the other prompts' go through GetResponse).
        /// </summary>
        internal override void SaveCurrentValue(Archiver.ArchiverSave save)
        {
            string strValue = "";
            GetResponse(null, ref strValue);
            // The response is written under the element's design name, with the extra arguments
            // empty or null.
            save.WriteValue(ElementName.DesignValue, strValue, "", "", null);
        }

        internal override void RestoreCurrentValue(Archiver.ArchiverLoad load, string strElementName, string strValue)
        {
            base.RestoreCurrentValue(load, strElementName, strValue);
            // Base restore runs first, then the response is set through SetResponse with a null
            // first argument.
            SetResponse(null, strValue);
        }

        internal override void SaveResponse(CollectedData.CollectedDataSQLite col, bool bInitializeOnly)
        {
            string strValue = ElementValue.RunningValue;
            // With RequireFirstChar "P" and value "P123", "123" is stored. The running value is
            // then set back to "P123", so the box still shows the full text.
            if (!StoreFirstCharWithResponse.DesignValue && RequireFirstChar.RunningValue.Length > 0 && strValue.StartsWith(RequireFirstChar.RunningValue))
            {
                ElementValue.RunningValue = strValue.Substring(RequireFirstChar.RunningValue.Length);
            }
            base.SaveResponse(col, bInitializeOnly);
            ElementValue.RunningValue = strValue;
        }

        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            // A new renderer is created on every draw in the designer.
            ElementRenderer = new ValsaRio.LayoutRendererInputText();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }
    }
}
