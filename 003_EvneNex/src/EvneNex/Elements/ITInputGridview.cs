/*
 * Ties a grid-style input element of a prompt to its on-screen control, a barcode scanner and one
 * of four row sources: a validation file, a static list, collected data or an SQL query. Property
 * objects are created in InitializeMembers, registered for saving and for script access by name,
 * and evaluated on each Activate, which may fill the grid and then applies the default mode. Focus
 * events attach and release a scanner, whose scans are passed to the UI thread. During a fill, an
 * optional per-row script can hide a row or rewrite cells through SetResponse, using two shared
 * fields.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Collections.Generic;
using MfgBase;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using PelmeRia.Elements;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.Filters;
using EvneNex.ValidationFiles;
using EvneNex.Symbology;

namespace EvneNex.Elements
{
    /// <summary>
    /// Most members reach the control through a cast of Control to ITInputGridview_Control and do
    /// nothing when the cast gives null. This means calls made before a control exists, or after it
    /// is destroyed, are silently ignored or return a fallback value.
    /// </summary>
    public class ITInputGridview : ITInput
    {
        /// <summary>
        /// Both calls register the property objects created in InitializeMembers, so those objects
        /// must already exist when this body runs; a null property would be added to the save list
        /// or leave a property unreachable.
        /// </summary>
        internal ITInputGridview(ITElement.ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        /// <summary>
        /// Every ITPropertyType gets a saved name, a default and this element as owner. ResponseLen
        /// defaults to 3, the data source to a validation file, the scanner to the hardware
        /// scanner, the symbology to all symbologies and the border to 1 pixel of black.
        /// </summary>
        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            listFields = new ITInputGridviewFieldList(this);

            ResponseLen = new ITPropertyType<int>("ResponseLength", 3, this);
            DoNotFillUntilRefresh = new ITPropertyType<bool>("DoNotFillUntilRefresh", false, this);
            InputSource = new ITPropertyType<ITInput.InputSources>("InputSource", ITInput.InputSources.EitherKeyboardOrScanner, this);
            BarcodeScanner = new ITPropertyType<ITInput.BarcodeScanners>("BarcodeScanner", ITInput.BarcodeScanners.HardwareScanner, this);
            Symbology = new ITPropertyType<SymbologyHelpersBase.Symbologies>("Symbology", SymbologyHelpersBase.Symbologies.AllSymbologies, this);
            BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);
            DataSource = new ITPropertyType<DataSources>("DataSource", DataSources.ValidationFile, this);
            ValidationFile = new ITPropertyType<string>("ValidationFile", "", this);
			ItemDataField = new ITPropertyType<string>("ItemDataField", "", this);
            SQLQuery = new ITPropertyType<string>("SQLQuery", "", this);
            SQLQueryOverrideScript = new ITPropertyType<string>("SQLQueryOverrideScript", "", this);
            SQLQueryAppendScript = new ITPropertyType<string>("SQLQueryAppendScript", "", this);
            UniqueDataOnly = new ITPropertyType<bool>("UniqueDataOnly", false, this);
            FillReverse = new ITPropertyType<bool>("FillReverse", false, this);
            OverrideDisplayField = new ITPropertyType<string>("OverrideDisplayField", "", this);

            listCellLayouts = new ITInputGridviewCellLayoutList(this);
            FilterList = new ITValidationFileFilterList();
            // SymbologyConfig is built only when it is still null, so a repeated call keeps the
            // existing symbology configuration and its settings.
            if (SymbologyConfig == null)
                SymbologyConfig = new SymbologyConfigList(this);
            
        }

        /// <summary>
        /// Only the properties listed here, plus those the base adds, are written and read as
        /// simple values. The cell layouts, field list, filters, static list and SQL lists are
        /// handled separately as nodes in LoadSpecialObject.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(ResponseLen);
            listSaveLoadProperties.Add(DoNotFillUntilRefresh);

            listSaveLoadProperties.Add(InputSource);
            listSaveLoadProperties.Add(BarcodeScanner);
            listSaveLoadProperties.Add(Symbology);

            listSaveLoadProperties.Add(BorderColor);
            listSaveLoadProperties.Add(BorderWidth);

            listSaveLoadProperties.Add(DataSource);
            listSaveLoadProperties.Add(ValidationFile);
            listSaveLoadProperties.Add(ItemDataField);
            listSaveLoadProperties.Add(SQLQuery);
            listSaveLoadProperties.Add(SQLQueryOverrideScript);
            listSaveLoadProperties.Add(SQLQueryAppendScript);
            listSaveLoadProperties.Add(UniqueDataOnly);
            listSaveLoadProperties.Add(FillReverse);

            listSaveLoadProperties.Add(OverrideDisplayField);
        }

        /// <summary>
        /// After the base copy, a new filter list object is built from the source grid's filters,
        /// so this element does not hold the same list object as the element it was copied from. A
        /// source that is not a grid leaves FilterList as created in InitializeMembers.
        /// </summary>
        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);

            ITInputGridview grid = old as ITInputGridview;
            if (grid != null)
            {
                FilterList = new ITValidationFileFilterList(grid.FilterList);
            }
        }

        /// <summary>
        /// Picks the list that owns the node by its name and lets that list read itself; a node
        /// name that matches none of the six lists returns false, which leaves it to the caller to
        /// decide what an unknown node means. Two names are literal strings while the others come
        /// from the list types.
        /// </summary>
        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool bSuccess = false;
            if (strNode == listCellLayouts.sLayoutListNode)
            {
                bSuccess = listCellLayouts.Load(load, this);
            }
            else if (strNode == ITInputGridviewFieldList.sInputGridviewFieldListNode)
            {
                bSuccess = listFields.Load(load, this);
            }
            else if (strNode == "ValidationFileFilterList")
            {
                bSuccess = FilterList.Load(load);
            }
            else if (strNode == "StaticList")
            {
                bSuccess = StaticItemList.Load(load);
            }
            else if (strNode == SQLQueryValFiles.sListNode)
            {
                bSuccess = SQLQueryValFiles.Load(load);
            }
            else if (strNode == SQLQueryFields.sListNode)
            {
                bSuccess = SQLQueryFields.Load(load);
            }

            return bSuccess;
        }

        /// <summary>
        /// The saved response length is the design-time ResponseLen, so a script change to
        /// ResponseLen at run time does not change it; with the default that is 3.
        /// </summary>
        internal override int SaveLength()
        {
            return ResponseLen.DesignValue;
        }

        /// <summary>
        /// The scanner is disabled and unhooked before the control goes, so no later scan can call
        /// BarcodeScanEvent for this element; clearing the field also stops the lose-focus handler
        /// from touching the same scanner again.
        /// </summary>
        public override void DestroyControl()
        {
            if (_CurrentBarcodeScanner != null)
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
                _CurrentBarcodeScanner = null;
            }
            base.DestroyControl();
        }

        /// <summary>
        /// Resets the running values of these six properties to their design values at program
        /// start, so script changes from an earlier run do not carry over into the next one.
        /// </summary>
        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();

            DefaultMode.RunningValue = DefaultMode.DesignValue;
            DefaultResponse.RunningValue = DefaultResponse.DesignValue;
            AllowBlank.RunningValue = AllowBlank.DesignValue;
            ValidationFile.RunningValue = ValidationFile.DesignValue;
            AfterEnterAction.RunningValue = AfterEnterAction.DesignValue;
            FillReverse.RunningValue = FillReverse.DesignValue;
        }

        /// <summary>
        /// The whole evaluate, initialize, fill and default sequence runs only when a grid control
        /// exists; RecalculatePosition, SetControlState and the activated flag are applied in every
        /// case.
        /// </summary>
        internal override void Activate()
        {

            ITInputGridview_Control ctl = Control as ITInputGridview_Control;

            if (ctl != null)
            {

                base.Activate();
                // The properties are evaluated before the fill, because the fill methods read the
                // running values of ValidationFile and UniqueDataOnly and this activation's values
                // are wanted there.
                ResponseLen.EvaluateProperty(_Parent.Program, _Parent);
                DoNotFillUntilRefresh.EvaluateProperty(_Parent.Program, _Parent);

                BorderWidth.EvaluateProperty(_Parent.Program, _Parent);
                BorderColor.EvaluateProperty(_Parent.Program, _Parent);
                BackgroundColor.EvaluateProperty(_Parent.Program, _Parent);

                ValidationFile.EvaluateProperty(_Parent.Program, _Parent);
                InputSource.EvaluateProperty(_Parent.Program, _Parent);
                BarcodeScanner.EvaluateProperty(_Parent.Program, _Parent);
                Symbology.EvaluateProperty(_Parent.Program, _Parent);
                ItemDataField.EvaluateProperty(_Parent.Program, _Parent);
                UniqueDataOnly.EvaluateProperty(_Parent.Program, _Parent);
                OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent);

                // DefaultMode and DefaultResponse are re-evaluated only when they are driven by a
                // script, so a value set at run time through the property setters survives into
                // this activation.
                DefaultMode.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                DefaultResponse.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);

                listCellLayouts.Activate(_Parent.Program, _Parent);

                ctl.Initialize();

                {
                    // With DoNotFillUntilRefresh set, the first activation leaves the grid
                    // unfilled and every later one fills it, because _bHasActivated is true from
                    // then on. Example: flag true, first Activate, no fill; second Activate, fill.
                    // With the flag false every activation fills.
                    if (!(bool)DoNotFillUntilRefresh.RunningValue || _bHasActivated == true)
                    {
                        FillGridview();
                    }

                    // Sets both the control's value and the element's running value, so what is
                    // shown and what is saved agree; an unknown mode falls to the default-response
                    // case.
                    switch (DefaultMode.RunningValue)
                    {
                        case DefaultModes.UseDefaultResponse:
                        default:
                            ctl.Value = DefaultResponse.RunningValue;
                            ElementValue.RunningValue = DefaultResponse.RunningValue;
                            break;

                        case DefaultModes.DefaultToLast:
                            ctl.Value = LastSavedResponse;
                            ElementValue.RunningValue = LastSavedResponse;
                            break;

                        // When the parent has already initialized since the last save, the pending
                        // running value is shown unchanged; otherwise both are blanked. When the
                        // parent is not a multi-prompt, nothing is set at all.
                        case DefaultModes.DefaultToPending:
                            ITMultiPrompt multiPrompt = _Parent as ITMultiPrompt;
                            if (multiPrompt != null)
                            {
                                if (multiPrompt.HasInitializedSinceSave)
                                {
                                    ctl.Value = ElementValue.RunningValue;
                                }
                                else
                                {
                                    ctl.Value = "";
                                    ElementValue.RunningValue = "";
                                }
                            }
                            break;

                        // Three-way choice for a multi-prompt parent: pending value if initialized
                        // since save, else the last saved response if one was set, else the
                        // default response. Example: a fresh prompt with LastValueSet true shows
                        // LastSavedResponse. A parent of another type is left unchanged.
                        case DefaultModes.PendingOrLast:
                            ITMultiPrompt multiPrompt2 = _Parent as ITMultiPrompt;
                            if (multiPrompt2 != null)
                            {
                                if (multiPrompt2.HasInitializedSinceSave)
                                {
                                    ctl.Value = ElementValue.RunningValue;
                                }
                                else if (LastValueSet)
                                {
                                    ctl.Value = LastSavedResponse;
                                    ElementValue.RunningValue = LastSavedResponse;
                                }
                                else
                                {
                                    ctl.Value = DefaultResponse.RunningValue;
                                    ElementValue.RunningValue = DefaultResponse.RunningValue;
                                }
                            }
                            break;
                    }
                }
            }

            RecalculatePosition();
            SetControlState();
            // Marked as activated only after the first pass, which is what lets a
            // DoNotFillUntilRefresh grid fill on its next activation.
            _bHasActivated = true;

        }

        /// <summary>
        /// The enabled and visible state of the control follow the running Disabled and Hidden
        /// flags inverted, then the base decides whether the element accepts focus.
        /// </summary>
        internal override void SetControlState()
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;
            if (ctrl != null)
            {
                ctrl.SetEnabled(!(bool)ElementDisabled.RunningValue);
                ctrl.SetVisible(!(bool)ElementHidden.RunningValue);
                SetAcceptFocus();
            }

        }

        /// <summary>
        /// ElementShow and ElementEnable store the inverse flag first, since SetControlState reads
        /// only those flags, then repaint so the change appears at once.
        /// </summary>
        internal override void ElementShow(bool bShow)
        {
            ElementHidden.RunningValue = !bShow;
            SetControlState();
            ForceRepaint();
        }

        internal override void ElementEnable(bool bEnable)
        {
            ElementDisabled.RunningValue = !bEnable;
            SetControlState();
            ForceRepaint();
        }
        /// <summary>
        /// Only the control's items are cleared; ElementValue and the property values stay as they
        /// are.
        /// </summary>
        internal override void ElementClear()
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                ctrl.ClearItemList();
            }

        }

        /// <summary>
        /// Returns 0 when there is no control, which cannot be told apart from an empty grid.
        /// </summary>
        internal override int ElementGetCount()
        {
            int iCount = 0;

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                iCount = ctrl.Count;
            }

            return iCount;
        }

        internal override void ElementSetSelectedIndex(int iSelectedIndex)
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                ctrl.SetSelectedIndex(iSelectedIndex);
            }

        }

        /// <summary>
        /// Falls back to 0 without a control, which is also a valid first-row index; callers cannot
        /// tell the two apart from the result.
        /// </summary>
        internal override int ElementGetSelectedIndex()
        {
            int index = 0;

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                index = ctrl.GetSelectedIndex();
            }

            return index;
        }

        internal override int ElementFindIndexByData(string strItemData)
        {
            int index = 0;

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                index = ctrl.FindIndexByData(strItemData);
            }

            return index;
        }

        /// <summary>
        /// The element name given by the script is reduced to a field name, so the search runs in
        /// one grid column; the reduction rule lives in ParseFieldNameFromElementName.
        /// </summary>
        internal override int ElementFindIndexByText(string strElementName, string strText)
        {
            int index = 0;

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                String strField = ParseFieldNameFromElementName(strElementName);

                index = ctrl.FindIndexByText(strField, strText);
            }

            return index;
        }

        /// <summary>
        /// Returns an empty string when there is no control; the lookup in the control uses the row
        /// index as given.
        /// </summary>
        internal override string ElementGetItemData(int iIndex)
        {
            string strItemData = "";

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                strItemData = ctrl.GetItemData(iIndex);
            }

            return strItemData;
        }

        /// <summary>
        /// As in the find-by-text path, the field comes from the element name, so each column of
        /// the row can be read on its own.
        /// </summary>
        internal override string ElementGetItemText(string strElementName, int iIndex)
        {
            string strItemText = "";

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                String strField = ParseFieldNameFromElementName(strElementName);

                strItemText = ctrl.GetItemText(strField, iIndex);
            }

            return strItemText;
        }

        internal override void ElementSetItemData(int iIndex, string strData)
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                ctrl.SetItemData(iIndex, strData);
            }
        }

        internal override void ElementSetItemText(string strElementName, int iIndex, string strText)
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                String strField = ParseFieldNameFromElementName(strElementName);

                ctrl.SetItemText(strField, iIndex, strText);
            }

        }

        /// <summary>
        /// The element name is not used: the text and data go to the control as one item. Returns
        /// -1 without a control, while insert and delete fall back to 0.
        /// </summary>
        internal override int ElementAddItem(string strElementName, string strText, string strData)
        {
            int index = -1;
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                index = ctrl.AddItem(strText, strData);
            }

            return index;
        }

        internal override int ElementInsertItem(string strElementName, int iIndex, string strText, string strData)
        {
            int index = 0;

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                index = ctrl.InsertItem(iIndex, strText, strData);
            }

            return index;
        }

        internal override int ElementDeleteItem(string strElementName, int iIndex)
        {
            int index = 0;

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                index = ctrl.DeleteItem(iIndex);
            }

            return index;
        }

        /// <summary>
        /// The colour change is passed by row index and field name straight to the control; the
        /// element name is not used.
        /// </summary>
        internal override void ElementSetGridCellColor(string strElementName, Int32 iCell, string strField, Color cTextColor, Color cBackgroundColor)
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                ctrl.SetGridCellColor(iCell, strField, cTextColor, cBackgroundColor);
            }
        }

        /// <summary>
        /// The selected-row colour is passed on as an Object, not a Color, so the control receives
        /// it as given and decides how to read it.
        /// </summary>
        internal override void ElementSetGridRowBackgroundColor(string strElementName, Int32 iCell, Color cBackgroundColor, Object cBackgroundSelectedColor)
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                ctrl.SetGridRowBackgroundColor(iCell, cBackgroundColor, cBackgroundSelectedColor);
            }
        }

        /// <summary>
        /// Selecting is the same as setting the selected index; nothing else changes.
        /// </summary>
        internal override void ElementSelect(int iValue)
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;
            if (ctrl != null)
            {
                ElementSetSelectedIndex(iValue);
            }
        }

        internal override void ElementSetFocus()
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                ctrl.Focus();
            }
        }

        /// <summary>
        /// Scanners are attached only when the input source allows scanning. Camera mode takes the
        /// camera scanner unless the focus came from a scan, in which case the scanner already held
        /// is kept; any other mode takes the hardware scanner.
        /// </summary>
        internal override void ElementGetFocusEvent()
        {
            base.ElementGetFocusEvent();

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
                ctrl.ControlGotFocus();

            if (InputSource.RunningValue == InputSources.EitherKeyboardOrScanner || InputSource.RunningValue == InputSources.Scanner)
            {
                if (BarcodeScanner.RunningValue == BarcodeScanners.Camera)
                {
                    if (_IgnoreFocusForScan == false)
                        _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
                }
                else
                    _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.HardwareScanner;

                // The symbology settings are evaluated before they are converted and sent, so the
                // engine gets this focus's values; the scan event is registered before the scanner
                // is enabled so no scan is missed.
                if (_CurrentBarcodeScanner != null)
                {
                    SymbologyConfig.EvaluateProperties(_Parent.Program, _Parent);
                    _CurrentBarcodeScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(BarcodeScanEvent));
                    SymbologySettingsBaseList ssBase = SymbologyConfig.ConvertToBaseList();
                    _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, ssBase);
                    _CurrentBarcodeScanner.EnableScanner(true);
                }
            }

            // The scan flag covers just one focus event: it is cleared here so the next ordinary
            // focus picks its scanner again.
            if (_IgnoreFocusForScan == true)
                _IgnoreFocusForScan = false;

        }

        /// <summary>
        /// Switches to the camera scanner on demand. The hardware scanner is disabled and unhooked
        /// first when it is the current one, so only one scanner feeds this element; any other
        /// current scanner is left as it is before the camera scanner replaces it.
        /// </summary>
        internal override void ElementBarcodeScanCamera()
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
                ctrl.Focus();

            if (_CurrentBarcodeScanner != null && _CurrentBarcodeScanner.Equals(ITHardwareBase.GlobalHardware.HardwareScanner))
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
            }

            _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
            _CurrentBarcodeScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(BarcodeScanEvent));

            //  We need to convert this internal class into a SymbologySettingsBaseList in order to pass it to the Barcode Scanner
            SymbologySettingsBaseList ssBase = SymbologyConfig.ConvertToBaseList();
            // The symbologies are set before ActivateScanner, so the camera scan starts with this
            // element's settings.
            _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, ssBase);
            _CurrentBarcodeScanner.ActivateScanner();
        }

        /// <summary>
        /// Scan callbacks may arrive off the UI thread; in that case the call re-enters itself
        /// through Invoke on the control's thread, and only the UI-thread pass does the work.
        /// </summary>
        private void BarcodeScanEvent(BarcodeScannerBase.ScanEventArgs e)
        {
            ITInputGridview_Control ctl = Control as ITInputGridview_Control;

            if (ctl != null)
            {
                if (ctl.InvokeRequired)
                    ctl.Invoke(new BarcodeScannerBase.BarcodeScanEventDelegate(BarcodeScanEvent), new object[] { e });
                else
                {
                    // The flag is set before the value is applied, so a focus event caused by the
                    // scan keeps the current scanner. The last source, symbology number and
                    // barcode are recorded globally before validation runs.
                    _IgnoreFocusForScan = true;
                    ITHardwareBase.GlobalHardware.LastSource = "S";
                    ITHardwareBase.GlobalHardware.LastSymbology = ((int)e.Symbology).ToString();
                    ITHardwareBase.GlobalHardware.LastScan = e.Barcode;

                    ctl.Value = e.Barcode;
                    // The scanner is restarted only after a scan that BarcodeScanned reports as
                    // valid, so after a failed one it stays as it was until focus changes.
                    bool bDataValid = BarcodeScanned();

                    if (bDataValid && _CurrentBarcodeScanner != null)
                        _CurrentBarcodeScanner.RestartScanner();
                }
            }
        }

        /// <summary>
        /// Losing focus disables and unhooks the scanner and forgets it, so scans while another
        /// element has focus do not land here.
        /// </summary>
        internal override void ElementLoseFocusEvent()
        {
            base.ElementLoseFocusEvent();

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
                ctrl.ControlLostFocus();

            if (_CurrentBarcodeScanner != null)
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
                _CurrentBarcodeScanner = null;
            }
        }

        /// <summary>
        /// Tells the control it has focus without the scanner setup of ElementGetFocusEvent.
        /// </summary>
        internal override void MultiSetFocus()
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
                ctrl.ControlGotFocus();
        }

        /// <summary>
        /// Copies the control's text into ElementValue, then fails only when the text is empty and
        /// AllowBlank is false. AllowBlank is re-evaluated first when it is script-driven, so a
        /// script can allow a blank per submit.
        /// </summary>
        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            bool successfulValidation = true;

            strValidationErrorMessage = "";

            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                string text = ctrl.Value;

                ElementValue.RunningValue = text;

                AllowBlank.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);

                if (text.Length == 0 && !(bool)AllowBlank.RunningValue)
                {
                    // The message comes from the language file in the client's language and is
                    // also logged to the debugger as prompt.element followed by the reason.
                    // Example: prompt P1 and element G1 give "P1.G1 : Validation Failed -
                    // AllowBlank - Message: ..." in the log.
                    strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, LanguageFile.LanguageStrings.MustNotBeBlank, ITHardwareBase.GlobalHardware.ClientLanguage);
                    _Parent.Program.ClientDebuggerMessage(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue + " : Validation Failed - AllowBlank - Message: " + strValidationErrorMessage);
                    successfulValidation = false;
                }
            }

            return successfulValidation;
        }

        /// <summary>
        /// A hidden element is not drawn at all; otherwise the control draws itself onto the given
        /// paint object.
        /// </summary>
        internal override void DirectPaint(Object PaintObject)
        {
            if (ElementHidden.RunningValue == false)
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;
                {
                    if (ctrl != null)
                        ctrl.DrawElement(PaintObject);
                }
            }
        }

        internal override void ForceRepaint()
        {
            if (Control != null)
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

                if (ctrl != null)
                    ctrl.ForceRepaint();
            }
        }

        internal override void BeforeRepositionElement()
        {
            ForceRepaint();
        }

        /// <summary>
        /// Repositioning recomputes the scaled bounds from the current layout and then repaints.
        /// </summary>
        internal override void RepositionElement()
        {
            RecalculatePosition();
            ForceRepaint();
        }

        /// <summary>
        /// Restores the control's items from a state file beside the program, named by the
        /// converted program path with ".state" appended, keyed by prompt and element name, then
        /// re-initializes the control before placing it.
        /// </summary>
        internal override void ElementRecreated()
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                string strProgramFileName = _Parent.Program.ConvertPathToITBPath(_Parent.Program.sProgramFileName, true);

                string strItemListFileName = strProgramFileName + ".state";

                ctrl.RestoreItemList(strItemListFileName, _Parent.PromptName.DesignValue, ElementName.DesignValue);
                ctrl.Initialize();
            }

            RecalculatePosition();
            ForceRepaint();
        }

        /// <summary>
        /// Applies the current layout and scale to the control, then scales each of the four layout
        /// values: left and width by ScaleX, top and height by ScaleY. Example: with a factor of 2
        /// on X, Left 10 and Width 100 become 20 and 200. Exceptions are logged, not thrown.
        /// </summary>
        internal override void RecalculatePosition()
        {
            try
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

                if (ctrl != null)
                {
                    ctrl.ChangeLayout(_CurrentLayout, _CurrentScaleFactor);
                    ctrl.SetPosition(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue),
                        _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
                        _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue),
                        _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
                    ForceRepaint();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// The parameters arrive as height then width but are passed to the control as width then
        /// height; callers here pass layout height first, to match this order.
        /// </summary>
        public void ChangeCellSize(int CellHeight, int CellWidth)
        {
            try
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

                if (ctrl != null)
                {
                    ctrl.ChangeCellSize(CellWidth, CellHeight);
                    ForceRepaint();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Vertical spacing comes first here, while the control gets horizontal first; the spacing
        /// setters call it with vertical then horizontal.
        /// </summary>
        public void ChangeCellSpacing(int CellSpacingVertical, int CellSpacingHorizontal)
        {
            try
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

                if (ctrl != null)
                {
                    ctrl.ChangeCellSpacing(CellSpacingHorizontal, CellSpacingVertical);
                    ForceRepaint();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// The source is chosen by the design-time value, so a script cannot switch sources at run
        /// time; a value outside these four cases leaves the grid unfilled and uncleared.
        /// </summary>
        private void FillGridview()
        {
            switch (DataSource.DesignValue)
            {
                case DataSources.ValidationFile:
                    FillGridviewValidationFile();
                    break;

                case DataSources.Static:
                    FillGridviewStatic();
                    break;

                case DataSources.CollectedData:
                    FillGridviewCollected();
                    break;

                case DataSources.SQLQuery:
                    FillGridviewSQLQuery();
                    break;
            }
        }

        /// <summary>
        /// Fills from the named validation file. The list is cleared first; when no file of that
        /// name exists, the grid is left empty. Filters and field definitions are evaluated before
        /// the reader is made, since the reader uses the filters and each row uses the fields.
        /// </summary>
        private void FillGridviewValidationFile()
        {
            try
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

                if (ctrl != null)
                {
                    ctrl.ClearItemList();

                    ITValidationFile valFile = _Parent.Program.listValFiles.GetValidationFileByName(ValidationFile.RunningValue);
                    if (valFile != null)
                    {
                        FilterList.EvaluateProperties(_Parent.Program, _Parent);
                        listFields.Activate(Parent.Program, _Parent, null);

                        ValidationFileReaderSQLite valReader = new ValidationFileReaderSQLite(valFile, FilterList);
                        if (valReader != null)
                        {
                            string strItemFilePath = _Parent.Program.ConvertPathToITBPath(ValidationFile.RunningValue, true);
                            valReader.OpenFile(strItemFilePath);
                            // The inner catch logs a read error and still reaches CloseFile, so
                            // the file is released; rows added before the error stay in the grid.
                            try
                            {
                                long iLineNumber = -1;

                                while (valReader.ReadNextRecord(ref iLineNumber))
                                {
                                    // One cell per field definition. The item key comes from the
                                    // record's ItemDataField column and is used for duplicate
                                    // checks and as the row's data.
                                    object[] objRow = new object[listFields.Count];

                                    string strItemKey = valReader.GetFieldValue(ItemDataField.DesignValue).SafeString();
                                    bool adddata = true;

                                    // With UniqueDataOnly, a row whose key already exists in the
                                    // grid is skipped. Example: keys A, B, A give two rows, A and
                                    // B.
                                    if (UniqueDataOnly.RunningValue == true)
                                    {
                                        if (ctrl.FindIndexByData(strItemKey) >= 0)
                                            adddata = false;
                                    }

                                    if (adddata == true)
                                    {
                                        int j = 0;

                                        // Each cell is either the record's value for the field's
                                        // name or the field's FixedText, evaluated against the
                                        // current record, so fixed text can vary from row to row.
                                        foreach (ITInputGridviewField fld in listFields)
                                        {
                                            if (fld.UseValFileField.RunningValue)
                                                objRow[j] = valReader.GetFieldValue(fld.FieldName.DesignValue);
                                            else
                                            {
                                                fld.FixedText.EvaluateProperty(_Parent.Program, _Parent, valReader);
                                                objRow[j] = fld.FixedText.RunningValue;
                                            }
                                            j++;
                                        }
                                    }

                                    if (adddata == true)
                                    {
                                        // The per-row display script runs with
                                        // _RunningOverrideScript set, so SetResponse calls made by
                                        // the script are collected in _OverrideScriptValues rather
                                        // than written to the grid. A nonzero integer result hides
                                        // the row.
                                        if (OverrideDisplayField.HasScript() == true)
                                        {
                                            _RunningOverrideScript = true;

                                            OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent, valReader);
                                            if (OverrideDisplayField.RunningValue.SafeInt() != 0)
                                                adddata = false;

                                            // Collected values replace cells by field name, and
                                            // the flag and dictionary are reset so the next row
                                            // starts clean. Values for a field name not in the
                                            // list are dropped.
                                            foreach (KeyValuePair<string, string> kvp in _OverrideScriptValues)
                                            {
                                                int nFieldIndex = listFields.GetIndexOfField(kvp.Key);
                                                if (nFieldIndex >= 0 && nFieldIndex <= objRow.Length)
                                                {
                                                    objRow[nFieldIndex] = kvp.Value;
                                                }
                                            }
                                            _RunningOverrideScript = false;
                                            _OverrideScriptValues.Clear();
                                        }

                                        if (adddata)
                                        {
                                            // FillReverse reads the design value; inserting at
                                            // index 0 reverses the order. Example: records 1, 2
                                            // and 3 show as 3, 2, 1.
                                            if (FillReverse.DesignValue == true)
                                                ctrl.InsertGridviewItem(0, strItemKey, objRow);
                                            else
                                                ctrl.CreateGridViewItem(strItemKey, objRow);
                                        }
                                    }
                                }
                            }
                            catch (Exception excp)
                            {
                                ErrorLogging.LogException(excp);
                            }

                            valReader.CloseFile();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Static rows are built from the static list's items; each item's fields are loaded into a
        /// dictionary reader so field definitions and fixed-text scripts read them exactly as they
        /// would a file record.
        /// </summary>
        private void FillGridviewStatic()
        {
            try
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

                if (ctrl != null)
                {
                    ctrl.ClearItemList();

                    listFields.Activate(Parent.Program, Parent, null);

                    for (int i = 0; i < StaticItemList.Count; i++)
                    {
                        // Static rows are sized by listFields.Count, as file-based rows are.
                        object[] objRow = new object[listFields.Count];
                        StaticListItem listItem = StaticItemList.GetListItemAt(i);

                        ValidationFileReaderDictionary dictReader = new ValidationFileReaderDictionary(null, null);
                        int j;
                        for (j = 0; j < StaticItemList.FieldCount; j++)
                            dictReader.SetFieldValue(StaticItemList.GetFieldAt(j), listItem.GetFieldAt(j));

                        j = 0;
                        foreach (ITInputGridviewField fld in listFields)
                        {
                            if (fld.UseValFileField.RunningValue)
                                objRow[j] = dictReader.GetFieldValue(fld.FieldName.DesignValue);
                            else
                            {
                                fld.FixedText.EvaluateProperty(_Parent.Program, _Parent, dictReader);
                                objRow[j] = fld.FixedText.RunningValue;
                            }
                            j++;
                        }

                        // Each static row uses the item's own ItemData as its key and is always
                        // appended in list order; UniqueDataOnly, the display script and
                        // FillReverse are not applied here.
                        string strItemKey = listItem.ItemData;

                        ctrl.CreateGridViewItem(strItemKey, objRow);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

        }

        /// <summary>
        /// Same row loop as the validation-file fill, but the reader takes the collected data
        /// stored for the program at its full path, and no validation file is looked up by name.
        /// </summary>
        private void FillGridviewCollected()
        {
            try
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

                if (ctrl != null)
                {
                    ctrl.ClearItemList();
                    FilterList.EvaluateProperties(_Parent.Program, _Parent);
                    listFields.Activate(Parent.Program, _Parent, null);

                    ValidationFileReaderCollect valReader = new ValidationFileReaderCollect(FilterList);
                    if (valReader != null)
                    {
                        // Opening comes before the try, so an error while opening is caught only
                        // by the outer handler, without reaching CloseFile.
                        valReader.OpenFile(_Parent.Program.sProgramFullPath);
                        try
                        {
                            long iLineNumber = -1;

                            while (valReader.ReadNextRecord(ref iLineNumber))
                            {
                                object[] objRow = new object[listFields.Count];

                                // The key and each cell come from the collected record, using the
                                // same ItemDataField, field definitions, uniqueness check and
                                // display script as the file fill.
                                string strItemKey = valReader.GetFieldValue(ItemDataField.DesignValue).SafeString();
                                bool adddata = true;

                                if (UniqueDataOnly.RunningValue == true)
                                {
                                    if (ctrl.FindIndexByData(strItemKey) >= 0)
                                        adddata = false;
                                }

                                if (adddata == true)
                                {
                                    int j = 0;

                                    foreach (ITInputGridviewField fld in listFields)
                                    {
                                        if (fld.UseValFileField.RunningValue)
                                            objRow[j] = valReader.GetFieldValue(fld.FieldName.DesignValue);
                                        else
                                        {
                                            fld.FixedText.EvaluateProperty(_Parent.Program, _Parent, valReader);
                                            objRow[j] = fld.FixedText.RunningValue;
                                        }
                                        j++;
                                    }
                                }

                                if (adddata == true)
                                {
                                    if (OverrideDisplayField.HasScript() == true)
                                    {
                                        _RunningOverrideScript = true;

                                        OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent, valReader);
                                        if (OverrideDisplayField.RunningValue.SafeInt() != 0)
                                            adddata = false;

                                        foreach (KeyValuePair<string, string> kvp in _OverrideScriptValues)
                                        {
                                            int nFieldIndex = listFields.GetIndexOfField(kvp.Key);
                                            if (nFieldIndex >= 0 && nFieldIndex <= objRow.Length)
                                            {
                                                objRow[nFieldIndex] = kvp.Value;
                                            }
                                        }
                                        _RunningOverrideScript = false;
                                        _OverrideScriptValues.Clear();
                                    }

                                    if (adddata)
                                    {
                                        if (FillReverse.DesignValue == true)
                                            ctrl.InsertGridviewItem(0, strItemKey, objRow);
                                        else
                                            ctrl.CreateGridViewItem(strItemKey, objRow);
                                    }
                                }
                            }
                        }
                        catch (Exception excp)
                        {
                            ErrorLogging.LogException(excp);
                        }

                        valReader.CloseFile();
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Builds the query text, runs it through a reader over the program's data and the listed
        /// validation files, then adds rows with the same field, display-script and ordering steps
        /// as the other fills.
        /// </summary>
        private void FillGridviewSQLQuery()
        {
            try
            {

                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

                if (ctrl != null)
                {
                    ctrl.ClearItemList();

                    // The design query is the base. A non-empty result of the override script
                    // replaces it, and a non-empty result of the append script is added after one
                    // space. Example: "SELECT * FROM t" and append "WHERE x=1" give "SELECT * FROM
                    // t WHERE x=1".
                    string strSQLQuery = SQLQuery.DesignValue;
                    listFields.Activate(Parent.Program, _Parent, null);

                    string strOverrideScript = _Parent.Program.ClientExecutePropertyScript(SQLQueryOverrideScript, _Parent);
                    if (!string.IsNullOrEmpty(strOverrideScript))
                        strSQLQuery = strOverrideScript;

                    string strAppendScript = _Parent.Program.ClientExecutePropertyScript(SQLQueryAppendScript, _Parent);
                    if (!string.IsNullOrEmpty(strAppendScript))
                        strSQLQuery = strSQLQuery + " " + strAppendScript;

                    ValidationFileReaderCollect valReader = new ValidationFileReaderCollect(FilterList);
                    if (valReader != null)
                    {
                        // The filters are not re-evaluated before this query, unlike the file and
                        // collected fills.
                        valReader.SQLQuery(_Parent.Program, _Parent.Program.sProgramFullPath, strSQLQuery, SQLQueryValFiles);
                        try
                        {
                            long iLineNumber = -1;
                            while (valReader.ReadNextRecord(ref iLineNumber))
                            {
                                // adddata starts true for every row, and only the display script
                                // can clear it; no key-uniqueness check is made here.
                                bool adddata = true;

                                object[] objRow = new object[listFields.Count];

                                string strItemKey = valReader.GetFieldValue(ItemDataField.DesignValue).SafeString();

                                int j = 0;
                                foreach (ITInputGridviewField fld in listFields)
                                {
                                    if (fld.UseValFileField.RunningValue)
                                        objRow[j] = valReader.GetFieldValue(fld.FieldName.DesignValue);
                                    else
                                    {
                                        fld.FixedText.EvaluateProperty(_Parent.Program, _Parent, valReader);
                                        objRow[j] = fld.FixedText.RunningValue;
                                    }
                                    j++;
                                }

                                if (adddata)
                                {
                                    if (OverrideDisplayField.HasScript() == true)
                                    {
                                        _RunningOverrideScript = true;

                                        OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent, valReader);
                                        if (OverrideDisplayField.RunningValue.SafeInt() != 0)
                                            adddata = false;

                                        foreach (KeyValuePair<string, string> kvp in _OverrideScriptValues)
                                        {
                                            int nFieldIndex = listFields.GetIndexOfField(kvp.Key);
                                            if (nFieldIndex >= 0 && nFieldIndex <= objRow.Length)
                                            {
                                                objRow[nFieldIndex] = kvp.Value;
                                            }
                                        }
                                        _RunningOverrideScript = false;
                                        _OverrideScriptValues.Clear();
                                    }

                                    if (adddata)
                                    {
                                        if (FillReverse.DesignValue == true)
                                            ctrl.InsertGridviewItem(0, strItemKey, objRow);
                                        else
                                            ctrl.CreateGridViewItem(strItemKey, objRow);
                                    }
                                }
                            }
                        }
                        catch (Exception excp)
                        {
                            ErrorLogging.LogException(excp);
                        }

                        valReader.CloseFile();
                    }

                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Script names are stored in lower case for lookup, while _listProperties keeps the
        /// display name. The name pairs for background colour and disabled background colour map to
        /// the same handlers, and only one name of each pair is listed.
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("hidden", SetHiddenProperty);
            _dicGetProperty.Add("hidden", GetHiddenProperty);
            _listProperties.Add("Hidden");

            _dicSetProperty.Add("enabled", SetEnabledProperty);
            _dicGetProperty.Add("enabled", GetEnabledProperty);
            _listProperties.Add("Enabled");

            _dicSetProperty.Add("value", SetValueProperty);
            _dicGetProperty.Add("value", GetValueProperty);
            _listProperties.Add("Value");

            _dicSetProperty.Add("allowblank", SetAllowBlankProperty);
            _dicGetProperty.Add("allowblank", GetAllowBlankProperty);
            _listProperties.Add("AllowBlank");

            _dicSetProperty.Add("left", SetLeftProperty);
            _dicGetProperty.Add("left", GetLeftProperty);
            _listProperties.Add("Left");

            _dicSetProperty.Add("top", SetTopProperty);
            _dicGetProperty.Add("top", GetTopProperty);
            _listProperties.Add("Top");

            _dicSetProperty.Add("height", SetHeightProperty);
            _dicGetProperty.Add("height", GetHeightProperty);
            _listProperties.Add("Height");

            _dicSetProperty.Add("width", SetWidthProperty);
            _dicGetProperty.Add("width", GetWidthProperty);
            _listProperties.Add("Width");

            _dicSetProperty.Add("bordercolor", SetBorderColorProperty);
            _dicGetProperty.Add("bordercolor", GetBorderColorProperty);
            _listProperties.Add("BorderColor");

            _dicSetProperty.Add("borderwidth", SetBorderWidthProperty);
            _dicGetProperty.Add("borderwidth", GetBorderWidthProperty);
            _listProperties.Add("BorderWidth");

            _dicSetProperty.Add("backgroundcolor", SetBackgroundColorProperty);
            _dicGetProperty.Add("backgroundcolor", GetBackgroundColorProperty);
            
            _dicSetProperty.Add("backgroundcolorenabled", SetBackgroundColorProperty);
            _dicGetProperty.Add("backgroundcolorenabled", GetBackgroundColorProperty);
            _listProperties.Add("BackgroundColorEnabled");

            _dicSetProperty.Add("disabledbackgroundcolor", SetDisabledBackgroundColorProperty);
            _dicGetProperty.Add("disabledbackgroundcolor", GetDisabledBackgroundColorProperty);

            _dicSetProperty.Add("backgroundcolordisabled", SetDisabledBackgroundColorProperty);
            _dicGetProperty.Add("backgroundcolordisabled", GetDisabledBackgroundColorProperty);
            _listProperties.Add("BackgroundColorDisabled");

            _dicSetProperty.Add("cellheight", SetCellHeightProperty);
            _dicGetProperty.Add("cellheight", GetCellHeightProperty);
            _listProperties.Add("CellHeight");

            _dicSetProperty.Add("cellwidth", SetCellWidthProperty);
            _dicGetProperty.Add("cellwidth", GetCellWidthProperty);
            _listProperties.Add("CellWidth");

            _dicSetProperty.Add("backgroundimage", SetBackgroundImageProperty);
            _dicGetProperty.Add("backgroundimage", GetBackgroundImageProperty);
            _listProperties.Add("BackgroundImage");

            _dicSetProperty.Add("cellspacingvertical", SetCellSpacingVerticalProperty);
            _dicGetProperty.Add("cellspacingvertical", GetCellSpacingVerticalProperty);
            _listProperties.Add("CellSpacingVertical");

            _dicSetProperty.Add("cellspacinghorizontal", SetCellSpacingHorizontalProperty);
            _dicGetProperty.Add("cellspacinghorizontal", GetCellSpacingHorizontalProperty);
            _listProperties.Add("CellSpacingHorizontal");

            _dicSetProperty.Add("cellbackgroundcolor", SetCellBackgroundColorProperty);
            _dicGetProperty.Add("cellbackgroundcolor", GetCellBackgroundColorProperty);
            _listProperties.Add("CellBackgroundColor");

            _dicSetProperty.Add("cellselectedcolor", SetCellSelectedColorProperty);
            _dicGetProperty.Add("cellselectedcolor", GetCellSelectedColorProperty);
            _listProperties.Add("CellSelectedColor");

            _dicSetProperty.Add("celldisabledcolor", SetCellDisabledColorProperty);
            _dicGetProperty.Add("celldisabledcolor", GetCellDisabledColorProperty);
            _listProperties.Add("CellDisabledColor");

            _dicSetProperty.Add("celltopgradientcolor", SetCellTopGradientColorProperty);
            _dicGetProperty.Add("celltopgradientcolor", GetCellTopGradientColorProperty);
            _listProperties.Add("CellTopGradientColor");

            _dicSetProperty.Add("cellbottomgradientcolor", SetCellBottomGradientColorProperty);
            _dicGetProperty.Add("cellbottomgradientcolor", GetCellBottomGradientColorProperty);
            _listProperties.Add("CellBottomGradientColor");

            _dicSetProperty.Add("celltopgradientrange", SetCellTopGradientRangeProperty);
            _dicGetProperty.Add("celltopgradientrange", GetCellTopGradientRangeProperty);
            _listProperties.Add("CellTopGradientRange");

            _dicSetProperty.Add("cellbottomgradientrange", SetCellBottomGradientRangeProperty);
            _dicGetProperty.Add("cellbottomgradientrange", GetCellBottomGradientRangeProperty);
            _listProperties.Add("CellBottomGradientRange");

            _dicSetProperty.Add("cellbordercolor", SetCellBorderColorProperty);
            _dicGetProperty.Add("cellbordercolor", GetCellBorderColorProperty);
            _listProperties.Add("CellBorderColor");

            _dicSetProperty.Add("cellborderthickness", SetCellBorderThicknessProperty);
            _dicGetProperty.Add("cellborderthickness", GetCellBorderThicknessProperty);
            _listProperties.Add("CellBorderThickness");

            _dicSetProperty.Add("afterscan", SetAfterScanProperty);
            _dicGetProperty.Add("afterscan", GetAfterScanProperty);
            _listProperties.Add("AfterScan");

            _dicSetProperty.Add("afterenter", SetAfterEnterProperty);
            _dicGetProperty.Add("afterenter", GetAfterEnterProperty);
            _listProperties.Add("AfterEnter");

            _dicSetProperty.Add("barcodescanner", SetBarcodeScannerProperty);
            _dicGetProperty.Add("barcodescanner", GetBarcodeScannerProperty);
            _listProperties.Add("BarcodeScanner");

            _dicSetProperty.Add("usecustomizedsymbologies", SetUseCustomizedSymbologiesProperty);
            _dicGetProperty.Add("usecustomizedsymbologies", GetUseCustomizedSymbologiesProperty);
            _listProperties.Add("UseCustomizedSymbologies");

            _dicSetProperty.Add("symbology", SetSymbologyProperty);
            _dicGetProperty.Add("symbology", GetSymbologyProperty);
            _listProperties.Add("Symbology");

            _dicSetProperty.Add("defaultmode", SetDefaultModeProperty);
            _dicGetProperty.Add("defaultmode", GetDefaultModeProperty);
            _listProperties.Add("DefaultMode");

            _dicSetProperty.Add("defaultresponse", SetDefaultResponseProperty);
            _dicGetProperty.Add("defaultresponse", GetDefaultResponseProperty);
            _listProperties.Add("DefaultResponse");
        }


        /// <summary>
        /// The control is updated before the base stores the value, so the screen shows a
        /// script-set value even while the base records it.
        /// </summary>
        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                ctrl.Value = strValue;
            }

            bool success = base.SetValueProperty(strElementName, strSubElementName, strValue);

            return success;
        }

        /// <summary>
        /// ElementValue is refreshed from the control first, so the base returns what the user sees
        /// rather than a stale stored value.
        /// </summary>
        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridview_Control ctrl = Control as ITInputGridview_Control;

            if (ctrl != null)
            {
                ElementValue.RunningValue = ctrl.Value;
            }

            bool success = base.GetValueProperty(strElementName, strSubElementName, ref strValue);

            return success;
        }

        /// <summary>
        /// Two name parts address the whole element's value. More parts address a field of the
        /// selected row, or, during a display script, are recorded instead. Example: parts P, G,
        /// Qty give the key "QTY"; parts P, G, Qty, X give "QTY.X".
        /// </summary>
        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            bool success = true;

            if (saPromptElement.Length == 2)
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;
                if (ctrl != null)
                    ctrl.Value = strValue;

                success = base.SetResponse(saPromptElement, strValue);
            }
            else if (saPromptElement.Length > 2)
            {
                if (_RunningOverrideScript == true)
                {
                    string key = saPromptElement[2].ToUpper();
                    if (saPromptElement.Length > 3) { key = key + "." + saPromptElement[3].ToUpper(); }

                    // Later writes to the same key overwrite earlier ones, so only the last value
                    // a script sets per field is applied to the row.
                    _OverrideScriptValues[key] = strValue;
                }
                else
                {
                    ITInputGridview_Control ctrl = Control as ITInputGridview_Control;
                    if (ctrl != null)
                    {
                        // Outside a display script the text goes to the named field of the
                        // currently selected row.
                        int index = ElementGetSelectedIndex();
                        ctrl.SetItemText(saPromptElement[2], index, strValue);
                    }
                }
            }

            return success;
        }

        /// <summary>
        /// Two parts read the element's value after syncing it from the control; more parts read
        /// the named field of the selected row. The result is true even when there is no control
        /// and nothing is written to strValue.
        /// </summary>
        public override bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            bool success = true;

            if (saPromptElement.Length == 2)
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;
                if (ctrl != null)
                    ElementValue.RunningValue = ctrl.Value;

                success = base.GetResponse(saPromptElement, ref strValue);
            }
            else if (saPromptElement.Length > 2)
            {
                ITInputGridview_Control ctrl = Control as ITInputGridview_Control;
                if (ctrl != null)
                {
                    int index = ElementGetSelectedIndex();
                    strValue = ctrl.GetItemText(saPromptElement[2], index);
                }
            }

            return success;
        }


        /// <summary>
        /// Colours travel as RGB strings converted by GlobalHelpers; a colour change only needs a
        /// repaint, while the border width setter recalculates position.
        /// </summary>
        internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            BorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }

        internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString((Color)BorderColor.RunningValue);
            return true;
        }

        internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            BorderWidth.RunningValue = strValue.SafeInt();
            RecalculatePosition();
            return true;
        }

        internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = BorderWidth.RunningValue.ToString();
            return true;
        }


        /// <summary>
        /// Each cell setter and getter looks up the cell layout whose name matches the current
        /// layout. When none matches, a set changes nothing and a get leaves strValue as passed in,
        /// yet both return true.
        /// </summary>
        internal bool SetCellHeightProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.CellHeight.RunningValue = strValue.SafeInt();
                // Both current dimensions are passed, so changing the height keeps the width
                // already stored in the layout.
                ChangeCellSize(layout.CellHeight.RunningValue, layout.CellWidth.RunningValue);
            }
            return true;
        }

        internal bool GetCellHeightProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = layout.CellHeight.RunningValue.ToString();
            }

            return true;
        }

        internal bool SetCellWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.CellWidth.RunningValue = strValue.SafeInt();
                ChangeCellSize(layout.CellHeight.RunningValue, layout.CellWidth.RunningValue);
            }
            return true;
        }

        internal bool GetCellWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = layout.CellWidth.RunningValue.ToString();
            }

            return true;
        }

        /// <summary>
        /// The background image path is stored on the layout without a repaint or position change,
        /// so it shows only when the control next redraws.
        /// </summary>
        internal bool SetBackgroundImageProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.BackgroundImage.RunningValue = strValue.SafeString();
            }
            return true;
        }

        internal bool GetBackgroundImageProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = layout.BackgroundImage.RunningValue.ToString();
            }

            return true;
        }

        internal bool SetCellSpacingVerticalProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.CellSpacingVertical.RunningValue = strValue.SafeInt();
                // Both spacing values are sent together, so changing one keeps the other as stored
                // in the layout.
                ChangeCellSpacing(layout.CellSpacingVertical.RunningValue, layout.CellSpacingHorizontal.RunningValue);
            }
            return true;
        }

        internal bool GetCellSpacingVerticalProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = layout.CellSpacingVertical.RunningValue.ToString();
            }

            return true;
        }

        internal bool SetCellSpacingHorizontalProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.CellSpacingHorizontal.RunningValue = strValue.SafeInt();
                ChangeCellSpacing(layout.CellSpacingVertical.RunningValue, layout.CellSpacingHorizontal.RunningValue);
            }
            return true;
        }

        internal bool GetCellSpacingHorizontalProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = layout.CellSpacingHorizontal.RunningValue.ToString();
            }

            return true;
        }

        internal bool SetCellBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.BackgroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
        }

        internal bool GetCellBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString((Color)layout.BackgroundColor.RunningValue);
            }

            return true;
        }

        internal bool SetCellSelectedColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.SelectedColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
        }

        internal bool GetCellSelectedColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString((Color)layout.SelectedColor.RunningValue);
            }

            return true;
        }

        internal bool SetCellDisabledColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.DisabledColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
        }

        internal bool GetCellDisabledColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString((Color)layout.DisabledColor.RunningValue);
            }

            return true;
        }

        internal bool SetCellTopGradientColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.TopGradientColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
        }

        internal bool GetCellTopGradientColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString((Color)layout.TopGradientColor.RunningValue);
            }

            return true;
        }

        internal bool SetCellBottomGradientColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.BottomGradientColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
        }

        internal bool GetCellBottomGradientColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString((Color)layout.BottomGradientColor.RunningValue);
            }

            return true;
        }

        internal bool SetCellTopGradientRangeProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (layout != null)
            {
                // Gradient ranges and border thickness trigger a full position recalculation,
                // which also repaints, while plain colour setters only repaint.
                layout.GradientRangeTop.RunningValue = strValue.SafeInt();
                RecalculatePosition();
            }
            return true;
        }

        internal bool GetCellTopGradientRangeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = layout.GradientRangeTop.RunningValue.ToString();
            }

            return true;
        }

        internal bool SetCellBottomGradientRangeProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.GradientRangeBottom.RunningValue = strValue.SafeInt();
                RecalculatePosition();
            }
            return true;
        }

        internal bool GetCellBottomGradientRangeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = layout.GradientRangeBottom.RunningValue.ToString();
            }

            return true;
        }

        internal bool SetCellBorderColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.CellBorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
        }

        internal bool GetCellBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString((Color)layout.CellBorderColor.RunningValue);
            }

            return true;
        }

        internal bool SetCellBorderThicknessProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                layout.CellBorderThickness.RunningValue = strValue.SafeInt();
                RecalculatePosition();
            }
            return true;
        }

        internal bool GetCellBorderThicknessProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;

            if (layout != null)
            {
                strValue = layout.CellBorderThickness.RunningValue.ToString();
            }

            return true;
        }

        /// <summary>
        /// The action arrives as its integer value and is cast to AfterActions without a range
        /// check, and the getter returns it as an integer string.
        /// </summary>
        internal bool SetAfterScanProperty(string strElementName, string strSubElementName, string strValue)
        {
            AfterScanAction.RunningValue = (AfterActions)strValue.SafeInt();

            return true;
        }

        internal bool GetAfterScanProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)AfterScanAction.RunningValue).ToString();

            return true;
        }

        internal bool SetAfterEnterProperty(string strElementName, string strSubElementName, string strValue)
        {
            AfterEnterAction.RunningValue = (AfterActions)strValue.SafeInt();

            return true;
        }

        internal bool GetAfterEnterProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)AfterEnterAction.RunningValue).ToString();

            return true;
        }

        /// <summary>
        /// "C" in any case selects the camera scanner; every other string selects the hardware
        /// scanner.
        /// </summary>
        internal bool SetBarcodeScannerProperty(string strElementName, string strSubElementName, string strValue)
        {
            BarcodeScanners newSource = BarcodeScanners.HardwareScanner;

            if (strValue.ToUpper() == "C")
                newSource = BarcodeScanners.Camera;

            BarcodeScanner.RunningValue = newSource;

            return true;
        }

        internal bool GetBarcodeScannerProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // The getter turns the scanner enum's numeric value into a single character as the
            // result.
            var sourceChar = (char)((int)BarcodeScanner.RunningValue);

            strValue = sourceChar.ToString();

            return true;
        }

        /// <summary>
        /// The symbology number is cast to the enum as given; the getter returns the same number as
        /// text. The new value is sent to the scanner only on the next focus or camera scan.
        /// </summary>
        internal bool SetSymbologyProperty(string strElementName, string strSubElementName, string strValue)
        {
            Symbology.RunningValue = (SymbologyHelpersBase.Symbologies)strValue.SafeInt();

            return true;
        }

        internal bool GetSymbologyProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)Symbology.RunningValue).ToString();

            return true;
        }

        /// <summary>
        /// Zero turns customized symbologies off and any other integer turns them on; the getter
        /// reports "1" or "0".
        /// </summary>
        internal bool SetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, string strValue)
        {
            SymbologyConfig.UseCustomizedSymbologies.RunningValue = (strValue.SafeInt() == 0) ? false : true;

            return true;
        }

        internal bool GetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = (SymbologyConfig.UseCustomizedSymbologies.RunningValue) ? "1" : "0";
            return true;
        }

        /// <summary>
        /// The mode number is cast straight to DefaultModes; it takes effect on the next Activate,
        /// where an unknown value falls to the default-response case.
        /// </summary>
        internal bool SetDefaultModeProperty(string strElementName, string strSubElementName, string strValue)
        {
            DefaultMode.RunningValue = (ITInput.DefaultModes)strValue.SafeInt();

            return true;
        }

        internal bool GetDefaultModeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)DefaultMode.RunningValue).ToString();

            return true;
        }

        internal bool SetDefaultResponseProperty(string strElementName, string strSubElementName, string strValue)
        {
            DefaultResponse.RunningValue = strValue;
            return true;
        }

        internal bool GetDefaultResponseProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = DefaultResponse.RunningValue;
            return true;
        }

        /// <summary>
        /// Every property object below starts null and is created in InitializeMembers, except the
        /// static list and the two SQL string lists, which are built by their initializers.
        /// </summary>
        public ITPropertyType<int> ResponseLen = null;
        public ITPropertyType<bool> DoNotFillUntilRefresh = null;

        public ITPropertyType<ITInput.InputSources> InputSource = null;
        public ITPropertyType<ITInput.BarcodeScanners> BarcodeScanner = null;
        public ITPropertyType<SymbologyHelpersBase.Symbologies> Symbology = null;
        /// <summary>
        /// Symbology settings converted into a base list and sent to the scanner engine on each
        /// focus and camera scan.
        /// </summary>
        public SymbologyConfigList SymbologyConfig = null;

        public ITPropertyType<int> BorderWidth = null;
        public ITPropertyType<Color> BorderColor = null;

        /// <summary>
        /// Cell layouts by name; the cell setters change only the one matching the current layout.
        /// </summary>
        public ITInputGridviewCellLayoutList listCellLayouts = null;

        public ITPropertyType<ITInput.DataSources> DataSource = null;
        public ITPropertyType<string> ValidationFile = null;
		public ITPropertyType<string> ItemDataField = null;
        public ITInputGridviewFieldList listFields = null;
        public ITValidationFileFilterList FilterList = null;
        public ITPropertyType<string> SQLQuery = null;
        public ITPropertyType<string> SQLQueryOverrideScript = null;
        public ITPropertyType<string> SQLQueryAppendScript = null;
        public StaticList StaticItemList = new StaticList();
        public ITPropertyType<bool> UniqueDataOnly = null;
        public ITPropertyType<bool> FillReverse = null;
        public ITPropertyType<string> OverrideDisplayField = null;

        /// <summary>
        /// Validation file names handed to the reader with the SQL query; loaded from its own node
        /// in LoadSpecialObject.
        /// </summary>
        public StringList SQLQueryValFiles = new StringList("SQLQueryValFiles");
        public StringList SQLQueryFields = new StringList("SQLQueryFields");

        /// <summary>
        /// The scanner currently attached to this element, or null when none; set on focus and
        /// camera scan, cleared on lose focus and destroy.
        /// </summary>
        private BarcodeScannerBase _CurrentBarcodeScanner = null;
        /// <summary>
        /// Set by a scan so the focus event it causes keeps the current scanner; cleared at the end
        /// of that focus event.
        /// </summary>
        private bool _IgnoreFocusForScan = false;

        /// <summary>
        /// True only while a display script runs for one row; it routes SetResponse writes into
        /// _OverrideScriptValues.
        /// </summary>
        private bool _RunningOverrideScript = false;
        /// <summary>
        /// Field values set by the display script for the row being built, keyed by upper-case
        /// field name; emptied after each row.
        /// </summary>
        private Dictionary<string, string> _OverrideScriptValues = new Dictionary<string, string>();
    }
}
