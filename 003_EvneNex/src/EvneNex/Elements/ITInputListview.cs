/*
 * Drives a list-view input element on a prompt: it holds the design-time settings saved with the
 * program, fills an ITInputListview_Control with rows at run time, and exposes the element to
 * scripts. Activate evaluates the properties and initializes the control. It then fills the
 * control from one of four sources (validation file, static list, collected data or SQL query) and
 * applies the default-value mode. Focus events attach a hardware or camera scanner, and the scan
 * callback writes the barcode into the control and restarts the scanner after a valid scan.
 * Scripts reach the element through the get/set dispatch tables and through
 * SetResponse/GetResponse. While a fill's override script runs, those calls collect per-column
 * replacements for the current record instead of writing to the control.
 */
using MfgBase;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using PelmeRia.Elements;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex.Archiver;
using EvneNex.Symbology;
using EvneNex.ValidationFiles;
using EvneNex.Prompts;
using EvneNex;

namespace EvneNex.Elements
{
	/// <summary>
	/// This class represents the Listview Response Element
	/// </summary>
	public class ITInputListview : ITInput
	{
		//--------------------------------------------------
		// Design Time Properties
		//--------------------------------------------------
		public ITPropertyType<int> ResponseLen;
		/// <summary>
		/// When true, the first Activate skips the fill and leaves the list empty. Every later
		/// activation fills regardless, because _bHasActivated is set by then.
		/// </summary>
		public ITPropertyType<bool> DoNotFillUntilRefresh;
		/// <summary>
		/// Scanner and EitherKeyboardOrScanner both make the focus event hook a scanner; any other
		/// input source leaves scanners untouched.
		/// </summary>
		public ITPropertyType<InputSources> InputSource;
		/// <summary>
		/// Camera selects the camera scanner on focus and any other value selects the hardware
		/// scanner. Scripts exchange this property as a single character code.
		/// </summary>
		public ITPropertyType<BarcodeScanners> BarcodeScanner;
        public ITPropertyType<SymbologyHelpersBase.Symbologies> Symbology;
		/// <summary>
		/// Per-symbology settings, evaluated on each focus and converted to a base list before they
		/// are handed to the scanner.
		/// </summary>
		public SymbologyConfigList SymbologyConfig;
		public ITPropertyType<int> BorderWidth;
		public ITPropertyType<Color> BorderColor;

        /// <summary>
        /// Row layouts, activated in Activate before the control is initialized. The row-style
        /// script properties look them up by the current element layout's name.
        /// </summary>
        public ITInputListviewRowLayoutList listRowLayouts;
		/// <summary>
		/// Chooses which fill routine FillListview runs. The design value is the one read, so the
		/// source picked at design time decides the fill.
		/// </summary>
		public ITPropertyType<DataSources> DataSource;
		public ITPropertyType<string> ValidationFile;
		/// <summary>
		/// Name of the record field whose value becomes each row's item data. UniqueDataOnly
		/// compares this value through FindIndexByData.
		/// </summary>
		public ITPropertyType<string> ItemDataField;
		/// <summary>
		/// Column definitions. Each fill builds one cell per field, in list order, either from a
		/// record field or from evaluated FixedText.
		/// </summary>
		public ITInputListviewFieldList listFields;
		/// <summary>
		/// Filter evaluated before the validation-file and collected-data fills. It is also given
		/// to the reader used by the SQL query fill.
		/// </summary>
		public ITValidationFileFilterList FilterList;
		/// <summary>
		/// Field names and rows used by the Static data source.
		/// </summary>
		public StaticList StaticItemList = new StaticList();
		public ITPropertyType<string> SQLQuery;
		/// <summary>
		/// Validation files passed to the reader together with the SQL query text.
		/// </summary>
		public StringList SQLQueryValFiles = new StringList("SQLQueryValFiles");
		public StringList SQLQueryFields = new StringList("SQLQueryFields");
		/// <summary>
		/// Script whose non-empty result replaces the whole SQLQuery text.
		/// </summary>
		public ITPropertyType<string> SQLQueryOverrideScript;
		/// <summary>
		/// Script whose non-empty result is appended to the query, separated by a space, after any
		/// override.
		/// </summary>
		public ITPropertyType<string> SQLQueryAppendScript;
		/// <summary>
		/// Skips a record whose item data is already found in the control. Only the validation-file
		/// and collected-data fills apply this test.
		/// </summary>
		public ITPropertyType<bool> UniqueDataOnly;
		/// <summary>
		/// Inserts each new row at index 0 instead of appending, so records read as A, B, C end up
		/// shown as C, B, A.
		/// </summary>
		public ITPropertyType<bool> FillReverse;
		/// <summary>
		/// Per-record script. A nonzero result drops the row, and any column values the script sets
		/// through SetResponse replace that row's cells.
		/// </summary>
		public ITPropertyType<string> OverrideDisplayField;

		//--------------------------------------------------
		// Run Time Members
		//--------------------------------------------------
		private Dictionary<string, string> _OverrideScriptValues = new Dictionary<string, string>();
        /// <summary>
        /// Scanner currently hooked to BarcodeScanEvent. It is null after a focus loss or
        /// DestroyControl, until the next focus or camera request picks one.
        /// </summary>
        BarcodeScannerBase _CurrentBarcodeScanner;
		/// <summary>
		/// Set by a scan so that the focus event following it does not reselect the camera scanner.
		/// Every focus event clears it at its end.
		/// </summary>
		bool _IgnoreFocusForScan = false;
		/// <summary>
		/// True only while the override script runs for one record. During that time SetResponse
		/// stores column values in _OverrideScriptValues instead of writing to the selected row.
		/// </summary>
		bool _RunningOverrideScript = false;

		/// <summary>
		/// Class constructor
		/// </summary>
		/// <param name="eType"></param>
		/// <param name="prParent"></param>
		internal ITInputListview(ElementTypes eType, ITPrompt prParent) : base(eType, prParent)
		{
			// Registers the saved properties first, then the script property names this element
			// answers to.
			AddPropertiesToSaveList();
			CreatePropertyDispatch();
		}

		/// <summary>
		/// Initializes member variables
		/// </summary>
		protected override void InitializeMembers()
		{
			base.InitializeMembers();
			listFields = new ITInputListviewFieldList(this);
			// The response length defaults to 3. SaveLength reports this design value as the size
			// saved for the element.
			ResponseLen = new ITPropertyType<int>("ResponseLength", 3, this);
			DoNotFillUntilRefresh = new ITPropertyType<bool>("DoNotFillUntilRefresh", false, this);			
			InputSource = new ITPropertyType<InputSources>("InputSource", InputSources.EitherKeyboardOrScanner, this);
			BarcodeScanner = new ITPropertyType<BarcodeScanners>("BarcodeScanner", BarcodeScanners.HardwareScanner, this);
            Symbology = new ITPropertyType<SymbologyHelpersBase.Symbologies>("Symbology", SymbologyHelpersBase.Symbologies.ALL, this);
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
			listRowLayouts = new ITInputListviewRowLayoutList(this);
			FilterList = new ITValidationFileFilterList();
			// Created only when still null, so a configuration that already exists is kept.
			if(SymbologyConfig == null)
			{
				SymbologyConfig = new SymbologyConfigList(this);
			}
		}

