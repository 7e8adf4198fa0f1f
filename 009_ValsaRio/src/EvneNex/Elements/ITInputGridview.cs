/*
 * Implements a grid-view input element for a prompt: it holds design-time and running values for
 * its properties, saves and loads them, and keeps its per-layout cell styles and per-field column
 * layouts matched to the parent prompt's layout names. At run time Activate evaluates the
 * properties, initialises the ITInputGridview_Control and fills it from a validation file, static
 * rows, collected data or an SQL query, then applies the default value. While the element has
 * focus it registers a barcode scanner whose scans become the control's value, and focus loss or
 * DestroyControl releases that scanner again. Scripts read and write the element through
 * name-keyed get/set delegates and through SetResponse/GetResponse. During a fill, SetResponse and
 * the fill loops share _OverrideScriptValues and _RunningOverrideScript, which redirect field
 * writes from a per-record override script into the row being built.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using EvneNex.Prompts;
using EvneNex.Layout;
using EvneNex.PromptLayout;
using EvneNex.ValidationFiles;
using EvneNex.Archiver;
using EvneNex.Elements;
using EvneNex.Symbology;
using PelmeRia.Elements;
using MfgBase;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using static EvneNex.ITProgramCore;
using System.Drawing;
using ValsaRio;

namespace EvneNex.Elements
{
	/// <summary>
	/// Each public ITPropertyType field carries a DesignValue from the saved program and a
	/// RunningValue that Activate, ClientStartProgram or the script setters change at run time.
	/// Most runtime work is handed to the ITInputGridview_Control held in Control, and nearly every
	/// method first checks that Control really is that type.
	/// </summary>
	public class ITInputGridview : ITInput
	{
        // Properties
        public StaticList StaticItemList = new StaticList();
        /// <summary>
        /// Validation-file names handed to the reader together with the SQL text in
        /// FillGridviewSQLQuery; SaveStart writes the list only when it holds at least one entry.
        /// </summary>
        public StringList SQLQueryValFiles = new StringList("SQLQueryValFiles");
        /// <summary>
        /// Written by SaveStart only when non-empty and read back by LoadSpecialObject when its
        /// node name turns up.
        /// </summary>
        public StringList SQLQueryFields = new StringList("SQLQueryFields");
        /// <summary>
        /// Field values set by the OverrideDisplayField script for the record being filled, keyed
        /// by the upper-cased field name (or "FIELD.SUB" for four-part names); SetResponse fills it
        /// and each fill loop copies it into the row and then clears it.
        /// </summary>
        private Dictionary<string,string> _OverrideScriptValues = new Dictionary<string,string>();

        /// <summary>
        /// Default 3; SaveLength reports this design value as the element's stored response length.
        /// </summary>
        public ITPropertyType<int> ResponseLen;
        /// <summary>
        /// When true, the first Activate does not fill the grid; Activate fills it again once
        /// _bHasActivated is set by an earlier activation.
        /// </summary>
        public ITPropertyType<bool> DoNotFillUntilRefresh;
        /// <summary>
        /// Decides in ElementGetFocusEvent whether a scanner is registered at all: only
        /// EitherKeyboardOrScanner and Scanner arm one.
        /// </summary>
        public ITPropertyType<InputSources> InputSource;
        /// <summary>
        /// Camera selects the ZXing scanner on focus; every other value selects the hardware
        /// scanner.
        /// </summary>
        public ITPropertyType<BarcodeScanners> BarcodeScanner;
        public ITPropertyType<SymbologyHelpersBase.Symbologies> Symbology;
        /// <summary>
        /// Per-symbology settings; evaluated and converted to a base list just before the active
        /// scanner is configured.
        /// </summary>
        public SymbologyConfigList SymbologyConfig;
        public ITPropertyType<int> BorderWidth;
        public ITPropertyType<Color> BorderColor;
        // No BackgroundColor for this element
        public ITInputGridviewCellLayoutList listCellLayouts;
        /// <summary>
        /// Picks the fill routine in FillGridview; that switch reads DesignValue, so script changes
        /// to the running value do not alter the source.
        /// </summary>
        public ITPropertyType<DataSources> DataSource;
        public ITPropertyType<string> ValidationFile;
        /// <summary>
        /// Name of the record field whose value becomes each row's item data, and the key
        /// UniqueDataOnly compares for duplicates.
        /// </summary>
        public ITPropertyType<string> ItemDataField;
        /// <summary>
        /// Column definitions; the position of a field in this list is the index of its text in
        /// each row's object array.
        /// </summary>
        public ITInputGridviewFieldList listFields;
        /// <summary>
        /// Record filter for the validation-file, collected-data and SQL readers; it is evaluated
        /// before a reader opens so filter scripts see current values.
        /// </summary>
        public ITValidationFileFilterList FilterList;
        public ITPropertyType<string> SQLQuery;
        /// <summary>
        /// Script run before each SQL fill; a non-empty result replaces SQLQuery entirely.
        /// </summary>
        public ITPropertyType<string> SQLQueryOverrideScript;
        /// <summary>
        /// Script run after the override; a non-empty result is appended to the query after one
        /// space.
        /// </summary>
        public ITPropertyType<string> SQLQueryAppendScript;
        /// <summary>
        /// When true, a record whose item data already matches a row in the control is skipped by
        /// the validation-file and collected-data fills.
        /// </summary>
        public ITPropertyType<bool> UniqueDataOnly;
        /// <summary>
        /// When true, each row is inserted at index 0, so records A, B, C read in that order show
        /// as C, B, A.
        /// </summary>
        public ITPropertyType<bool> FillReverse;
        /// <summary>
        /// Per-record script: a result that SafeInt turns into non-zero hides the record, and field
        /// values it sets through SetResponse replace that row's column text.
        /// </summary>
        public ITPropertyType<string> OverrideDisplayField;

        public ITInputGridviewField SelectedField = null;

        /// <summary>
        /// The scanner currently delivering scans to BarcodeScanEvent, or null while this element
        /// is not listening.
        /// </summary>
        private BarcodeScannerBase _CurrentBarcodeScanner = null;
        /// <summary>
        /// Set when a scan arrives so the focus event that follows does not re-pick the camera
        /// scanner; cleared at the end of ElementGetFocusEvent.
        /// </summary>
        private bool _IgnoreFocusForScan = false;
        /// <summary>
        /// True only while OverrideDisplayField is evaluated inside a fill loop; it switches
        /// SetResponse from editing the selected row to recording into _OverrideScriptValues.
        /// </summary>
        private bool _RunningOverrideScript = false;

        /// <summary>
        /// Standard Constructor - load the element properties.
        /// </summary>
        /// <param name="eType">Element type (enum).</param>
        /// <param name="prParent">The parent prompt.</param>
        internal ITInputGridview(ITElement.ElementTypes eType, ITPrompt prParent)
            : base(eType, prParent)
		{
            // Reads the property fields, so they must already exist when the constructor body
            // runs; the script name dispatch is registered after it.
            AddPropertiesToSaveList();
            CreatePropertyDispatch();
        }

        /// <summary>
        /// Creates every property object with its default value and a back reference to this
        /// element.
        /// </summary>
        protected override void InitializeMembers()
        {
            base.InitializeMembers();

            // Field list is built before the properties so it exists for anything later in
            // initialisation that touches columns.
            listFields = new ITInputGridviewFieldList(this);

            // Native properties are added to save file in order here.
            ResponseLen = new ITPropertyType<int>("ResponseLength", 3, this);
            DoNotFillUntilRefresh = new ITPropertyType<bool>("DoNotFillUntilRefresh", false, this);
            InputSource = new ITPropertyType<InputSources>("InputSource", InputSources.EitherKeyboardOrScanner, this);
            BarcodeScanner = new ITPropertyType<BarcodeScanners>("BarcodeScanner", BarcodeScanners.HardwareScanner, this);
            Symbology = new ITPropertyType<SymbologyHelpersBase.Symbologies>("Symbology", SymbologyHelpersBase.Symbologies.Any, this);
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

            // Starts empty; UpdateLayouts adds one cell layout per prompt layout name, and
            // LoadSpecialObject refills it from a saved program.
            listCellLayouts = new ITInputGridviewCellLayoutList(this);

			// Fresh empty filter; CopyElementData replaces it with a deep copy when an element is
			// copied.
			FilterList = new ITValidationFileFilterList();


            // "stock" properties
            if (SymbologyConfig == null)
            {
                // Kept when already assigned, so an existing symbology configuration is not
                // replaced by a new empty one.
                SymbologyConfig = new SymbologyConfigList(this);
            }
        }

        /// <summary>
        /// Adds this element's scalar properties after the base entries; the lists, filters and
        /// static rows are not in this list and are written by SaveStart instead.
        /// </summary>
        protected override void AddPropertiesToSaveList()
        {
            // Base entries go first, so base properties come ahead of these in the save list.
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
        /// Only FilterList gets an explicit deep copy here, so the copy and the original do not
        /// share filter objects afterwards.
        /// </summary>
        protected override void CopyElementData(ITElement old)
        {
            base.CopyElementData(old);
            // When old is not a gridview the as-cast yields null and only the base copy takes
            // place.
            ITInputGridview inpOld = old as ITInputGridview;
			if (inpOld != null)
			{
				// deep copy
				FilterList = new ITValidationFileFilterList(inpOld.FilterList);
			}
		}

        /// <summary>
        /// Writes the child objects after the base data; LoadSpecialObject recognises each one by
        /// its node name.
        /// </summary>
        internal override void SaveStart(ArchiverSave save)
        {
            base.SaveStart(save);

            listCellLayouts.Save(save);
            listFields.Save(save);
            FilterList.Save(save);
            StaticItemList.Save(save);
            // Empty SQL lists are not written, so loading a program that lacks these nodes leaves
            // both lists empty.
            if (SQLQueryValFiles.Count > 0)
            {
                SQLQueryValFiles.Save(save);
            }
            if (SQLQueryFields.Count > 0)
            {
                SQLQueryFields.Save(save);
            }
        }

        /// <summary>
        /// Returns true only when the node belongs to one of this element's child lists and that
        /// list's Load reports success; an unknown node name returns false.
        /// </summary>
        internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
        {
            bool bReturn = false;
            if (strNode == listCellLayouts.sLayoutListNode)
            {
                bReturn = listCellLayouts.Load(load, this);
            }
            else if (strNode == ITInputGridviewFieldList.sInputGridviewFieldListNode)
            {
                bReturn = listFields.Load(load, this);
            }
            else if (strNode == "ValidationFileFilterList")
            {
                bReturn = FilterList.Load(load);
            }
            else if (strNode == "StaticList")
            {
                bReturn = StaticItemList.Load(load);
            }
            else if (strNode == SQLQueryValFiles.sListNode)
            {
                bReturn = SQLQueryValFiles.Load(load);
            }
            else if (strNode == SQLQueryFields.sListNode)
            {
                bReturn = SQLQueryFields.Load(load);
            }
            return bReturn;
        }

		/// <summary>
		/// A fresh renderer is made for every designer draw and kept in ElementRenderer.
		/// </summary>
		public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
		{
            ElementRenderer = new LayoutRendererInputGridview();
            ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
        }

        /// <summary>
        /// Keeps listCellLayouts matched to listLayoutNames: layouts whose names are gone are
        /// dropped, missing names get a new layout, and then every field's layouts are synced the
        /// same way.
        /// </summary>
        public override void UpdateLayouts(List<string> listLayoutNames)
        {
            try
            {
                base.UpdateLayouts(listLayoutNames);
                // first, scan the current layouts and remove any that are no longer in the parent
                for (int n = listCellLayouts.Count - 1; n >= 0; --n)
                {
                    ITInputGridviewCellLayout layout = (ITInputGridviewCellLayout)listCellLayouts[n];
                    if (listLayoutNames.Contains(layout.LayoutName.DesignValue) == false && n < listCellLayouts.Count)
                    {
                        listCellLayouts.RemoveAt(n);
                    }
                }
                foreach (string strLayoutName in listLayoutNames)
                {
                    // Continuing the example, B has no layout, so one is made as a copy of entry 0
                    // (A) and renamed B, inheriting A's styling.
                    if (listCellLayouts.GetLayoutByName(strLayoutName) == null)
                    {
                        // create new
                        ITInputGridviewCellLayout newLayout;
                        if (listCellLayouts.Count > 0)
                        {
                            newLayout = new ITInputGridviewCellLayout((ITInputGridviewCellLayout)listCellLayouts[0], this);
                            newLayout.LayoutName.DesignValue = strLayoutName;
                        }
                        else
                        {
                            // With no layout to copy from, the new one is built from scratch under
                            // the requested name.
                            newLayout = new ITInputGridviewCellLayout(this, strLayoutName);
                        }
                        listCellLayouts.Add(newLayout);
                    }
                }

                // Field layouts are synced only after the cell layouts, with the same name list.
                UpdateFieldLayouts(listLayoutNames);
            }
            catch (Exception ex)
            {
                // Exceptions are logged and swallowed, so a failure part way through can leave the
                // layout lists partly synced.
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Call this when we need to update this prompt's child elements for a new layout,
        /// or when a new Field is added to the list.
        /// Loops through the list of child elements and copies the current Layout.
        /// For Inputs, this will also create a field layout element for each layout.
        /// </summary>
        /// <param name="listLayoutNames">List of layout names.</param>
        public void UpdateFieldLayouts(List<string> listLayoutNames)
        {
            // Same remove-then-add sync as UpdateLayouts, applied to each field's own layout list;
            // new field layouts are constructed with this gridview as their owner.
            try
            {
                foreach (ITInputGridviewField fld in listFields)
                {
                    // first, scan the current layouts and remove any that are no longer in the parent
                    for (int n = fld.listLayouts.Count - 1; n >= 0; --n)
                    {
                        ITInputGridviewFieldLayout layout = (ITInputGridviewFieldLayout)fld.listLayouts[n];
                        if (listLayoutNames.Contains(layout.LayoutName.DesignValue) == false && n < fld.listLayouts.Count)
                        {
                            fld.listLayouts.RemoveAt(n);
                        }
                    }
                    foreach (string strLayoutName in listLayoutNames)
                    {
                        if (fld.listLayouts.GetLayoutByName(strLayoutName) == null)
                        {
                            // create new
                            ITInputGridviewFieldLayout newLayout;
                            if (fld.listLayouts.Count > 0)
                            {
                                // A new field layout copies the field's first existing layout and
                                // takes the new name, so all layouts of one field start out alike.
                                newLayout = new ITInputGridviewFieldLayout((ITInputGridviewFieldLayout)fld.listLayouts[0], this);
                                newLayout.LayoutName.DesignValue = strLayoutName;
                            }
                            else
                            {
                                newLayout = new ITInputGridviewFieldLayout(this, strLayoutName);
                            }
                            fld.listLayouts.Add(newLayout);
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Renames a layout in every field and in the cell layout list; any list that has no layout
        /// under the old name is left untouched.
        /// </summary>
        public override void ReplaceChildLayoutName(string strOldLayoutName, string strNewLayoutName)
        {
            try
            {
                foreach (ITInputGridviewField fld in listFields)
                {
                    ITInputGridviewFieldLayout fieldLayout = fld.listLayouts.GetLayoutByName(strOldLayoutName) as ITInputGridviewFieldLayout;
                    if (fieldLayout != null)
                    {
                        fieldLayout.LayoutName.DesignValue = strNewLayoutName;
                    }
                }
                ITInputGridviewCellLayout layout = listCellLayouts.GetLayoutByName(strOldLayoutName) as ITInputGridviewCellLayout;
                if (layout != null)
                {
                    layout.LayoutName.DesignValue = strNewLayoutName;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// New gridviews are placed at (5,5) with a 130 by 130 size in design units.
        /// </summary>
        protected override void DefaultElementSize(ITElementLayout layout)
        {
            layout.Left.DesignValue = 5;
            layout.Top.DesignValue = 5;
            layout.Height.DesignValue = 130;
            layout.Width.DesignValue = 130;
        }

        /// <summary>
        /// Searches the knows scripts for this element and its children.
        /// </summary>
        /// <param name="listMatches">List of FindProperty objects we should append to.</param>
        /// <param name="strSearchTextUppercase">The text to search for.  If null, this function only adds the default properties to the list.</param>
        public override void SearchScriptsForText(List<FindProperty> listMatches, string strSearchTextUppercase)
        {
            // Adds matches from the base, the cell layouts, the fields and the filter list to the
            // same listMatches.
            base.SearchScriptsForText(listMatches, strSearchTextUppercase);
            listCellLayouts.SearchScriptsForText(listMatches, strSearchTextUppercase);
            listFields.SearchScriptsForText(listMatches, strSearchTextUppercase);
            // Filter matches are labelled with "PromptName.ElementName" so they can be traced back
            // to this element.
            FilterList.SearchScriptsForText(Parent.PromptName.DesignValue + "." + ElementName.DesignValue, listMatches, strSearchTextUppercase);
        }

        /// <summary>
        /// Copy the style of this element to another, based on the idea that we put the new element
        /// into an array with this element, and currently have elSource selected.
        /// </summary>
        /// <param name="elSource">The element we should copy from.</param>
        internal override void CopyStyleFrom(ITElement elSource)
        {
            // Copies the border settings and, for every prompt layout of this element's parent, 20
            // cell-style values from a matching source cell layout; BackgroundImage is not among
            // them.
            try
            {
                base.CopyStyleFrom(elSource);
                ITInputGridview equal = elSource as ITInputGridview;
                if (equal != null)
                {
                    BorderWidth.DesignValue = equal.BorderWidth.DesignValue;
                    BorderColor.DesignValue = equal.BorderColor.DesignValue;

                    foreach (ITPromptLayout pLayout in Parent.listPromptLayouts)
                    {
                        // Looks up this element's cell layout under the prompt layout's name,
                        // falling back to the first cell layout when none has that name.
                        ITInputGridviewCellLayout cLayout = listCellLayouts.GetLayoutByName(pLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
                        if (cLayout == null)
                        {
                            // Not found, use the default.
                            cLayout = listCellLayouts[0] as ITInputGridviewCellLayout;
                        }
                        if (cLayout != null)
                        {
                            ITInputGridviewCellLayout cLayoutEqual = null;
                            // With a single source cell layout it serves every target layout
                            // regardless of names or sizes.
                            if (equal.listCellLayouts.Count == 1)
                            {
                                // Only 1 layout in the source element, use it.
                                cLayoutEqual = equal.listCellLayouts[0] as ITInputGridviewCellLayout;
                            }
                            else
                            {
                                // Attempt to find one that matches
                                foreach (ITPromptLayout equalPLayout in elSource.Parent.listPromptLayouts)
                                {
                                    // A source prompt layout of the same width and height is
                                    // needed, but the lookup then uses the target layout's name;
                                    // target "Main" 240x320 and source "Alt" 240x320 fetch the
                                    // source cell layout named "Main", and none means nothing is
                                    // copied.
                                    if (equalPLayout.LayoutSize.DesignValue.Width == pLayout.LayoutSize.DesignValue.Width
                                        && equalPLayout.LayoutSize.DesignValue.Height == pLayout.LayoutSize.DesignValue.Height)
                                    {
                                        cLayoutEqual = equal.listCellLayouts.GetLayoutByName(pLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
                                        break;
                                    }
                                }
                            }
                            // Both sides must be present; when no match was found this layout
                            // keeps its own style.
                            if (cLayout != null && cLayoutEqual != null)
                            {
                                cLayout.BackgroundColor.DesignValue = cLayoutEqual.BackgroundColor.DesignValue;
                                cLayout.BottomGradientColor.DesignValue = cLayoutEqual.BottomGradientColor.DesignValue;
                                cLayout.CellBorderColor.DesignValue = cLayoutEqual.CellBorderColor.DesignValue;
                                cLayout.CellBorderThickness.DesignValue = cLayoutEqual.CellBorderThickness.DesignValue;
                                cLayout.CellHeight.DesignValue = cLayoutEqual.CellHeight.DesignValue;
                                cLayout.CellSpacingHorizontal.DesignValue = cLayoutEqual.CellSpacingHorizontal.DesignValue;
                                cLayout.CellSpacingVertical.DesignValue = cLayoutEqual.CellSpacingVertical.DesignValue;
                                cLayout.CellWidth.DesignValue = cLayoutEqual.CellWidth.DesignValue;
                                cLayout.DisabledColor.DesignValue = cLayoutEqual.DisabledColor.DesignValue;
                                cLayout.FontBold.DesignValue = cLayoutEqual.FontBold.DesignValue;
                                cLayout.FontHeight.DesignValue = cLayoutEqual.FontHeight.DesignValue;
                                cLayout.FontItalic.DesignValue = cLayoutEqual.FontItalic.DesignValue;
                                cLayout.FontName.DesignValue = cLayoutEqual.FontName.DesignValue;
                                cLayout.FontStrikeout.DesignValue = cLayoutEqual.FontStrikeout.DesignValue;
                                cLayout.FontUnderline.DesignValue = cLayoutEqual.FontUnderline.DesignValue;
                                cLayout.FontWidth.DesignValue = cLayoutEqual.FontWidth.DesignValue;
                                cLayout.GradientRangeBottom.DesignValue = cLayoutEqual.GradientRangeBottom.DesignValue;
                                cLayout.GradientRangeTop.DesignValue = cLayoutEqual.GradientRangeTop.DesignValue;
                                cLayout.SelectedColor.DesignValue = cLayoutEqual.SelectedColor.DesignValue;
                                cLayout.TopGradientColor.DesignValue = cLayoutEqual.TopGradientColor.DesignValue;
                            }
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
        /// One entry per field in list order: FieldName when the field is bound to a data field,
        /// otherwise its FixedText design text, so a bound "Code" and a fixed "Qty:" give {"Code",
        /// "Qty:"}.
        /// </summary>
        public override List<string> GetFieldNames()
        {
            List<string> fieldNames = new List<string>();
            foreach (ITInputGridviewField fld in listFields)
            {
                if (fld.UseValFileField.DesignValue == true)
                {
                    fieldNames.Add(fld.FieldName.DesignValue);
                }
                else
                {
                    fieldNames.Add(fld.FixedText.DesignValue);
                }
            }
            return fieldNames;
        }

        /// <summary>
        /// Stored response length is the design value of ResponseLength, default 3.
        /// </summary>
        internal override int SaveLength()
        {
            return ResponseLen.DesignValue;
        }

        /// <summary>
        /// Destroy this element - done just before a new program is loaded.
        /// Used to clear out any each-program objects that might exist.
        /// </summary>
        public override void DestroyControl()
        {
            // Disables the scanner and unhooks BarcodeScanEvent before clearing the reference, so
            // no further scan is routed to this element.
            if (_CurrentBarcodeScanner != null)
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
                _CurrentBarcodeScanner = null;
            }
            // Call the base last, the base clears out the client controls.
            base.DestroyControl();
		}

        /// <summary>
        /// At program start these six properties take their design values as running values,
        /// undoing script changes from an earlier run; the others are evaluated in Activate.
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
        /// Everything from property evaluation to the default value happens only when the control
        /// is a gridview control; positioning, control state and the activation flag are set in
        /// every case.
        /// </summary>
        internal override void Activate()
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                base.Activate();
                // Evaluate values first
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

                // These two go through the script-only evaluation, so their running values are
                // otherwise left as ClientStartProgram or the property setters left them.
                DefaultMode.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                DefaultResponse.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);

                // Cell layouts are activated before Initialize so the control starts with the
                // evaluated cell styling.
                listCellLayouts.Activate(_Parent.Program, _Parent);

                // Create the client child and copy settings to it
                ctlGridview.Initialize();
                // Example: with DoNotFillUntilRefresh true, the first Activate sees _bHasActivated
                // false and skips the fill; a later Activate fills because the flag is now true.
                if (DoNotFillUntilRefresh.RunningValue == false || _bHasActivated)
                {
                    FillGridview();
                }

                // The value is chosen after the fill, so any item list the fill built is already
                // in place when it is applied; unknown modes fall through to the designed default.
                switch (DefaultMode.RunningValue)
                {
                    case DefaultModes.UseDefaultResponse:
                    default:
                        {
                            // Use the designed Default
                            ctlGridview.Value = DefaultResponse.RunningValue;
                            ElementValue.RunningValue = DefaultResponse.RunningValue;
                            break;
                        }
                    case DefaultModes.DefaultToLast:
                        {
                            // Restores the response saved last time for this element into both the
                            // control and ElementValue.
                            ctlGridview.Value = LastSavedResponse;
                            ElementValue.RunningValue = LastSavedResponse;
                            break;
                        }
                    // Only applies when the parent is a multi-prompt; for any other parent neither
                    // the control nor ElementValue is changed.
                    case DefaultModes.DefaultToPending:
                        {
                            // if root prompt
                            ITMultiPrompt multiP = _Parent as ITMultiPrompt;
                            if (multiP != null)
                            {
                                // Keeps the pending value if the multi-prompt has initialised
                                // since its last save; otherwise both are cleared to an empty
                                // string.
                                if (multiP.HasInitializedSinceSave)
                                {
                                    ctlGridview.Value = ElementValue.RunningValue;
                                }
                                else
                                {
                                    ctlGridview.Value = "";
                                    ElementValue.RunningValue = "";
                                }
                            }
                            break;
                        }
                    // Pending value first, then the last saved response if one was set, then the
                    // designed default; again only for a multi-prompt parent.
                    case DefaultModes.PendingOrLast:
                        {
                            // if root prompt
                            ITMultiPrompt multiP2 = _Parent as ITMultiPrompt;
                            if (multiP2 != null)
                            {
                                if (multiP2.HasInitializedSinceSave)
                                {
                                    ctlGridview.Value = ElementValue.RunningValue;
                                }
                                else if (LastValueSet)
                                {
                                    ctlGridview.Value = LastSavedResponse;
                                    ElementValue.RunningValue = LastSavedResponse;
                                }
                                else
                                {
                                    ctlGridview.Value = DefaultResponse.RunningValue;
                                    ElementValue.RunningValue = DefaultResponse.RunningValue;
                                }
                            }
                            break;
                        }
                }
            }

            RecalculatePosition();
            SetControlState();

            // Marks the element as activated so later Activate calls may fill despite
            // DoNotFillUntilRefresh.
            _bHasActivated = true;
        }

        /// <summary>
        /// Pushes the running hidden and disabled flags to the control, then lets SetAcceptFocus
        /// update focus acceptance.
        /// </summary>
        internal override void SetControlState()
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.SetEnabled(!ElementDisabled.RunningValue);
                ctlGridview.SetVisible(!ElementHidden.RunningValue);
                SetAcceptFocus();
            }
        }

        internal override void ElementShow(bool bShow)
        {
            // Running flag changes first so SetControlState reads the new value, then a repaint
            // shows it.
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
        /// Clears the item list only; the control's Value and ElementValue are not changed.
        /// </summary>
        internal override void ElementClear()
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.ClearItemList();
            }
        }

        /// <summary>
        /// Returns 0 when there is no gridview control.
        /// </summary>
        internal override int ElementGetCount()
        {
            int iReturn = 0;
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                iReturn = ctlGridview.Count;
            }
            return iReturn;
        }

        internal override void ElementSetSelectedIndex(int iSelectedIndex)
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.SetSelectedIndex(iSelectedIndex);
            }
        }

        /// <summary>
        /// Returns 0 without a control, the same value as the first row's index.
        /// </summary>
        internal override int ElementGetSelectedIndex()
        {
            int iReturn = 0;
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                iReturn = ctlGridview.GetSelectedIndex();
            }
            return iReturn;
        }

        /// <summary>
        /// Returns 0 without a control; otherwise whatever the control's data search returns.
        /// </summary>
        internal override int ElementFindIndexByData(string strItemData)
        {
            int iReturn = 0;
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                iReturn = ctlGridview.FindIndexByData(strItemData);
            }
            return iReturn;
        }

		/// <summary>
		/// strElementName carries a field name that ParseFieldNameFromElementName extracts, so the
		/// text search covers that column only.
		/// </summary>
		internal override int ElementFindIndexByText(string strElementName, string strText)
		{
            int iReturn = 0;
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                string strFld = ParseFieldNameFromElementName(strElementName);
                iReturn = ctlGridview.FindIndexByText(strFld, strText);
            }
			return iReturn;
		}

        /// <summary>
        /// Returns an empty string without a control.
        /// </summary>
        internal override string ElementGetItemData(int iIndex)
        {
            string strReturn = "";
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                strReturn = ctlGridview.GetItemData(iIndex);
            }
            return strReturn;
        }

        /// <summary>
        /// Reads the text of one column, chosen by the field parsed from strElementName, at the
        /// given row.
        /// </summary>
        internal override string ElementGetItemText(string strElementName, int iIndex)
        {
            string strReturn = "";
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                string strFld = ParseFieldNameFromElementName(strElementName);
                strReturn = ctlGridview.GetItemText(strFld, iIndex);
            }
            return strReturn;
        }

        internal override void ElementSetItemData(int iIndex, string strData)
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.SetItemData(iIndex, strData);
            }
        }

        /// <summary>
        /// Writes text into one column of one row; the column comes from the parsed element name.
        /// </summary>
        internal override void ElementSetItemText(string strElementName, int iIndex, string strText)
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                string strFld = ParseFieldNameFromElementName(strElementName);
                ctlGridview.SetItemText(strFld, iIndex, strText);
            }
        }

        /// <summary>
        /// Returns -1 when there is no control, unlike the other item methods here, which return 0;
        /// otherwise the control's AddItem result.
        /// </summary>
        internal override int ElementAddItem(string strElementName, string strText, string strData)
        {
            int iReturn = -1;
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                iReturn = ctlGridview.AddItem(strText, strData);
            }
            return iReturn;
        }

        internal override int ElementInsertItem(string strElementName, int iIndex, string strText, string strData)
        {
            int iReturn = 0;
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                iReturn = ctlGridview.InsertItem(iIndex, strText, strData);
            }
            return iReturn;
        }

        internal override int ElementDeleteItem(string strElementName, int iIndex)
        {
            int iReturn = 0;
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                iReturn = ctlGridview.DeleteItem(iIndex);
            }
            return iReturn;
        }

        /// <summary>
        /// Colours one cell of the named field in row iCell with separate text and background
        /// colours.
        /// </summary>
        internal override void ElementSetGridCellColor(string strElementName, int iCell, string strField, Color cTextColor, Color cBackgroundColor)
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.SetGridCellColor(iCell, strField, cTextColor, cBackgroundColor);
            }
        }

        /// <summary>
        /// Sets a row's background, and its selected-state background, which is passed to the
        /// control as an object.
        /// </summary>
        internal override void ElementSetGridRowBackgroundColor(string strElementName, int iCell, Color cBackgroundColor, object cBackgroundSelectedColor)
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.SetGridRowBackgroundColor(iCell, cBackgroundColor, cBackgroundSelectedColor);
            }
        }

         /// <summary>
         /// Selecting a value means selecting that row index, and only when the control is a
         /// gridview.
         /// </summary>
         internal override void ElementSelect(int iValue)
        {
            if (Control is ITInputGridview_Control)
            {
                ElementSetSelectedIndex(iValue);
            }
        }

        internal override void ElementSetFocus()
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.Focus();
            }
        }

        /// <summary>
        /// Notifies the control that it has focus and, when the input source allows scanning, arms
        /// a scanner so scans flow to BarcodeScanEvent until focus is lost.
        /// </summary>
        internal override void ElementGetFocusEvent()
        {
            base.ElementGetFocusEvent();
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.ControlGotFocus();
            }

            // Register the scan event for this field.
            if (InputSource.RunningValue == InputSources.EitherKeyboardOrScanner
                || InputSource.RunningValue == InputSources.Scanner)
            {
                // Setup the event
                switch (BarcodeScanner.RunningValue)
                {
                    default:
                        {
                            // Any scanner setting other than Camera uses the hardware scanner.
                            _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.HardwareScanner;
                            break;
                        }
                    case BarcodeScanners.Camera:
                        {
                            // Right after a scan the camera is not picked again, so the refocus
                            // that follows a scan does not reopen it; the field keeps whatever
                            // scanner it already held.
                            if (_IgnoreFocusForScan == false)
                            {
                                _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
                            }
                            break;
                        }
                }
                if (_CurrentBarcodeScanner != null)
                {
                    // Symbology settings are evaluated before conversion so scripted settings
                    // reach the scan engine.
                    SymbologyConfig.EvaluateProperties(_Parent.Program, _Parent);
                    // Setup event first.
                    _CurrentBarcodeScanner.RegisterScanEvent(BarcodeScanEvent);
                    SymbologySettingsBaseList settings = SymbologyConfig.ConvertToBaseList();
                    _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, settings);
                    _CurrentBarcodeScanner.EnableScanner(true);
                }
            }

            // The flag lasts for one focus event only, so the next real focus arms the camera
            // normally.
            if (_IgnoreFocusForScan == true)
            {
                _IgnoreFocusForScan = false;
            }
        }

        /// <summary>
        /// Switches this element to the camera scanner on demand: focus moves to the control, a
        /// hardware scanner in use is stopped and unhooked, and the ZXing scanner is hooked,
        /// configured and activated.
        /// </summary>
        internal override void ElementBarcodeScanCamera()
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.Focus();
            }
            // Stop and clear any existing enabled scanners.
            if (_CurrentBarcodeScanner != null && _CurrentBarcodeScanner.Equals(ITHardwareBase.GlobalHardware.HardwareScanner))
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
            }
            _CurrentBarcodeScanner = ITHardwareBase.GlobalHardware.ZXingScanner;
            // Setup event first.
            _CurrentBarcodeScanner.RegisterScanEvent(BarcodeScanEvent);
            SymbologySettingsBaseList settings = SymbologyConfig.ConvertToBaseList();
            _CurrentBarcodeScanner.ConfigureScanEngineSymbologies(Symbology.RunningValue, settings);
            _CurrentBarcodeScanner.ActivateScanner();
        }

        /// <summary>
        /// Handles one scan: records source, symbology number and barcode in the global hardware
        /// state, sets the control's value and, if BarcodeScanned reports true, restarts the
        /// scanner for the next scan.
        /// </summary>
        private void BarcodeScanEvent(BarcodeScannerBase.ScanEventArgs e)
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                // Set before the value changes so a focus event caused by the scan does not pick
                // the camera scanner again.
                _IgnoreFocusForScan = true;
                ITHardwareBase.GlobalHardware.LastSource = "S"; // ok to hard code the string, this is actually in the expected API - scripts might use it!
                // The symbology is stored as its enum number in text form, e.g. a value of 3
                // becomes "3".
                ITHardwareBase.GlobalHardware.LastSymbology = ((int)e.Symbology).ToString();
                ITHardwareBase.GlobalHardware.LastScan = e.Barcode;
                ctlGridview.Value = e.Barcode;
                if (BarcodeScanned())
                {
                   if (_CurrentBarcodeScanner != null)
                    {
                        _CurrentBarcodeScanner.RestartScanner();
                    }
                }
            }
        }

        /// <summary>
        /// Notifies the control, then disables and unhooks the scanner so only the focused element
        /// receives scans.
        /// </summary>
        internal override void ElementLoseFocusEvent()
        {
            base.ElementLoseFocusEvent();
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.ControlLostFocus();
            }

            // Shut down this element from scanning any barcodes
            if (_CurrentBarcodeScanner != null)
            {
                _CurrentBarcodeScanner.EnableScanner(false);
                _CurrentBarcodeScanner.RemoveScanEvent();
                _CurrentBarcodeScanner = null;
            }
        }

        /// <summary>
        /// Only tells the control it has focus; unlike ElementGetFocusEvent, no scanner is armed
        /// here.
        /// </summary>
        internal override void MultiSetFocus()
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.ControlGotFocus();
            }
        }


        /// <summary>
        /// Copies the control's text into ElementValue, then fails only when the text is empty and
        /// AllowBlank, evaluated first if scripted, is false.
        /// </summary>
        internal override bool PostInPromptScripts(out string strValidationErrorMessage)
        {
            bool bValid = true;
            strValidationErrorMessage = "";

            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                string strText = ctlGridview.Value;
                ElementValue.RunningValue = strText;
                AllowBlank.EvaluatePropertyIfScriptOnly(_Parent.Program, _Parent);
                if (strText.Length == 0 && ! AllowBlank.RunningValue)
                {
                    // The blank-value message comes from the language file in the client's
                    // language and is also sent to the client debugger with the prompt and element
                    // names.
                    strValidationErrorMessage = LanguageFile.GetLanguageString(_Parent.Program, LanguageFile.LanguageStrings.MustNotBeBlank, ITHardwareBase.GlobalHardware.ClientLanguage);
                    _Parent.Program.ClientDebuggerMessage(_Parent.PromptName.DesignValue + "." + ElementName.DesignValue + " : Validation Failed - AllowBlank - Message: " + strValidationErrorMessage);
                    bValid = false;
                }
            }

            return bValid;
        }

        /// <summary>
        /// Painting is handed to the control, and skipped while the element is hidden.
        /// </summary>
        internal override void DirectPaint(object PaintObject)
        {
            // Only draw this puppy if we're not hidden
            if (ElementHidden.RunningValue == false)
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    ctlGridview.DrawElement(PaintObject);
                }
            }
        }

        /// <summary>
        /// Does nothing without a control; otherwise the control repaints itself.
        /// </summary>
        internal override void ForceRepaint()
        {
            if (Control != null)
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    ctlGridview.ForceRepaint();
                }
            }
        }

        internal override void BeforeRepositionElement()
        {
            ForceRepaint();
        }

        /// <summary>
        /// Recomputes layout and position from the current layout and scale, then repaints.
        /// </summary>
        internal override void RepositionElement()
        {
            RecalculatePosition();
            ForceRepaint();
        }

        /// <summary>
        /// Restores the item list saved by SaveCurrentValue from the converted program path with
        /// ".state" appended, keyed by prompt and element name, then reinitialises the control.
        /// </summary>
        internal override void ElementRecreated()
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                string strFile = _Parent.Program.ConvertPathToITBPath(_Parent.Program.sProgramFileName, true) + ".state";
                ctlGridview.RestoreItemList(strFile, _Parent.PromptName.DesignValue, ElementName.DesignValue);

                ctlGridview.Initialize();
            }
            RecalculatePosition();
            ForceRepaint();
        }

        /// <summary>
        /// Applies the current layout and scale to the control, then sets its bounds from Left,
        /// Top, Width and Height scaled by X or Y; errors are logged and swallowed.
        /// </summary>
        internal override void RecalculatePosition()
        {
            try
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    ctlGridview.ChangeLayout(_CurrentLayout, _CurrentScaleFactor);
                    ctlGridview.SetPosition(
                        _CurrentScaleFactor.ScaleX(_CurrentLayout.Left.RunningValue),
                        _CurrentScaleFactor.ScaleY(_CurrentLayout.Top.RunningValue),
                        _CurrentScaleFactor.ScaleX(_CurrentLayout.Width.RunningValue),
                        _CurrentScaleFactor.ScaleY(_CurrentLayout.Height.RunningValue));
                    ForceRepaint();
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// The control takes width first while this method takes height first, so
        /// ChangeCellSize(40, 100) calls the control with (100, 40).
        /// </summary>
        public void ChangeCellSize(int CellHeight, int CellWidth)
        {
            try
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    ctlGridview.ChangeCellSize(CellWidth, CellHeight);
                    ForceRepaint();
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Arguments are swapped the same way: vertical then horizontal here, horizontal then
        /// vertical for the control.
        /// </summary>
        public void ChangeCellSpacing(int CellSpacingVertical, int CellSpacingHorizontal)
        {
            try
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    ctlGridview.ChangeCellSpacing(CellSpacingHorizontal, CellSpacingVertical);
                    ForceRepaint();
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }
        /// <summary>
        /// Routes to one fill routine by the design-time data source; a value outside these four
        /// cases neither clears nor fills the grid.
        /// </summary>
        private void FillGridview()
        {
            switch (DataSource.DesignValue)
            {
                case DataSources.ValidationFile:
                    {
                        FillGridviewValidationFile();
                        break;
                    }
                case DataSources.Static:
                    {
                        FillGridviewStatic();
                        break;
                    }
                case DataSources.CollectedData:
                    {
                        FillGridviewCollected();
                        break;
                    }
                case DataSources.SQLQuery:
                    {
                        FillGridviewSQLQuery();
                        break;
                    }
            }
        }

        /// <summary>
        /// Clears the grid, then reads each filtered record of the validation file named by
        /// ValidationFile's running value and adds one row per record that passes UniqueDataOnly
        /// and the override script.
        /// </summary>
        private void FillGridviewValidationFile()
        {
            try
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    // Start with a clean list
                    ctlGridview.ClearItemList();
                    // An unknown validation file name leaves the grid empty after the clear.
                    ITValidationFile valInfo = _Parent.Program.listValFiles.GetValidationFileByName(ValidationFile.RunningValue);
                    if (valInfo != null)
                    {
                        // Evaluate properties must come before open!
                        FilterList.EvaluateProperties(_Parent.Program, _Parent);
                        // Fields are activated before reading so their running values, such as
                        // UseValFileField, are current for every record.
                        listFields.Activate(Parent.Program, _Parent, null);

                        // Read through the file, adding choices to the dropdown
                        ValidationFileReaderSQLite reader = new ValidationFileReaderSQLite(valInfo, FilterList);
                        if (reader != null)
                        {
                            // The running file name is converted to a local program path before
                            // opening.
                            string sLocalFilePath = _Parent.Program.ConvertPathToITBPath(ValidationFile.RunningValue, true);
                            reader.OpenFile(sLocalFilePath);
                            try
                            {
                                // The reader advances from -1 through ref lRecord; the loop ends
                                // when ReadNextRecord returns false.
                                long lRecord = -1;
                                while (reader.ReadNextRecord(ref lRecord))
                                {
                                    object[] aryFieldText = new object[listFields.Count];
                                    // Item data comes from the record field named by
                                    // ItemDataField; SafeString converts the raw field value to a
                                    // string.
                                    string strItemData = GlobalHelpers.SafeString(reader.GetFieldValue(ItemDataField.DesignValue));

                                    bool bFilter = true;
                                    // Compares against rows already added, so with data A, B, A
                                    // the second A is skipped whether rows are appended or
                                    // inserted at the top.
                                    if (UniqueDataOnly.RunningValue && ctlGridview.FindIndexByData(strItemData) >= 0)
                                    {
                                        bFilter = false;
                                    }

                                    if (bFilter)
                                    {
                                        int iText = 0;
                                        foreach (ITInputGridviewField fld in listFields)
                                        {
                                            // Bound fields copy the record's value; others
                                            // evaluate FixedText against this record's reader, so
                                            // their script can read the current row.
                                            if (fld.UseValFileField.RunningValue)
                                            {
                                                aryFieldText[iText] = reader.GetFieldValue(fld.FieldName.DesignValue);
                                            }
                                            else
                                            {
                                                fld.FixedText.EvaluateProperty(_Parent.Program, _Parent, reader);
                                                aryFieldText[iText] = fld.FixedText.RunningValue;
                                            }
                                            iText++;
                                        }
                                    }
                                    if (bFilter)
                                    {
                                        // With a script present, the flag routes its SetResponse
                                        // calls into _OverrideScriptValues; a non-zero result such
                                        // as "1" drops the record, while "0" or empty keeps it.
                                        if (OverrideDisplayField.HasScript())
                                        {
                                            _RunningOverrideScript = true;
                                            OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent, reader);
                                            if (GlobalHelpers.SafeInt(OverrideDisplayField.RunningValue) != 0)
                                            {
                                                bFilter = false;
                                            }
                                            // Each override key is matched to a field index, and
                                            // its value replaces the text at that index in this
                                            // row.
                                            foreach (KeyValuePair<string, string> kv in _OverrideScriptValues)
                                            {
                                                int iField = listFields.GetIndexOfField(kv.Key);
                                                if (iField >= 0 && iField <= aryFieldText.Length)
                                                {
                                                    aryFieldText[iField] = kv.Value;
                                                }
                                            }
                                            // Flag and dictionary are reset per record so one
                                            // record's overrides do not carry into the next.
                                            _RunningOverrideScript = false;
                                            _OverrideScriptValues.Clear();
                                        }
                                        if (bFilter)
                                        {
                                            if (FillReverse.DesignValue)
                                            {
                                                ctlGridview.InsertGridviewItem(0, strItemData, aryFieldText);
                                            }
                                            else
                                            {
                                                ctlGridview.CreateGridViewItem(strItemData, aryFieldText);
                                            }
                                        }
                                    }                           
                                }
                            }
                            catch (Exception ex)
                            {
                                ErrorLogging.LogException(ex);
                            }
                            reader.CloseFile();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Clears the grid and adds one row per static item, in list order, with no UniqueDataOnly
        /// check, override script or reverse insertion on this path.
        /// </summary>
        private void FillGridviewStatic()
        {
            try
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    // Start with a clean list
                    ctlGridview.ClearItemList();
                    listFields.Activate(Parent.Program, Parent, null);
                    for (int n = 0; n < StaticItemList.Count; ++n)
                    {
                        // This array is sized by listFields.Count, and listFields is walked
                        // with its own counter.
                        object[] aryFieldText = new object[listFields.Count];
                        StaticListItem staticItem = StaticItemList.GetListItemAt(n);
                        // A dictionary reader is built for each row from the static list's field
                        // names and that row's values, so bound fields and FixedText scripts read
                        // static rows just as they read file records.
                        ValidationFileReaderDictionary fakeReader = new ValidationFileReaderDictionary(null, null);
                        for (int i = 0; i < StaticItemList.FieldCount; i++)
                        {
                            // Example: static fields {Code, Desc} and row {"A1", "Apple"} give a
                            // reader where Desc yields "Apple".
                            fakeReader.SetFieldValue(StaticItemList.GetFieldAt(i), staticItem.GetFieldAt(i));
                        }

                        int iText = 0;
                        foreach (ITInputGridviewField field in listFields)
                        {
                            if (field.UseValFileField.RunningValue)
                            {
                                aryFieldText[iText] = fakeReader.GetFieldValue(field.FieldName.DesignValue);
                            }
                            else
                            {
                                field.FixedText.EvaluateProperty(_Parent.Program, _Parent, fakeReader);
                                aryFieldText[iText] = field.FixedText.RunningValue;
                            }
                            iText++;
                        }

                        // Row item data is the static item's own ItemData, not a value looked up
                        // through ItemDataField.
                        string strItemData = staticItem.ItemData;
                        ctlGridview.CreateGridViewItem(strItemData, aryFieldText);
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Same per-record path as the validation-file fill, but records come from the program's
        /// collected data at sProgramFullPath, filtered by FilterList.
        /// </summary>
        private void FillGridviewCollected()
        {
            try
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    // Start with a clean list
                    ctlGridview.ClearItemList();
                    // Filters are evaluated before the reader is built and opened, so filter
                    // scripts use current values.
                    FilterList.EvaluateProperties(_Parent.Program, _Parent);

                    // Read through the file, adding choices to the dropdown
                    listFields.Activate(Parent.Program, _Parent, null);
                    ValidationFileReaderCollect reader = new ValidationFileReaderCollect(FilterList);
                    if (reader != null)
                    {
                        reader.OpenFile(_Parent.Program.sProgramFullPath);
                        try
                        {
                            long lRecord = -1;
                            while (reader.ReadNextRecord(ref lRecord))
                            {
                                object[] aryFieldText = new object[listFields.Count];
                                string strItemData = GlobalHelpers.SafeString(reader.GetFieldValue(ItemDataField.DesignValue));

                                bool bFilter = true;
                                if (UniqueDataOnly.RunningValue && ctlGridview.FindIndexByData(strItemData) >= 0)
                                {
                                    bFilter = false;
                                }
                                if (bFilter)
                                {
                                    int iText = 0;
                                    foreach (ITInputGridviewField fld in listFields)
                                    {
                                        if (fld.UseValFileField.RunningValue)
                                        {
                                            aryFieldText[iText] = reader.GetFieldValue(fld.FieldName.DesignValue);
                                        }
                                        else
                                        {
                                            fld.FixedText.EvaluateProperty(_Parent.Program, _Parent, reader);
                                            aryFieldText[iText] = fld.FixedText.RunningValue;
                                        }
                                        iText++;
                                    }
                                }
                                if (bFilter)
                                {
                                    if (OverrideDisplayField.HasScript())
                                    {
                                        _RunningOverrideScript = true;
                                        OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent, reader);
                                        if (GlobalHelpers.SafeInt(OverrideDisplayField.RunningValue) != 0)
                                        {
                                            bFilter = false;
                                        }
                                        foreach (KeyValuePair<string, string> kv in _OverrideScriptValues)
                                        {
                                            int iField = listFields.GetIndexOfField(kv.Key);
                                            if (iField >= 0 && iField <= aryFieldText.Length)
                                            {
                                                aryFieldText[iField] = kv.Value;
                                            }
                                        }
                                        _RunningOverrideScript = false;
                                        _OverrideScriptValues.Clear();
                                    }
                                    if (bFilter)
                                    {
                                        if (FillReverse.DesignValue)
                                        {
                                            ctlGridview.InsertGridviewItem(0, strItemData, aryFieldText);
                                        }
                                        else
                                        {
                                            ctlGridview.CreateGridViewItem(strItemData, aryFieldText);
                                        }
                                    }
                                }

                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogging.LogException(ex);
                        }
                        // Reached after the read loop whether it finished or its exception was
                        // caught and logged.
                        reader.CloseFile();
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Builds the SQL text, runs it through the collected-data reader and adds a row per result
        /// record, applying the override script and FillReverse but not UniqueDataOnly.
        /// </summary>
        private void FillGridviewSQLQuery()
        {
            try
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    // Start with a clean list
                    ctlGridview.ClearItemList();
                    // Starts from the design-time query, e.g. "SELECT * FROM T"; an append script
                    // returning "WHERE X=1" gives "SELECT * FROM T WHERE X=1".
                    string strSQL = SQLQuery.DesignValue;
                    listFields.Activate(Parent.Program, _Parent, null);
                    // Execute a script if we want to override the SQL query
                    string strScriptSQL = _Parent.Program.ClientExecutePropertyScript(SQLQueryOverrideScript, _Parent);
                    if (!string.IsNullOrEmpty(strScriptSQL))
                    {
                        strSQL = strScriptSQL;
                    }
                    // Execute a script if we want to append to the SQL query
                    string strScriptAppend = _Parent.Program.ClientExecutePropertyScript(SQLQueryAppendScript, _Parent);
                    if (!string.IsNullOrEmpty(strScriptAppend))
                    {
                        strSQL = strSQL + " " + strScriptAppend;
                    }

                    ValidationFileReaderCollect reader = new ValidationFileReaderCollect(FilterList);
                    if (reader != null)
                    {
                        // The query runs against the program's collected data path together with
                        // the validation files listed in SQLQueryValFiles.
                        reader.SQLQuery(_Parent.Program, _Parent.Program.sProgramFullPath, strSQL, SQLQueryValFiles);
                        try
                        {
                            long lRecord = -1;
                            while (reader.ReadNextRecord(ref lRecord))
                            {
                                // bFilter starts true here and only the override script can clear
                                // it.
                                bool bFilter = true;
                                object[] aryFieldText = new object[listFields.Count];
                                string strItemData = GlobalHelpers.SafeString(reader.GetFieldValue(ItemDataField.DesignValue));
                                int iText = 0;
                                foreach (ITInputGridviewField fld in listFields)
                                {
                                    if (fld.UseValFileField.RunningValue)
                                    {
                                        aryFieldText[iText] = reader.GetFieldValue(fld.FieldName.DesignValue);
                                    }
                                    else
                                    {
                                        fld.FixedText.EvaluateProperty(_Parent.Program, _Parent, reader);
                                        aryFieldText[iText] = fld.FixedText.RunningValue;
                                    }
                                    iText++;
                                }
                                if (bFilter)
                                {
                                    if (OverrideDisplayField.HasScript())
                                    {
                                        _RunningOverrideScript = true;
                                        OverrideDisplayField.EvaluateProperty(_Parent.Program, _Parent, reader);
                                        if (GlobalHelpers.SafeInt(OverrideDisplayField.RunningValue) != 0)
                                        {
                                            bFilter = false;
                                        }
                                        foreach (KeyValuePair<string, string> kv in _OverrideScriptValues)
                                        {
                                            int iField = listFields.GetIndexOfField(kv.Key);
                                            if (iField >= 0 && iField <= aryFieldText.Length)
                                            {
                                                aryFieldText[iField] = kv.Value;
                                            }
                                        }
                                        _RunningOverrideScript = false;
                                        _OverrideScriptValues.Clear();
                                    }
                                    if (bFilter)
                                    {
                                        if (FillReverse.DesignValue)
                                        {
                                            ctlGridview.InsertGridviewItem(0, strItemData, aryFieldText);
                                        }
                                        else
                                        {
                                            ctlGridview.CreateGridViewItem(strItemData, aryFieldText);
                                        }
                                    }
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            ErrorLogging.LogException(ex);
                        }
                        reader.CloseFile();
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Writes the control's value under the element name, then the item list keyed by prompt
        /// and element name, which ElementRecreated restores from the ".state" file.
        /// </summary>
        internal override void SaveCurrentValue(ArchiverSave save)
		{
			ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
			if (ctlGridview != null)
			{
				save.WriteValue(ElementName.DesignValue, ctlGridview.Value, "", "", null);
                ctlGridview.SaveItemList(save, _Parent.PromptName.DesignValue, ElementName.DesignValue);
            }
        }

        #region Properties
        /// <summary>
        /// Registers script access by lower-case key, while _listProperties holds the display
        /// names; some entries register two keys for one display name.
        /// </summary>
        protected override void CreatePropertyDispatch()
        {
            base.CreatePropertyDispatch();

            _dicSetProperty.Add("hidden", new SetPropertyDelegate(SetHiddenProperty));
            _dicGetProperty.Add("hidden", new GetPropertyDelegate(GetHiddenProperty));
            _listProperties.Add("Hidden");

            _dicSetProperty.Add("enabled", new SetPropertyDelegate(SetEnabledProperty));
            _dicGetProperty.Add("enabled", new GetPropertyDelegate(GetEnabledProperty));
            _listProperties.Add("Enabled");

            _dicSetProperty.Add("value", new SetPropertyDelegate(SetValueProperty));
            _dicGetProperty.Add("value", new GetPropertyDelegate(GetValueProperty));
            _listProperties.Add("Value");

            _dicSetProperty.Add("allowblank", new SetPropertyDelegate(SetAllowBlankProperty));
            _dicGetProperty.Add("allowblank", new GetPropertyDelegate(GetAllowBlankProperty));
            _listProperties.Add("AllowBlank");

            _dicSetProperty.Add("left", new SetPropertyDelegate(SetLeftProperty));
            _dicGetProperty.Add("left", new GetPropertyDelegate(GetLeftProperty));
            _listProperties.Add("Left");

            _dicSetProperty.Add("top", new SetPropertyDelegate(SetTopProperty));
            _dicGetProperty.Add("top", new GetPropertyDelegate(GetTopProperty));
            _listProperties.Add("Top");

            _dicSetProperty.Add("height", new SetPropertyDelegate(SetHeightProperty));
            _dicGetProperty.Add("height", new GetPropertyDelegate(GetHeightProperty));
            _listProperties.Add("Height");

            _dicSetProperty.Add("width", new SetPropertyDelegate(SetWidthProperty));
            _dicGetProperty.Add("width", new GetPropertyDelegate(GetWidthProperty));
            _listProperties.Add("Width");

            _dicSetProperty.Add("bordercolor", new SetPropertyDelegate(SetBorderColorProperty));
            _dicGetProperty.Add("bordercolor", new GetPropertyDelegate(GetBorderColorProperty));
            _listProperties.Add("BorderColor");

            _dicSetProperty.Add("borderwidth", new SetPropertyDelegate(SetBorderWidthProperty));
            _dicGetProperty.Add("borderwidth", new GetPropertyDelegate(GetBorderWidthProperty));
            _listProperties.Add("BorderWidth");

            // "backgroundcolor" and "backgroundcolorenabled" share the same handlers, and only
            // "BackgroundColorEnabled" is listed.
            _dicSetProperty.Add("backgroundcolor", new SetPropertyDelegate(SetBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolor", new GetPropertyDelegate(GetBackgroundColorProperty));
            _dicSetProperty.Add("backgroundcolorenabled", new SetPropertyDelegate(SetBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolorenabled", new GetPropertyDelegate(GetBackgroundColorProperty));
            _listProperties.Add("BackgroundColorEnabled");

            // Likewise "disabledbackgroundcolor" and "backgroundcolordisabled" share handlers
            // under one listed name.
            _dicSetProperty.Add("disabledbackgroundcolor", new SetPropertyDelegate(SetDisabledBackgroundColorProperty));
            _dicGetProperty.Add("disabledbackgroundcolor", new GetPropertyDelegate(GetDisabledBackgroundColorProperty));
            _dicSetProperty.Add("backgroundcolordisabled", new SetPropertyDelegate(SetDisabledBackgroundColorProperty));
            _dicGetProperty.Add("backgroundcolordisabled", new GetPropertyDelegate(GetDisabledBackgroundColorProperty));
            _listProperties.Add("BackgroundColorDisabled");

            _dicSetProperty.Add("cellheight", new SetPropertyDelegate(SetCellHeightProperty));
            _dicGetProperty.Add("cellheight", new GetPropertyDelegate(GetCellHeightProperty));
            _listProperties.Add("CellHeight");

            _dicSetProperty.Add("cellwidth", new SetPropertyDelegate(SetCellWidthProperty));
            _dicGetProperty.Add("cellwidth", new GetPropertyDelegate(GetCellWidthProperty));
            _listProperties.Add("CellWidth");

            _dicSetProperty.Add("backgroundimage", new SetPropertyDelegate(SetBackgroundImageProperty));
            _dicGetProperty.Add("backgroundimage", new GetPropertyDelegate(GetBackgroundImageProperty));
            _listProperties.Add("BackgroundImage");

            _dicSetProperty.Add("cellspacingvertical", new SetPropertyDelegate(SetCellSpacingVerticalProperty));
            _dicGetProperty.Add("cellspacingvertical", new GetPropertyDelegate(GetCellSpacingVerticalProperty));
            _listProperties.Add("CellSpacingVertical");

            _dicSetProperty.Add("cellspacinghorizontal", new SetPropertyDelegate(SetCellSpacingHorizontalProperty));
            _dicGetProperty.Add("cellspacinghorizontal", new GetPropertyDelegate(GetCellSpacingHorizontalProperty));
            _listProperties.Add("CellSpacingHorizontal");

            _dicSetProperty.Add("cellbackgroundcolor", new SetPropertyDelegate(SetCellBackgroundColorProperty));
            _dicGetProperty.Add("cellbackgroundcolor", new GetPropertyDelegate(GetCellBackgroundColorProperty));
            _listProperties.Add("CellBackgroundColor");

            _dicSetProperty.Add("cellselectedcolor", new SetPropertyDelegate(SetCellSelectedColorProperty));
            _dicGetProperty.Add("cellselectedcolor", new GetPropertyDelegate(GetCellSelectedColorProperty));
            _listProperties.Add("CellSelectedColor");

            _dicSetProperty.Add("celldisabledcolor", new SetPropertyDelegate(SetCellDisabledColorProperty));
            _dicGetProperty.Add("celldisabledcolor", new GetPropertyDelegate(GetCellDisabledColorProperty));
            _listProperties.Add("CellDisabledColor");

            _dicSetProperty.Add("celltopgradientcolor", new SetPropertyDelegate(SetCellTopGradientColorProperty));
            _dicGetProperty.Add("celltopgradientcolor", new GetPropertyDelegate(GetCellTopGradientColorProperty));
            _listProperties.Add("CellTopGradientColor");

            _dicSetProperty.Add("cellbottomgradientcolor", new SetPropertyDelegate(SetCellBottomGradientColorProperty));
            _dicGetProperty.Add("cellbottomgradientcolor", new GetPropertyDelegate(GetCellBottomGradientColorProperty));
            _listProperties.Add("CellBottomGradientColor");

            _dicSetProperty.Add("celltopgradientrange", new SetPropertyDelegate(SetCellTopGradientRangeProperty));
            _dicGetProperty.Add("celltopgradientrange", new GetPropertyDelegate(GetCellTopGradientRangeProperty));
            _listProperties.Add("CellTopGradientRange");

            _dicSetProperty.Add("cellbottomgradientrange", new SetPropertyDelegate(SetCellBottomGradientRangeProperty));
            _dicGetProperty.Add("cellbottomgradientrange", new GetPropertyDelegate(GetCellBottomGradientRangeProperty));
            _listProperties.Add("CellBottomGradientRange");

            _dicSetProperty.Add("cellbordercolor", new SetPropertyDelegate(SetCellBorderColorProperty));
            _dicGetProperty.Add("cellbordercolor", new GetPropertyDelegate(GetCellBorderColorProperty));
            _listProperties.Add("CellBorderColor");

            _dicSetProperty.Add("cellborderthickness", new SetPropertyDelegate(SetCellBorderThicknessProperty));
            _dicGetProperty.Add("cellborderthickness", new GetPropertyDelegate(GetCellBorderThicknessProperty));
            _listProperties.Add("CellBorderThickness");

            _dicSetProperty.Add("afterscan", new SetPropertyDelegate(SetAfterScanProperty));
            _dicGetProperty.Add("afterscan", new GetPropertyDelegate(GetAfterScanProperty));
            _listProperties.Add("AfterScan");

            _dicSetProperty.Add("afterenter", new SetPropertyDelegate(SetAfterEnterProperty));
            _dicGetProperty.Add("afterenter", new GetPropertyDelegate(GetAfterEnterProperty));
            _listProperties.Add("AfterEnter");

            _dicSetProperty.Add("barcodescanner", new SetPropertyDelegate(SetBarcodeScannerProperty));
            _dicGetProperty.Add("barcodescanner", new GetPropertyDelegate(GetBarcodeScannerProperty));
            _listProperties.Add("BarcodeScanner");

            _dicSetProperty.Add("usecustomizedsymbologies", new SetPropertyDelegate(SetUseCustomizedSymbologiesProperty));
            _dicGetProperty.Add("usecustomizedsymbologies", new GetPropertyDelegate(GetUseCustomizedSymbologiesProperty));
            _listProperties.Add("UseCustomizedSymbologies");
            _dicSetProperty.Add("symbology", new SetPropertyDelegate(SetSymbologyProperty));
            _dicGetProperty.Add("symbology", new GetPropertyDelegate(GetSymbologyProperty));
            _listProperties.Add("Symbology");

            _dicSetProperty.Add("defaultmode", new SetPropertyDelegate(SetDefaultModeProperty));
            _dicGetProperty.Add("defaultmode", new GetPropertyDelegate(GetDefaultModeProperty));
            _listProperties.Add("DefaultMode");

            _dicSetProperty.Add("defaultresponse", new SetPropertyDelegate(SetDefaultResponseProperty));
            _dicGetProperty.Add("defaultresponse", new GetPropertyDelegate(GetDefaultResponseProperty));
            _listProperties.Add("DefaultResponse");
        }

        /// <summary>
        /// Updates the control first and then lets the base store the value.
        /// </summary>
        internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ctlGridview.Value = strValue;
            }
            return base.SetValueProperty(strElementName, strSubElementName, strValue);
        }

        /// <summary>
        /// Refreshes ElementValue from the control so the base returns the current on-screen value.
        /// </summary>
        internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
            if (ctlGridview != null)
            {
                ElementValue.RunningValue = ctlGridview.Value;
            }
            return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
        }

        /// <summary>
        /// Path parts: two parts ("Prompt.Element") set the whole value; more parts address a field
        /// of the selected row, or, during an override script, record an override; fewer than two
        /// return true and change nothing.
        /// </summary>
        public override bool SetResponse(string[] saPromptElement, string strValue)
        {
            bool bReturn = true;
            if (saPromptElement.Length == 2) 
            {
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    ctlGridview.Value = strValue;
                }
                bReturn = base.SetResponse(saPromptElement, strValue);
            }
            else if (saPromptElement.Length > 2) 
            {
                if (_RunningOverrideScript)
                {
                    // Might be 5 parts for sub-prompt
                    string lookup = saPromptElement[2].ToUpper();
                    if (saPromptElement.Length > 3)
                    {
                        lookup = lookup + "." + saPromptElement[3].ToUpper();
                    }
                    _OverrideScriptValues[lookup] = strValue;
                }
                else
                {
                    // Locate a field in the gridview and update it
                    ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                    if (ctlGridview != null)
                    {
                        // Outside an override script the field text is written into the currently
                        // selected row.
                        int iIndex = ElementGetSelectedIndex();
                        ctlGridview.SetItemText(saPromptElement[2], iIndex, strValue);
                    }
                }

            }
            return bReturn;
        }

        /// <summary>
        /// Two parts return the element value after refreshing it from the control; more parts
        /// return one field's text from the selected row, which stays unchanged when there is no
        /// control.
        /// </summary>
        public override bool GetResponse(string[] saPromptElement, ref string strValue)
        {
            bool bReturn = true;
            if (saPromptElement.Length == 2) 
            {
                // Return the selected text
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    ElementValue.RunningValue = ctlGridview.Value;
                }
                bReturn = base.GetResponse(saPromptElement, ref strValue);
            }
            else if (saPromptElement.Length > 2) 
            {
                // Locate a field in the gridview and return it
                ITInputGridview_Control ctlGridview = Control as ITInputGridview_Control;
                if (ctlGridview != null)
                {
                    int iIndex = ElementGetSelectedIndex();
                    strValue = ctlGridview.GetItemText(saPromptElement[2], iIndex);
                }
            }
            return bReturn;
        }

        internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
        {
            // The colour arrives as an RGB string and is converted with RGBStringToColor; only a
            // repaint follows.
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
            // Border width changes re-run positioning rather than only repainting.
            BorderWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
			RecalculatePosition();
			return true;
		}

		internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = BorderWidth.RunningValue.ToString();
			return true;
		}

		internal bool SetCellHeightProperty(string strElementName, string strSubElementName, string strValue)
		{
            // Cell-level properties act on the cell layout named like the current layout; with no
            // such layout nothing changes and the setter still returns true.
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.CellHeight.RunningValue = GlobalHelpers.SafeInt(strValue);
                // Passes the new height with the existing width, in ChangeCellSize's
                // height-then-width order.
                ChangeCellSize(currentLayout.CellHeight.RunningValue, currentLayout.CellWidth.RunningValue);
            }
			return true;
		}

		internal bool GetCellHeightProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = currentLayout.CellHeight.RunningValue.ToString();
            }
			return true;
		}

		internal bool SetCellWidthProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.CellWidth.RunningValue = GlobalHelpers.SafeInt(strValue);
                ChangeCellSize(currentLayout.CellHeight.RunningValue, currentLayout.CellWidth.RunningValue);
            }
			return true;
		}

		internal bool GetCellWidthProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = currentLayout.CellWidth.RunningValue.ToString();
            }
            return true;
		}

		internal bool SetBackgroundImageProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                // Stored as text only; no repaint or repositioning is triggered here.
                currentLayout.BackgroundImage.RunningValue = GlobalHelpers.SafeString(strValue);
            }
			return true;
		}

		internal bool GetBackgroundImageProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = currentLayout.BackgroundImage.RunningValue.ToString();
            }
            return true;
		}

		internal bool SetCellSpacingVerticalProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.CellSpacingVertical.RunningValue = GlobalHelpers.SafeInt(strValue);
                // Passes vertical then horizontal, the order ChangeCellSpacing expects.
                ChangeCellSpacing(currentLayout.CellSpacingVertical.RunningValue, currentLayout.CellSpacingHorizontal.RunningValue);
            }
            return true;
		}

		internal bool GetCellSpacingVerticalProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = currentLayout.CellSpacingVertical.RunningValue.ToString();
            }
            return true;
		}

		internal bool SetCellSpacingHorizontalProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.CellSpacingHorizontal.RunningValue = GlobalHelpers.SafeInt(strValue);
                ChangeCellSpacing(currentLayout.CellSpacingVertical.RunningValue, currentLayout.CellSpacingHorizontal.RunningValue);
            }
			return true;
		}

		internal bool GetCellSpacingHorizontalProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = currentLayout.CellSpacingHorizontal.RunningValue.ToString();
            }
			return true;
		}

		internal bool SetCellBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.BackgroundColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
			return true;
		}

		internal bool GetCellBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString(currentLayout.BackgroundColor.RunningValue);
            }
            return true;
		}

		internal bool SetCellSelectedColorProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.SelectedColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
		}

		internal bool GetCellSelectedColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString(currentLayout.SelectedColor.RunningValue);
            }
            return true;
		}

		internal bool SetCellDisabledColorProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.DisabledColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
		}

		internal bool GetCellDisabledColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString(currentLayout.DisabledColor.RunningValue);
            }
            return true;
		}

		internal bool SetCellTopGradientColorProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.TopGradientColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
		}

		internal bool GetCellTopGradientColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString(currentLayout.TopGradientColor.RunningValue);
            }
			return true;
		}

		internal bool SetCellBottomGradientColorProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.BottomGradientColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
            return true;
		}

		internal bool GetCellBottomGradientColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString(currentLayout.BottomGradientColor.RunningValue);
            }
			return true;
		}

		internal bool SetCellTopGradientRangeProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                // Gradient ranges re-run positioning, which reapplies the layout to the control,
                // rather than only repainting.
                currentLayout.GradientRangeTop.RunningValue = GlobalHelpers.SafeInt(strValue);
                RecalculatePosition();
            }
			return true;
		}

		internal bool GetCellTopGradientRangeProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = currentLayout.GradientRangeTop.RunningValue.ToString();
            }
            return true;
		}

		internal bool SetCellBottomGradientRangeProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.GradientRangeBottom.RunningValue = GlobalHelpers.SafeInt(strValue);
                RecalculatePosition();
            }
			return true;
		}

		internal bool GetCellBottomGradientRangeProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = currentLayout.GradientRangeBottom.RunningValue.ToString();
            }
            return true;
		}

		internal bool SetCellBorderColorProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                currentLayout.CellBorderColor.RunningValue = GlobalHelpers.RGBStringToColor(strValue);
                ForceRepaint();
            }
			return true;
		}

		internal bool GetCellBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = GlobalHelpers.ColorToRGBString(currentLayout.CellBorderColor.RunningValue);
            }
			return true;
		}

		internal bool SetCellBorderThicknessProperty(string strElementName, string strSubElementName, string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                // Border thickness also goes through RecalculatePosition.
                currentLayout.CellBorderThickness.RunningValue = GlobalHelpers.SafeInt(strValue);
                RecalculatePosition();
            }
			return true;
		}

		internal bool GetCellBorderThicknessProperty(string strElementName, string strSubElementName, ref string strValue)
		{
            ITInputGridviewCellLayout currentLayout = listCellLayouts.GetLayoutByName(_CurrentLayout.LayoutName.DesignValue) as ITInputGridviewCellLayout;
            if (currentLayout != null)
            {
                strValue = currentLayout.CellBorderThickness.RunningValue.ToString();
            }
			return true;
		}

		internal bool SetAfterScanProperty(string strElementName, string strSubElementName, string strValue)
		{
            // The integer is cast straight to AfterActions; SafeInt supplies the number parsed
            // from the text.
            AfterScanAction.RunningValue = (ITInput.AfterActions)GlobalHelpers.SafeInt(strValue);
			return true;
		}

		internal bool GetAfterScanProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ((int)AfterScanAction.RunningValue).ToString();
			return true;
		}

		internal bool SetAfterEnterProperty(string strElementName, string strSubElementName, string strValue)
		{
            AfterEnterAction.RunningValue = (ITInput.AfterActions)GlobalHelpers.SafeInt(strValue);
			return true;
		}

		internal bool GetAfterEnterProperty(string strElementName, string strSubElementName, ref string strValue)
		{
			strValue = ((int)AfterEnterAction.RunningValue).ToString();
			return true;
		}

        /// <summary>
        /// "C" in either case selects the camera; every other string selects the hardware scanner.
        /// </summary>
        internal bool SetBarcodeScannerProperty(string strElementName, string strSubElementName, string strValue)
        {
            BarcodeScanners eType = BarcodeScanners.HardwareScanner;
            if (strValue.ToUpper() == "C")
            {
                eType = BarcodeScanners.Camera;
            }
            BarcodeScanner.RunningValue = eType;
            return true;
        }


        internal bool GetBarcodeScannerProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            // The enum's underlying value is returned as a single character.
            strValue = ((char)BarcodeScanner.RunningValue).ToString();
            return true;
        }

        internal bool SetSymbologyProperty(string strElementName, string strSubElementName, string strValue)
        {
            Symbology.RunningValue = (SymbologyHelpersBase.Symbologies)GlobalHelpers.SafeInt(strValue);
            return true;
        }

        internal bool GetSymbologyProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = ((int)Symbology.RunningValue).ToString();
            return true;
        }

        internal bool SetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, string strValue)
        {
            // Any non-zero number turns customised symbologies on; the getter reports "1" or "0".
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
            // The number is cast to DefaultModes; Activate applies the mode the next time it runs.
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
            DefaultResponse.RunningValue = strValue;
            return true;
        }

        internal bool GetDefaultResponseProperty(string strElementName, string strSubElementName, ref string strValue)
        {
            strValue = DefaultResponse.RunningValue;
            return true;
        }
        #endregion
    }
}
