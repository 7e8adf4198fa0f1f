/*
 * Provides a combobox input element for a prompt. It keeps design and running values for its
 * settings, saves and loads them through the archiver, and fills its list from one of four data
 * sources. It also routes barcode scans into the control and checks the chosen value when the
 * prompt is left. The constructor registers the persisted properties and the script name dispatch
 * tables. ClientStartProgram seeds running values, and Activate then evaluates properties,
 * initializes the control, fills the list and applies the default mode. The focus, scan, camera
 * and lose-focus handlers share _CurrentBarcodeScanner and _IgnoreFocusForScan.
 */
using System;
using System.Windows.Forms;
using EvneNex.Archiver;
using EvneNex.Symbology;
using EvneNex.Prompts;
using EvneNex.ValidationFiles;
using MfgBase;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using drawColor = System.Drawing.Color;

namespace EvneNex.Elements
{
	/// <summary>
	/// Nearly every runtime member first casts Control to
	/// PelmeRia.Elements.ITInputCombobox_Control. If the cast fails, the member does nothing or
	/// returns a fixed fallback such as 0, -1 or an empty string.
	/// </summary>
	public class ITInputCombobox : ITInput
	{
		/// <summary>
		/// Items used when DataSource is Static. The list is written by SaveStart and read back
		/// under the "StaticList" node. For each entry, ItemData becomes the item data and the
		/// first field becomes both the display text and the list text.
		/// </summary>
		public StaticList StaticItemList = new StaticList();
		/// <summary>
		/// Created under the name "ResponseLength" with a default of 3. SaveLength returns its
		/// DesignValue, so a running value set by a script does not change the reported length.
		/// </summary>
		public ITPropertyType<int> ResponseLen;
        /// <summary>
        /// When true, the first Activate skips FillCombobox. Once _bHasActivated is set, later
        /// activations fill the list as usual.
        /// </summary>
        public ITPropertyType<bool> DoNotFillUntilRefresh;
        /// <summary>
        /// Read in ElementGetFocusEvent. Only EitherKeyboardOrScanner and Scanner cause a scanner
        /// to be attached.
        /// </summary>
        public ITPropertyType<InputSources> InputSource;
        /// <summary>
        /// Chooses between the camera scanner and the hardware scanner when the element gains
        /// focus.
        /// </summary>
        public ITPropertyType<BarcodeScanners> BarcodeScanner;
        /// <summary>
        /// Passed with the symbology config list to ConfigureScanEngineSymbologies each time a
        /// scanner is attached.
        /// </summary>
        public ITPropertyType<SymbologyHelpersBase.Symbologies> Symbology;
        /// <summary>
        /// Not in listSaveLoadProperties. It is written by SaveStart and read under the
        /// "SymbologyConfigList" node instead.
        /// </summary>
        public SymbologyConfigList SymbologyConfig;

        /// <summary>
        /// When true, PostInPromptScripts rejects a response whose selected index is 0.
        /// </summary>
        public ITPropertyType<bool> DoNotAllowFirstItem;

        /// <summary>
        /// FillCombobox switches on this property's DesignValue, so a running value does not change
        /// which fill method runs.
        /// </summary>
        public ITPropertyType<DataSources> DataSource;
        /// <summary>
        /// Name looked up in the program's validation file list and also converted to the file path
        /// that the SQLite reader opens.
        /// </summary>
        public ITPropertyType<String> ValidationFile;
        /// <summary>
        /// Field whose value becomes each item's data. It is also the value compared when
        /// UniqueDataOnly is set.
        /// </summary>
        public ITPropertyType<String> ItemDataField;
        /// <summary>
        /// Field whose value becomes each item's display text.
        /// </summary>
        public ITPropertyType<String> DisplayField;
        /// <summary>
        /// When true, a record is skipped if its data already matches an item in the list, so the
        /// first occurrence wins.
        /// </summary>
        public ITPropertyType<bool> UniqueDataOnly;
        /// <summary>
        /// Decides how the list text is built from data and display when OverrideDisplayField has
        /// no script.
        /// </summary>
        public ITPropertyType<ListDisplayFormats> DisplayFormat;
        /// <summary>
        /// When it has a script, that script runs once per record and its result replaces the
        /// DisplayFormat text.
        /// </summary>
        public ITPropertyType<String> OverrideDisplayField;

        /// <summary>
        /// Filters for the validation file and collected-data readers. It is evaluated before each
        /// of those reads and copied by CopyElementData.
        /// </summary>
        public ITValidationFileFilterList FilterList;

        /// <summary>
        /// Base query text for the SQLQuery data source; its DesignValue is the starting point.
        /// </summary>
        public ITPropertyType<String> SQLQuery;
        /// <summary>
        /// If this script returns a non-empty string, that string replaces the base query.
        /// </summary>
        public ITPropertyType<String> SQLQueryOverrideScript;
        /// <summary>
        /// If this script returns a non-empty string, it is appended to the query after a single
        /// space.
        /// </summary>
        public ITPropertyType<String> SQLQueryAppendScript;
		/// <summary>
		/// Passed to the reader's SQLQuery call. It is saved only while it holds entries.
		/// </summary>
		public StringList SQLQueryValFiles = new StringList("SQLQueryValFiles");
        /// <summary>
        /// Saved and loaded under its own list node, and written only while it holds entries.
        /// </summary>
        public StringList SQLQueryFields = new StringList("SQLQueryFields");

        /// <summary>
        /// Selected-item colours. They default to dark blue background and white text and are
        /// changed at runtime by the selected colour setters.
        /// </summary>
        public ITPropertyType<drawColor> SelectedBackgroundColor;
        public ITPropertyType<drawColor> SelectedForegroundColor;

        /// <summary>
        /// Border width and colour used when the element is not focused. A width change through
        /// script triggers RecalculatePosition.
        /// </summary>
        public ITPropertyType<Int32> BorderWidth;
        public ITPropertyType<drawColor> BorderColor;

        /// <summary>
        /// Border width and colour used while the element has focus.
        /// </summary>
        public ITPropertyType<Int32> FocusedBorderWidth;
        public ITPropertyType<drawColor> FocusedBorderColor;