		/// <summary>
		/// Adds the design time properties to the lists of properties to save
		/// when we are writing out the program file
		/// </summary>
		protected override void AddPropertiesToSaveList()
		{
			base.AddPropertiesToSaveList();
			// Only the scalar properties are listed. The row layouts, fields, filters, static list
			// and SQL lists are read through LoadSpecialObject instead.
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
		/// Copies the element data from the parameter object
		/// </summary>
		/// <param name="old"></param>
		protected override void CopyElementData(ITElement old)
		{
			base.CopyElementData(old);

			ITInputListview oldResponse = old as ITInputListview;
			if (oldResponse != null)
			{
				// Builds a new filter list object from the source element's filters, so the two
				// elements do not hold the same list object.
				FilterList = new ITValidationFileFilterList(oldResponse.FilterList);
			}
		}
		
		/// <summary>
		/// Override for LoadSpecialObject, special objects are ones that
		/// require collection creation logic that cannot be handled with 
		/// the generic code.
		/// </summary>
		/// <param name="load"></param>
		/// <param name="strNode"></param>
		/// <returns></returns>
		internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
		{
			// Matches the archive node name to the collection that reads it. Any node name not
			// matched below returns false.
			bool bRetValue = false;

			// The row-layout node name comes from the list itself, not from a literal.
			if(strNode == listRowLayouts.sLayoutListNode)
			{
				bRetValue = listRowLayouts.Load(load, this);
			}
			else if(strNode == "FieldList")
			{
				bRetValue = listFields.Load(load, this);
			}
			else if(strNode == "ValidationFileFilterList")
			{
				bRetValue = FilterList.Load(load);
			}
			else if(strNode == "StaticList")
			{
				bRetValue = this.StaticItemList.Load(load);
			}
			else if(strNode == this.SQLQueryValFiles.sListNode)
			{
				bRetValue = SQLQueryValFiles.Load(load);
			}
			else if(strNode == this.SQLQueryFields.sListNode)
			{
				bRetValue = SQLQueryFields.Load(load);
			}
			
			return bRetValue;
		}
		
		/// <summary>
		/// Returns the amount of bytes to save for this element in the saved program file
		/// </summary>
		/// <returns></returns>
		internal override int SaveLength()
		{
			// Example: with the default ResponseLength of 3, this returns 3.
			return ResponseLen.DesignValue;
		}

		//----------------------------------------------------------------------

		/// <summary>
		/// Destroys the control
		/// </summary>
		public override void DestroyControl()
		{
            // Disables and unhooks the scanner before the base tears the control down, so no scan
            // callback reaches a destroyed control.
            if (_CurrentBarcodeScanner != null)
			{
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
                _CurrentBarcodeScanner = null;
			}
			base.DestroyControl();
		}
		
        internal override void ClientStartProgram()
        {
            base.ClientStartProgram();
            // Copies design values into the running values at program start. Script changes made
            // to these properties therefore do not carry over from an earlier run.
            DefaultMode.RunningValue = DefaultMode.DesignValue;
            DefaultResponse.RunningValue = DefaultResponse.DesignValue;
            AllowBlank.RunningValue = AllowBlank.DesignValue;
			ValidationFile.RunningValue = ValidationFile.DesignValue;
            AfterEnterAction.RunningValue = AfterEnterAction.DesignValue;
            FillReverse.RunningValue = FillReverse.DesignValue;
		}

		/// <summary>
		/// Activates the element and starts the control.
		/// </summary>
		internal override void Activate()
		{
			// Every step that touches the control runs only when Control is a listview control.
			// Positioning, state and the activated flag below are updated either way.
			ITInputListview_Control response = Control as ITInputListview_Control;
			if(response != null)
			{
				base.Activate();
				// Properties are evaluated before Initialize and the fill, so the steps that
				// follow read current script results.
				ResponseLen.EvaluateProperty(this._Parent.Program, this._Parent);
				DoNotFillUntilRefresh.EvaluateProperty(this._Parent.Program, this._Parent);
				BorderWidth.EvaluateProperty(this._Parent.Program, this._Parent);
				BorderColor.EvaluateProperty(this._Parent.Program, this._Parent);
				ValidationFile.EvaluateProperty(this._Parent.Program, this._Parent);
				InputSource.EvaluateProperty(this._Parent.Program, this._Parent);
				BarcodeScanner.EvaluateProperty(this._Parent.Program, this._Parent);
                Symbology.EvaluateProperty(this._Parent.Program, this._Parent);
				ItemDataField.EvaluateProperty(this._Parent.Program, this._Parent);
				UniqueDataOnly.EvaluateProperty(this._Parent.Program, this._Parent);
				OverrideDisplayField.EvaluateProperty(this._Parent.Program, this._Parent);
				// Default mode and default response are re-evaluated only when they are
				// script-driven. Otherwise the values from start-up or from a script setter
				// remain.
				DefaultMode.EvaluatePropertyIfScriptOnly(this._Parent.Program, this._Parent);
				DefaultResponse.EvaluatePropertyIfScriptOnly(this._Parent.Program, this._Parent);

                // Row layouts are activated before the control is initialized and filled.
                this.listRowLayouts.Activate(this._Parent.Program, this._Parent);				
				
				response.Initialize();
				// Fills unless DoNotFillUntilRefresh is true on the first activation. Example:
				// with it true, the first Activate leaves the list empty and the second one fills
				// it.
				if(!this.DoNotFillUntilRefresh.RunningValue || this._bHasActivated)
				{
					FillListview();
				}

				switch (DefaultMode.RunningValue)
				{
					// Shows and stores the last saved response.
					case DefaultModes.DefaultToLast:
						response.Value = LastSavedResponse;
						ElementValue.RunningValue = LastSavedResponse;
						break;
					case DefaultModes.DefaultToPending:
						#region Default To Pending Operation
						// Applies only inside a multi-prompt. For any other parent, both the
						// control value and ElementValue are left as they are.
						ITMultiPrompt multiPrompt = this._Parent as ITMultiPrompt;
						if (multiPrompt != null)
						{
							//if the multi-prompt has been initialized since the last save,
							//store the modifed value for the last save's key value
							//otherwise blank the response out
							if (multiPrompt.HasInitializedSinceSave)
							{
								response.Value = ElementValue.RunningValue;
							}
							else
							{
								response.Value = "";
								ElementValue.RunningValue = "";
							}
						}
						#endregion
						break;
					case DefaultModes.PendingOrLast:
						#region Pending or Last Operation
						// As in the pending case, a parent that is not a multi-prompt leaves both
						// values unchanged.
						ITMultiPrompt multiPrompt2 = this._Parent as ITMultiPrompt;
						if (multiPrompt2 != null)
						{
							//if the multi-prompt has been initialized since the last save,
							//store the modifed value for the last save's key value
							//if this is the first time initializing the multi-prompt,
							//pull the data for the prompt's value from the file
							//otherwise, set the response to the default
							if (multiPrompt2.HasInitializedSinceSave)
							{
								response.Value = ElementValue.RunningValue;
							}
							else
							{
								// On the first initialization a saved value takes priority over
								// the default response.
								if (this.LastValueSet)
								{
									response.Value = LastSavedResponse;
									ElementValue.RunningValue = LastSavedResponse;
								}
								else
								{
									response.Value = DefaultResponse.RunningValue;
									ElementValue.RunningValue = DefaultResponse.RunningValue;
								}
							}
						}
						#endregion
						break;
					default:
						// Every other mode shows the default response and stores it as the element
						// value.
						response.Value = DefaultResponse.RunningValue;
						ElementValue.RunningValue = DefaultResponse.RunningValue;
						break;
				}
			}
			// Runs even without a control. _bHasActivated is set last, so the
			// DoNotFillUntilRefresh test above sees false only on the first call.
			RecalculatePosition();
			SetControlState();
			_bHasActivated = true;
		}

		/// <summary>
		/// Sets the state of the control based on its attributes
		/// </summary>
		internal override void SetControlState()
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if(response != null)
			{
				// Enabled and visible are the inverses of the disabled and hidden flags.
				// SetAcceptFocus runs after them.
				response.SetEnabled(!this.ElementDisabled.RunningValue);
				response.SetVisible(!this.ElementHidden.RunningValue);
				SetAcceptFocus();
			}
		}

		internal override void ElementShow(bool bShow)
		{
			// Stores the flag inverted, then applies it to the control and repaints.
			ElementHidden.RunningValue = !bShow;
			SetControlState();
			ForceRepaint();
		}

		internal override void ElementEnable(bool bEnable)
		{
			// Same pattern as ElementShow: store the inverted flag, apply the state, then repaint.
			ElementDisabled.RunningValue = !bEnable;
			SetControlState();
			ForceRepaint();
		}

