/*
 * Implements a list box input element for a prompt, built around an ITInputListbox_Control that
 * most run-time methods reach by casting Control and skip when that cast fails. Design values are
 * created in InitializeMembers, registered for archiving, and written by SaveStart and read by
 * LoadSpecialObject. At run time ClientStartProgram resets selected running values, Activate
 * evaluates the properties, fills the list from the DataSource and applies the default response,
 * and PostInPromptScripts validates the chosen value. Gaining focus attaches a hardware or camera
 * barcode scanner whose callback writes the scanned text into the control, and losing focus or
 * destroying the control detaches it. Scripts read and write properties through the lower-case
 * name tables built in CreatePropertyDispatch.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using MfgBase;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex.Archiver;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using EvneNex.Symbology;

using PelmeRia.Elements;

namespace EvneNex.Elements
{
    public class ITInputListbox : ITInput
    {
        /// <summary>
        /// Default length is 3. SaveLength reports the design value, so a script or evaluation that
        /// changes the running value does not change the reported length.
        /// </summary>
        public ITPropertyType<int> ResponseLen = null;
        /// <summary>
        /// When true, the first Activate skips FillListbox. Every later Activate fills the list,
        /// because _bHasActivated is set at the end of the first one.
        /// </summary>
        public ITPropertyType<bool> DoNotFillUntilRefresh = null;
        /// <summary>
        /// Only EitherKeyboardOrScanner and Scanner make ElementGetFocusEvent attach a scanner; any
        /// other source leaves the element keyboard-only.
        /// </summary>
        public ITPropertyType<ITInput.InputSources> InputSource = null;
        /// <summary>
        /// Camera selects the shared ZXing scanner on focus; every other value selects the shared
        /// hardware scanner.
        /// </summary>
        public ITPropertyType<ITInput.BarcodeScanners> BarcodeScanner = null;
        public ITPropertyType<MfgBase.SymbologyHelpersBase.Symbologies> Symbology = null;
        /// <summary>
        /// Created once in InitializeMembers when still null. On focus it is evaluated and
        /// converted into the settings list handed to the scan engine together with Symbology, and
        /// it is archived under the "SymbologyConfigList" node.
        /// </summary>
        public SymbologyConfigList SymbologyConfig = null;
        /// <summary>
        /// When true, validation fails whenever the control's selected index is 0.
        /// </summary>
        public ITPropertyType<bool> DoNotAllowFirstItem = null;
        /// <summary>
        /// FillListbox switches on the design value, and Activate does not evaluate this property,
        /// so the configured source decides how the list is filled.
        /// </summary>
        public ITPropertyType<ITInput.DataSources> DataSource = null;
        /// <summary>
        /// The name is used twice while filling: to look up the validation file definition in the
        /// program's listValFiles, and, after ConvertPathToITBPath, as the path of the data file
        /// that is opened.
        /// </summary>
        public ITPropertyType<String> ValidationFile = null;
        /// <summary>
        /// Name of the record field whose value becomes each item's data. The UniqueDataOnly check
        /// also compares this value.
        /// </summary>
        public ITPropertyType<String> ItemDataField = null;
        public ITPropertyType<String> DisplayField = null;
        /// <summary>
        /// When true, a record whose item data already appears in the control is skipped. Only the
        /// validation file and collected data fill paths check it.
        /// </summary>
        public ITPropertyType<bool> UniqueDataOnly = null;
        public ITPropertyType<ITInput.ListDisplayFormats> DisplayFormat = null;
        /// <summary>
        /// When this property has a script, the script's result for each record becomes the item
        /// text and DisplayFormat is ignored for that fill.
        /// </summary>
        public ITPropertyType<String> OverrideDisplayField = null;
        /// <summary>
        /// Evaluated just before the validation file or collected data is read. The SQL path passes
        /// it to the reader without evaluating it first.
        /// </summary>
        public ITValidationFileFilterList FilterList = null;
        /// <summary>
        /// Each entry becomes one item whose data is the entry's ItemData and whose text is the
        /// entry's first field.
        /// </summary>
        public StaticList StaticItemList = new StaticList();
        /// <summary>
        /// Base query text for the SQL data source. Its design value is used unless the override
        /// script returns text.
        /// </summary>
        public ITPropertyType<string> SQLQuery = null;
        public ITPropertyType<string> SQLQueryOverrideScript = null;
        public ITPropertyType<string> SQLQueryAppendScript = null;
        /// <summary>
        /// Passed to the collect reader together with the query. Written only when it holds entries
        /// and read back by its own list node name.
        /// </summary>
        public StringList SQLQueryValFiles = new StringList("SQLQueryValFiles");
        /// <summary>
        /// Archived like SQLQueryValFiles, but none of the fill methods read it.
        /// </summary>
        public StringList SQLQueryFields = new StringList("SQLQueryFields");

        /// <summary>
        /// Default colors for the selected item are DarkBlue behind White text. Their setters
        /// repaint at once.
        /// </summary>
        public ITPropertyType<Color> SelectedBackgroundColor = null;
        public ITPropertyType<Color> SelectedForegroundColor = null;

        public ITPropertyType<int> BorderWidth = null;
        public ITPropertyType<System.Drawing.Color> BorderColor = null;

        /// <summary>
        /// Border used while the element has focus. Its width setter re-lays out the control, just
        /// as BorderWidth's does.
        /// </summary>
        public ITPropertyType<int> FocusedBorderWidth = null;
        public ITPropertyType<System.Drawing.Color> FocusedBorderColor = null;

        /// <summary>
        /// Scanner that currently holds this element's scan callback. It is set on focus or on a
        /// camera scan request, and cleared after disabling and unregistering on lose focus or
        /// DestroyControl.
        /// </summary>
        private BarcodeScannerBase _CurrentBarcodeScanner = null;
        /// <summary>
        /// Set just before a scanned value is handled. The next ElementGetFocusEvent in camera mode
        /// then keeps the current scanner instead of fetching the ZXing scanner, and clears the
        /// flag.
        /// </summary>
        private bool _IgnoreFocusForScan = false;

        /// <summary>
        /// AddPropertiesToSaveList adds the property objects directly, so they must already have
        /// been created by the time this body runs; otherwise nulls would be placed in the save
        /// list.
        /// </summary>
        internal ITInputListbox(ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        /// <summary>
        /// Creates every property object with its archive name and default value. StaticItemList
        /// and the two StringLists come from field initializers instead, so they are not recreated
        /// here.
        /// </summary>
        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            ResponseLen = new ITPropertyType<int>("ResponseLength", 3, this);
            DoNotFillUntilRefresh = new ITPropertyType<bool>("DoNotFillUntilRefresh", false, this);
            InputSource = new ITPropertyType<ITInput.InputSources>("InputSource", ITInput.InputSources.EitherKeyboardOrScanner, this);
            BarcodeScanner = new ITPropertyType<ITInput.BarcodeScanners>("BarcodeScanner", ITInput.BarcodeScanners.HardwareScanner, this);
            Symbology = new ITPropertyType<SymbologyHelpersBase.Symbologies>("Symbology", SymbologyHelpersBase.Symbologies.Any, this);
            DoNotAllowFirstItem = new ITPropertyType<bool>("DoNotAllowFirstItem", false, this);
            ValidationFile = new ITPropertyType<String>("ValidationFile", "", this);
            ItemDataField = new ITPropertyType<String>("ItemDataField", "", this);
            DisplayField = new ITPropertyType<String>("DisplayField", "", this);
            UniqueDataOnly = new ITPropertyType<bool>("UniqueDataOnly", false, this);
            DisplayFormat = new ITPropertyType<ITInput.ListDisplayFormats>("DisplayFormat", ITInput.ListDisplayFormats.DataDisplay, this);
            OverrideDisplayField = new ITPropertyType<String>("OverrideDisplayField", "", this);
            DataSource = new ITPropertyType<ITInput.DataSources>("DataSource", ITInput.DataSources.ValidationFile, this);
            SelectedBackgroundColor = new ITPropertyType<Color>("SelectedBackgroundColor", Color.DarkBlue, this);
            SelectedForegroundColor = new ITPropertyType<Color>("SelectedForegroundColor", Color.White, this);

            BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
            BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);

            FocusedBorderWidth = new ITPropertyType<int>("FocusedBorderWidth", 1, this);
            FocusedBorderColor = new ITPropertyType<Color>("FocusedBorderColor", Color.Black, this);

            SQLQuery = new ITPropertyType<string>("SQLQuery", "", this);
            SQLQueryOverrideScript = new ITPropertyType<string>("SQLQueryOverrideScript", "", this);
            SQLQueryAppendScript = new ITPropertyType<string>("SQLQueryAppendScript", "", this);

            FilterList = new ITValidationFileFilterList();

            // The null check keeps an existing symbology configuration, including one already
            // loaded, if this method runs again.
            if (SymbologyConfig == null)
            {
                SymbologyConfig = new SymbologyConfigList(this);
            }
        }

        /// <summary>
        /// Only the scalar properties are registered here. FilterList, StaticItemList, the SQL
        /// lists and SymbologyConfig are archived as separate objects in SaveStart.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            base.AddPropertiesToSaveList();

            listSaveLoadProperties.Add(ResponseLen);
            listSaveLoadProperties.Add(DoNotFillUntilRefresh);
            listSaveLoadProperties.Add(InputSource);
            listSaveLoadProperties.Add(BarcodeScanner);
            listSaveLoadProperties.Add(Symbology);
            listSaveLoadProperties.Add(DoNotAllowFirstItem);
            listSaveLoadProperties.Add(ValidationFile);
            listSaveLoadProperties.Add(ItemDataField);
            listSaveLoadProperties.Add(DisplayField);
            listSaveLoadProperties.Add(UniqueDataOnly);
            listSaveLoadProperties.Add(DisplayFormat);
            listSaveLoadProperties.Add(OverrideDisplayField);
            listSaveLoadProperties.Add(DataSource);
            listSaveLoadProperties.Add(SelectedBackgroundColor);
            listSaveLoadProperties.Add(SelectedForegroundColor);

            listSaveLoadProperties.Add(BorderWidth);
            listSaveLoadProperties.Add(BorderColor);

            listSaveLoadProperties.Add(FocusedBorderWidth);
            listSaveLoadProperties.Add(FocusedBorderColor);

            listSaveLoadProperties.Add(SQLQuery);
            listSaveLoadProperties.Add(SQLQueryOverrideScript);
            listSaveLoadProperties.Add(SQLQueryAppendScript);
        }

        /// <summary>
        /// Only the filter list is deep-copied here, through the ITValidationFileFilterList copy
        /// constructor. When the source element is not a list box, the current filter list is kept.
        /// </summary>
        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);

            ITInputListbox oldLB = old as ITInputListbox;

            if (oldLB != null)
            {
                FilterList = new ITValidationFileFilterList(oldLB.FilterList);
            }
        }

        /// <summary>
        /// Returns false for any node name not listed, leaving it to other handlers.
        /// </summary>
        /// <summary>
        /// Writes the objects LoadSpecialObject reads; the query lists only when they hold entries.
        /// </summary>
        internal override void SaveStart(ArchiverSave save)
        {
            // The base data is written first, then each object that LoadSpecialObject recognises
            // by its node name. The SQL lists are omitted when empty, so loading leaves them at
            // their initial empty state.
            base.SaveStart(save);
            FilterList.Save(save);
            StaticItemList.Save(save);
            if (SQLQueryValFiles.Count > 0)
            {
                SQLQueryValFiles.Save(save);
            }
            if (SQLQueryFields.Count > 0)
            {
                SQLQueryFields.Save(save);
            }
            SymbologyConfig.Save(save);
        }

        /// <summary>
        /// Dispatches one archived node to the matching list object and returns that object's Load
        /// result. An unrecognised node name returns false so other handlers can claim it.
        /// </summary>
        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool bLoaded = false;

            if (strNode == "ValidationFileFilterList")
            {
                bLoaded = FilterList.Load(load);
            }
            else if (strNode == "StaticList")
            {
                bLoaded = StaticItemList.Load(load);
            }
            else if (strNode == SQLQueryValFiles.sListNode)
            {
                bLoaded = SQLQueryValFiles.Load(load);
            }
            else if (strNode == SQLQueryFields.sListNode)
            {
                bLoaded = SQLQueryFields.Load(load);
            }
            else if (strNode == "SymbologyConfigList")
            {
                bLoaded = SymbologyConfig.Load(load);
            }

            return bLoaded;
        }

        /// <summary>
        /// For example, with the default ResponseLength this returns 3, whatever value was
        /// evaluated at run time.
        /// </summary>
        internal override int SaveLength()
        {
            return ResponseLen.DesignValue;
        }

        /// <summary>
        /// The scanner is disabled and its callback removed before the base destroys the control,
        /// so a late scan cannot call BarcodeScanEvent for a control that is gone.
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
        #region Run Time Methods
        #region Abstract Methods

        /// <summary>
        /// Resets the running values of the listed properties to their design values when a program
        /// starts, discarding changes that scripts made during an earlier run. Other properties
        /// keep their running values.
        /// </summary>
        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();

            DefaultMode.RunningValue = DefaultMode.DesignValue;
            DefaultResponse.RunningValue = DefaultResponse.DesignValue;
            AllowBlank.RunningValue = AllowBlank.DesignValue;
			ValidationFile.RunningValue = ValidationFile.DesignValue;
			AfterEnterAction.RunningValue = AfterEnterAction.DesignValue;
			DoNotAllowFirstItem.RunningValue = DoNotAllowFirstItem.DesignValue;
			UniqueDataOnly.RunningValue = UniqueDataOnly.DesignValue;
		}

        /// <summary>
        /// When Control is not an ITInputListbox_Control, base.Activate, evaluation, filling and
        /// defaulting are all skipped. Positioning, control state and the _bHasActivated flag are
        /// still updated.
        /// </summary>
        internal override void Activate()
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                base.Activate();

                // Properties are evaluated before filling because the fill methods read the
                // running values of ValidationFile, ItemDataField, DisplayField, DisplayFormat and
                // UniqueDataOnly.
                ResponseLen.EvaluateProperty(_Parent.Program, _Parent);
                DoNotFillUntilRefresh.EvaluateProperty(_Parent.Program, _Parent);
                BorderWidth.EvaluateProperty(_Parent.Program, _Parent);
                BorderColor.EvaluateProperty(_Parent.Program, _Parent);
                ValidationFile.EvaluateProperty(_Parent.Program, _Parent);
                ItemDataField.EvaluateProperty(_Parent.Program, _Parent);
                DisplayField.EvaluateProperty(_Parent.Program, _Parent);
                DisplayFormat.EvaluateProperty(_Parent.Program, _Parent);
                UniqueDataOnly.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                SelectedForegroundColor.EvaluateProperty(_Parent.Program, _Parent);
                SelectedBackgroundColor.EvaluateProperty(_Parent.Program, _Parent);
                FocusedBorderWidth.EvaluateProperty(_Parent.Program, _Parent);
                FocusedBorderColor.EvaluateProperty(_Parent.Program, _Parent);
                InputSource.EvaluateProperty(_Parent.Program, _Parent);
                BarcodeScanner.EvaluateProperty(_Parent.Program, _Parent);
                Symbology.EvaluateProperty(_Parent.Program, _Parent);

                // Default Mode
                DefaultMode.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                DefaultResponse.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);

                // The control is initialised before FillListbox adds items and before the default
                // value is written into it.
                control.Initialize();

                // Example: with DoNotFillUntilRefresh true, the first activation leaves the list
                // unfilled; on the second, _bHasActivated is true and the list is filled. With the
                // flag false, every activation refills.
                if ((DoNotFillUntilRefresh.RunningValue == false) || (_bHasActivated == true))
                {
                    FillListbox();
                }

                // The default value is applied after filling, so it is set against the freshly
                // built item list.
                switch (DefaultMode.RunningValue)
                {
                    // Any mode value not listed below falls through to UseDefaultResponse, which
                    // writes the default response to both the control and ElementValue.
                    default:
                    case ITInput.DefaultModes.UseDefaultResponse:
                        control.Value = DefaultResponse.RunningValue;
                        ElementValue.RunningValue = DefaultResponse.RunningValue;
                        break;
                    // Uses the last saved response for both the control and the element value.
                    case ITInput.DefaultModes.DefaultToLast:
                        control.Value = LastSavedResponse;
                        ElementValue.RunningValue = LastSavedResponse;
                        break;
                    // Only applies inside an ITMultiPrompt. If the prompt has initialised since
                    // its last save, the pending ElementValue is shown unchanged; otherwise both
                    // are cleared. Outside a multi-prompt nothing is set.
                    case ITInput.DefaultModes.DefaultToPending:
                        {
                            ITMultiPrompt multiPrompt = _Parent as ITMultiPrompt;
                            if (multiPrompt != null)
                            {
                                if (multiPrompt.HasInitializedSinceSave == true)
                                {
                                    control.Value = ElementValue.RunningValue;
                                }
                                else
                                {
                                    control.Value = "";
                                    ElementValue.RunningValue = "";
                                }
                            }
                        }
                        break;
                    // Like DefaultToPending, but before the first initialisation after a save it
                    // falls back to the last saved response if one has been set, and otherwise to
                    // the default response. Outside a multi-prompt nothing is set.
                    case ITInput.DefaultModes.PendingOrLast:
						{
							//D27749 the default response should carry to pending if hasn't been saved yet
							ITMultiPrompt multiPrompt = _Parent as ITMultiPrompt;
							if (multiPrompt != null)
							{
								if (multiPrompt.HasInitializedSinceSave == true)
								{
									control.Value = ElementValue.RunningValue;
								}
								else
								{
									if (LastValueSet == true)
									{
										control.Value = LastSavedResponse;
										ElementValue.RunningValue = LastSavedResponse;
									}
									else
									{
										control.Value = DefaultResponse.RunningValue;
										ElementValue.RunningValue = DefaultResponse.RunningValue;
									}
								}
							}
						}
						break;
                }
            }

            // Runs even without a list box control; RecalculatePosition then does nothing.
            RecalculatePosition();

            SetControlState();
            _bHasActivated = true;
        }

        /// <summary>
        /// Applies the running hidden and disabled flags to the control and refreshes whether it
        /// accepts focus. Without a control nothing changes.
        /// </summary>
        internal override void SetControlState()
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.SetEnabled(!ElementDisabled.RunningValue);
                control.SetVisible(!ElementHidden.RunningValue);
                SetAcceptFocus();
            }
        }

		/// <summary>
		/// Stores the inverse flag, pushes it to the control and repaints. ElementEnable below
		/// follows the same order.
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
        /// Removes the items only; ElementValue and the control's current value are not touched
        /// here.
        /// </summary>
        internal override void ElementClear()
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.ClearItemList();
            }
        }

        /// <summary>
        /// Returns 0 when there is no list box control.
        /// </summary>
        internal override int ElementGetCount()
        {
            int iCount = 0;

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                iCount = control.Items.Count;
            }

            return iCount;
        }

        /// <summary>
        /// Forwards the index to the control without range checks of its own.
        /// </summary>
        internal override void ElementSetSelectedIndex(int iSelectedIndex)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.SetSelectedIndex(iSelectedIndex);
            }
        }

        /// <summary>
        /// Returns 0 when there is no control, which cannot be told apart from a selection at index
        /// 0.
        /// </summary>
        internal override int ElementGetSelectedIndex()
        {
            int iSelectedIndex = 0;

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                iSelectedIndex = control.GetSelectedIndex();
            }

            return iSelectedIndex;
        }

        /// <summary>
        /// Returns 0 when there is no control; otherwise whatever the control's lookup by item data
        /// returns.
        /// </summary>
        internal override int ElementFindIndexByData(string strItemData)
        {
            int iIndex = 0;

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                iIndex = control.FindIndexByData(strItemData);
            }

            return iIndex;
        }

        /// <summary>
        /// strElementName is not used; the search always runs on this element's control.
        /// </summary>
        internal override int ElementFindIndexByText(string strElementName, string strText)
        {
            int iIndex = 0;

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                iIndex = control.FindIndexByText(strText);
            }

            return iIndex;
        }

        /// <summary>
        /// Returns an empty string when there is no control.
        /// </summary>
        internal override string ElementGetItemData(int iIndex)
        {
            string strItemData = "";

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                strItemData = control.GetItemData(iIndex);
            }

            return strItemData;
        }

        internal override string ElementGetItemText(string strElementName, int iIndex)
        {
            string strItemText = "";

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                strItemText = control.GetItemText(iIndex);
            }

            return strItemText;
        }

        internal override void ElementSetItemData(int iIndex, string strData)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.SetItemData(iIndex, strData);
            }
        }

        internal override void ElementSetItemText(string strElementName, int iIndex, string strText)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.SetItemText(iIndex, strText);
            }
        }

        /// <summary>
        /// Returns -1 when there is no control; otherwise the index the control reports for the
        /// appended item.
        /// </summary>
        internal override int ElementAddItem(string strElementName, string strText, string strData)
        {
            int iIndex = -1;

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                iIndex = control.AddItem(strText, strData);
            }

            return iIndex;
        }

        /// <summary>
        /// Returns 0 when there is no control; otherwise the position the control reports.
        /// </summary>
        internal override int ElementInsertItem(string strElementName, int iIndex, string strText, string strData)
        {
            int iPos = 0;

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                iPos = control.InsertItem(iIndex, strText, strData);
            }

            return iPos;
        }


        /// <summary>
        /// Returns 0 when there is no control; otherwise the control's result for the deletion.
        /// </summary>
        internal override int ElementDeleteItem(string strElementName, int iIndex)
        {
            int iRetVal = 0;

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                iRetVal = control.DeleteItem(iIndex);
            }

            return iRetVal;
        }


        /// <summary>
        /// Selecting by value is the same as setting the selected index; the control check only
        /// skips the call when no control exists.
        /// </summary>
        internal override void ElementSelect(int iValue)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                ElementSetSelectedIndex(iValue);
            }
        }

        internal override void ElementSetFocus()
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.Focus();
            }
        }

        /// <summary>
        /// After the base focus handling and the control's own focus handling, picks and arms a
        /// scanner for scanner-capable input sources. The flag set by a scan is cleared at the end
        /// whatever happened.
        /// </summary>
        internal override void ElementGetFocusEvent()
        {
            base.ElementGetFocusEvent();

            ITInputListbox_Control control = Control as ITInputListbox_Control;
            if (control != null)
            {
                control.ControlGotFocus();
            }

            // Keyboard-only sources skip the whole scanner block, so _CurrentBarcodeScanner keeps
            // whatever value it had.
            if (InputSource.RunningValue == ITInput.InputSources.EitherKeyboardOrScanner ||
                InputSource.RunningValue == ITInput.InputSources.Scanner)
            {
                if (BarcodeScanner.RunningValue == ITInput.BarcodeScanners.Camera)
                {
                    // After a scan, the camera branch keeps the current scanner instead of
                    // fetching the ZXing scanner again. That scanner, possibly null, is then
                    // re-registered and re-enabled below.
                    if (_IgnoreFocusForScan == false)
                        _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
                }
                else
                {
                    _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.HardwareScanner;
                }

                // Either global scanner may be null, in which case nothing is armed. Symbology
                // settings are evaluated and sent before enabling, so the engine starts with this
                // element's configuration.
                if (_CurrentBarcodeScanner != null)
                {
                    SymbologyConfig.EvaluateProperties(_Parent.Program, _Parent);
                    _CurrentBarcodeScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(this.BarcodeScanEvent));
                    SymbologySettingsBaseList symbologyConfigList = SymbologyConfig.ConvertToBaseList();
                    _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, symbologyConfigList);
                    _CurrentBarcodeScanner.EnableScanner(true);
                }
            }

            // Cleared only after the branch above has read it, so the flag affects exactly one
            // focus event.
            if (_IgnoreFocusForScan == true)
                _IgnoreFocusForScan = false;
        }

        /// <summary>
        /// Handles an explicit request to scan with the camera. Focus is requested first, then a
        /// hardware scanner held by this element is released, and the ZXing scanner is registered,
        /// configured and activated.
        /// </summary>
        internal override void ElementBarcodeScanCamera()
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
                control.Focus();

            // disable anything else before activating the camera for scanning
            if ((_CurrentBarcodeScanner != null) && (_CurrentBarcodeScanner.Equals(ITHardwareBase.GlobalHardware.HardwareScanner)))
            {
                // Disabling the hardware scanner and removing its callback keeps two scanners from
                // delivering into this element at once.
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
            }

            // The camera scanner is taken here, since the element may never have gained focus with
            // a scanner input source. Nothing is started when no camera scanner is available.
            _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
            if (_CurrentBarcodeScanner == null)
                return;
            _CurrentBarcodeScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(this.BarcodeScanEvent));
            SymbologySettingsBaseList symbologyConfigList = SymbologyConfig.ConvertToBaseList();
            _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, symbologyConfigList);
            // ActivateScanner is used here rather than EnableScanner, as in the focus path.
            _CurrentBarcodeScanner.ActivateScanner();
        }

        /// <summary>
        /// Scan callback. It can arrive on a thread other than the control's, so it re-enters
        /// itself through Invoke and does the work only on the control's thread.
        /// </summary>
        private void BarcodeScanEvent(BarcodeScannerBase.ScanEventArgs e)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                // Invoke blocks until the marshalled call has run, then this call returns without
                // repeating the work.
                if (control.InvokeRequired == true)
                {
                    control.Invoke(new BarcodeScannerBase.BarcodeScanEventDelegate(this.BarcodeScanEvent), new object[] { e });
                }
                else
                {
                    // Set before the value is applied and BarcodeScanned runs, so a focus event
                    // raised during that handling keeps the current camera scanner.
                    _IgnoreFocusForScan = true;

                    // Records the source as "S", the symbology as its integer value in text, and
                    // the raw barcode in the shared hardware state before the value reaches the
                    // element.
                    ITHardwareBase.GlobalHardware.LastSource = "S";
                    ITHardwareBase.GlobalHardware.LastSymbology = ((int)e.Symbology).ToString();
                    ITHardwareBase.GlobalHardware.LastScan = e.Barcode;
                    control.Value = e.Barcode;
                    // The scanner is restarted only when BarcodeScanned reports the scan as
                    // handled and a scanner is still held. Otherwise it stays in whatever state
                    // the scan left it.
                    bool bScanHandled = BarcodeScanned();
                    if ((bScanHandled == true) && (_CurrentBarcodeScanner != null))
                    {
                        _CurrentBarcodeScanner.RestartScanner();
                    }
                }
            }
        }

        /// <summary>
        /// Besides the base and control focus handling, fully releases the held scanner: disables
        /// it, removes this element's callback and forgets it, so the next focus starts fresh.
        /// </summary>
        internal override void ElementLoseFocusEvent()
        {
            base.ElementLoseFocusEvent();

            ITInputListbox_Control control = Control as ITInputListbox_Control;
            if (control != null)
            {
                control.ControlLostFocus();
            }

            if (_CurrentBarcodeScanner != null)
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
                _CurrentBarcodeScanner = null;
            }
        }

        /// <summary>
        /// Copies the control's value into ElementValue, then applies the blank rule and, only if
        /// that passes, the first-item rule. Returns true with an empty message when there is no
        /// control.
        /// </summary>
        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            bool bPassedValidation = true;
            strValidationErrorMessage = "";

            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                string strValue = control.Value;
                ElementValue.RunningValue = strValue;

                AllowBlank.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                // Example: value "" with AllowBlank false produces the MustNotBeBlank language
                // string, logs it to the client debugger and returns false; DoNotAllowFirstItem is
                // not checked.
                if ((strValue.Length == 0) && (AllowBlank.RunningValue == false))
                {
                    strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, LanguageFile.LanguageStrings.MustNotBeBlank, ITHardwareBase.GlobalHardware.ClientLanguage);
                    _Parent.Program.ClientDebuggerMessage(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue + " : Validation Failed - AllowBlank - Message: " + strValidationErrorMessage);
                    bPassedValidation = false;
                }
                if (bPassedValidation == true)
                {

                    DoNotAllowFirstItem.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                    // Index 0 is rejected by position, whatever that item's data or text is. For
                    // example, with the flag true and the first row selected, validation fails
                    // with FirstItemNotAllowed.
                    if (DoNotAllowFirstItem.RunningValue == true)
                    {
                        if (control.SelectedIndex == 0)
                        {
                            strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, LanguageFile.LanguageStrings.FirstItemNotAllowed, ITHardwareBase.GlobalHardware.ClientLanguage);
                            _Parent.Program.ClientDebuggerMessage(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue + " : Validation Failed - DoNotAllowFirstItem - Message: " + strValidationErrorMessage);
                            bPassedValidation = false;
                        }
                    }
                }
            }

            return bPassedValidation;
        }

        /// <summary>
        /// Runs only the control's focus handling; unlike ElementGetFocusEvent it neither calls the
        /// base nor arms a scanner.
        /// </summary>
        internal override void MultiSetFocus()
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.ControlGotFocus();
            }
        }

        /// <summary>
        /// Hidden elements are not drawn at all; otherwise the paint object is passed straight to
        /// the control.
        /// </summary>
        internal override void DirectPaint(object PaintObject)
        {
            if (ElementHidden.RunningValue == false)
            {
                ITInputListbox_Control control = Control as ITInputListbox_Control;

                if (control != null)
                {
                    control.DrawElement(PaintObject);
                }
            }
        }

        internal override void ForceRepaint()
        {
            if (Control != null)
            {
                ITInputListbox_Control control = Control as ITInputListbox_Control;

                if (control != null)
                {
                    control.ForceRepaint();
                }
            }
        }

        /// <summary>
        /// Repaints at the old position so the area is refreshed before the element moves.
        /// </summary>
        internal override void BeforeRepositionElement()
        {
            // remove the element from the screen, as its about to move
            ForceRepaint();
        }

        internal override void RepositionElement()
        {
            // move the element to its correct (recalculated) new location
            RecalculatePosition();
            // RecalculatePosition already repaints when a control exists; this call covers the
            // case where it does not.
            ForceRepaint();
        }

        /// <summary>
        /// Rebuilds the control's items from a state file named after the program file with
        /// ".state" appended. For example, if the converted path is X, items for this prompt and
        /// element name are read from X.state. Initialize runs after the restore.
        /// </summary>
        internal override void ElementRecreated()
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                string strDir = _Parent.Program.ConvertPathToITBPath(_Parent.Program.sProgramFileName, true);
                string strtempstateflink = strDir + ".state";
                control.RestoreItemList(strtempstateflink, _Parent.PromptName.DesignValue, ElementName.DesignValue);
                control.Initialize();
            }

            RecalculatePosition();
            ForceRepaint();
        }
        /// <summary>
        /// Applies the current layout and scale factor, then moves the control to the scaled left,
        /// top, width and height of that layout. Any exception is logged and swallowed, so a bad
        /// layout leaves the control where it was.
        /// </summary>
        internal override void RecalculatePosition()
        {
            try
            {
                ITInputListbox_Control control = Control as ITInputListbox_Control;
                if (control != null)
                {
                    control.ChangeLayout(_CurrentLayout, _CurrentScaleFactor);
                    control.SetPosition(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue),
                        _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
                        _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue),
                        _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
                    this.ForceRepaint();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }
        #endregion

        #region Non-Abstract Methods

        /// <summary>
        /// Chooses the fill method from the design-time DataSource. An unlisted source leaves the
        /// list unchanged. Callers decide when to fill; this method does not check
        /// DoNotFillUntilRefresh.
        /// </summary>
        private void FillListbox()
        {
            switch (DataSource.DesignValue)
            {
                default:
                    break;
                case ITInput.DataSources.ValidationFile:
                    FillListboxValidationFile();
                    break;
                case ITInput.DataSources.Static:
                    FillListboxStatic();
                    break;
                case ITInput.DataSources.CollectedData:
                    FillListboxCollected();
                    break;
                case ITInput.DataSources.SQLQuery:
                    FillListboxSQLQuery();
                    break;
            }
        }

        /// <summary>
        /// Reads the named validation file through an SQLite reader with the evaluated filter list
        /// and adds one item per accepted record. Errors are logged, leaving whatever items were
        /// added before the failure.
        /// </summary>
        private void FillListboxValidationFile()
        {
            try
            {
                ITInputListbox_Control control = Control as ITInputListbox_Control;
                if (control != null)
                {
                    control.ClearItemList();

                    // An unknown file name gives null here, leaving the list empty after the clear
                    // above.
                    ITValidationFile valFile = _Parent.Program.listValFiles.GetValidationFileByName(ValidationFile.RunningValue);
                    if (valFile != null)
                    {
                        this.FilterList.EvaluateProperties(_Parent.Program, _Parent);
                        ValidationFileReaderSQLite valFileReader = new ValidationFileReaderSQLite(valFile, FilterList);
                        if (valFileReader != null)
                        {
                            // The reader is opened on the converted path of the same name that
                            // located the definition.
                            string sDataFile = _Parent.Program.ConvertPathToITBPath(ValidationFile.RunningValue, true);
                            valFileReader.OpenFile(sDataFile);

                            try
                            {
                                // The reader advances through lLastRowID by reference; -1 starts
                                // before the first row.
                                long lLastRowID = -1;
                                control.Items.Clear();

                                while (valFileReader.ReadNextRecord(ref lLastRowID))
                                {
                                    bool bItemAdded = true;
                                    string strItemData = GlobalHelpers.SafeString(valFileReader.GetFieldValue(this.ItemDataField.RunningValue));

                                    // The uniqueness check runs before the text is built. A
                                    // duplicate of a row that was skipped for empty text is
                                    // therefore still added, because the first one never reached
                                    // the list.
                                    if (this.UniqueDataOnly.RunningValue == true)
                                    {
                                        if (control.ContainsItemData(strItemData))
                                        {
                                            bItemAdded = false;
                                        }
                                    }

                                    if (bItemAdded == true)
                                    {
                                        string strDisplayField = GlobalHelpers.SafeString(valFileReader.GetFieldValue(this.DisplayField.RunningValue));

                                        string strItemText = "";
                                        // The script runs once per record with the reader passed
                                        // in, so it can see the current record's fields.
                                        if (this.OverrideDisplayField.HasScript() == true)
                                        {
                                            strItemText = _Parent.Program.ClientExecutePropertyScript(this.OverrideDisplayField, _Parent, valFileReader);
                                        }
                                        else
                                        {
                                            // Example: data "A1" and display "Widget" give "A1"
                                            // for DataField, "Widget" for DisplayField and "A1 :
                                            // Widget" for DataDisplay. Any other format leaves the
                                            // text empty, so the record is skipped below.
                                            switch (DisplayFormat.RunningValue)
                                            {
                                                case ITInput.ListDisplayFormats.DataField:
                                                    strItemText = strItemData;
                                                    break;
                                                case ITInput.ListDisplayFormats.DisplayField:
                                                    strItemText = strDisplayField;
                                                    break;
                                                case ITInput.ListDisplayFormats.DataDisplay:
                                                    strItemText = strItemData + " : " + strDisplayField;
                                                    break;
                                            }
                                        }

                                        //D27926 don't add items that the text is empty.
                                        if (strItemText.Length > 0)
                                        {
                                            // Only items with non-empty text reach here. Each
                                            // keeps the item data, the raw display field and the
                                            // shown text separately.
                                            ListItem item = new ListItem(strItemData, strDisplayField, strItemText);
                                            control.Items.Add(item);
                                        }
                                    }
                                }

                                // Reached only when reading finished without an exception.
                                control.ForceRepaint();

                            }
                            catch (Exception exc)
                            {
                                ErrorLogging.LogException(exc);
                            }

                            // Sits outside the inner try, so the file is closed even when reading
                            // a record throws.
                            valFileReader.CloseFile();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Adds every static entry in order, with no uniqueness or empty-text filtering. Both the
        /// display field and the shown text are the entry's field 0, whatever DisplayFormat says.
        /// </summary>
        private void FillListboxStatic()
        {
            try
            {
                ITInputListbox_Control control = Control as ITInputListbox_Control;
                if (control != null)
                {
                    control.ClearItemList();

                    for (int iIndex = 0; iIndex < StaticItemList.Count; iIndex++)
                    {
                        StaticListItem item = StaticItemList.GetListItemAt(iIndex);

                        //D27926 always set the text to the first field
                        ListItem listItem = new ListItem(item.ItemData, item.GetFieldAt(0), item.GetFieldAt(0));
                        control.Items.Add(listItem);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Same record loop as the validation file fill, but the collect reader is opened on the
        /// program's full path instead of a named validation file. Filtering, uniqueness and
        /// display rules match.
        /// </summary>
        private void FillListboxCollected()
        {
            try
            {
                ITInputListbox_Control control = Control as ITInputListbox_Control;
                if (control != null)
                {
                    control.ClearItemList();

                    this.FilterList.EvaluateProperties(_Parent.Program, _Parent);
                    ValidationFileReaderCollect valFileReader = new ValidationFileReaderCollect(FilterList);
                    if (valFileReader != null)
                    {
                        // sProgramFullPath takes the place of a validation file path; the
                        // evaluated FilterList chooses which records are returned.
                        valFileReader.OpenFile(_Parent.Program.sProgramFullPath);

                        try
                        {
                            long lLastRowID = -1;
                            control.Items.Clear();

                            while (valFileReader.ReadNextRecord(ref lLastRowID))
                            {
                                bool bItemAdded = true;
                                string strItemData = GlobalHelpers.SafeString(valFileReader.GetFieldValue(this.ItemDataField.RunningValue));
                                if (this.UniqueDataOnly.RunningValue == true)
                                {
                                    if (control.ContainsItemData(strItemData))
                                        bItemAdded = false;
                                }

                                if (bItemAdded == true)
                                {
                                    string strDisplayField = GlobalHelpers.SafeString(valFileReader.GetFieldValue(this.DisplayField.RunningValue));

                                    string strItemText = "";
                                    if (this.OverrideDisplayField.HasScript() == true)
                                    {
                                        strItemText = _Parent.Program.ClientExecutePropertyScript(this.OverrideDisplayField, _Parent, valFileReader);
                                    }
                                    else
                                    {
                                        switch (DisplayFormat.RunningValue)
                                        {
                                            case ITInput.ListDisplayFormats.DataField:
                                                strItemText = strItemData;
                                                break;
                                            case ITInput.ListDisplayFormats.DisplayField:
                                                strItemText = strDisplayField;
                                                break;
                                            case ITInput.ListDisplayFormats.DataDisplay:
                                                strItemText = strItemData + " : " + strDisplayField;
                                                break;
                                        }
                                    }

                                    //D27926 don't add items that the text is empty
                                    if (strItemText.Length > 0)
                                    {
                                        ListItem item = new ListItem(strItemData, strDisplayField, strItemText);
                                        control.Items.Add(item);
                                    }
                                }
                            }
                        }
                        catch (Exception exc)
                        {
                            ErrorLogging.LogException(exc);
                        }

                        valFileReader.CloseFile();
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Builds the query from the design text, an override script and an append script, runs it
        /// through the collect reader with SQLQueryValFiles, and adds one item per returned row.
        /// </summary>
        private void FillListboxSQLQuery()
        {
            try
            {
                ITInputListbox_Control control = Control as ITInputListbox_Control;
                if (control != null)
                {
                    control.ClearItemList();

                    //Build Query
                    //Check Override First
                    string strQuery = SQLQuery.DesignValue;

                    // A non-empty override result replaces the design query completely; an empty
                    // or null result keeps it.
                    string strOverrideQuery = _Parent.Program.ClientExecutePropertyScript(SQLQueryOverrideScript, _Parent);
                    if (!string.IsNullOrEmpty(strOverrideQuery))
                    {
                        strQuery = strOverrideQuery;
                    }

                    string strAppendScript = _Parent.Program.ClientExecutePropertyScript(SQLQueryAppendScript, _Parent);
                    if (!string.IsNullOrEmpty(strAppendScript))
                    {
                        // Example: query "SELECT a FROM t" and append result "WHERE b=1" give
                        // "SELECT a FROM t WHERE b=1". The append is applied after any override.
                        strQuery = strQuery + " " + strAppendScript;
                    }

                    //Create Collect Validation Reader
                    ValidationFileReaderCollect valFileReader = new ValidationFileReaderCollect(FilterList);
                    if (valFileReader != null)
                    {
                        //Execute Vall File Reader
                        valFileReader.SQLQuery(_Parent.Program, _Parent.Program.sProgramFullPath, strQuery, SQLQueryValFiles);
                        // Rows are read exactly as in the other reader paths, but the item is
                        // built directly from each row.
                        try
                        {
                            long lLastRowID = -1;
                            control.Items.Clear();

                            while (valFileReader.ReadNextRecord(ref lLastRowID))
                            {
                                string strItemData = GlobalHelpers.SafeString(valFileReader.GetFieldValue(this.ItemDataField.RunningValue));
                                string strDisplayField = GlobalHelpers.SafeString(valFileReader.GetFieldValue(this.DisplayField.RunningValue));

                                // Every row is added, with its display field as both display value
                                // and text. UniqueDataOnly, OverrideDisplayField, DisplayFormat
                                // and the empty-text check are not applied on this path.
                                ListItem item = new ListItem(strItemData, strDisplayField, strDisplayField);
                                control.Items.Add(item);
                            }
                        }
                        catch (Exception exc)
                        {
                            ErrorLogging.LogException(exc);
                        }

                        valFileReader.CloseFile();
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// Script access looks properties up by lower-case key in the set and get tables.
        /// _listProperties holds the display names, so an alias key can work without appearing in
        /// that list.
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("hidden", new ITElement.SetPropertyDelegate(SetHiddenProperty));
            _dicGetProperty.Add("hidden", new ITElement.GetPropertyDelegate(GetHiddenProperty));
            _listProperties.Add("Hidden");

            _dicSetProperty.Add("enabled", new ITElement.SetPropertyDelegate(SetEnabledProperty));
            _dicGetProperty.Add("enabled", new ITElement.GetPropertyDelegate(GetEnabledProperty));
            _listProperties.Add("Enabled");

            _dicSetProperty.Add("value", new ITElement.SetPropertyDelegate(SetValueProperty));
            _dicGetProperty.Add("value", new ITElement.GetPropertyDelegate(GetValueProperty));
            _listProperties.Add("Value");

            _dicSetProperty.Add("allowblank", new ITElement.SetPropertyDelegate(SetAllowBlankProperty));
            _dicGetProperty.Add("allowblank", new ITElement.GetPropertyDelegate(GetAllowBlankProperty));
            _listProperties.Add("AllowBlank");

            _dicSetProperty.Add("left", new ITElement.SetPropertyDelegate(SetLeftProperty));
            _dicGetProperty.Add("left", new ITElement.GetPropertyDelegate(GetLeftProperty));
            _listProperties.Add("Left");

            _dicSetProperty.Add("top", new ITElement.SetPropertyDelegate(SetTopProperty));
            _dicGetProperty.Add("top", new ITElement.GetPropertyDelegate(GetTopProperty));
            _listProperties.Add("Top");

            _dicSetProperty.Add("height", new ITElement.SetPropertyDelegate(SetHeightProperty));
            _dicGetProperty.Add("height", new ITElement.GetPropertyDelegate(GetHeightProperty));
            _listProperties.Add("Height");

            _dicSetProperty.Add("width", new ITElement.SetPropertyDelegate(SetWidthProperty));
            _dicGetProperty.Add("width", new ITElement.GetPropertyDelegate(GetWidthProperty));
            _listProperties.Add("Width");

            // "backgroundcolor" and "backgroundcolorenabled" share one handler pair; only the
            // second name is listed. The disabled background and both text color pairs below
            // follow the same alias pattern.
            _dicSetProperty.Add("backgroundcolor", new ITElement.SetPropertyDelegate(SetBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolor", new ITElement.GetPropertyDelegate(GetBackgroundColorProperty));

            _dicSetProperty.Add("backgroundcolorenabled", new ITElement.SetPropertyDelegate(SetBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolorenabled", new ITElement.GetPropertyDelegate(GetBackgroundColorProperty));
            _listProperties.Add("BackgroundColorEnabled");

            _dicSetProperty.Add("disabledbackgroundcolor", new ITElement.SetPropertyDelegate(SetDisabledBackgroundColorProperty));
            _dicGetProperty.Add("disabledbackgroundcolor", new ITElement.GetPropertyDelegate(GetDisabledBackgroundColorProperty));

            _dicSetProperty.Add("backgroundcolordisabled", new ITElement.SetPropertyDelegate(SetDisabledBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolordisabled", new ITElement.GetPropertyDelegate(GetDisabledBackgroundColorProperty));
            _listProperties.Add("BackgroundColorDisabled");

            _dicSetProperty.Add("backgroundcolorselected", new ITElement.SetPropertyDelegate(SetSelectedBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolorselected", new ITElement.GetPropertyDelegate(GetSelectedBackgroundColorProperty));
            _listProperties.Add("BackgroundColorSelected");

            _dicSetProperty.Add("textcolorenabled", new ITElement.SetPropertyDelegate(SetForegroundColorProperty));
            _dicGetProperty.Add("textcolorenabled", new ITElement.GetPropertyDelegate(GetForegroundColorProperty));

            _dicSetProperty.Add("foregroundcolor", new ITElement.SetPropertyDelegate(SetForegroundColorProperty));
            _dicGetProperty.Add("foregroundcolor", new ITElement.GetPropertyDelegate(GetForegroundColorProperty));
            _listProperties.Add("TextColorEnabled");

            _dicSetProperty.Add("textcolordisabled", new ITElement.SetPropertyDelegate(SetDisabledForegroundColorProperty));
            _dicGetProperty.Add("textcolordisabled", new ITElement.GetPropertyDelegate(GetDisabledForegroundColorProperty));

            _dicSetProperty.Add("disabledforegroundcolor", new ITElement.SetPropertyDelegate(SetDisabledForegroundColorProperty));
            _dicGetProperty.Add("disabledforegroundcolor", new ITElement.GetPropertyDelegate(GetDisabledForegroundColorProperty));
            _listProperties.Add("TextColorDisabled");

            _dicSetProperty.Add("textcolorselected", new ITElement.SetPropertyDelegate(SetSelectedForegroundColorProperty));
            _dicGetProperty.Add("textcolorselected", new ITElement.GetPropertyDelegate(GetSelectedForegroundColorProperty));
            _listProperties.Add("TextColorSelected");

            _dicSetProperty.Add("fontname", new ITElement.SetPropertyDelegate(SetFontNameProperty));
            _dicGetProperty.Add("fontname", new ITElement.GetPropertyDelegate(GetFontNameProperty));
            _listProperties.Add("FontName");

            _dicSetProperty.Add("fontheight", new ITElement.SetPropertyDelegate(SetFontHeightProperty));
            _dicGetProperty.Add("fontheight", new ITElement.GetPropertyDelegate(GetFontHeightProperty));
            _listProperties.Add("FontHeight");

            _dicSetProperty.Add("fontwidth", new ITElement.SetPropertyDelegate(SetFontWidthProperty));
            _dicGetProperty.Add("fontwidth", new ITElement.GetPropertyDelegate(GetFontWidthProperty));
            _listProperties.Add("FontWidth");

            _dicSetProperty.Add("fontbold", new ITElement.SetPropertyDelegate(SetFontBoldProperty));
            _dicGetProperty.Add("fontbold", new ITElement.GetPropertyDelegate(GetFontBoldProperty));
            _listProperties.Add("FontBold");

            _dicSetProperty.Add("fontitalic", new ITElement.SetPropertyDelegate(SetFontItalicProperty));
            _dicGetProperty.Add("fontitalic", new ITElement.GetPropertyDelegate(GetFontItalicProperty));
            _listProperties.Add("FontItalic");

            _dicSetProperty.Add("fontunderline", new ITElement.SetPropertyDelegate(SetFontUnderlineProperty));
            _dicGetProperty.Add("fontunderline", new ITElement.GetPropertyDelegate(GetFontUnderlineProperty));
            _listProperties.Add("FontUnderline");

            _dicSetProperty.Add("fontstrikeout", new ITElement.SetPropertyDelegate(SetFontStrikeoutProperty));
            _dicGetProperty.Add("fontstrikeout", new ITElement.GetPropertyDelegate(GetFontStrikeoutProperty));
            _listProperties.Add("FontStrikeout");

            _dicSetProperty.Add("bordercolor", new ITElement.SetPropertyDelegate(SetBorderColorProperty));
            _dicGetProperty.Add("bordercolor", new ITElement.GetPropertyDelegate(GetBorderColorProperty));
            _listProperties.Add("BorderColor");

            _dicSetProperty.Add("borderwidth", new ITElement.SetPropertyDelegate(SetBorderWidthProperty));
            _dicGetProperty.Add("borderwidth", new ITElement.GetPropertyDelegate(GetBorderWidthProperty));
            _listProperties.Add("BorderWidth");

            _dicSetProperty.Add("bordercolorfocused", new ITElement.SetPropertyDelegate(SetBorderColorFocusedProperty));
            _dicGetProperty.Add("bordercolorfocused", new ITElement.GetPropertyDelegate(GetBorderColorFocusedProperty));
            _listProperties.Add("BorderColorFocused");

            _dicSetProperty.Add("borderwidthfocused", new ITElement.SetPropertyDelegate(SetBorderWidthFocusedProperty));
            _dicGetProperty.Add("borderwidthfocused", new ITElement.GetPropertyDelegate(GetBorderWidthFocusedProperty));
            _listProperties.Add("BorderWidthFocused");

            // AfterScan and AfterEnter are exchanged with scripts as the integer value of the
            // action enum.
            _dicSetProperty.Add("afterscan", new ITElement.SetPropertyDelegate(SetAfterScanProperty));
            _dicGetProperty.Add("afterscan", new ITElement.GetPropertyDelegate(GetAfterScanProperty));
            _listProperties.Add("AfterScan");

            _dicSetProperty.Add("afterenter", new ITElement.SetPropertyDelegate(SetAfterEnterProperty));
            _dicGetProperty.Add("afterenter", new ITElement.GetPropertyDelegate(GetAfterEnterProperty));
            _listProperties.Add("AfterEnter");

            _dicSetProperty.Add("displayformat", new ITElement.SetPropertyDelegate(SetDisplayFormatProperty));
            _dicGetProperty.Add("displayformat", new ITElement.GetPropertyDelegate(GetDisplayFormatProperty));
            _listProperties.Add("DisplayFormat");

            _dicSetProperty.Add("donotallowfirstitem", new ITElement.SetPropertyDelegate(SetDoNotAllowFirstItemProperty));
            _dicGetProperty.Add("donotallowfirstitem", new ITElement.GetPropertyDelegate(GetDoNotAllowFirstItemProperty));
            _listProperties.Add("DoNotAllowFirstItem");

            // The script key is "uniqueonly" while the archived property is named
            // "UniqueDataOnly".
            _dicSetProperty.Add("uniqueonly", new ITElement.SetPropertyDelegate(SetUniqueOnlyProperty));
            _dicGetProperty.Add("uniqueonly", new ITElement.GetPropertyDelegate(GetUniqueOnlyProperty));
            _listProperties.Add("UniqueOnly");

            _dicSetProperty.Add("barcodescanner", new ITElement.SetPropertyDelegate(SetBarcodeScannerProperty));
            _dicGetProperty.Add("barcodescanner", new ITElement.GetPropertyDelegate(GetBarcodeScannerProperty));
            _listProperties.Add("BarcodeScanner");

            _dicSetProperty.Add("usecustomizedsymbologies", new ITElement.SetPropertyDelegate(SetUseCustomizedSymbologiesProperty));
            _dicGetProperty.Add("usecustomizedsymbologies", new ITElement.GetPropertyDelegate(GetUseCustomizedSymbologiesProperty));
            _listProperties.Add("UseCustomizedSymbologies");

            _dicSetProperty.Add("symbology", new ITElement.SetPropertyDelegate(SetSymbologyProperty));
            _dicGetProperty.Add("symbology", new ITElement.GetPropertyDelegate(GetSymbologyProperty));
            _listProperties.Add("Symbology");

            _dicSetProperty.Add("defaultmode", new ITElement.SetPropertyDelegate(SetDefaultModeProperty));
            _dicGetProperty.Add("defaultmode", new ITElement.GetPropertyDelegate(GetDefaultModeProperty));
            _listProperties.Add("DefaultMode");

            _dicSetProperty.Add("defaultresponse", new ITElement.SetPropertyDelegate(SetDefaultResponseProperty));
            _dicGetProperty.Add("defaultresponse", new ITElement.GetPropertyDelegate(GetDefaultResponseProperty));
            _listProperties.Add("DefaultResponse");
        }

        /// <summary>
        /// The value is pushed into the control before the base stores it, so the displayed list
        /// and the element value change together.
        /// </summary>
        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.Value = strValue;
            }
            return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }

        /// <summary>
        /// The element value is refreshed from the control before the base reads it, so scripts see
        /// the current selection rather than the value from activation.
        /// </summary>
        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                ElementValue.RunningValue = control.Value;
            }

            return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
        }

        /// <summary>
        /// Same order as SetValueProperty: the control first, then the base stores the response.
        /// </summary>
        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                control.Value = strValue;
            }
            return base.SetResponse(saPromptElement, strValue);
        }

        /// <summary>
        /// Refreshes ElementValue from the control before the base returns the response.
        /// </summary>
        public override bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                ElementValue.RunningValue = control.Value;
            }

            return base.GetResponse(saPromptElement, ref strValue);
        }

        /// <summary>
        /// The lookup is taken from the control's Text rather than its Value, so it reflects the
        /// shown item text.
        /// </summary>
        public override bool GetLookup(string[] saPromptElement, ref string strValue)
        {
            ITInputListbox_Control control = Control as ITInputListbox_Control;

            if (control != null)
            {
                ElementLookup.RunningValue = control.Text;
            }

            return base.GetLookup(saPromptElement, ref strValue);
        }

        /// <summary>
        /// Colors pass through the RGB string helpers in both directions. Each color setter
        /// repaints so the change shows at once.
        /// </summary>
        internal bool SetSelectedBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            SelectedBackgroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }

        internal bool GetSelectedBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(SelectedBackgroundColor.RunningValue);
            return true;
        }

        internal bool SetSelectedForegroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            SelectedForegroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }

        internal bool GetSelectedForegroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(SelectedForegroundColor.RunningValue);
            return true;
        }

        internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            BorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(BorderColor.RunningValue);
            return true;
        }
        /// <summary>
        /// Parsed with SafeInt, then RecalculatePosition re-lays out the control with the new width
        /// and repaints it.
        /// </summary>
        internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            BorderWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
            RecalculatePosition();
            return true;
        }
        internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = BorderWidth.RunningValue.ToString();
            return true;
        }

        internal bool SetBorderColorFocusedProperty(string strElementName, string strSubElementName, string strValue)
        {
            FocusedBorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }
        internal bool GetBorderColorFocusedProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(FocusedBorderColor.RunningValue);
            return true;
        }
        internal bool SetBorderWidthFocusedProperty(string strElementName, string strSubElementName, string strValue)
        {
            FocusedBorderWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
            RecalculatePosition();
            return true;
        }
        internal bool GetBorderWidthFocusedProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = FocusedBorderWidth.RunningValue.ToString();
            return true;
        }

        internal bool SetAfterScanProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The parsed integer is cast to AfterActions as is; the getter returns the same
            // integer.
            AfterScanAction.RunningValue = (ITInput.AfterActions)(GlobalHelpers.SafeInt(strValue));
            return true;
        }

        internal bool GetAfterScanProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)AfterScanAction.RunningValue).ToString();
            return true;
        }

        internal bool SetAfterEnterProperty(string strElementName, string strSubElementName, string strValue)
        {
            AfterEnterAction.RunningValue = (ITInput.AfterActions)(GlobalHelpers.SafeInt(strValue));
            return true;
        }

        internal bool GetAfterEnterProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)AfterEnterAction.RunningValue).ToString();
            return true;
        }

        /// <summary>
        /// Setting the format refills the list immediately through FillListbox, so existing items
        /// are rebuilt with the new text. The static and SQL sources ignore the format.
        /// </summary>
        internal bool SetDisplayFormatProperty(string strElementName, string strSubElementName, string strValue)
        {
            DisplayFormat.RunningValue = (ITInput.ListDisplayFormats)(GlobalHelpers.SafeInt(strValue));
            FillListbox();
            return true;
        }

        internal bool GetDisplayFormatProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)DisplayFormat.RunningValue).ToString();
            return true;
        }

        /// <summary>
        /// Any value that SafeInt turns into a non-zero number means true, so "1" and "2" both
        /// enable the check; the getter returns "0" or "1".
        /// </summary>
        internal virtual bool SetDoNotAllowFirstItemProperty(string strElementName, string strSubElementName, string strValue)
        {
            DoNotAllowFirstItem.RunningValue = (GlobalHelpers.SafeInt(strValue) == 0 ? false : true);
            return true;
        }
        internal virtual bool GetDoNotAllowFirstItemProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = (DoNotAllowFirstItem.RunningValue == false ? "0" : "1");
            return true;
        }

        /// <summary>
        /// Same mapping as DoNotAllowFirstItem: zero is false, any other integer is true.
        /// </summary>
        internal virtual bool SetUniqueOnlyProperty(string strElementName, string strSubElementName, string strValue)
        {
            UniqueDataOnly.RunningValue = (GlobalHelpers.SafeInt(strValue) == 0 ? false : true);
            return true;
        }
        internal virtual bool GetUniqueOnlyProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = (UniqueDataOnly.RunningValue == false ? "0" : "1");
            return true;
        }

        /// <summary>
        /// "C" in either case selects Camera; any other string selects HardwareScanner. The change
        /// takes effect at the next focus event.
        /// </summary>
        internal bool SetBarcodeScannerProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInput.BarcodeScanners scanner = ITInput.BarcodeScanners.HardwareScanner;

            if (strValue.ToUpper() == "C")
                scanner = ITInput.BarcodeScanners.Camera;

            BarcodeScanner.RunningValue = scanner;

            return true;
        }

        /// <summary>
        /// Returns the enum value converted to a char and then a string, so the set and get forms
        /// match only for codes that SetBarcodeScannerProperty accepts.
        /// </summary>
        internal bool GetBarcodeScannerProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((char)(BarcodeScanner.RunningValue)).ToString();
            return true;
        }

        /// <summary>
        /// The integer is cast to the symbology enum without checks. It reaches the scan engine at
        /// the next focus or camera scan.
        /// </summary>
        internal bool SetSymbologyProperty(string strElementName, string strSubElementName, string strValue)
        {
            Symbology.RunningValue = (SymbologyHelpersBase.Symbologies)(GlobalHelpers.SafeInt(strValue));
            return true;
        }

        internal bool GetSymbologyProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)Symbology.RunningValue).ToString();
            return true;
        }

        /// <summary>
        /// Changes the flag inside SymbologyConfig, which ConvertToBaseList reads when the scanner
        /// is next configured.
        /// </summary>
        internal bool SetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, string strValue)
        {
            SymbologyConfig.UseCustomizedSymbologies.RunningValue = (GlobalHelpers.SafeInt(strValue) == 0 ? false : true);
            return true;
        }

        internal bool GetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = (SymbologyConfig.UseCustomizedSymbologies.RunningValue == false ? "0" : "1");
            return true;
        }

        /// <summary>
        /// Changes only the running mode; it takes effect at the next Activate, whose switch sends
        /// unlisted values to the default response.
        /// </summary>
        internal bool SetDefaultModeProperty(string strElementName, string strSubElementName, string strValue)
        {
            DefaultMode.RunningValue = (ITInput.DefaultModes)(GlobalHelpers.SafeInt(strValue));
            return true;
        }

        internal bool GetDefaultModeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)DefaultMode.RunningValue).ToString();
            return true;
        }
        /// <summary>
        /// The string is stored as given and used by the next Activate in the default or
        /// pending-or-last modes.
        /// </summary>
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
        #endregion

        /// <summary>
        /// A new list box renderer is created and stored in ElementRenderer on every draw, then
        /// asked to draw this element at the given scale and layout.
        /// </summary>
        public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
        {
            ElementRenderer = new ValsaRio.LayoutRendererInputListbox();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }
    }
}