        /// <summary>
        /// The scanner currently registered to deliver scans to this element, or null when none is
        /// attached. Set by the focus and camera methods, cleared by the lose-focus handler and
        /// DestroyControl.
        /// </summary>
        private BarcodeScannerBase _CurrentBarcodeScanner;
        /// <summary>
        /// Set by BarcodeScanEvent so the next focus event does not swap in the camera scanner.
        /// ElementGetFocusEvent clears it at its end, so it affects only one focus event.
        /// </summary>
        private bool _IgnoreFocusForScan = false;

        /// <summary>
        /// First registers the persisted properties, then the script get/set handlers. Both steps
        /// add to collections that are owned by the base element.
        /// </summary>
        internal ITInputCombobox(ITElement.ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
        {
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        /// <summary>
        /// Creates each property with its name, default value and this element as owner. The name
        /// string can differ from the field name, as with ResponseLen stored as "ResponseLength".
        /// </summary>
        protected override void InitializeMembers()
		{
			base.InitializeMembers();
			ResponseLen = new ITPropertyType<int>("ResponseLength", 3, this);
	        DoNotFillUntilRefresh = new ITPropertyType<bool>("DoNotFillUntilRefresh", false, this);
            InputSource = new ITPropertyType<InputSources>("InputSource", InputSources.EitherKeyboardOrScanner, this);
            BarcodeScanner = new ITPropertyType<BarcodeScanners>("BarcodeScanner", BarcodeScanners.HardwareScanner, this);
	        Symbology = new ITPropertyType<SymbologyHelpersBase.Symbologies>("Symbology", SymbologyHelpersBase.Symbologies.Any, this);
            DoNotAllowFirstItem = new ITPropertyType<bool>("DoNotAllowFirstItem", false, this);
			ValidationFile = new ITPropertyType<String>("ValidationFile", "", this);
	        ItemDataField = new ITPropertyType<String>("ItemDataField", "", this);
	        DisplayField = new ITPropertyType<String>("DisplayField", "", this);
			UniqueDataOnly = new ITPropertyType<Boolean>("UniqueDataOnly", false, this);
			DisplayFormat = new ITPropertyType<ListDisplayFormats>("DisplayFormat", ListDisplayFormats.DataDisplay, this);
			OverrideDisplayField = new ITPropertyType<String>("OverrideDisplayField", "", this);
			DataSource = new ITPropertyType<DataSources>("DataSource", DataSources.ValidationFile, this);

            SelectedBackgroundColor = new ITPropertyType<drawColor>("SelectedBackgroundColor", drawColor.DarkBlue, this);
            SelectedForegroundColor = new ITPropertyType<drawColor>("SelectedForegroundColor", drawColor.White, this);

            BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
            BorderColor = new ITPropertyType<drawColor>("BorderColor", drawColor.Black, this);

            FocusedBorderWidth = new ITPropertyType<int>("FocusedBorderWidth", 1, this);
            FocusedBorderColor = new ITPropertyType<drawColor>("FocusedBorderColor", drawColor.Black, this);

            SQLQuery = new ITPropertyType<string>("SQLQuery", "", this);
            SQLQueryOverrideScript = new ITPropertyType<string>("SQLQueryOverrideScript", "", this);
            SQLQueryAppendScript = new ITPropertyType<string>("SQLQueryAppendScript", "", this);

            // A fresh empty filter list. CopyElementData may later replace it with a copy of
            // another element's list.
            FilterList = new ITValidationFileFilterList();

		    // Keeps an existing symbology config if one is already assigned when this runs, and
		    // creates a new one only when the field is null.
		    if (SymbologyConfig == null)
		    {
		        SymbologyConfig = new SymbologyConfigList(this);
		    }
		}

	    /// <summary>
	    /// Only ITPropertyType members appear here. The filter list, static list, query lists and
	    /// symbology config are persisted through SaveStart and LoadSpecialObject instead. A new
	    /// property field must be added here to be saved and loaded.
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
        /// Copies base element data first. When the source is also a combobox, this element gets a
        /// new filter list built from the source's list. For any other element type, the current
        /// filter list is kept.
        /// </summary>
        protected override void CopyElementData(ITElement old)
		{
            base.CopyElementData(old);

			ITInputCombobox source = old as ITInputCombobox;
	        if (source != null)
	        {
	            FilterList = new ITValidationFileFilterList(source.FilterList);
	        }
		}

		/// <summary>
		/// Writes the objects LoadSpecialObject reads; the query lists only when they hold entries.
		/// </summary>
		internal override void SaveStart(ArchiverSave save)
		{
			base.SaveStart(save);
			FilterList.Save(save);
			StaticItemList.Save(save);
			// Empty query lists are not written at all. On load their node never appears, so they
			// stay as constructed, which is empty.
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
		/// Hands the node to the matching list by name. It returns false for any node not named
		/// here, and otherwise returns the result of that list's own Load.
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
		/// Uses the design value, so with the default ResponseLen this returns 3.
		/// </summary>
		internal override int SaveLength()
		{
			return ResponseLen.DesignValue;
		}

        /// <summary>
        /// Disables the scanner and removes its scan event before the base destroys the control.
        /// This leaves no scan callback registered for this element.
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
	    /// At program start, copies design values into running values for the default mode and
	    /// response, blank rule, validation file, after-enter action, first-item rule and
	    /// uniqueness. Other properties are refreshed by Activate.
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
		/// Nearly all of the body runs only when a combobox control exists. RecalculatePosition,
		/// SetControlState and setting _bHasActivated run either way.
		/// </summary>
		internal override void Activate()
		{
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
                base.Activate();

				// evaluate properties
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
                DefaultMode.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                DefaultResponse.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);

		        comboControl.Initialize();

			    // Example: with DoNotFillUntilRefresh true, the first Activate sees _bHasActivated
			    // false and leaves the list unfilled. The next Activate sees it true and fills the
			    // list.
			    if (!DoNotFillUntilRefresh.RunningValue || _bHasActivated)
			    {
			        FillCombobox();
			    }

			    // a permission dialog or camera dialog will result in a reactivate, so look at the preloaded response
                switch (DefaultMode.RunningValue)
                {
                    default:
                    case DefaultModes.UseDefaultResponse:
                        comboControl.Value = DefaultResponse.RunningValue;
                        ElementValue.RunningValue = DefaultResponse.RunningValue;
                        break;
                    case DefaultModes.DefaultToLast:
					comboControl.Value = LastSavedResponse;
					ElementValue.RunningValue = LastSavedResponse;
                        break;
                    case DefaultModes.DefaultToPending:
                        ITMultiPrompt mPrompt = _Parent as ITMultiPrompt;
                        if (mPrompt != null)
                        {
                            if (mPrompt.HasInitializedSinceSave)
                            {
                                comboControl.Value = ElementValue.RunningValue;
                            }
                            else
                            {
                                comboControl.Value = "";
                                ElementValue.RunningValue = "";
                            }
                        }
                        break;
                    case DefaultModes.PendingOrLast:
                        ITMultiPrompt pmPrompt = _Parent as ITMultiPrompt;
                        if (pmPrompt != null)
					{
                            if (pmPrompt.HasInitializedSinceSave)
					{
                                comboControl.Value = ElementValue.RunningValue;
					}
					else
					{
								if (LastValueSet)
								{
							comboControl.Value = LastSavedResponse;
							ElementValue.RunningValue = LastSavedResponse;
								}
								else
								{
									comboControl.Value = DefaultResponse.RunningValue;
									ElementValue.RunningValue = DefaultResponse.RunningValue;
								}
							}
						}
                        break;
                }

                
			}

            // Positioning and enabled/visible state are reapplied on every activation, after the
            // value has been chosen.
            RecalculatePosition();
            SetControlState();
            _bHasActivated = true;
        }
		/// <summary>
		/// Pushes the running disabled and hidden flags to the control, then updates whether it
		/// accepts focus.
		/// </summary>
		internal override void SetControlState()
		{
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
            if (comboControl != null)
			{
                comboControl.SetEnabled(!ElementDisabled.RunningValue);
                comboControl.SetVisible(!ElementHidden.RunningValue);
                SetAcceptFocus();
			}
		}

		/// <summary>
		/// Stores the inverted flag, so ElementShow(false) sets ElementHidden true, then reapplies
		/// state and repaints.
		/// </summary>
		internal override void ElementShow(bool bShow)
		{
			ElementHidden.RunningValue = !bShow;
			SetControlState();
			ForceRepaint();
		}

        /// <summary>
        /// Stores the inverted flag, so ElementEnable(false) sets ElementDisabled true, then
        /// reapplies state and repaints.
        /// </summary>
        internal override void ElementEnable(bool bEnable)
		{
			ElementDisabled.RunningValue = !bEnable;
			SetControlState();
			ForceRepaint();
		}

		/// <summary>
		/// Empties only the control's item list. ElementValue is not changed here.
		/// </summary>
		internal override void ElementClear()
	    {
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				comboControl.ClearItemList();
			}
		}