		internal override void ElementClear()
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				// Only the control's rows are cleared; ElementValue is not changed.
				response.ClearItemList();
			}
		}

		internal override int ElementGetCount()
		{
			// Returns 0 when there is no listview control.
			int iRetValue = 0;
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				iRetValue = response.Count;
			}
			return iRetValue;
		}

		internal override void ElementSetSelectedIndex(int iSelectedIndex)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				response.SetSelectedIndex(iSelectedIndex);
			}
		}

		internal override int ElementGetSelectedIndex()
		{
			// Returns 0 when there is no listview control.
			int iRetValue = 0;
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				iRetValue = response.GetSelectedIndex();
			}
			return iRetValue;
		}

		internal override int ElementFindIndexByData(string strItemData)
		{
			// Returns 0 without a control; otherwise returns whatever the control's
			// FindIndexByData gives.
			int iRetValue = 0;
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				iRetValue = response.FindIndexByData(strItemData);
			}
			return iRetValue;
		}

		internal override int ElementFindIndexByText(string strElementName, string strText)
		{
			int iRetValue = 0;
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				// The column is derived by ParseFieldNameFromElementName from the element name the
				// script passed, not from this element's own name.
				string strColumnName = ParseFieldNameFromElementName(strElementName);
				iRetValue = response.FindIndexByText(strColumnName, strText);
			}
			return iRetValue;
		}

		internal override string ElementGetItemData(int iIndex)
		{
			string strRetValue = "";
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				strRetValue = response.GetItemData(iIndex);
			}
			return strRetValue;
		}

		internal override string ElementGetItemText(string strElementName, int iIndex)
		{
			string strRetValue = "";
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				// Same column derivation as ElementFindIndexByText. The result stays empty when
				// there is no control.
				string strColumnName = ParseFieldNameFromElementName(strElementName);
				strRetValue = response.GetItemText(strColumnName, iIndex);
			}
			return strRetValue;
		}

		internal override void ElementSetItemData(int iIndex, string strData)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				response.SetItemData(iIndex, strData);
			}
		}

		internal override void ElementSetItemText(string strElementName, int iIndex, string strText)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				// Writes the column derived from the scripted element name in the given row.
				string strColumnName = ParseFieldNameFromElementName(strElementName);
				response.SetItemText(strColumnName, iIndex, strText);
			}
		}

		internal override int ElementAddItem(string strElementName, string strText, string strData)
		{
			// Returns -1 when there is no control, while the insert and delete calls below return
			// 0 in that case.
			int iRetValue = -1;
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				iRetValue = response.AddItem(strText, strData);
			}
			return iRetValue;
		}

		internal override int ElementInsertItem(string strElementName, int iIndex, string strText, string strData)
		{
			int iRetValue = 0;
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				iRetValue = response.InsertItem(iIndex, strText, strData);
			}
			return iRetValue;
		}

		internal override int ElementDeleteItem(string strElementName, int iIndex)
		{
			int iRetValue = 0;
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				iRetValue = response.DeleteItem(iIndex);
			}
			return iRetValue;
		}

		internal override void ElementSetGridCellColor(string strElementName, int iRow, string strField, Color cTextColor, Color cBackgroundColor)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				response.SetGridCellColor(iRow, strField, cTextColor, cBackgroundColor);
			}
		}

		internal override void ElementSetGridRowBackgroundColor(string strElementName, int iRow, Color cBackgroundColor, object cBackgroundSelectedColor)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				response.SetGridRowBackgroundColor(iRow, cBackgroundColor, cBackgroundSelectedColor);
			}
		}

		/// <summary>
		/// Sets the current selected item based on value
		/// </summary>
		/// <param name="iValue"></param>
		internal override void ElementSelect(int iValue)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if(response != null)
			{
				// Goes through ElementSetSelectedIndex, which checks for the control again.
				ElementSetSelectedIndex(iValue);
			}
		}

		/// <summary>
		/// Sets the focus to the element's listview control
		/// </summary>
		internal override void ElementSetFocus()
		{
            ITInputListview_Control response = Control as ITInputListview_Control;
            if (response != null)
			{
				response.Focus();
			}
		}

		internal override void ElementScrollToItemData(string strItemData)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				// Passes whatever index FindIndexByData returns for the data straight to the
				// scroll.
				int index = response.FindIndexByData(strItemData);
				ElementScrollToIndex(index);
			}
		}

		internal override void ElementScrollToIndex(int iIndex)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				response.ScrollToIndex(iIndex);
			}
		}

		internal override void ElementGetFocusEvent()
		{
			// Base handling runs first, then the control is told it has focus, and only then is a
			// scanner chosen.
			base.ElementGetFocusEvent();
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				response.ControlGotFocus();
			}

			// With keyboard-only input no scanner is hooked.
			if ((this.InputSource.RunningValue == InputSources.Scanner) || (this.InputSource.RunningValue == InputSources.EitherKeyboardOrScanner))
			{
			    if ((this.BarcodeScanner.RunningValue == BarcodeScanners.Camera))
			    {
			        // Right after a scan the camera scanner is not selected again, and
			        // _CurrentBarcodeScanner keeps whatever it held.
			        if (!_IgnoreFocusForScan)
			        {
			            this._CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;                        
			        }
			    }
			    else
                {
                    // Every setting other than Camera uses the hardware scanner.
                    this._CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.HardwareScanner;                    
			    }
                
                // Skipped when no scanner was chosen or the global scanner object is null.
                if (this._CurrentBarcodeScanner != null)
                {
			        // Symbology settings are evaluated on every focus, so script changes made
			        // since the last focus take effect.
			        this.SymbologyConfig.EvaluateProperties(this._Parent.Program, this._Parent);
                    this._CurrentBarcodeScanner.RegisterScanEvent(this.BarcodeScanEvent);
                    SymbologySettingsBaseList symbologyConfigList = this.SymbologyConfig.ConvertToBaseList();
                    // Symbologies are configured before EnableScanner turns the scanner on.
                    this._CurrentBarcodeScanner.ConfigureScanEngineSymbologies(this.Symbology.RunningValue, symbologyConfigList);
                    this._CurrentBarcodeScanner.EnableScanner(true);
                }
			}
			// The scan guard lasts for one focus event only.
			this._IgnoreFocusForScan = false;
		}

	    internal override void ElementBarcodeScanCamera()
	    {
            // Put the focus in the control.
	        ITInputListview_Control response = Control as ITInputListview_Control;
	        if (response != null)
	        {
	            response.Focus();
	        }

            // A hardware scanner is disabled and unhooked before the camera scanner is hooked and
            // activated below.
            if ((this._CurrentBarcodeScanner != null) && this._CurrentBarcodeScanner.Equals(ITHardwareBase.GlobalHardware.HardwareScanner))
	        {
	            this._CurrentBarcodeScanner.EnableScanner(false);
	            this._CurrentBarcodeScanner.RemoveScanEvent();
	        }
	        // Replaces any current scanner with the camera scanner. It uses the symbology settings
	        // as last evaluated, without evaluating them again. ActivateScanner is called here,
	        // where the focus path calls EnableScanner.
	        this._CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
	        this._CurrentBarcodeScanner.RegisterScanEvent(this.BarcodeScanEvent);
	        SymbologySettingsBaseList symbologyConfigList = this.SymbologyConfig.ConvertToBaseList();
	        this._CurrentBarcodeScanner.ConfigureScanEngineSymbologies(this.Symbology.RunningValue, symbologyConfigList);
	        this._CurrentBarcodeScanner.ActivateScanner();
	    }

        /// <summary>
        /// Callback registered with the current scanner. It checks InvokeRequired because it can be
        /// called off the control's thread.
        /// </summary>
        private void BarcodeScanEvent(BarcodeScannerBase.ScanEventArgs e)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				// Off the UI thread, the same method runs again on the control's thread through
				// Invoke, and this pass does nothing more.
				if (response.InvokeRequired)
				{
                    response.Invoke(new BarcodeScannerBase.BarcodeScanEventDelegate(BarcodeScanEvent), new object[] { e });
				}
				else
				{
					// Keeps the focus event that may follow this scan from reselecting the camera
					// scanner.
					this._IgnoreFocusForScan = true;
                    // Records the scan globally: source "S", the symbology as its integer text,
                    // and the barcode text.
                    ITHardwareBase.GlobalHardware.LastSource = "S";
                    ITHardwareBase.GlobalHardware.LastSymbology = ((int)e.Symbology).ToString();
                    ITHardwareBase.GlobalHardware.LastScan = e.Barcode;
                    response.Value = e.Barcode;
                    // BarcodeScanned processes the new value and reports validity. Only a valid
                    // scan restarts the scanner, and only if a scanner is still held.
                    bool isValid = BarcodeScanned();
                    if (isValid && this._CurrentBarcodeScanner != null)
                    {
                        this._CurrentBarcodeScanner.RestartScanner();
                    }
				}
			}

		}

		internal override void ElementLoseFocusEvent()
		{
			base.ElementLoseFocusEvent();
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				response.ControlLostFocus();
			}
            // Releases the scanner on every focus loss, so the next focus event chooses one
            // afresh.
            if (this._CurrentBarcodeScanner != null)
            {
                this._CurrentBarcodeScanner.EnableScanner(false);
                this._CurrentBarcodeScanner.RemoveScanEvent();
                this._CurrentBarcodeScanner = null;
            }
		}

		internal override void MultiSetFocus()
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{
				// Only tells the control it has focus; no scanner is hooked on this path.
				response.ControlGotFocus();
			}
		}

		/// <summary>
		/// Handles the post in prompt scripts
		/// </summary>
		/// <returns></returns>
		internal override bool PostInPromptScripts(out string strValidationErrorMessage)
		{
			bool bRetValue = true;
			strValidationErrorMessage = "";
			ITInputListview_Control response = Control as ITInputListview_Control;
			if (response != null)
			{	//always save the value
				string strValue = response.Value;
				ElementValue.RunningValue = strValue;
				// AllowBlank is re-evaluated, if script-driven, just before the check.
				this.AllowBlank.EvaluatePropertyIfScriptOnly(this._Parent.Program, this._Parent);
				// Example: an empty value with AllowBlank false fails with the localized
				// must-not-be-blank message and logs a debugger line naming the prompt and
				// element. A non-empty value always passes this check.
				if ((strValue.Length == 0) && (!this.AllowBlank.RunningValue))
				{
					strValidationErrorMessage = LanguageFile.GetLanguageString(this._Parent.Program, LanguageFile.LanguageStrings.MustNotBeBlank, ITHardwareBase.GlobalHardware.ClientLanguage);
					this._Parent.Program.ClientDebuggerMessage(this._Parent.PromptName.DesignValue + "." + this.ElementName.DesignValue + " : Validation Failed - AllowBlank - Message: " + strValidationErrorMessage);
					bRetValue = false;
				}
			}
			// Also returns true when there is no control.
			return bRetValue;
		}
		
		internal override void DirectPaint(Object PaintObject)
		{
			// Hidden elements are not drawn.
			if(!ElementHidden.RunningValue)
			{
				ITInputListview_Control control = Control as ITInputListview_Control;
				if(control != null)
				{
					control.DrawElement(PaintObject);
				}
			}
		}
		
		/// <summary>
		/// For situations when the prompt/menu is changed after the user has initialized
		/// and interacted with it, a repaint may be required so that control ordering is preserved.
		/// </summary>
		internal override void ForceRepaint()
		{
			if(Control != null)
			{
				// Only a listview control is asked to repaint; any other control type is ignored.
				ITInputListview_Control control = Control as ITInputListview_Control;
				if(control != null)
				{
					control.ForceRepaint();
				}
			}
		}

        /// <summary>
		/// Moves control elements as appropriate before the ResposnPanel is Positioned
		/// </summary>
		internal override void BeforeRepositionElement()
		{
			//no special logic needed for responses;
			ForceRepaint();
		}
		
		/// <summary>
		/// Positions control elements as appropriate when the ResponsePanel is positioned
		/// </summary>
		internal override void RepositionElement()
		{
			//no special logic needed for responses;
			RecalculatePosition();
			// Recalculating already repaints when a control exists, so this repaint applies a
			// second time in that case.
			ForceRepaint();
		}
		
		internal override void ElementRecreated()
		{
			ITInputListview_Control control = Control as ITInputListview_Control;
			if(control != null)
			{
				// The item list is restored from the converted program path plus ".state", for
				// example P.state for a converted path P. It is keyed by prompt name and element
				// name, and the control is re-initialized afterwards.
				string fullPath = this._Parent.Program.ConvertPathToITBPath(this._Parent.Program.sProgramFileName, true);
				string stateFileName = fullPath + ".state";
				control.RestoreItemList(stateFileName, this._Parent.PromptName.DesignValue, this.ElementName.DesignValue);
				control.Initialize();
			}
			RecalculatePosition();
			ForceRepaint();
		}
		
		/// <summary>
		/// Recalculates the left/top/width/height of the element control.
		/// </summary>
		internal override void RecalculatePosition()
		{
			try
			{
				ITInputListview_Control control = Control as ITInputListview_Control;
				if(control != null)
				{
					// Applies the current layout and scale factor, then positions the control at
					// the scaled left, top, width and height. For example, if ScaleX doubles
					// values, a left of 10 becomes 20.
					control.ChangeLayout(this._CurrentLayout, this._CurrentScaleFactor);
					control.SetPosition(this._CurrentScaleFactor.ScaleX(this._CurrentLayout.Left.RunningValue), 
						this._CurrentScaleFactor.ScaleY(this._CurrentLayout.Top.RunningValue),
						this._CurrentScaleFactor.ScaleX(this._CurrentLayout.Width.RunningValue),
						this._CurrentScaleFactor.ScaleY(this._CurrentLayout.Height.RunningValue) );
					ForceRepaint();
				}
			}
			catch(Exception e)
			{
				// Errors are logged and swallowed, so a layout failure does not reach the caller.
				ErrorLogging.LogException(e);
			}
		}
		
		/// <summary>
		/// Changes the height of the rows which are filled in the listview
		/// </summary>
		public void ChangeRowHeight()
		{
			try
			{
				ITInputListview_Control response = Control as ITInputListview_Control;
				if(response != null)
				{
					// The control recomputes row heights from the layouts, then the element
					// repaints.
					response.ChangeRowHeight();
					ForceRepaint();
				}
			}
			catch(Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}
		
		//handles the filling of the listview
		//if using validation file or collected data,
		//a filter may be used to limit the number of items in the list
		private void FillListview()
		{
			// Switches on the design-time source. A value outside the four cases leaves the list
			// untouched and not even cleared.
			switch(this.DataSource.DesignValue)
			{
				case DataSources.ValidationFile:
					FillListviewValidationFile();
					break;
				case DataSources.Static:
					FillListviewStatic();
					break;
				case DataSources.CollectedData:
					FillListviewCollected();
					break;
				case DataSources.SQLQuery:
					FillListviewSQLQuery();
					break;
			}
		}

		/// <summary>
		/// Fills the listbox with data from the validation file
		/// </summary>
		private void FillListviewValidationFile()
		{
			try
			{
				ITInputListview_Control control = Control as ITInputListview_Control;
				if(control != null)
				{
					// The list is cleared before the file lookup, so an unknown validation file
					// leaves it empty.
					control.ClearItemList();
					
					// The file is found by its running name, so a script-set name redirects the
					// fill.
					ITValidationFile file = this._Parent.Program.listValFiles.GetValidationFileByName(this.ValidationFile.RunningValue);
					if(file != null)					
					{
						// Filters and columns are evaluated once before reading, not for each
						// record.
						this.FilterList.EvaluateProperties(this._Parent.Program, this._Parent);
						this.listFields.Activate(this.Parent.Program, this._Parent);
						
						ValidationFileReaderSQLite reader = new ValidationFileReaderSQLite(file, FilterList);
						if(reader != null)
						{
							// The same running name is turned into the path that is opened.
							string fileName = this._Parent.Program.ConvertPathToITBPath(this.ValidationFile.RunningValue, true);
							reader.OpenFile(fileName);
							try
							{
								// The reader advances lRecordNumber itself; -1 marks the position
								// before the first record.
								long lRecordNumber = -1;
								while(reader.ReadNextRecord(ref lRecordNumber))
								{
									// One cell per column, in listFields order, so a cell's index
									// matches GetIndexOfField for that column.
									object[] oRows = new object[this.listFields.Count];
									// The item data is read even for records that the uniqueness
									// test then drops.
									string itemData = NorsaTec.GlobalHelpers.SafeString(reader.GetFieldValue(this.ItemDataField.DesignValue));
									bool includeIt = true;
									if(this.UniqueDataOnly.RunningValue)
									{
										// UniqueDataOnly skips a record when FindIndexByData
										// finds the item in any row, row 0 included.
										if(control.FindIndexByData(itemData) >= 0)
										{
											includeIt = false;
										}
									}
									if(includeIt)
									{
										int i = 0;
										foreach(ITInputListviewField field in this.listFields)
										{
											if(field.UseValFileField.RunningValue)
											{
												// Reads the record field named by the column.
												oRows[i] = reader.GetFieldValue(field.FieldName.DesignValue);
											}
											else
											{
												// FixedText is evaluated with the reader as context,
												// so its script can use the current record's fields.
												field.FixedText.EvaluateProperty(this._Parent.Program, this._Parent, reader);
												oRows[i] = field.FixedText.RunningValue;
											}
											i++;
										}
									}
									// Tested again because UniqueDataOnly may have cleared
									// includeIt, in which case the cells were never filled.
									if(includeIt)
									{
										if(this.OverrideDisplayField.HasScript())
										{
											// With the flag on, script writes through SetResponse
											// land in _OverrideScriptValues. Each key is then
											// mapped to a column index and overwrites that cell.
											_RunningOverrideScript = true;
											this.OverrideDisplayField.EvaluateProperty(this._Parent.Program, this._Parent, reader);
											// Example: a script result of 1 drops the record and a
											// result of 0 keeps it.
											if(NorsaTec.GlobalHelpers.SafeInt(this.OverrideDisplayField.RunningValue) != 0)
											{
												includeIt = false;
											}
											foreach(KeyValuePair<string, string> pair in this._OverrideScriptValues)
											{
												int fieldIndex = listFields.GetIndexOfField(pair.Key);
												if(fieldIndex >= 0 && fieldIndex <= oRows.Length)
												{
													oRows[fieldIndex] = pair.Value;
												}
											}
											// The flag is cleared and the dictionary emptied, so
											// the next record starts with no overrides.
											_RunningOverrideScript = false;
											_OverrideScriptValues.Clear();
										}
										if(includeIt)
										{
											if(this.FillReverse.DesignValue)
											{
												// Inserting at 0 puts the record just read above all
												// earlier ones.
												control.InsertListviewItem(0, itemData, oRows);
											}
											else
											{
												control.CreateListviewItem(itemData, oRows);
											}
										}
									}
								}
							}
							catch(Exception e)
							{
								// A read error is logged, the rows added so far stay in the list,
								// and the reader is still closed below.
								ErrorLogging.LogException(e);
							}
							reader.CloseFile();
						}
					}
				}
			}
			catch(Exception e)
			{
				// Errors outside the read loop, such as the file lookup or the open, are logged
				// here and the method returns normally.
				ErrorLogging.LogException(e);
			}
		}
		
		private void FillListviewStatic()
		{
			try
			{
				ITInputListview_Control control = Control as ITInputListview_Control;
				if(control != null)
				{
					// No filter, uniqueness test, override script or reverse order applies here;
					// every static row is appended in list order.
					control.ClearItemList();
					this.listFields.Activate(this.Parent.Program, this._Parent);
					for(int i = 0; i < this.StaticItemList.Count; i++)
					{
						object[] oRows = new object[this.listFields.Count];
						StaticListItem item = this.StaticItemList.GetListItemAt(i);
						// A dictionary reader built from the static row lets the same column
						// mapping and FixedText evaluation run as in the file fills. For example,
						// names [Code, Color] with values [A1, Blue] make GetFieldValue("Color")
						// return "Blue".
						ValidationFileReaderDictionary reader = new ValidationFileReaderDictionary(null, null);
						for(int j = 0; j < this.StaticItemList.FieldCount; j++)
						{
							reader.SetFieldValue(this.StaticItemList.GetFieldAt(j), item.GetFieldAt(j));
						}
						int x = 0;
						foreach(ITInputListviewField field in this.listFields)
						{
							if(field.UseValFileField.RunningValue)
							{
								oRows[x] = reader.GetFieldValue(field.FieldName.DesignValue);
							}
							else
							{
								field.FixedText.EvaluateProperty(this._Parent.Program, this._Parent, reader);
								oRows[x] = field.FixedText.RunningValue;
							}
							x++;
						}
						// Item data comes from the static row itself, not from ItemDataField.
						string itemData = item.ItemData;
						control.CreateListviewItem(itemData, oRows);
					}
				}
			}
			catch(Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		private void FillListviewCollected()
		{
			try
			{
				ITInputListview_Control control = Control as ITInputListview_Control;
				if(control != null)
				{
					control.ClearItemList();
					// As in the validation-file fill, filters and columns are evaluated once
					// before reading.
					this.FilterList.EvaluateProperties(this._Parent.Program, this._Parent);
					this.listFields.Activate(this.Parent.Program, this._Parent);

					ValidationFileReaderCollect reader = new ValidationFileReaderCollect(FilterList);
					if(reader != null)
					{
						// Reads the data collected by this program, opened from the program's full
						// path rather than from a validation file.
						reader.OpenFile(this._Parent.Program.sProgramFullPath);
						try
						{
							long lRecordNumber = -1;
							while(reader.ReadNextRecord(ref lRecordNumber))
							{
								object[] oRows = new object[this.listFields.Count];
								string itemData = NorsaTec.GlobalHelpers.SafeString(reader.GetFieldValue(this.ItemDataField.DesignValue));
								bool includeIt = true;
								
								// Checked against rows already in the control, including rows
								// added earlier in this same fill.
								if(this.UniqueDataOnly.RunningValue)
								{
									// Same duplicate test as the validation-file fill: a match in
									// any row, row 0 included, blocks the record.
									if(control.FindIndexByData(itemData) >= 0)
									{
										includeIt = false;
									}
								}
								if(includeIt)
								{
									int i = 0;
									foreach(ITInputListviewField field in this.listFields)
									{
										if(field.UseValFileField.RunningValue)
										{
											oRows[i] = reader.GetFieldValue(field.FieldName.DesignValue);
										}
										else
										{
											field.FixedText.EvaluateProperty(this._Parent.Program, this._Parent, reader);
											oRows[i] = field.FixedText.RunningValue;
										}
										i++;
									}
								}
								if(includeIt)
								{
									// Same override handling as in the validation-file fill: a
									// nonzero result drops the row and collected column values
									// replace cells.
									if(this.OverrideDisplayField.HasScript())
									{
										_RunningOverrideScript = true;
										this.OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent, reader);
										if(NorsaTec.GlobalHelpers.SafeInt(this.OverrideDisplayField.RunningValue) != 0)
										{
											includeIt = false;
										}
										foreach(KeyValuePair<string, string> pair in this._OverrideScriptValues)
										{
											int fieldIndex = listFields.GetIndexOfField(pair.Key);
											if(fieldIndex >= 0 && fieldIndex <= oRows.Length)
											{
												oRows[fieldIndex] = pair.Value;
											}
										}										
										// Reset after every record so overrides never leak into
										// the next one.
										_RunningOverrideScript = false;
										_OverrideScriptValues.Clear();
									}
									if(includeIt)
									{
										// The design value of FillReverse decides the order, as in
										// the other fills.
										if(this.FillReverse.DesignValue)
										{
											control.InsertListviewItem(0, itemData, oRows);
										}
										else
										{
											control.CreateListviewItem(itemData, oRows);
										}
									}
								}
							}
						}
						catch(Exception e)
						{
							// A read error ends the loop, keeps the rows added so far, and the
							// reader is still closed.
							ErrorLogging.LogException(e);
						}
						reader.CloseFile();
					}
				}
			}
			catch(Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		private void FillListviewSQLQuery()
		{
			try
			{
				ITInputListview_Control control = Control as ITInputListview_Control;
				if(control != null)
				{
					control.ClearItemList();
					// The query starts from the design-time text.
					string strQuery = this.SQLQuery.DesignValue;
					this.listFields.Activate(this.Parent.Program, this._Parent);
					
					//optionally override the entire SQL Query with a script
					string strScriptedQuery = _Parent.Program.ClientExecutePropertyScript(this.SQLQueryOverrideScript, _Parent);
					if(!string.IsNullOrEmpty(strScriptedQuery))
					{
						strQuery = strScriptedQuery;
					}

					//optionally append to the SQL Query with a script
					string strScriptedAppend = _Parent.Program.ClientExecutePropertyScript(this.SQLQueryAppendScript, _Parent);
					if(!string.IsNullOrEmpty(strScriptedAppend))
					{
						strQuery = strQuery + " " + strScriptedAppend;
					}

					ValidationFileReaderCollect reader = new ValidationFileReaderCollect(FilterList);
					if(reader != null)
					{
						// Runs the query against the program's data together with the listed
						// validation files, then records are read as in the other fills.
						reader.SQLQuery(this._Parent.Program, this._Parent.Program.sProgramFullPath, strQuery, this.SQLQueryValFiles);
						try
						{
							long lRecordNumber = -1;
							while(reader.ReadNextRecord(ref lRecordNumber))
							{
								// There is no UniqueDataOnly test in this fill; only the override
								// script can drop a row.
								bool includeIt = true;
								
								object[] oRows = new object[this.listFields.Count];
								string itemData = NorsaTec.GlobalHelpers.SafeString(reader.GetFieldValue(this.ItemDataField.DesignValue));
								int i = 0;
								foreach(ITInputListviewField field in this.listFields)
								{
									if(field.UseValFileField.RunningValue)
									{
										oRows[i] = reader.GetFieldValue(field.FieldName.DesignValue);
									}
									else
									{
										field.FixedText.EvaluateProperty(this._Parent.Program, this._Parent, reader);
										oRows[i] = field.FixedText.RunningValue;
									}
									i++;
								}
								if(includeIt)
								{
									if(this.OverrideDisplayField.HasScript())
									{
										_RunningOverrideScript = true;
										this.OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent, reader);
										if(NorsaTec.GlobalHelpers.SafeInt(this.OverrideDisplayField.RunningValue) != 0)
										{
											includeIt = false;
										}
										foreach(KeyValuePair<string, string> pair in this._OverrideScriptValues)
										{
											int fieldIndex = listFields.GetIndexOfField(pair.Key);
											if(fieldIndex >= 0 && fieldIndex <= oRows.Length)
											{
												oRows[fieldIndex] = pair.Value;
											}
										}										
										
										_RunningOverrideScript = false;
										_OverrideScriptValues.Clear();
									}
									if(includeIt)
									{
										if(this.FillReverse.DesignValue)
										{
											// Reverse order puts the latest result row at the top.
											control.InsertListviewItem(0, itemData, oRows);
										}
										else
										{
											control.CreateListviewItem(itemData, oRows);
										}
									}
								}
							}
						}
						catch(Exception e)
						{
							// Query or read errors are logged, and the rows already added remain.
							ErrorLogging.LogException(e);
						}
						reader.CloseFile();
					}
				}
			}
			catch(Exception e)
			{
				ErrorLogging.LogException(e);
			}
		}

		/// <summary>
		/// Creates the dictionaries of the "Set" and "Get" properties that
		/// a script may use to access information on the element.
		/// </summary>
		protected override void CreatePropertyDispatch()
		{
			// Base entries are added first. Dictionary.Add throws on a key already present, so no
			// name added below may also be registered by the base.
			base.CreatePropertyDispatch();
			
			//Set Dispatch for all elements that don't require special handling
			//control: a string representing the actual property
			//method: a delegate with a predefined signature to assign as the method
			//        the object will use to set the property
			this._dicSetProperty.Add("hidden", new SetPropertyDelegate(this.SetHiddenProperty));
			//Get Dispatch for all elements that don't require special handling
			//control: a string representing the actual property
			//method: a delegate with a predefined signature to assign as the method
			//        the object will use to get the property
			this._dicGetProperty.Add("hidden", new GetPropertyDelegate(this.GetHiddenProperty));
			//List for the property pane to use to display the supported properties
			this._listProperties.Add("Hidden");
		
			// Dictionary keys are lower case, while the property list holds display names.
			this._dicSetProperty.Add("enabled", new SetPropertyDelegate(this.SetEnabledProperty));
			this._dicGetProperty.Add("enabled", new GetPropertyDelegate(this.GetEnabledProperty));
			this._listProperties.Add("Enabled");
		
			this._dicSetProperty.Add("value", new SetPropertyDelegate(this.SetValueProperty));
			this._dicGetProperty.Add("value", new GetPropertyDelegate(this.GetValueProperty));
			this._listProperties.Add("Value");
			
			this._dicSetProperty.Add("allowblank", new SetPropertyDelegate(this.SetAllowBlankProperty));
			this._dicGetProperty.Add("allowblank", new GetPropertyDelegate(this.GetAllowBlankProperty));
			this._listProperties.Add("AllowBlank");
		
			this._dicSetProperty.Add("left", new SetPropertyDelegate(this.SetLeftProperty));
			this._dicGetProperty.Add("left", new GetPropertyDelegate(this.GetLeftProperty));
			this._listProperties.Add("Left");
		
			this._dicSetProperty.Add("top", new SetPropertyDelegate(this.SetTopProperty));
			this._dicGetProperty.Add("top", new GetPropertyDelegate(this.GetTopProperty));
			this._listProperties.Add("Top");
			
			this._dicSetProperty.Add("height", new SetPropertyDelegate(this.SetHeightProperty));
			this._dicGetProperty.Add("height", new GetPropertyDelegate(this.GetHeightProperty));
			this._listProperties.Add("Height");
			
			this._dicSetProperty.Add("width", new SetPropertyDelegate(this.SetWidthProperty));
			this._dicGetProperty.Add("width", new GetPropertyDelegate(this.GetWidthProperty));
			this._listProperties.Add("Width");
			
						
			this._dicSetProperty.Add("bordercolor", new SetPropertyDelegate(this.SetBorderColorProperty));
			this._dicGetProperty.Add("bordercolor", new GetPropertyDelegate(this.GetBorderColorProperty));
			this._listProperties.Add("BorderColor");

			this._dicSetProperty.Add("borderwidth", new SetPropertyDelegate(this.SetBorderWidthProperty));
			this._dicGetProperty.Add("borderwidth", new GetPropertyDelegate(this.GetBorderWidthProperty));
			this._listProperties.Add("BorderWidth");

			
			//backgroundcolorenabled/backgroundcolor is the same as backgroundcolor
			this._dicSetProperty.Add("backgroundcolor", new SetPropertyDelegate(this.SetBackgroundColorProperty));
			// The "backgroundcolor" key is an alias with no entry of its own in the property list.
			this._dicGetProperty.Add("backgroundcolor", new GetPropertyDelegate(this.GetBackgroundColorProperty));
			
			this._dicSetProperty.Add("backgroundcolorenabled", new SetPropertyDelegate(this.SetBackgroundColorProperty));
			this._dicGetProperty.Add("backgroundcolorenabled", new GetPropertyDelegate(this.GetBackgroundColorProperty));
			this._listProperties.Add("BackgroundColorEnabled");
			
			// "disabledbackgroundcolor" is likewise an alias; only the BackgroundColorDisabled
			// name below is listed.
			this._dicSetProperty.Add("disabledbackgroundcolor", new SetPropertyDelegate(this.SetDisabledBackgroundColorProperty));
			this._dicGetProperty.Add("disabledbackgroundcolor", new GetPropertyDelegate(this.GetDisabledBackgroundColorProperty));

			this._dicSetProperty.Add("backgroundcolordisabled", new SetPropertyDelegate(this.SetDisabledBackgroundColorProperty));
			this._dicGetProperty.Add("backgroundcolordisabled", new GetPropertyDelegate(this.GetDisabledBackgroundColorProperty));
			this._listProperties.Add("BackgroundColorDisabled");
			
			//row layout features
			this._dicSetProperty.Add("rowheight", new SetPropertyDelegate(this.SetRowHeightProperty));
			// Each row property edits the row layout that matches the current element layout; see
			// SetRowHeightProperty.
			this._dicGetProperty.Add("rowheight", new GetPropertyDelegate(this.GetRowHeightProperty));
			this._listProperties.Add("RowHeight");
			
			this._dicSetProperty.Add("rowbackgroundcolor", new SetPropertyDelegate(this.SetRowBackgroundColorProperty));
			this._dicGetProperty.Add("rowbackgroundcolor", new GetPropertyDelegate(this.GetRowBackgroundColorProperty));
			this._listProperties.Add("RowBackgroundColor");			

			this._dicSetProperty.Add("rowselectedcolor", new SetPropertyDelegate(this.SetRowSelectedColorProperty));
			this._dicGetProperty.Add("rowselectedcolor", new GetPropertyDelegate(this.GetRowSelectedColorProperty));
			this._listProperties.Add("RowSelectedColor");			

			this._dicSetProperty.Add("rowdisabledcolor", new SetPropertyDelegate(this.SetRowDisabledColorProperty));
			this._dicGetProperty.Add("rowdisabledcolor", new GetPropertyDelegate(this.GetRowDisabledColorProperty));
			this._listProperties.Add("RowDisabledColor");			

			this._dicSetProperty.Add("rowtopgradientcolor", new SetPropertyDelegate(this.SetRowTopGradientColorProperty));
			this._dicGetProperty.Add("rowtopgradientcolor", new GetPropertyDelegate(this.GetRowTopGradientColorProperty));
			this._listProperties.Add("RowTopGradientColor");			

			this._dicSetProperty.Add("rowbottomgradientcolor", new SetPropertyDelegate(this.SetRowBottomGradientColorProperty));
			this._dicGetProperty.Add("rowbottomgradientcolor", new GetPropertyDelegate(this.GetRowBottomGradientColorProperty));
			this._listProperties.Add("RowBottomGradientColor");			

			this._dicSetProperty.Add("rowtopgradientrange", new SetPropertyDelegate(this.SetRowTopGradientRangeProperty));
			this._dicGetProperty.Add("rowtopgradientrange", new GetPropertyDelegate(this.GetRowTopGradientRangeProperty));
			this._listProperties.Add("RowTopGradientRange");			

			this._dicSetProperty.Add("rowbottomgradientrange", new SetPropertyDelegate(this.SetRowBottomGradientRangeProperty));
			this._dicGetProperty.Add("rowbottomgradientrange", new GetPropertyDelegate(this.GetRowBottomGradientRangeProperty));
			this._listProperties.Add("RowBottomGradientRange");			

			this._dicSetProperty.Add("rowseparatorcolor", new SetPropertyDelegate(this.SetRowSeparatorColorProperty));
			this._dicGetProperty.Add("rowseparatorcolor", new GetPropertyDelegate(this.GetRowSeparatorColorProperty));
			this._listProperties.Add("RowSeparatorColor");			

			this._dicSetProperty.Add("rowseparatorthickness", new SetPropertyDelegate(this.SetRowSeparatorThicknessProperty));
			this._dicGetProperty.Add("rowseparatorthickness", new GetPropertyDelegate(this.GetRowSeparatorThicknessProperty));
			this._listProperties.Add("RowSeparatorThickness");			

			this._dicSetProperty.Add("afterscan", new SetPropertyDelegate(this.SetAfterScanProperty));
			this._dicGetProperty.Add("afterscan", new GetPropertyDelegate(this.GetAfterScanProperty));
			this._listProperties.Add("AfterScan");

			this._dicSetProperty.Add("afterenter", new SetPropertyDelegate(this.SetAfterEnterProperty));
			this._dicGetProperty.Add("afterenter", new GetPropertyDelegate(this.GetAfterEnterProperty));
			this._listProperties.Add("AfterEnter");

			// Exchanged as a single character code; see SetBarcodeScannerProperty.
			this._dicSetProperty.Add("barcodescanner", new SetPropertyDelegate(this.SetBarcodeScannerProperty));
			this._dicGetProperty.Add("barcodescanner", new GetPropertyDelegate(this.GetBarcodeScannerProperty));
			this._listProperties.Add("BarcodeScanner");
			
			this._dicSetProperty.Add("usecustomizedsymbologies", new SetPropertyDelegate(this.SetUseCustomizedSymbologiesProperty));
			this._dicGetProperty.Add("usecustomizedsymbologies", new GetPropertyDelegate(this.GetUseCustomizedSymbologiesProperty));
			this._listProperties.Add("UseCustomizedSymbologies");
			
			this._dicSetProperty.Add("symbology", new SetPropertyDelegate(this.SetSymbologyProperty));
			this._dicGetProperty.Add("symbology", new GetPropertyDelegate(this.GetSymbologyProperty));
			this._listProperties.Add("Symbology");

			this._dicSetProperty.Add("defaultmode", new SetPropertyDelegate(this.SetDefaultModeProperty));
			this._dicGetProperty.Add("defaultmode", new GetPropertyDelegate(this.GetDefaultModeProperty));
			this._listProperties.Add("DefaultMode");

			this._dicSetProperty.Add("defaultresponse", new SetPropertyDelegate(this.SetDefaultResponseProperty));
			this._dicGetProperty.Add("defaultresponse", new GetPropertyDelegate(this.GetDefaultResponseProperty));
			this._listProperties.Add("DefaultResponse");
		}
		
		internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if(response != null)
			{
				// The control is updated before the base stores the value.
				response.Value = strValue;
			}
			
			return base.SetValueProperty(strElementName, strSubElementName, strValue);
		}
		
		internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListview_Control response = Control as ITInputListview_Control;
			if(response != null)
			{
				// ElementValue is refreshed from the control, so the base reports what is shown
				// now.
				ElementValue.RunningValue = response.Value;
			}
			return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
		}
		
		public override bool SetResponse(string[] saPromptElement, string strValue)
		{
			bool bRetValue = true;
			// Two parts address the element's own value.
			if(saPromptElement.Length == 2)
			{
				ITInputListview_Control response = Control as ITInputListview_Control;
				if(response != null)
				{
					response.Value = strValue;
				}
				bRetValue = base.SetResponse(saPromptElement, strValue); 
			}
			else if(saPromptElement.Length > 2)
			{
				// Example: parts [P, LV, Name] give the key "NAME", and [P, LV, Name, x] give
				// "NAME.X". A later write to the same key replaces the earlier one.
				if(_RunningOverrideScript)
				{
					string strLookup = saPromptElement[2].ToUpper();
					if(saPromptElement.Length > 3)
					{
						strLookup = strLookup + "." + saPromptElement[3].ToUpper();
					}
					_OverrideScriptValues[strLookup] = strValue;
				}
				else
				{
					ITInputListview_Control control = Control as ITInputListview_Control;
					if(control != null)
					{
						// Outside an override script, the column named by the third part is
						// written in the selected row.
						int index = ElementGetSelectedIndex();
						control.SetItemText(saPromptElement[2], index, strValue);
					}
				}
			}
			// With fewer than two parts nothing changes and true is returned.
			return bRetValue;
		}
		
		public override bool GetResponse(string[] saPromptElement, ref string strValue)
		{
			bool bRetValue = true;
			if(saPromptElement.Length == 2)
			{
				ITInputListview_Control response = Control as ITInputListview_Control;
				if(response != null)
				{
					// ElementValue is refreshed from the control before the base reads it.
					ElementValue.RunningValue = response.Value;
				}
				bRetValue = base.GetResponse(saPromptElement, ref strValue); 
			}
			else if(saPromptElement.Length > 2)
			{
				ITInputListview_Control control = Control as ITInputListview_Control;
				if(control != null)
				{
					// Reads the named column of the selected row. Without a control, strValue
					// keeps the value passed in.
					int index = ElementGetSelectedIndex();
					strValue = control.GetItemText(saPromptElement[2], index);
				}
			}

			return bRetValue;
		}
		
		//================================================
		//Get/Set handlers for each property supported
		//================================================

		internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			// The RGB string is converted to a color and the element repaints.
			this.BorderColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
			this.ForceRepaint();
			return true;
		}

		internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = NorsaTec.GlobalHelpers.ColorToRGBString(this.BorderColor.RunningValue);
			return true;
		}

		internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Width changes go through RecalculatePosition, which also repaints.
			this.BorderWidth.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
			this.RecalculatePosition();
			return true;
		}

		internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = this.BorderWidth.RunningValue.ToString();
			return true;
		}
		
		internal bool SetRowHeightProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Row properties edit the row layout whose name matches the current element layout's
			// design name. When none matches, nothing changes and true is still returned.
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				layout.RowHeight.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
				// Row height changes make the control recompute its rows.
				this.ChangeRowHeight();
			}
			return true;
		}

		internal bool GetRowHeightProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			// Without a matching layout, strValue keeps its incoming value.
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = layout.RowHeight.RunningValue.ToString();
			}
			return true;
		}

		internal bool SetRowBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				// Color changes only need a repaint.
				layout.BackgroundColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
				this.ForceRepaint();
			}
			return true;
		}

		internal bool GetRowBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = NorsaTec.GlobalHelpers.ColorToRGBString(layout.BackgroundColor.RunningValue);
			}
			return true;
		}
		
		internal bool SetRowSelectedColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				layout.SelectedColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
				this.ForceRepaint();
			}
			return true;
		}

		internal bool GetRowSelectedColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = NorsaTec.GlobalHelpers.ColorToRGBString(layout.SelectedColor.RunningValue);
			}
			return true;
		}
		
		internal bool SetRowDisabledColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				layout.DisabledColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
				this.ForceRepaint();
			}
			return true;
		}

		internal bool GetRowDisabledColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = NorsaTec.GlobalHelpers.ColorToRGBString(layout.DisabledColor.RunningValue);
			}
			return true;
		}
		
		internal bool SetRowTopGradientColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				layout.TopGradientColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
				this.ForceRepaint();
			}
			return true;
		}

		internal bool GetRowTopGradientColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = NorsaTec.GlobalHelpers.ColorToRGBString(layout.TopGradientColor.RunningValue);
			}
			return true;
		}
		
		internal bool SetRowBottomGradientColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				layout.BottomGradientColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
				this.ForceRepaint();
			}
			return true;
		}

		internal bool GetRowBottomGradientColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = NorsaTec.GlobalHelpers.ColorToRGBString(layout.BottomGradientColor.RunningValue);
			}
			return true;
		}
		
		internal bool SetRowTopGradientRangeProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				// Gradient ranges and separator thickness go through RecalculatePosition rather
				// than only a repaint.
				layout.GradientRangeTop.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
				this.RecalculatePosition();
			}
			return true;
		}

		internal bool GetRowTopGradientRangeProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = layout.GradientRangeTop.RunningValue.ToString();
			}
			return true;
		}
		
		internal bool SetRowBottomGradientRangeProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				layout.GradientRangeBottom.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
				this.RecalculatePosition();
			}
			return true;
		}

		internal bool GetRowBottomGradientRangeProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = layout.GradientRangeBottom.RunningValue.ToString();
			}
			return true;
		}
		
		internal bool SetRowSeparatorColorProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				layout.RowSeparatorColor.RunningValue = NorsaTec.GlobalHelpers.RGBStringToColor(strValue);
				this.ForceRepaint();
			}
			return true;
		}

		internal bool GetRowSeparatorColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = NorsaTec.GlobalHelpers.ColorToRGBString(layout.RowSeparatorColor.RunningValue);
			}
			return true;
		}

		internal bool SetRowSeparatorThicknessProperty(string strElementName, string strSubElementName, string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				// Thickness, like the gradient ranges, triggers a full position recalculation.
				layout.RowSeparatorThickness.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue);
				this.RecalculatePosition();
			}
			return true;
		}

		internal bool GetRowSeparatorThicknessProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			ITInputListviewRowLayout layout = listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
			if(layout != null)
			{
				strValue = layout.RowSeparatorThickness.RunningValue.ToString();
			}
			return true;
		}
				
		internal bool SetAfterScanProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Any integer is cast to the action enum as it is.
			this.AfterScanAction.RunningValue = (AfterActions)NorsaTec.GlobalHelpers.SafeInt(strValue);
			return true;
		}

		internal bool GetAfterScanProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ((int)this.AfterScanAction.RunningValue).ToString();
			return true;
		}

		internal bool SetAfterEnterProperty(string strElementName, string strSubElementName, string strValue)
		{
			this.AfterEnterAction.RunningValue = (AfterActions)NorsaTec.GlobalHelpers.SafeInt(strValue);
			return true;
		}

		internal bool GetAfterEnterProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ((int)this.AfterEnterAction.RunningValue).ToString();
			return true;
		}
		
		internal bool SetBarcodeScannerProperty(string strElementName, string strSubElementName, string strValue)
		{
            // Example: "c" or "C" selects Camera; any other string, including empty, selects
            // HardwareScanner.
            BarcodeScanners barcodeScanner = BarcodeScanners.HardwareScanner ;
			if (strValue.ToUpper() == "C")
                barcodeScanner = BarcodeScanners.Camera;
			       
            this.BarcodeScanner.RunningValue = barcodeScanner;
			return true;
		}

		internal bool GetBarcodeScannerProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			// The enum value is returned as a character, the counterpart of the setter's "C" test.
			strValue = ((char)this.BarcodeScanner.RunningValue).ToString();
			return true;
		}
		
		internal bool SetSymbologyProperty(string strElementName, string strSubElementName, string strValue)
		{
            // The integer is cast to the symbology enum unchanged; it takes effect at the next
            // focus, when symbologies are configured.
            this.Symbology.RunningValue = (SymbologyHelpersBase.Symbologies)NorsaTec.GlobalHelpers.SafeInt(strValue);
			return true;
		}

		internal bool GetSymbologyProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ((int)this.Symbology.RunningValue).ToString();
			return true;
		}
		
		internal bool SetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Any value that SafeInt turns into 0 gives false and everything else gives true. The
			// getter reports "1" or "0".
			SymbologyConfig.UseCustomizedSymbologies.RunningValue = NorsaTec.GlobalHelpers.SafeInt(strValue) == 0 ? false : true;
			return true;
		}

		internal bool GetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = SymbologyConfig.UseCustomizedSymbologies.RunningValue ? "1" : "0";
			return true;
		}

		internal bool SetDefaultModeProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Takes effect at the next Activate, which reads DefaultMode. ClientStartProgram
			// resets it to the design value at program start.
			DefaultMode.RunningValue = (DefaultModes)NorsaTec.GlobalHelpers.SafeInt(strValue);
			return true;
		}

		internal bool GetDefaultModeProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ((int)DefaultMode.RunningValue).ToString();
			return true;
		}

		internal bool SetDefaultResponseProperty(string strElementName, string strSubElementName, string strValue)
		{
			// Used by the next Activate in every default mode that falls back to the default
			// response.
			DefaultResponse.RunningValue = strValue;
			return true;
		}

		internal bool GetDefaultResponseProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = DefaultResponse.RunningValue;
			return true;
		}
	}
}