		/// <summary>
		/// Returns 0 when there is no combobox control.
		/// </summary>
		internal override int ElementGetCount()
		{
			int nCount = 0;
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				nCount = comboControl.Items.Count;
			}
			return nCount;
		}

		internal override void ElementSetSelectedIndex(int iSelectedIndex)
		{
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				comboControl.SetSelectedIndex(iSelectedIndex);
			}
		}

		/// <summary>
		/// Returns 0 when there is no combobox control, the same result as a selected first item.
		/// </summary>
		internal override int ElementGetSelectedIndex()
		{
			int nIndex = 0;
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				nIndex = comboControl.GetSelectedIndex();
			}
			return nIndex;
		}

		/// <summary>
		/// Returns 0 when there is no combobox control; otherwise returns whatever the control's
		/// data search reports.
		/// </summary>
		internal override int ElementFindIndexByData(string strItemData)
		{
			int nIndex = 0;
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				nIndex = comboControl.FindIndexByData(strItemData);
			}
			return nIndex;
		}

		/// <summary>
		/// The element name argument is not used; the search runs on this element's own control.
		/// </summary>
		internal override int ElementFindIndexByText(String strElementName, String strText)
		{
			int nIndex = 0;
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				nIndex = comboControl.FindIndexByText(strText);
			}
			return nIndex;
		}

		/// <summary>
		/// Returns an empty string when there is no combobox control.
		/// </summary>
		internal override string ElementGetItemData(int iIndex)
		{
			string strData = "";
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				strData = comboControl.GetItemData(iIndex);
			}
			return strData;
		}

		/// <summary>
		/// The element name argument is not used; an empty string is returned when there is no
		/// control.
		/// </summary>
		internal override string ElementGetItemText(String strElementName, int iIndex)
		{
			string strText = "";
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				strText = comboControl.GetItemText(iIndex);
			}
			return strText;
		}

		/// <summary>
		/// Does nothing without a combobox control. The index is passed to the control unchecked.
		/// </summary>
		internal override void ElementSetItemData(int iIndex, string strData)
		{
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				comboControl.SetItemData(iIndex, strData);
			}
		}

        internal override void ElementSetItemText(String strElementName, int iIndex, string strText)
		{
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				comboControl.SetItemText(iIndex, strText);
			}
		}

        /// <summary>
        /// Returns -1 when there is no control, unlike insert and delete, which return 0 in that
        /// case.
        /// </summary>
        internal override int ElementAddItem(String strElementName, string strText, string strData)
		{
			int nIndex = -1;
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				nIndex = comboControl.AddItem(strText, strData);
			}
			return nIndex;
		}

        /// <summary>
        /// Returns the control's result for the insert, or 0 when there is no combobox control.
        /// </summary>
        internal override int ElementInsertItem(String strElementName, int iIndex, string strText, string strData)
        {
            int nIndex = 0;
            PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
            if (comboControl != null)
            {
                nIndex = comboControl.InsertItem(iIndex, strText, strData);
            }
            return nIndex;
        }

        /// <summary>
        /// Returns the control's result for the delete, or 0 when there is no combobox control.
        /// </summary>
        internal override int ElementDeleteItem(String strElementName, int iIndex)
        {
            int nIndex = 0;
            PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
            if (comboControl != null)
            {
                nIndex = comboControl.DeleteItem(iIndex);
            }
            return nIndex;
        }

        /// <summary>
        /// Selection is done by ElementSetSelectedIndex, which casts and checks the control again
        /// itself.
        /// </summary>
        internal override void ElementSelect(int iValue)
	    {
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				ElementSetSelectedIndex(iValue);
			}
	    }

        /// <summary>
        /// Only asks the control for focus. Scanner setup happens in ElementGetFocusEvent.
        /// </summary>
        internal override void ElementSetFocus()
		{
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				comboControl.Focus();
			}
		}

        /// <summary>
        /// Attaches a scanner only when input may come from a scanner. With the camera setting, the
        /// ZXing scanner is taken unless this focus follows a scan; in that case the current
        /// scanner, which may be null, is kept. Any other BarcodeScanner value takes the hardware
        /// scanner.
        /// </summary>
        internal override void ElementGetFocusEvent()
		{
			base.ElementGetFocusEvent();
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				comboControl.ControlGotFocus();
			}

			if (InputSource.RunningValue == InputSources.EitherKeyboardOrScanner || InputSource.RunningValue == InputSources.Scanner)
			{
				if (BarcodeScanner.RunningValue == BarcodeScanners.Camera)
                {
                    if (!_IgnoreFocusForScan)
                    {
                        _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
                    }
                }
                else
				{
                    _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.HardwareScanner;
				}

                if (_CurrentBarcodeScanner != null)
                {
                    // Symbology settings are evaluated, converted and sent to the scan engine
                    // before the scanner is enabled, so it starts with the current configuration.
                    SymbologyConfig.EvaluateProperties(_Parent.Program, _Parent);
                    _CurrentBarcodeScanner.RegisterScanEvent(BarcodeScanEvent);
                    SymbologySettingsBaseList symList = SymbologyConfig.ConvertToBaseList();
                    _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, symList);
                    _CurrentBarcodeScanner.EnableScanner(true);
                }
			}

		    // Cleared after its single use, so the next focus event may pick the camera scanner
		    // again.
		    if (_IgnoreFocusForScan)
		    {
		        _IgnoreFocusForScan = false;
		    }
		}

		/// <summary>
		/// Switches this element to camera scanning on request. Focus is requested first. If the
		/// hardware scanner is attached, it is disabled and detached so that only the camera
		/// delivers scans. The ZXing scanner is then registered, configured and started with
		/// ActivateScanner rather than EnableScanner.
		/// </summary>
		internal override void ElementBarcodeScanCamera()
		{
			//Make sure we are focused
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
                comboControl.Focus();
			}

            if (_CurrentBarcodeScanner != null && _CurrentBarcodeScanner.Equals(ITHardwareBase.GlobalHardware.HardwareScanner))
		    {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
            }

            _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
            _CurrentBarcodeScanner.RegisterScanEvent(BarcodeScanEvent);
            SymbologySettingsBaseList symList = SymbologyConfig.ConvertToBaseList();
		    _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, symList);
            _CurrentBarcodeScanner.ActivateScanner();

		}

	    /// <summary>
	    /// Scan callback registered with the active scanner. If it arrives off the UI thread, it
	    /// calls itself through the control's Invoke and returns, so the rest of the body runs on
	    /// the control's thread.
	    /// </summary>
	    private void BarcodeScanEvent(BarcodeScannerBase.ScanEventArgs e)
		{
			// See if we need to marshall to the UI thread
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
                if (comboControl.InvokeRequired)
				{
                    comboControl.Invoke(new BarcodeScannerBase.BarcodeScanEventDelegate(BarcodeScanEvent), new object[] { e });
					return;
				}

                // Marks the focus event that may follow this scan, so it does not reassign the
                // camera scanner.
                _IgnoreFocusForScan = true;

                // Records the scan globally: source "S", the symbology as its numeric enum value
                // in decimal text, and the barcode string.
                ITHardwareBase.GlobalHardware.LastSource = "S";
                ITHardwareBase.GlobalHardware.LastSymbology = ((int)e.Symbology).ToString();
                ITHardwareBase.GlobalHardware.LastScan = e.Barcode;
				comboControl.Value = e.Barcode;
                // The scanner is restarted only when BarcodeScanned reports success. After a
                // failed scan it stays as it is.
                Boolean bLastElementSuccessful = BarcodeScanned();
                if (bLastElementSuccessful)
                {
                    if (_CurrentBarcodeScanner != null)
                    {
                        _CurrentBarcodeScanner.RestartScanner();
                    }
                }
			}
		}

        /// <summary>
        /// Calls base, notifies the control, then disables and detaches the scanner and sets it to
        /// null, so the next focus event chooses a scanner afresh.
        /// </summary>
        internal override void ElementLoseFocusEvent()
		{
			// turn off scanner, etc.
			base.ElementLoseFocusEvent();
	        PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				comboControl.ControlLostFocus();
			}
			if (_CurrentBarcodeScanner != null)
			{
			    _CurrentBarcodeScanner.EnableScanner(false);
			    _CurrentBarcodeScanner.RemoveScanEvent();
                _CurrentBarcodeScanner = null;
			}
		}

        /// <summary>
        /// Copies the control's value into ElementValue before checking it, so the value is kept
        /// even when validation fails. The blank check runs first, and the first-item check runs
        /// only if that passes. With no combobox control, it returns true with an empty message.
        /// </summary>
        internal override bool PostInPromptScripts(out String strValidationErrorMessage)
		{
			bool bValid = true;
			strValidationErrorMessage = "";
			PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				string strValue = comboControl.Value;

				ElementValue.RunningValue = strValue;
				AllowBlank.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
			    // Example: an empty value with AllowBlank false gets the MustNotBeBlank message,
			    // logs to the debugger, and skips the first-item check.
			    if (strValue.Length == 0 && AllowBlank.RunningValue == false)
				{
					strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, LanguageFile.LanguageStrings.MustNotBeBlank, ITHardwareBase.GlobalHardware.ClientLanguage);
					_Parent.Program.ClientDebuggerMessage(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue + " : Validation Failed - AllowBlank - Message: " + strValidationErrorMessage);
					bValid = false;
				}
				if (bValid)
				{
					// validate data field
					DoNotAllowFirstItem.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
					if (DoNotAllowFirstItem.RunningValue)
					{
						// Only the control's selected index is compared with 0. The value text
						// itself is not examined here.
						if (comboControl.SelectedIndex == 0)
						{
							strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, LanguageFile.LanguageStrings.FirstItemNotAllowed, ITHardwareBase.GlobalHardware.ClientLanguage);
							_Parent.Program.ClientDebuggerMessage(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue + " : Validation Failed - DoNotAllowFirstItem - Message: " + strValidationErrorMessage);
							bValid = false;
						}
					}
				}
			}
			return bValid;
		}

	    /// <summary>
	    /// Notifies the control only; unlike ElementGetFocusEvent, no scanner is attached here.
	    /// </summary>
	    internal override void MultiSetFocus()
		{
            PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (comboControl != null)
			{
				comboControl.ControlGotFocus();
			}
	    }

        /// <summary>
        /// Skips drawing entirely while the element is hidden.
        /// </summary>
        internal override void DirectPaint(System.Object PaintObject)
	    {
			if (!ElementHidden.RunningValue)
			{
                PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
                if (comboControl != null)
                {
                    comboControl.DrawElement(PaintObject);
                }
	        }
        }

		/// <summary>
		/// Repaints only when Control exists and is a combobox control.
		/// </summary>
		internal override void ForceRepaint()
		{
			if (Control != null)
			{
				PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
				if (comboControl != null)
				{
					comboControl.ForceRepaint();
				}
			}
		}

		/// <summary>
		/// Repaints before a reposition.
		/// </summary>
		internal override void BeforeRepositionElement()
		{
			ForceRepaint();
		}

		/// <summary>
		/// Repositions, then repaints again.
		/// </summary>
		internal override void RepositionElement()
		{
			RecalculatePosition();
			ForceRepaint();
		}

		/// <summary>
		/// Restores the item list from a ".state" file next to the program's converted path, keyed
		/// by prompt name and element name, then reinitializes the control. It does not call
		/// FillCombobox, so the restored items stay in place.
		/// </summary>
		internal override void ElementRecreated()
		{
			PelmeRia.Elements.ITInputCombobox_Control control = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (control != null)
			{
				string strBasePath = _Parent.Program.ConvertPathToITBPath(_Parent.Program.sProgramFileName, true);
                string strItemFile = strBasePath + ".state";
			    control.RestoreItemList(strItemFile, _Parent.PromptName.DesignValue, ElementName.DesignValue);
			    control.Initialize();
			}
			RecalculatePosition();
			ForceRepaint();
		}

	    /// <summary>
	    /// Hit test in scaled coordinates. Width and height are reduced by one and compared with a
	    /// strict less-than. Example: at scale 1 with Left 10 and Width 100, iWidth is 99, so X
	    /// from 10 to 108 counts as a hit. A hit returns true even when the element is disabled,
	    /// but DecorationClicked runs only when it is enabled and visible.
	    /// </summary>
	    internal override bool CheckClick(int X, int Y)
		{
			bool bClicked = false;
			if (!ElementHidden.RunningValue)
			{
				int iX = _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue);
				int iY = _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue);
                int iWidth = _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue) - 1;
                int iHeight = _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue) - 1;
				if (X >= iX && X < iX + iWidth)
				{
					if (Y >= iY && Y < iY + iHeight)
					{
                        PelmeRia.Elements.ITInputCombobox_Control buttonControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
                        if (buttonControl != null && !ElementDisabled.RunningValue && !ElementHidden.RunningValue) buttonControl.DecorationClicked();
						bClicked = true;
					}
				}
			}
			return bClicked;
		}

		/// <summary>
		/// Passes the click coordinates straight to the control.
		/// </summary>
		internal override void NotifyElementOfClick(int X, int Y)
		{
			PelmeRia.Elements.ITInputCombobox_Control control = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (control != null)
			{
				control.NotifyElementOfClick(X, Y);
			}
		}

		/// <summary>
		/// Applies the current layout, then sets the position and size scaled from the layout's
		/// running values. Any exception is logged and not rethrown.
		/// </summary>
		internal override void RecalculatePosition()
	    {
			try
			{
				PelmeRia.Elements.ITInputCombobox_Control control = Control as PelmeRia.Elements.ITInputCombobox_Control;
				if (control != null)
				{
					control.ChangeLayout(_CurrentLayout, _CurrentScaleFactor);
					control.SetPosition(_CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue), _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue), _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
					ForceRepaint();
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
	    }

        

	    /// <summary>
	    /// Chooses the fill method from the design-time data source. For a value not listed here,
	    /// nothing runs and the list is not cleared.
	    /// </summary>
	    private void FillCombobox()
		{
			switch (DataSource.DesignValue)
			{
				case DataSources.ValidationFile:
					FillComboboxValidationFile();
					break;
				case DataSources.Static:
					FillComboboxStatic();
					break;
				case DataSources.CollectedData:
					FillComboboxCollected();
					break;
				case DataSources.SQLQuery:
					FillComboboxSQLQuery();
					break;
			}
		}

		/// <summary>
		/// Clears the list, then looks up the validation file by its running name. If it is not
		/// found, the list stays empty. The filter list is evaluated before the reader is built.
		/// The inner catch lets CloseFile still run after a read error, keeping the items added so
		/// far.
		/// </summary>
		private void FillComboboxValidationFile()
  		{
			try
			{
				PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
				if (comboControl != null)
				{
					comboControl.ClearItemList();
					ITValidationFile valFile = _Parent.Program.listValFiles.GetValidationFileByName(ValidationFile.RunningValue);
					if (valFile != null)
					{
                        FilterList.EvaluateProperties(_Parent.Program, _Parent);
                        ValidationFileReaderSQLite reader = new ValidationFileReaderSQLite(valFile, FilterList);
                        string strValPath = _Parent.Program.ConvertPathToITBPath(ValidationFile.RunningValue, true);
                        if (reader != null)
						{
                            reader.OpenFile(strValPath);
							try
							{
								// The record number starts at -1 and is passed by reference, so
								// the reader advances it on each call.
								long lngRecord = -1;
								comboControl.Items.Clear();
								while (reader.ReadNextRecord(ref lngRecord))
								{
									bool bAdd = true;
							        string strData = GlobalHelpers.SafeString(reader.GetFieldValue(ItemDataField.RunningValue));
									// Checks against items already in the control. Example: data
									// "A", "B", "A" with UniqueDataOnly set yields items A and B
									// only.
									if (UniqueDataOnly.RunningValue && comboControl.ContainsItemData(strData))
									{
										bAdd = false;
									}
									if (bAdd)
									{
										string strDisplay = GlobalHelpers.SafeString(reader.GetFieldValue(DisplayField.RunningValue));
										string strListDisplay = "";
										// The script gets the open reader, so it runs against the
										// current record, and its result replaces the
										// DisplayFormat text.
										if (OverrideDisplayField.HasScript())
										{
                                            strListDisplay = _Parent.Program.ClientExecutePropertyScript(OverrideDisplayField, _Parent, reader);
										}
										else
										{
											// Example: data "10" and display "Red" give "10" for
											// DataField, "Red" for DisplayField and "10 : Red" for
											// DataDisplay. Any other format leaves the text empty.
											switch (DisplayFormat.RunningValue)
											{
												case ListDisplayFormats.DataField:
													strListDisplay = strData;
													break;
												case ListDisplayFormats.DisplayField:
													strListDisplay = strDisplay;
													break;
												case ListDisplayFormats.DataDisplay:
													strListDisplay = strData + " : " + strDisplay;
													break;
											}
										}
										// Records whose list text is empty are not added. A later
										// record with the same data can then still be added under
										// UniqueDataOnly.
										if (strListDisplay.Length > 0)
										{
											ListItem item = new ListItem(strData, strDisplay, strListDisplay);
											comboControl.Items.Add(item);
										}
									}
								}
							}
							catch(Exception e)
							{
								ErrorLogging.LogException(e);
							}
							reader.CloseFile();
						}
					}
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		/// <summary>
		/// No filter, uniqueness or display format applies here. The first field is used as both
		/// the display text and the list text.
		/// </summary>
		private void FillComboboxStatic()
		{
			try
			{
				PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
				if (comboControl != null)
				{
					comboControl.ClearItemList();
					for (int i = 0; i < StaticItemList.Count; i++)
					{
						StaticListItem sItem = StaticItemList.GetListItemAt(i);
						// Item data comes from the entry's ItemData, and field 0 supplies both
						// text arguments.
						ListItem item = new ListItem(sItem.ItemData, sItem.GetFieldAt(0), sItem.GetFieldAt(0));
						comboControl.Items.Add(item);
					}
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		/// <summary>
		/// Same per-record rules as the validation file fill, but the reader is opened on the
		/// program's collected data at sProgramFullPath through the evaluated filter list.
		/// </summary>
		private void FillComboboxCollected()
		{
			try
			{
				PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
				if (comboControl != null)
				{
					comboControl.ClearItemList();
	                FilterList.EvaluateProperties(_Parent.Program, _Parent);
	                ValidationFileReaderCollect reader = new ValidationFileReaderCollect(FilterList);
					// Both read paths log exceptions. The inner catch lets CloseFile still run
					// after a read error.
					if (reader != null)
					{
						reader.OpenFile(_Parent.Program.sProgramFullPath);
						try
						{
							long lngRecord = -1;
							comboControl.Items.Clear();
							while (reader.ReadNextRecord(ref lngRecord))
							{
								bool bAdd = true;
						        string strData = GlobalHelpers.SafeString(reader.GetFieldValue(ItemDataField.RunningValue));
								if (UniqueDataOnly.RunningValue && comboControl.ContainsItemData(strData))
								{
									bAdd = false;
								}
								if (bAdd)
								{
									string strDisplay = GlobalHelpers.SafeString(reader.GetFieldValue(DisplayField.RunningValue));
									string strListDisplay = "";
									if (OverrideDisplayField.HasScript())
									{
	                                    strListDisplay = _Parent.Program.ClientExecutePropertyScript(OverrideDisplayField, _Parent, reader);
									}
									else
									{
										switch (DisplayFormat.RunningValue)
										{
											case ListDisplayFormats.DataField:
												strListDisplay = strData;
												break;
											case ListDisplayFormats.DisplayField:
												strListDisplay = strDisplay;
												break;
											case ListDisplayFormats.DataDisplay:
												strListDisplay = strData + " : " + strDisplay;
												break;
										}
									}
									if (strListDisplay.Length > 0)
									{
										ListItem item = new ListItem(strData, strDisplay, strListDisplay);
										comboControl.Items.Add(item);
									}
								}
							}
						}
						catch(Exception e)
						{
							ErrorLogging.LogException(e);
						}
						reader.CloseFile();
					}
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}
		
		/// <summary>
		/// Builds the query from the design text, replaced by the override script's result when
		/// that is non-empty, then extended by the append script. Example: "SELECT a FROM t" with
		/// append "WHERE b=1" becomes "SELECT a FROM t WHERE b=1".
		/// </summary>
		private void FillComboboxSQLQuery()
		{
			try
			{
				PelmeRia.Elements.ITInputCombobox_Control comboControl = Control as PelmeRia.Elements.ITInputCombobox_Control;
				if (comboControl != null)
				{
					comboControl.ClearItemList();
	                string strQuery = SQLQuery.DesignValue;
	                string strOverrideScript = _Parent.Program.ClientExecutePropertyScript(SQLQueryOverrideScript, _Parent);
	                if (!string.IsNullOrEmpty(strOverrideScript))
	                {
	                    strQuery = strOverrideScript;
	                }
	                string strAppendScript = _Parent.Program.ClientExecutePropertyScript(SQLQueryAppendScript, _Parent);
	                if (!string.IsNullOrEmpty(strAppendScript))
	                {
	                    strQuery = strQuery + " " + strAppendScript;
	                }
	                ValidationFileReaderCollect reader = new ValidationFileReaderCollect(FilterList);
	                if (reader != null)
	                {
						// The filter list is passed to the reader but is not evaluated in this
						// method.
						reader.SQLQuery(_Parent.Program, _Parent.Program.sProgramFullPath, strQuery, SQLQueryValFiles);
						try
						{
							long lngRecord = -1;
							comboControl.Items.Clear();
							// Every returned row is added. UniqueDataOnly, DisplayFormat and
							// OverrideDisplayField do not apply, and the list text is always the
							// display field.
							while (reader.ReadNextRecord(ref lngRecord))
							{
	                            string strData = GlobalHelpers.SafeString(reader.GetFieldValue(ItemDataField.RunningValue));
	                            string strDisplay = GlobalHelpers.SafeString(reader.GetFieldValue(DisplayField.RunningValue));
								string strListDisplay = strDisplay;
								ListItem item = new ListItem(strData, strDisplay, strListDisplay);
								comboControl.Items.Add(item);
							}
						}
						catch(Exception e)
						{
							ErrorLogging.LogException(e);
						}
						reader.CloseFile();
					}
				}
			}
			catch (Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

        // property dispatch

        protected override void CreatePropertyDispatch()
        {
            // Keys are lowercase script names mapped to getter and setter handlers, and
            // _listProperties holds the display name. Some handlers are registered under two keys,
            // such as "backgroundcolor" and "backgroundcolorenabled", while only one name appears
            // in the list.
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

            // Both keys share one handler pair; only "BackgroundColorEnabled" is listed.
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

            _dicSetProperty.Add("backgroundcolorselected", SetSelectedBackgroundColorProperty);
            _dicGetProperty.Add("backgroundcolorselected", GetSelectedBackgroundColorProperty);
            _listProperties.Add("BackgroundColorSelected");

            // "foregroundcolor" is an alias of "textcolorenabled" and shares its handlers.
            _dicSetProperty.Add("textcolorenabled", SetForegroundColorProperty);
            _dicGetProperty.Add("textcolorenabled", GetForegroundColorProperty);
            _dicSetProperty.Add("foregroundcolor", SetForegroundColorProperty);
            _dicGetProperty.Add("foregroundcolor", GetForegroundColorProperty);
            _listProperties.Add("TextColorEnabled");

            _dicSetProperty.Add("textcolordisabled", SetDisabledForegroundColorProperty);
            _dicGetProperty.Add("textcolordisabled", GetDisabledForegroundColorProperty);
            _dicSetProperty.Add("disabledforegroundcolor", SetDisabledForegroundColorProperty);
            _dicGetProperty.Add("disabledforegroundcolor", GetDisabledForegroundColorProperty);
            _listProperties.Add("TextColorDisabled");

            _dicSetProperty.Add("textcolorselected", SetSelectedForegroundColorProperty);
            _dicGetProperty.Add("textcolorselected", GetSelectedForegroundColorProperty);
            _listProperties.Add("TextColorSelected");

            _dicSetProperty.Add("fontname", SetFontNameProperty);
            _dicGetProperty.Add("fontname", GetFontNameProperty);
            _listProperties.Add("FontName");

            _dicSetProperty.Add("fontheight", SetFontHeightProperty);
            _dicGetProperty.Add("fontheight", GetFontHeightProperty);
            _listProperties.Add("FontHeight");

            _dicSetProperty.Add("fontwidth", SetFontWidthProperty);
            _dicGetProperty.Add("fontwidth", GetFontWidthProperty);
            _listProperties.Add("FontWidth");

            _dicSetProperty.Add("fontbold", SetFontBoldProperty);
            _dicGetProperty.Add("fontbold", GetFontBoldProperty);
            _listProperties.Add("FontBold");

            _dicSetProperty.Add("fontitalic", SetFontItalicProperty);
            _dicGetProperty.Add("fontitalic", GetFontItalicProperty);
            _listProperties.Add("FontItalic");

            _dicSetProperty.Add("fontunderline", SetFontUnderlineProperty);
            _dicGetProperty.Add("fontunderline", GetFontUnderlineProperty);
            _listProperties.Add("FontUnderline");

            _dicSetProperty.Add("fontstrikeout", SetFontStrikeoutProperty);
            _dicGetProperty.Add("fontstrikeout", GetFontStrikeoutProperty);
            _listProperties.Add("FontStrikeout");

            _dicSetProperty.Add("bordercolor", SetBorderColorProperty);
            _dicGetProperty.Add("bordercolor", GetBorderColorProperty);
            _listProperties.Add("BorderColor");

            _dicSetProperty.Add("borderwidth", SetBorderWidthProperty);
            _dicGetProperty.Add("borderwidth", GetBorderWidthProperty);
            _listProperties.Add("BorderWidth");

            _dicSetProperty.Add("bordercolorfocused", SetBorderColorFocusedProperty);
            _dicGetProperty.Add("bordercolorfocused", GetBorderColorFocusedProperty);
            _listProperties.Add("BorderColorFocused");

            _dicSetProperty.Add("borderwidthfocused", SetBorderWidthFocusedProperty);
            _dicGetProperty.Add("borderwidthfocused", GetBorderWidthFocusedProperty);
            _listProperties.Add("BorderWidthFocused");

            // The after-scan and after-enter actions are exchanged with scripts as integer enum
            // values.
            _dicSetProperty.Add("afterscan", SetAfterScanProperty);
            _dicGetProperty.Add("afterscan", GetAfterScanProperty);
            _listProperties.Add("AfterScan");

            _dicSetProperty.Add("afterenter", SetAfterEnterProperty);
            _dicGetProperty.Add("afterenter", GetAfterEnterProperty);
            _listProperties.Add("AfterEnter");

            _dicSetProperty.Add("displayformat", SetDisplayFormatProperty);
            _dicGetProperty.Add("displayformat", GetDisplayFormatProperty);
            _listProperties.Add("DisplayFormat");

            _dicSetProperty.Add("donotallowfirstitem", SetDoNotAllowFirstItemProperty);
            _dicGetProperty.Add("donotallowfirstitem", GetDoNotAllowFirstItemProperty);
            _listProperties.Add("DoNotAllowFirstItem");

            _dicSetProperty.Add("uniqueonly", SetUniqueOnlyProperty);
            _dicGetProperty.Add("uniqueonly", GetUniqueOnlyProperty);
            _listProperties.Add("UniqueOnly");

            // The barcode scanner is exchanged as a single character, and the setter treats only
            // "C" as the camera.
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
        // special properties

        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Sets the control first, then lets the base store the value.
			PelmeRia.Elements.ITInputCombobox_Control control = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (control != null)
			{
				control.Value = strValue;
			}
			return base.SetValueProperty(strElementName, strSubElementName, strValue);
		}

        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			// Refreshes ElementValue from the control before the base reads it, so a script sees
			// the value currently in the control.
			PelmeRia.Elements.ITInputCombobox_Control control = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (control != null)
			{
				ElementValue.RunningValue = control.Value;
			}
			return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
		}

        public override bool SetResponse(string[] saPromptElement, string strValue)
		{
			// Same order as SetValueProperty: control first, then base.
			PelmeRia.Elements.ITInputCombobox_Control control = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (control != null)
			{
				control.Value = strValue;
			}
			return base.SetResponse(saPromptElement, strValue);
		}

        public override bool GetResponse(string[] saPromptElement, ref string strValue)
		{
			// Same refresh as GetValueProperty, for responses requested by element path.
			PelmeRia.Elements.ITInputCombobox_Control control = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (control != null)
			{
				ElementValue.RunningValue = control.Value;
			}
			return base.GetResponse(saPromptElement, ref strValue);
		}

        public override bool GetLookup(string[] saPromptElement, ref string strValue)
		{
			// The lookup takes the control's Text, meaning the shown text rather than the item
			// data.
			PelmeRia.Elements.ITInputCombobox_Control control = Control as PelmeRia.Elements.ITInputCombobox_Control;
			if (control != null)
			{
                ElementLookup.RunningValue = control.Text;
            }
            return base.GetLookup(saPromptElement, ref strValue);
        }

        internal bool SetSelectedBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Parses the RGB string into a colour and repaints so the change shows at once.
            SelectedBackgroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }

        internal bool GetSelectedBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // Formats the running colour back into an RGB string.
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
            // Border colour changes need only a repaint.
            BorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
            ForceRepaint();
            return true;
        }

        internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = GlobalHelpers.ColorToRGBString(BorderColor.RunningValue);
            return true;
        }

        internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
        {
            // A width change recalculates the position, which also repaints, because the border
            // affects the layout.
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
            // Colour used for the border while focused; repaints on change.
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
            // Like BorderWidth, this recalculates the position rather than only repainting.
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
            // The integer is cast directly to the enum. Example: "2" becomes AfterActions value 2.
            AfterScanAction.RunningValue = (AfterActions)GlobalHelpers.SafeInt(strValue);
            return true;
        }

        internal bool GetAfterScanProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int) AfterScanAction.RunningValue).ToString();
            return true;
        }

        internal bool SetAfterEnterProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Same integer cast as the after-scan setter.
            AfterEnterAction.RunningValue = (AfterActions)GlobalHelpers.SafeInt(strValue);
            return true;
        }

        internal bool GetAfterEnterProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)AfterEnterAction.RunningValue).ToString();
            return true;
        }

        internal bool SetDisplayFormatProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Changing the format refills the list immediately from the current data source.
            DisplayFormat.RunningValue = (ListDisplayFormats)GlobalHelpers.SafeInt(strValue);
            FillCombobox();
            return true;
        }

        internal bool GetDisplayFormatProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)DisplayFormat.RunningValue).ToString();
            return true;
        }

        internal virtual bool SetDoNotAllowFirstItemProperty(string strElementName, string strSubElementName, string strValue)
        {
            // "0" gives false and any other integer gives true; the getter returns "1" or "0".
            DoNotAllowFirstItem.RunningValue = GlobalHelpers.SafeInt(strValue) != 0;
            return true;
        }

        internal virtual bool GetDoNotAllowFirstItemProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = DoNotAllowFirstItem.RunningValue ? "1" : "0";
            return true;
        }

        internal virtual bool SetUniqueOnlyProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Affects only later fills. Items already in the list are not filtered again.
            UniqueDataOnly.RunningValue = GlobalHelpers.SafeInt(strValue) != 0;
            return true;
        }

        internal virtual bool GetUniqueOnlyProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = UniqueDataOnly.RunningValue ? "1" : "0";
            return true;
        }

        internal bool SetBarcodeScannerProperty(string strElementName, string strSubElementName, string strValue)
        {
            // "C" or "c" selects the camera, and any other text selects the hardware scanner. The
            // new value is used on the next focus event.
            BarcodeScanners bReaderKeypad = BarcodeScanners.HardwareScanner;
            if (strValue.ToUpper() == "C") bReaderKeypad = BarcodeScanners.Camera;
            BarcodeScanner.RunningValue = bReaderKeypad;

            return true;
        }

        internal bool GetBarcodeScannerProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // Casts the enum value straight to char and returns that one character.
            strValue = ((char)BarcodeScanner.RunningValue).ToString();
            return true;
        }

        internal bool SetSymbologyProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Stored as an integer cast. It is sent to the scan engine the next time a scanner is
            // attached.
            Symbology.RunningValue = (SymbologyHelpersBase.Symbologies) GlobalHelpers.SafeInt(strValue);

            return true;
        }

        internal bool GetSymbologyProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)Symbology.RunningValue).ToString();
            return true;
        }

        internal bool SetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Non-zero means true. The symbology config reads this flag when it is next converted
            // for a scanner.
            SymbologyConfig.UseCustomizedSymbologies.RunningValue = GlobalHelpers.SafeInt(strValue) != 0;
            return true;
        }

        internal bool GetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = SymbologyConfig.UseCustomizedSymbologies.RunningValue ? "1" : "0";
            return true;
        }

        internal bool SetDefaultModeProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Changes only the running value. The mode is applied on the next Activate.
            DefaultMode.RunningValue = (DefaultModes)GlobalHelpers.SafeInt(strValue);
            return true;
        }

        internal bool GetDefaultModeProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)DefaultMode.RunningValue).ToString();
            return true;
        }

        internal bool SetDefaultResponseProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Used by Activate for the default and pending-or-last cases.
            DefaultResponse.RunningValue = strValue;
            return true;
        }

        internal bool GetDefaultResponseProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = DefaultResponse.RunningValue;
            return true;
        }

        public override void DrawElementInDesigner(System.Drawing.Graphics graf, System.Drawing.SizeF szScale, System.Drawing.Rectangle ClientDimensions, string strLayoutName)
        {
            // A new renderer is created and stored in ElementRenderer on every designer draw.
            ElementRenderer = new ValsaRio.LayoutRendererInputCombobox();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }
	}
}
