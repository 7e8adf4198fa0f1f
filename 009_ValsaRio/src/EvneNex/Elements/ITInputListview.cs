/*
 * Defines a script-driven list-view input that sits on a prompt and fills its rows from a
 * validation file, a static list, collected data or an SQL query. Design values are persisted
 * through listSaveLoadProperties plus the lists written in SaveStart and read back in
 * LoadSpecialObject, and UpdateLayouts keeps one row layout and one layout per field for each
 * prompt layout name. At run time ClientStartProgram copies some design values into running
 * values, then Activate evaluates the rest, fills the control through FillListview and chooses the
 * starting value from DefaultMode. Focus events attach and release a barcode scanner, and
 * PostInPromptScripts enforces AllowBlank. While an OverrideDisplayField script runs, the fill
 * methods and SetResponse share _RunningOverrideScript and _OverrideScriptValues so that the
 * script's field writes land in the row being built.
 */
using PelmeRia.Elements;
using NorsaTec;
using NorsaTec.ITHardwareBase;
using EvneNex.Archiver;
using EvneNex.Layout;
using EvneNex.Prompts;
using EvneNex.PromptLayout;
using EvneNex.Symbology;
using EvneNex.ValidationFiles;
using MfgBase;
using System;
using System.Collections.Generic;
using System.Drawing;

namespace EvneNex.Elements
{
  /// <summary>
  /// Every runtime operation below first checks that Control is an ITInputListview_Control and
  /// quietly does nothing, or returns a default, when it is not.
  /// </summary>
  public class ITInputListview : ITInput
  {
    /// <summary>
    /// Rows used when DataSource is Static; each item supplies values for the list's named columns
    /// plus its own item data.
    /// </summary>
    public StaticList StaticItemList = new StaticList();
    /// <summary>
    /// Validation file list handed to the SQL reader in FillListviewSQLQuery; SaveStart writes it
    /// only when it holds at least one entry.
    /// </summary>
    public StringList SQLQueryValFiles = new StringList("SQLQueryValFiles");
    /// <summary>
    /// Saved only when it has entries and loaded under its own list node.
    /// </summary>
    public StringList SQLQueryFields = new StringList("SQLQueryFields");
    /// <summary>
    /// Default 3; SaveLength reports this design value as the element's saved response length.
    /// </summary>
    public ITPropertyType<int> ResponseLen;
    /// <summary>
    /// When true, the first Activate skips filling the list; every later activation fills it
    /// because _bHasActivated is then set.
    /// </summary>
    public ITPropertyType<bool> DoNotFillUntilRefresh;
    /// <summary>
    /// Keyboard-only input never attaches a scanner in ElementGetFocusEvent;
    /// EitherKeyboardOrScanner and Scanner do.
    /// </summary>
    public ITPropertyType<ITInput.InputSources> InputSource;
    /// <summary>
    /// Camera picks the ZXing scanner on focus, any other value picks the hardware scanner.
    /// </summary>
    public ITPropertyType<ITInput.BarcodeScanners> BarcodeScanner;
    /// <summary>
    /// Passed with the SymbologyConfig settings to ConfigureScanEngineSymbologies whenever a
    /// scanner is attached.
    /// </summary>
    public ITPropertyType<SymbologyHelpersBase.Symbologies> Symbology;
    /// <summary>
    /// Created in InitializeMembers only when still null; its properties are evaluated on focus
    /// before the scanner is configured.
    /// </summary>
    public SymbologyConfigList SymbologyConfig;
    public ITPropertyType<int> BorderWidth;
    public ITPropertyType<Color> BorderColor;
    /// <summary>
    /// Per-layout row styling, kept in step with the prompt's layout names by UpdateLayouts; the
    /// row-style script properties edit the entry named like the current layout.
    /// </summary>
    public ITInputListviewRowLayoutList listRowLayouts;
    /// <summary>
    /// Chooses the fill method in FillListview; the design value is read there, so the running
    /// value is not consulted.
    /// </summary>
    public ITPropertyType<ITInput.DataSources> DataSource;
    /// <summary>
    /// Name of the validation file looked up by FillListviewValidationFile, using the running value
    /// copied in ClientStartProgram and re-evaluated in Activate.
    /// </summary>
    public ITPropertyType<string> ValidationFile;
    /// <summary>
    /// Column whose value becomes each row's item data; the design value is read while filling, and
    /// the UniqueDataOnly check compares on it.
    /// </summary>
    public ITPropertyType<string> ItemDataField;
    /// <summary>
    /// Column definitions; each row's data array has one slot per field, in this list's order.
    /// </summary>
    public ITInputListviewFieldList listFields;
    public ITValidationFileFilterList FilterList;
    /// <summary>
    /// Base SQL text used when the override script returns nothing.
    /// </summary>
    public ITPropertyType<string> SQLQuery;
    /// <summary>
    /// Script whose non-empty result replaces SQLQuery entirely.
    /// </summary>
    public ITPropertyType<string> SQLQueryOverrideScript;
    /// <summary>
    /// Script whose non-empty result is appended to the query after one space.
    /// </summary>
    public ITPropertyType<string> SQLQueryAppendScript;
    /// <summary>
    /// When true, the validation-file and collected-data fills skip a record whose item data
    /// already matches a row in the control.
    /// </summary>
    public ITPropertyType<bool> UniqueDataOnly;
    /// <summary>
    /// When true, each accepted record is inserted at index 0, so the list shows records in reverse
    /// read order.
    /// </summary>
    public ITPropertyType<bool> FillReverse;
    /// <summary>
    /// Per-record script: a result that SafeInt turns into a nonzero value drops the record, and
    /// field values the script sets through SetResponse replace that row's cells.
    /// </summary>
    public ITPropertyType<string> OverrideDisplayField;
    public ITInputListviewField SelectedField;
    /// <summary>
    /// Scanner currently hooked to BarcodeScanEvent, or null once focus is lost or the control is
    /// destroyed.
    /// </summary>
    private BarcodeScannerBase _CurrentBarcodeScanner;
    /// <summary>
    /// Set by BarcodeScanEvent and cleared at the end of the next ElementGetFocusEvent; while set,
    /// a camera-mode focus keeps the current scanner instead of picking the ZXing one again.
    /// </summary>
    private bool _IgnoreFocusForScan;
    /// <summary>
    /// Field values captured from SetResponse while an override script runs, keyed by upper-cased
    /// field name with an optional upper-cased sub-name after a dot; cleared after each record.
    /// </summary>
    private Dictionary<string, string> _OverrideScriptValues = new Dictionary<string, string>();
    /// <summary>
    /// True only while OverrideDisplayField is evaluated for a record; it redirects SetResponse
    /// with more than two path parts into _OverrideScriptValues.
    /// </summary>
    private bool _RunningOverrideScript;

    /// <summary>
    /// AddPropertiesToSaveList reads the property fields that InitializeMembers creates, so those
    /// must already exist when this body runs; the dispatch tables are filled afterwards.
    /// </summary>
    internal ITInputListview(ITElement.ElementTypes eType, ITPrompt prParent)
      : base(eType, prParent)
    {
      this.AddPropertiesToSaveList();
      this.CreatePropertyDispatch();
    }

    /// <summary>
    /// Builds each design property with its name and default, for example ResponseLength 3,
    /// BorderWidth 1, black border, validation file as data source and empty strings for file,
    /// field and query settings.
    /// </summary>
    protected override void InitializeMembers()
    {
      base.InitializeMembers();
      this.listFields = new ITInputListviewFieldList(this);
      this.ResponseLen = new ITPropertyType<int>("ResponseLength", 3, this);
      this.DoNotFillUntilRefresh = new ITPropertyType<bool>("DoNotFillUntilRefresh", false, this);
      this.InputSource = new ITPropertyType<ITInput.InputSources>("InputSource", ITInput.InputSources.EitherKeyboardOrScanner, this);
      this.BarcodeScanner = new ITPropertyType<ITInput.BarcodeScanners>("BarcodeScanner", ITInput.BarcodeScanners.HardwareScanner, this);
      this.Symbology = new ITPropertyType<SymbologyHelpersBase.Symbologies>("Symbology", SymbologyHelpersBase.Symbologies.Any, this);
      this.BorderWidth = new ITPropertyType<int>("BorderWidth", 1, this);
      this.BorderColor = new ITPropertyType<Color>("BorderColor", Color.Black, this);
      this.DataSource = new ITPropertyType<ITInput.DataSources>("DataSource", ITInput.DataSources.ValidationFile, this);
      this.ValidationFile = new ITPropertyType<string>("ValidationFile", "", this);
      this.ItemDataField = new ITPropertyType<string>("ItemDataField", "", this);
      this.SQLQuery = new ITPropertyType<string>("SQLQuery", "", this);
      this.SQLQueryOverrideScript = new ITPropertyType<string>("SQLQueryOverrideScript", "", this);
      this.SQLQueryAppendScript = new ITPropertyType<string>("SQLQueryAppendScript", "", this);
      this.UniqueDataOnly = new ITPropertyType<bool>("UniqueDataOnly", false, this);
      this.FillReverse = new ITPropertyType<bool>("FillReverse", false, this);
      this.OverrideDisplayField = new ITPropertyType<string>("OverrideDisplayField", "", this);
      this.listRowLayouts = new ITInputListviewRowLayoutList(this);
      this.FilterList = new ITValidationFileFilterList();
      // An existing SymbologyConfig is kept; only a null one is replaced with a new list.
      if (this.SymbologyConfig != null)
        return;
      this.SymbologyConfig = new SymbologyConfigList(this);
    }

    /// <summary>
    /// Registers the simple properties for generic save and load; the row layouts, fields, filters,
    /// static list and SQL lists are not here because SaveStart and LoadSpecialObject handle them
    /// as separate nodes.
    /// </summary>
    protected override void AddPropertiesToSaveList()
    {
      base.AddPropertiesToSaveList();
      this.listSaveLoadProperties.Add(ResponseLen);
      this.listSaveLoadProperties.Add(DoNotFillUntilRefresh);
      this.listSaveLoadProperties.Add(InputSource);
      this.listSaveLoadProperties.Add(BarcodeScanner);
      this.listSaveLoadProperties.Add(Symbology);
      this.listSaveLoadProperties.Add(BorderColor);
      this.listSaveLoadProperties.Add(BorderWidth);
      this.listSaveLoadProperties.Add(DataSource);
      this.listSaveLoadProperties.Add(ValidationFile);
      this.listSaveLoadProperties.Add(ItemDataField);
      this.listSaveLoadProperties.Add(SQLQuery);
      this.listSaveLoadProperties.Add(SQLQueryOverrideScript);
      this.listSaveLoadProperties.Add(SQLQueryAppendScript);
      this.listSaveLoadProperties.Add(UniqueDataOnly);
      this.listSaveLoadProperties.Add(FillReverse);
      this.listSaveLoadProperties.Add(OverrideDisplayField);
    }

    /// <summary>
    /// Gives this element its own copy of the filter list built from the source's list; when the
    /// source is not a list view, the filter list from InitializeMembers stays.
    /// </summary>
    protected override void CopyElementData(ITElement old)
    {
      base.CopyElementData(old);
      ITInputListview itInputListview = old as ITInputListview;
      if (itInputListview == null)
        return;
      this.FilterList = new ITValidationFileFilterList(itInputListview.FilterList);
    }

    /// <summary>
    /// Writes the list nodes after the base data in a fixed order; the two SQL string lists are
    /// skipped when empty, so LoadSpecialObject simply never sees their nodes and they stay empty.
    /// </summary>
    internal override void SaveStart(ArchiverSave save)
    {
      base.SaveStart(save);
      this.listRowLayouts.Save(save);
      this.listFields.Save(save);
      this.FilterList.Save(save, this);
      this.StaticItemList.Save(save);
      if (this.SQLQueryValFiles.Count > 0)
        this.SQLQueryValFiles.Save(save);
      if (this.SQLQueryFields.Count <= 0)
        return;
      this.SQLQueryFields.Save(save);
    }

    /// <summary>
    /// Routes each special node to the list that owns it by comparing node names; any other name
    /// returns false and nothing is loaded.
    /// </summary>
    internal override bool LoadSpecialObject(ArchiverLoad load, string strNode)
    {
      bool bReturn = false;
      if (strNode == this.listRowLayouts.sLayoutListNode)
        bReturn = this.listRowLayouts.Load(load, this);
      else if (strNode == "FieldList")
        bReturn = this.listFields.Load(load, this);
      else if (strNode == "ValidationFileFilterList")
        bReturn = this.FilterList.Load(load);
      else if (strNode == "StaticList")
        bReturn = this.StaticItemList.Load(load);
      else if (strNode == this.SQLQueryValFiles.sListNode)
        bReturn = this.SQLQueryValFiles.Load(load);
      else if (strNode == this.SQLQueryFields.sListNode)
        bReturn = this.SQLQueryFields.Load(load);
      return bReturn;
    }

    /// <summary>
    /// A fresh renderer is made for every designer paint and handed this element, the scale and the
    /// client area for the named layout.
    /// </summary>
    public override void DrawElementInDesigner(Graphics graf, SizeF szScale, Rectangle ClientDimensions, string strLayoutName)
    {
      this.ElementRenderer = new ValsaRio.LayoutRendererInputListview();
      this.ElementRenderer.DrawElement(graf, this, szScale, ClientDimensions, strLayoutName);
    }

    /// <summary>
    /// Makes the row layouts match listLayoutNames exactly, then does the same for every field; any
    /// exception is logged and swallowed, which can leave the lists part-way updated.
    /// </summary>
    public override void UpdateLayouts(List<string> listLayoutNames)
    {
      try
      {
        base.UpdateLayouts(listLayoutNames);
        // Walking backwards lets RemoveAt drop an entry without shifting the indices still to be
        // visited.
        for (int index = this.listRowLayouts.Count - 1; index >= 0; --index)
        {
          ITInputListviewRowLayout listRowLayout = (ITInputListviewRowLayout) this.listRowLayouts[index];
          if (!listLayoutNames.Contains(listRowLayout.LayoutName.DesignValue) && index < this.listRowLayouts.Count)
            this.listRowLayouts.RemoveAt(index);
        }
        // Each missing name gets a copy of the first remaining layout renamed to it, so its
        // styling starts from an existing layout; example: layouts {A, B} and names {A, C} give B
        // removed and C cloned from A.
        foreach (string strLayoutName in listLayoutNames)
        {
          if (this.listRowLayouts.GetLayoutByName(strLayoutName) == null)
          {
            ITInputListviewRowLayout inputListviewRowLayout;
            if (this.listRowLayouts.Count > 0)
            {
              inputListviewRowLayout = new ITInputListviewRowLayout((ITInputListviewRowLayout)this.listRowLayouts[0], this);
              inputListviewRowLayout.LayoutName.DesignValue = strLayoutName;
            }
            else
              inputListviewRowLayout = new ITInputListviewRowLayout(this, strLayoutName);
            this.listRowLayouts.Add(inputListviewRowLayout);
          }
        }
        // Field layouts are synced only after the row layouts, using the same name list.
        this.UpdateFieldLayouts(listLayoutNames);
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// For each field, drops layouts whose names are not in listLayoutNames (walking backwards for
    /// safe removal), then adds each missing name cloned from the field's first layout or, if it
    /// has none, built new with this element as owner.
    /// </summary>
    public void UpdateFieldLayouts(List<string> listLayoutNames)
    {
      try
      {
        foreach (ITInputListviewField listField in this.listFields)
        {
          for (int index = listField.listLayouts.Count - 1; index >= 0; --index)
          {
            ITInputListviewFieldLayout listLayout = (ITInputListviewFieldLayout) listField.listLayouts[index];
            if (!listLayoutNames.Contains(listLayout.LayoutName.DesignValue) && index < listField.listLayouts.Count)
              listField.listLayouts.RemoveAt(index);
          }
          foreach (string strLayoutName in listLayoutNames)
          {
            if (listField.listLayouts.GetLayoutByName(strLayoutName) == null)
            {
              ITInputListviewFieldLayout fieldLayout;
              if (listField.listLayouts.Count > 0)
              {
                fieldLayout = new ITInputListviewFieldLayout((ITInputListviewFieldLayout)listField.listLayouts[0], this);
                fieldLayout.LayoutName.DesignValue = strLayoutName;
              }
              else
                fieldLayout = new ITInputListviewFieldLayout(this, strLayoutName);
              listField.listLayouts.Add(fieldLayout);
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
    /// Renames the layout in every field first, then the row layout; when no row layout has the old
    /// name the method returns after the fields are renamed.
    /// </summary>
    public override void ReplaceChildLayoutName(string strOldLayoutName, string strNewLayoutName)
    {
      try
      {
        foreach (ITInputListviewField listField in this.listFields)
        {
          if (listField.listLayouts.GetLayoutByName(strOldLayoutName) is ITInputListviewFieldLayout fieldLayout)
            fieldLayout.LayoutName.DesignValue = strNewLayoutName;
        }
        if (!(this.listRowLayouts.GetLayoutByName(strOldLayoutName) is ITInputListviewRowLayout rowLayout))
          return;
        rowLayout.LayoutName.DesignValue = strNewLayoutName;
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Design-time default box: 128 wide by 100 high, placed at 5,5.
    /// </summary>
    protected override void DefaultElementSize(ITElementLayout layout)
    {
      layout.Left.DesignValue = 5;
      layout.Top.DesignValue = 5;
      layout.Height.DesignValue = 100;
      layout.Width.DesignValue = 128;
    }

    /// <summary>
    /// Searches base, row-layout and field scripts, then the filter scripts, labelling filter
    /// matches with "PromptName.ElementName".
    /// </summary>
    public override void SearchScriptsForText(List<ITProgramCore.FindProperty> listMatches, string strSearchTextUppercase)
    {
      base.SearchScriptsForText(listMatches, strSearchTextUppercase);
      this.listRowLayouts.SearchScriptsForText(listMatches, strSearchTextUppercase);
      this.listFields.SearchScriptsForText(listMatches, strSearchTextUppercase);
      this.FilterList.SearchScriptsForText(this.Parent.PromptName.DesignValue + "." + this.ElementName.DesignValue, listMatches, strSearchTextUppercase);
    }

    /// <summary>
    /// Copies border width and color, then row styling for each layout of this element's prompt;
    /// any exception is logged and the copy stops where it failed.
    /// </summary>
    internal override void CopyStyleFrom(ITElement elSource)
    {
      try
      {
        base.CopyStyleFrom(elSource);
        ITInputListview itInputListview = elSource as ITInputListview;
        if (itInputListview == null)
          return;
        this.BorderWidth.DesignValue = itInputListview.BorderWidth.DesignValue;
        this.BorderColor.DesignValue = itInputListview.BorderColor.DesignValue;
        foreach (ITPromptLayout listPromptLayout in this.Parent.listPromptLayouts)
        {
          // The target is the row layout named like the prompt layout, falling back to the first
          // row layout.
          if (!(this.listRowLayouts.GetLayoutByName(listPromptLayout.LayoutName.DesignValue) is ITInputListviewRowLayout rowLayout))
            rowLayout = this.listRowLayouts[0] as ITInputListviewRowLayout;
          if (rowLayout != null)
          {
            ITInputListviewRowLayout rowLayoutSource = null;
            // A source with a single row layout is used for every target layout regardless of name
            // or size.
            if (itInputListview.listRowLayouts.Count == 1)
            {
              rowLayoutSource = itInputListview.listRowLayouts[0] as ITInputListviewRowLayout;
            }
            else
            {
              // Otherwise the first source prompt layout whose width and height both equal the
              // target's triggers a lookup in the source row layouts under the target layout's
              // name; when that name is missing there, nothing is copied for this layout.
              foreach (ITPromptLayout sourcePromptLayout in elSource.Parent.listPromptLayouts)
              {
                if (sourcePromptLayout.LayoutSize.DesignValue.Width == listPromptLayout.LayoutSize.DesignValue.Width && sourcePromptLayout.LayoutSize.DesignValue.Height == listPromptLayout.LayoutSize.DesignValue.Height)
                {
                  rowLayoutSource = itInputListview.listRowLayouts.GetLayoutByName(listPromptLayout.LayoutName.DesignValue) as ITInputListviewRowLayout;
                  break;
                }
              }
            }
            if (rowLayout != null && rowLayoutSource != null)
            {
              rowLayout.BackgroundColor.DesignValue = rowLayoutSource.BackgroundColor.DesignValue;
              rowLayout.BottomGradientColor.DesignValue = rowLayoutSource.BottomGradientColor.DesignValue;
              rowLayout.DisabledColor.DesignValue = rowLayoutSource.DisabledColor.DesignValue;
              rowLayout.FontBold.DesignValue = rowLayoutSource.FontBold.DesignValue;
              rowLayout.FontHeight.DesignValue = rowLayoutSource.FontHeight.DesignValue;
              rowLayout.FontItalic.DesignValue = rowLayoutSource.FontItalic.DesignValue;
              rowLayout.FontName.DesignValue = rowLayoutSource.FontName.DesignValue;
              rowLayout.FontStrikeout.DesignValue = rowLayoutSource.FontStrikeout.DesignValue;
              rowLayout.FontUnderline.DesignValue = rowLayoutSource.FontUnderline.DesignValue;
              rowLayout.FontWidth.DesignValue = rowLayoutSource.FontWidth.DesignValue;
              rowLayout.GradientRangeBottom.DesignValue = rowLayoutSource.GradientRangeBottom.DesignValue;
              rowLayout.GradientRangeTop.DesignValue = rowLayoutSource.GradientRangeTop.DesignValue;
              rowLayout.RowHeight.DesignValue = rowLayoutSource.RowHeight.DesignValue;
              rowLayout.RowSeparatorColor.DesignValue = rowLayoutSource.RowSeparatorColor.DesignValue;
              rowLayout.RowSeparatorThickness.DesignValue = rowLayoutSource.RowSeparatorThickness.DesignValue;
              rowLayout.SelectedColor.DesignValue = rowLayoutSource.SelectedColor.DesignValue;
              rowLayout.TopGradientColor.DesignValue = rowLayoutSource.TopGradientColor.DesignValue;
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
    /// Returns one entry per field in list order: the field name when the field reads from the
    /// data, otherwise its fixed text design value.
    /// </summary>
    public override List<string> GetFieldNames()
    {
      List<string> stringList = new List<string>();
      foreach (ITInputListviewField listField in this.listFields)
      {
        if (listField.UseValFileField.DesignValue)
          stringList.Add(listField.FieldName.DesignValue);
        else
          stringList.Add(listField.FixedText.DesignValue);
      }
      return stringList;
    }

    internal override int SaveLength()
    {
      return this.ResponseLen.DesignValue;
    }

    /// <summary>
    /// Turns off and unhooks any attached scanner before the base teardown so no further scans
    /// reach this element.
    /// </summary>
    public override void DestroyControl()
    {
      if (this._CurrentBarcodeScanner != null)
      {
        this._CurrentBarcodeScanner.EnableScanner(false);
        this._CurrentBarcodeScanner.RemoveScanEvent();
        this._CurrentBarcodeScanner = null;
      }
      base.DestroyControl();
    }

    /// <summary>
    /// Copies these design values into running values at program start; ResponseLen, BorderWidth
    /// and the other properties are evaluated in Activate instead.
    /// </summary>
    internal override void ClientStartProgram()
    {
      base.ClientStartProgram();
      this.DefaultMode.RunningValue = this.DefaultMode.DesignValue;
      this.DefaultResponse.RunningValue = this.DefaultResponse.DesignValue;
      this.AllowBlank.RunningValue = this.AllowBlank.DesignValue;
      this.ValidationFile.RunningValue = this.ValidationFile.DesignValue;
      this.AfterEnterAction.RunningValue = this.AfterEnterAction.DesignValue;
      this.FillReverse.RunningValue = this.FillReverse.DesignValue;
    }

    /// <summary>
    /// Without a matching control, only position, control state and the activated flag are updated.
    /// </summary>
    internal override void Activate()
    {
      ITInputListview_Control control = this.Control as ITInputListview_Control;
      if (control != null)
      {
        base.Activate();
        // Each property is evaluated against the parent prompt so scripted values are current
        // before the control is initialized and filled.
        this.ResponseLen.EvaluateProperty(this._Parent.Program, this._Parent);
        this.DoNotFillUntilRefresh.EvaluateProperty(this._Parent.Program, this._Parent);
        this.BorderWidth.EvaluateProperty(this._Parent.Program, this._Parent);
        this.BorderColor.EvaluateProperty(this._Parent.Program, this._Parent);
        this.ValidationFile.EvaluateProperty(this._Parent.Program, this._Parent);
        this.InputSource.EvaluateProperty(this._Parent.Program, this._Parent);
        this.BarcodeScanner.EvaluateProperty(this._Parent.Program, this._Parent);
        this.Symbology.EvaluateProperty(this._Parent.Program, this._Parent);
        this.ItemDataField.EvaluateProperty(this._Parent.Program, this._Parent);
        this.UniqueDataOnly.EvaluateProperty(this._Parent.Program, this._Parent);
        this.OverrideDisplayField.EvaluateProperty(this._Parent.Program, this._Parent);
        // DefaultMode and DefaultResponse are re-evaluated only when they are script-only, so
        // running values set by ClientStartProgram or the script setters otherwise carry into the
        // switch below.
        this.DefaultMode.EvaluatePropertyIfScriptOnly(this._Parent.Program, this._Parent);
        this.DefaultResponse.EvaluatePropertyIfScriptOnly(this._Parent.Program, this._Parent);
        this.listRowLayouts.Activate(this._Parent.Program, this._Parent);
        control.Initialize();
        // Fills on every activation except the first one when DoNotFillUntilRefresh is true,
        // because _bHasActivated is still false then.
        if (!this.DoNotFillUntilRefresh.RunningValue || this._bHasActivated)
          this.FillListview();
        switch (this.DefaultMode.RunningValue)
        {
          // Restores the last saved response into both the control and ElementValue.
          case ITInput.DefaultModes.DefaultToLast:
            control.Value = this.LastSavedResponse;
            this.ElementValue.RunningValue = this.LastSavedResponse;
            break;
          // On a multi-prompt that has initialized since its last save, the pending ElementValue
          // is shown; otherwise both are blanked. On any other prompt type the control value is
          // left as Initialize set it.
          case ITInput.DefaultModes.DefaultToPending:
            if (!(this._Parent is ITMultiPrompt parent1))
              break;
            if (parent1.HasInitializedSinceSave)
            {
              control.Value = this.ElementValue.RunningValue;
              break;
            }
            control.Value = "";
            this.ElementValue.RunningValue = "";
            break;
          // Tries pending value, then last saved response if one was set, then DefaultResponse;
          // example: a fresh multi-prompt with no last value shows DefaultResponse. Non-multi
          // prompts leave the control untouched.
          case ITInput.DefaultModes.PendingOrLast:
            if (!(this._Parent is ITMultiPrompt parent2))
              break;
            if (parent2.HasInitializedSinceSave)
            {
              control.Value = this.ElementValue.RunningValue;
            }
            else if (this.LastValueSet)
            {
              control.Value = this.LastSavedResponse;
              this.ElementValue.RunningValue = this.LastSavedResponse;
            }
            else
            {
              control.Value = this.DefaultResponse.RunningValue;
              this.ElementValue.RunningValue = this.DefaultResponse.RunningValue;
            }
            break;
          // Any other mode shows DefaultResponse.
          default:
            control.Value = this.DefaultResponse.RunningValue;
            this.ElementValue.RunningValue = this.DefaultResponse.RunningValue;
            break;
        }
      }
      this.RecalculatePosition();
      this.SetControlState();
      // Marks that the first activation is done, which makes later activations fill even when
      // DoNotFillUntilRefresh is set.
      this._bHasActivated = true;
    }

    /// <summary>
    /// Pushes the running disabled and hidden flags onto the control, then updates whether it can
    /// accept focus.
    /// </summary>
    internal override void SetControlState()
    {
      ITInputListview_Control control = this.Control as ITInputListview_Control;
      if (control == null)
        return;
      control.SetEnabled(!this.ElementDisabled.RunningValue);
      control.SetVisible(!this.ElementHidden.RunningValue);
      this.SetAcceptFocus();
    }

    /// <summary>
    /// Stores the inverse of bShow as the hidden flag before applying state, so GetHiddenProperty
    /// and DirectPaint see the new value.
    /// </summary>
    internal override void ElementShow(bool bShow)
    {
      this.ElementHidden.RunningValue = !bShow;
      this.SetControlState();
      this.ForceRepaint();
    }

    /// <summary>
    /// Stores the inverse of bEnable as the disabled flag, then applies state and repaints.
    /// </summary>
    internal override void ElementEnable(bool bEnable)
    {
      this.ElementDisabled.RunningValue = !bEnable;
      this.SetControlState();
      this.ForceRepaint();
    }

    internal override void ElementClear()
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      control.ClearItemList();
    }

    /// <summary>
    /// Returns 0 when there is no control.
    /// </summary>
    internal override int ElementGetCount()
    {
      int iReturn = 0;
      if (this.Control is ITInputListview_Control control)
        iReturn = control.Count;
      return iReturn;
    }

    internal override void ElementSetSelectedIndex(int iSelectedIndex)
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      control.SetSelectedIndex(iSelectedIndex);
    }

    /// <summary>
    /// Returns 0 without a control, which cannot be told apart from the first row.
    /// </summary>
    internal override int ElementGetSelectedIndex()
    {
      int selectedIndex = 0;
      if (this.Control is ITInputListview_Control control)
        selectedIndex = control.GetSelectedIndex();
      return selectedIndex;
    }

    /// <summary>
    /// Returns 0 without a control; with one, the control's result is returned as is.
    /// </summary>
    internal override int ElementFindIndexByData(string strItemData)
    {
      int indexByData = 0;
      if (this.Control is ITInputListview_Control control)
        indexByData = control.FindIndexByData(strItemData);
      return indexByData;
    }

    /// <summary>
    /// The column name is taken from the element name passed in before the control searches that
    /// column for strText.
    /// </summary>
    internal override int ElementFindIndexByText(string strElementName, string strText)
    {
      int indexByText = 0;
      if (this.Control is ITInputListview_Control control)
      {
        string strFieldName = this.ParseFieldNameFromElementName(strElementName);
        indexByText = control.FindIndexByText(strFieldName, strText);
      }
      return indexByText;
    }

    /// <summary>
    /// Returns an empty string when there is no control.
    /// </summary>
    internal override string ElementGetItemData(int iIndex)
    {
      string itemData = "";
      if (this.Control is ITInputListview_Control control)
        itemData = control.GetItemData(iIndex);
      return itemData;
    }

    internal override string ElementGetItemText(string strElementName, int iIndex)
    {
      string itemText = "";
      if (this.Control is ITInputListview_Control control)
      {
        string strFieldName = this.ParseFieldNameFromElementName(strElementName);
        itemText = control.GetItemText(strFieldName, iIndex);
      }
      return itemText;
    }

    internal override void ElementSetItemData(int iIndex, string strData)
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      control.SetItemData(iIndex, strData);
    }

    internal override void ElementSetItemText(string strElementName, int iIndex, string strText)
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      string strFieldName = this.ParseFieldNameFromElementName(strElementName);
      control.SetItemText(strFieldName, iIndex, strText);
    }

    /// <summary>
    /// Returns -1 when there is no control; otherwise whatever the control's AddItem returns.
    /// </summary>
    internal override int ElementAddItem(string strElementName, string strText, string strData)
    {
      int iReturn = -1;
      if (this.Control is ITInputListview_Control control)
        iReturn = control.AddItem(strText, strData);
      return iReturn;
    }

    /// <summary>
    /// Returns 0 when there is no control.
    /// </summary>
    internal override int ElementInsertItem(string strElementName, int iIndex, string strText, string strData)
    {
      int iReturn = 0;
      if (this.Control is ITInputListview_Control control)
        iReturn = control.InsertItem(iIndex, strText, strData);
      return iReturn;
    }

    /// <summary>
    /// Returns 0 when there is no control.
    /// </summary>
    internal override int ElementDeleteItem(string strElementName, int iIndex)
    {
      int iReturn = 0;
      if (this.Control is ITInputListview_Control control)
        iReturn = control.DeleteItem(iIndex);
      return iReturn;
    }

    internal override void ElementSetGridCellColor(string strElementName, int iRow, string strField, Color cTextColor, Color cBackgroundColor)
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      control.SetGridCellColor(iRow, strField, cTextColor, cBackgroundColor);
    }

    internal override void ElementSetGridRowBackgroundColor(string strElementName, int iRow, Color cBackgroundColor, object cBackgroundSelectedColor)
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      control.SetGridRowBackgroundColor(iRow, cBackgroundColor, cBackgroundSelectedColor);
    }

    /// <summary>
    /// Selecting by value is the same as setting the selected index.
    /// </summary>
    internal override void ElementSelect(int iValue)
    {
      if (!(this.Control is ITInputListview_Control))
        return;
      this.ElementSetSelectedIndex(iValue);
    }

    internal override void ElementSetFocus()
    {
      ITInputListview_Control control = this.Control as ITInputListview_Control;
      control?.Focus();
    }

    /// <summary>
    /// Finds the row by item data and scrolls to it; a miss gives a negative index (the fill
    /// methods treat 0 and above as found), which is passed on to ScrollToIndex unchanged.
    /// </summary>
    internal override void ElementScrollToItemData(string strItemData)
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      int iIndex = control.FindIndexByData(strItemData);
      this.ElementScrollToIndex(iIndex);
    }

    internal override void ElementScrollToIndex(int iIndex)
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      control.ScrollToIndex(iIndex);
    }

    /// <summary>
    /// Picks and arms a scanner when the input source allows scanning; the configuration uses
    /// freshly evaluated symbology settings each time focus arrives.
    /// </summary>
    internal override void ElementGetFocusEvent()
    {
      base.ElementGetFocusEvent();
      if (this.Control is ITInputListview_Control control)
        control.ControlGotFocus();
      if (this.InputSource.RunningValue == ITInput.InputSources.EitherKeyboardOrScanner || this.InputSource.RunningValue == ITInput.InputSources.Scanner)
      {
        // In camera mode just after a scan, the current scanner is kept rather than reassigned;
        // since focus loss nulls it, a camera scan then leaves no scanner armed until a later
        // focus.
        if (this.BarcodeScanner.RunningValue == ITInput.BarcodeScanners.Camera)
        {
          if (!this._IgnoreFocusForScan)
            this._CurrentBarcodeScanner = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ZXingScanner;
        }
        else
          this._CurrentBarcodeScanner = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.HardwareScanner;
        // Order matters: symbology properties are evaluated, the scan handler registered and the
        // engine configured before the scanner is enabled.
        if (this._CurrentBarcodeScanner != null)
        {
          this.SymbologyConfig.EvaluateProperties(this._Parent.Program, this._Parent);
          this._CurrentBarcodeScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(this.BarcodeScanEvent));
          SymbologySettingsBaseList symbologySettings = this.SymbologyConfig.ConvertToBaseList();
          this._CurrentBarcodeScanner.ConfigureScanEngineSymbologies(this.Symbology.RunningValue, symbologySettings);
          this._CurrentBarcodeScanner.EnableScanner(true);
        }
      }
      // The scan flag lasts for exactly one focus event.
      if (!this._IgnoreFocusForScan)
        return;
      this._IgnoreFocusForScan = false;
    }

    /// <summary>
    /// Starts a camera scan on request: the control is focused, a hardware scanner that is attached
    /// is disabled and unhooked, then the ZXing scanner is hooked, configured with the current
    /// SymbologyConfig and activated.
    /// </summary>
    internal override void ElementBarcodeScanCamera()
    {
      if (this.Control is ITInputListview_Control control)
        control.Focus();
      if (this._CurrentBarcodeScanner != null && this._CurrentBarcodeScanner.Equals(ITHardwareBase.GlobalHardware.HardwareScanner))
      {
        this._CurrentBarcodeScanner.EnableScanner(false);
        this._CurrentBarcodeScanner.RemoveScanEvent();
      }
      this._CurrentBarcodeScanner = NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ZXingScanner;
      this._CurrentBarcodeScanner.RegisterScanEvent(new BarcodeScannerBase.BarcodeScanEventDelegate(this.BarcodeScanEvent));
      SymbologySettingsBaseList symbologySettings = this.SymbologyConfig.ConvertToBaseList();
      this._CurrentBarcodeScanner.ConfigureScanEngineSymbologies(this.Symbology.RunningValue, symbologySettings);
      this._CurrentBarcodeScanner.ActivateScanner();
    }

    /// <summary>
    /// Records the scan in the global hardware state (source "S", symbology as its integer text,
    /// barcode text), writes the barcode into the control, then runs BarcodeScanned; when that
    /// returns true and a scanner is still attached, it is restarted.
    /// </summary>
    private void BarcodeScanEvent(BarcodeScannerBase.ScanEventArgs e)
    {
      ITInputListview_Control control = this.Control as ITInputListview_Control;
      if (control == null)
        return;
      // Set before the value changes so the next focus event does not pick the camera scanner
      // again.
      this._IgnoreFocusForScan = true;
      NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.LastSource = "S";
      NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.LastSymbology = ((int) e.Symbology).ToString();
      NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.LastScan = e.Barcode;
      control.Value = e.Barcode;
      if (this.BarcodeScanned() && this._CurrentBarcodeScanner != null)
        this._CurrentBarcodeScanner.RestartScanner();
    }

    /// <summary>
    /// Releases the scanner on focus loss so another element can take it; ElementGetFocusEvent arms
    /// one again later.
    /// </summary>
    internal override void ElementLoseFocusEvent()
    {
      base.ElementLoseFocusEvent();
      if (this.Control is ITInputListview_Control control)
        control.ControlLostFocus();
      if (this._CurrentBarcodeScanner == null)
        return;
      this._CurrentBarcodeScanner.EnableScanner(false);
      this._CurrentBarcodeScanner.RemoveScanEvent();
      this._CurrentBarcodeScanner = null;
    }

    internal override void MultiSetFocus()
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      control.ControlGotFocus();
    }

    /// <summary>
    /// Copies the control value into ElementValue, re-evaluates AllowBlank if it is script-only,
    /// and fails with a localized message when the value is empty and blanks are not allowed.
    /// Without a control it returns true with an empty message.
    /// </summary>
    internal override bool PostInPromptScripts(out string strValidationErrorMessage)
    {
      bool bValid = true;
      strValidationErrorMessage = "";
      if (this.Control is ITInputListview_Control control)
      {
        string strValue = control.Value;
        this.ElementValue.RunningValue = strValue;
        this.AllowBlank.EvaluatePropertyIfScriptOnly(this._Parent.Program, this._Parent);
        if (strValue.Length == 0 && !this.AllowBlank.RunningValue)
        {
          strValidationErrorMessage = LanguageFile.GetLanguageString(this._Parent.Program, LanguageFile.LanguageStrings.MustNotBeBlank, NorsaTec.ITHardwareBase.ITHardwareBase.GlobalHardware.ClientLanguage);
          // The debugger line names the element as Prompt.Element so the failed rule can be
          // traced.
          this._Parent.Program.ClientDebuggerMessage(this._Parent.PromptName.DesignValue + "." + this.ElementName.DesignValue + " : Validation Failed - AllowBlank - Message: " + strValidationErrorMessage);
          bValid = false;
        }
      }
      return bValid;
    }

    /// <summary>
    /// Hidden elements are not painted.
    /// </summary>
    internal override void DirectPaint(object PaintObject)
    {
      if (this.ElementHidden.RunningValue || !(this.Control is ITInputListview_Control control))
        return;
      control.DrawElement(PaintObject);
    }

    internal override void ForceRepaint()
    {
      if (this.Control == null || !(this.Control is ITInputListview_Control control))
        return;
      control.ForceRepaint();
    }

    /// <summary>
    /// Repaints before the move so the old area is refreshed.
    /// </summary>
    internal override void BeforeRepositionElement()
    {
      this.ForceRepaint();
    }

    internal override void RepositionElement()
    {
      this.RecalculatePosition();
      this.ForceRepaint();
    }

    /// <summary>
    /// Reloads the item list from the program's ".state" file under this prompt and element name
    /// (the pair SaveItemList writes under), then reinitializes, positions and repaints the
    /// control.
    /// </summary>
    internal override void ElementRecreated()
    {
      if (this.Control is ITInputListview_Control control)
      {
        string stateFileName = this._Parent.Program.ConvertPathToITBPath(this._Parent.Program.sProgramFileName, true) + ".state";
        control.RestoreItemList(stateFileName, this._Parent.PromptName.DesignValue, this.ElementName.DesignValue);
        control.Initialize();
      }
      this.RecalculatePosition();
      this.ForceRepaint();
    }

    /// <summary>
    /// Applies the current layout, then converts its running left, top, width and height through
    /// the current scale factor into control coordinates; errors are logged and swallowed.
    /// </summary>
    internal override void RecalculatePosition()
    {
      try
      {
        if (!(this.Control is ITInputListview_Control control))
          return;
        control.ChangeLayout(this._CurrentLayout, this._CurrentScaleFactor);
        control.SetPosition(this._CurrentScaleFactor.ScaleX(this._CurrentLayout.Left.RunningValue), this._CurrentScaleFactor.ScaleY(this._CurrentLayout.Top.RunningValue), this._CurrentScaleFactor.ScaleX(this._CurrentLayout.Width.RunningValue), this._CurrentScaleFactor.ScaleY(this._CurrentLayout.Height.RunningValue));
        this.ForceRepaint();
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Lets the control rebuild its rows after a row height change, then repaints.
    /// </summary>
    public void ChangeRowHeight()
    {
      try
      {
        if (!(this.Control is ITInputListview_Control control))
          return;
        control.ChangeRowHeight();
        this.ForceRepaint();
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Dispatches on the design DataSource; a value outside the four cases fills nothing and leaves
    /// the list as it was.
    /// </summary>
    private void FillListview()
    {
      switch (this.DataSource.DesignValue)
      {
        case ITInput.DataSources.ValidationFile:
          this.FillListviewValidationFile();
          break;
        case ITInput.DataSources.Static:
          this.FillListviewStatic();
          break;
        case ITInput.DataSources.CollectedData:
          this.FillListviewCollected();
          break;
        case ITInput.DataSources.SQLQuery:
          this.FillListviewSQLQuery();
          break;
      }
    }

    /// <summary>
    /// Clears the list first, so a missing validation file leaves it empty.
    /// </summary>
    private void FillListviewValidationFile()
    {
      try
      {
        if (!(this.Control is ITInputListview_Control control))
          return;
        control.ClearItemList();
        ITValidationFile validationFileByName = this._Parent.Program.listValFiles.GetValidationFileByName(this.ValidationFile.RunningValue);
        if (validationFileByName == null)
          return;
        // Filters and fields are evaluated before the reader is built so the reader gets current
        // filter values and FixedText scripts start from activated fields.
        this.FilterList.EvaluateProperties(this._Parent.Program, this._Parent);
        this.listFields.Activate(this.Parent.Program, this._Parent, null);
        ValidationFileReaderSQLite validationFileReader = new ValidationFileReaderSQLite(validationFileByName, this.FilterList);
        if (validationFileReader == null)
          return;
        validationFileReader.OpenFile(this._Parent.Program.ConvertPathToITBPath(this.ValidationFile.RunningValue, true));
        try
        {
          // ReadNextRecord advances this record number by reference and returns false when no
          // record is left.
          long iCurrentRecordNum = -1;
          while (validationFileReader.ReadNextRecord(ref iCurrentRecordNum))
          {
            object[] Data = new object[this.listFields.Count];
            string strItemData = validationFileReader.GetFieldValue(this.ItemDataField.DesignValue).SafeString();
            bool bAddRecord = true;
            // Duplicate check compares against rows already added in this fill, so the first
            // record with a given item data wins.
            if (this.UniqueDataOnly.RunningValue && control.FindIndexByData(strItemData) >= 0)
              bAddRecord = false;
            if (bAddRecord)
            {
              int index = 0;
              foreach (ITInputListviewField listField in this.listFields)
              {
                // A field either copies its column from the current record or evaluates FixedText
                // with the reader as context, so its script can read the current record.
                if (listField.UseValFileField.RunningValue)
                {
                  Data[index] = validationFileReader.GetFieldValue(listField.FieldName.DesignValue);
                }
                else
                {
                  listField.FixedText.EvaluateProperty(this._Parent.Program, this._Parent, validationFileReader);
                  Data[index] = listField.FixedText.RunningValue;
                }
                ++index;
              }
            }
            if (bAddRecord)
            {
              // Override flow: the flag routes script writes into _OverrideScriptValues, each
              // captured key overwrites the matching field slot in Data, then flag and dictionary
              // are reset so the next record starts clean.
              if (this.OverrideDisplayField.HasScript())
              {
                this._RunningOverrideScript = true;
                this.OverrideDisplayField.EvaluateProperty(this._Parent.Program, this._Parent, validationFileReader);
                // A script result that SafeInt reads as nonzero drops the record.
                if (this.OverrideDisplayField.RunningValue.SafeInt() != 0)
                  bAddRecord = false;
                foreach (KeyValuePair<string, string> overrideScriptValue in this._OverrideScriptValues)
                {
                  int indexOfField = this.listFields.GetIndexOfField(overrideScriptValue.Key);
                  if (indexOfField >= 0 && indexOfField <= Data.Length)
                    Data[indexOfField] = overrideScriptValue.Value;
                }
                this._RunningOverrideScript = false;
                this._OverrideScriptValues.Clear();
              }
              if (bAddRecord)
              {
                // Reverse fill inserts at the top; records A, B, C end up as C, B, A.
                if (this.FillReverse.DesignValue)
                  control.InsertListviewItem(0, strItemData, Data);
                else
                  control.CreateListviewItem(strItemData, Data);
              }
            }
          }
        }
        catch (Exception ex)
        {
          // A failure while reading is logged and stops the loop, but the file is still closed
          // below.
          ErrorLogging.LogException(ex);
        }
        validationFileReader.CloseFile();
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Rebuilds the list from StaticItemList in order; no filter, uniqueness, override script or
    /// reverse order is applied here.
    /// </summary>
    private void FillListviewStatic()
    {
      try
      {
        if (!(this.Control is ITInputListview_Control control))
          return;
        control.ClearItemList();
        this.listFields.Activate(this.Parent.Program, this._Parent, null);
        for (int iIndex = 0; iIndex < this.StaticItemList.Count; ++iIndex)
        {
          object[] Data = new object[this.listFields.Count];
          StaticListItem listItemAt = this.StaticItemList.GetListItemAt(iIndex);
          // A dictionary reader is filled with this item's column values so field lookups and
          // FixedText scripts use the same reader interface as the file-backed fills.
          ValidationFileReaderDictionary itValidationFileReader = new ValidationFileReaderDictionary(null, null);
          for (int i = 0; i < this.StaticItemList.FieldCount; ++i)
            itValidationFileReader.SetFieldValue(this.StaticItemList.GetFieldAt(i), listItemAt.GetFieldAt(i));
          int index = 0;
          foreach (ITInputListviewField listField in this.listFields)
          {
            if (listField.UseValFileField.RunningValue)
            {
              Data[index] = itValidationFileReader.GetFieldValue(listField.FieldName.DesignValue);
            }
            else
            {
              listField.FixedText.EvaluateProperty(this._Parent.Program, this._Parent, itValidationFileReader);
              Data[index] = listField.FixedText.RunningValue;
            }
            ++index;
          }
          // Item data comes from the static item itself, not from ItemDataField.
          string strItemData = listItemAt.ItemData;
          control.CreateListviewItem(strItemData, Data);
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Same row building as FillListviewValidationFile, but the reader works over the program's
    /// collected data at sProgramFullPath through the evaluated filter list.
    /// </summary>
    private void FillListviewCollected()
    {
      try
      {
        if (!(this.Control is ITInputListview_Control control))
          return;
        control.ClearItemList();
        this.FilterList.EvaluateProperties(this._Parent.Program, this._Parent);
        this.listFields.Activate(this.Parent.Program, this._Parent, null);
        ValidationFileReaderCollect validationFileReader = new ValidationFileReaderCollect(this.FilterList);
        if (validationFileReader == null)
          return;
        validationFileReader.OpenFile(this._Parent.Program.sProgramFullPath);
        try
        {
          long iCurrentRecordNum = -1;
          while (validationFileReader.ReadNextRecord(ref iCurrentRecordNum))
          {
            object[] Data = new object[this.listFields.Count];
            string strItemData = validationFileReader.GetFieldValue(this.ItemDataField.DesignValue).SafeString();
            bool bAddRecord = true;
            if (this.UniqueDataOnly.RunningValue && control.FindIndexByData(strItemData) >= 0)
              bAddRecord = false;
            if (bAddRecord)
            {
              int index = 0;
              foreach (ITInputListviewField listField in this.listFields)
              {
                if (listField.UseValFileField.RunningValue)
                {
                  Data[index] = validationFileReader.GetFieldValue(listField.FieldName.DesignValue);
                }
                else
                {
                  listField.FixedText.EvaluateProperty(this._Parent.Program, this._Parent, validationFileReader);
                  Data[index] = listField.FixedText.RunningValue;
                }
                ++index;
              }
            }
            if (bAddRecord)
            {
              if (this.OverrideDisplayField.HasScript())
              {
                this._RunningOverrideScript = true;
                this.OverrideDisplayField.EvaluateProperty(this._Parent.Program, this._Parent, validationFileReader);
                if (this.OverrideDisplayField.RunningValue.SafeInt() != 0)
                  bAddRecord = false;
                foreach (KeyValuePair<string, string> overrideScriptValue in this._OverrideScriptValues)
                {
                  int indexOfField = this.listFields.GetIndexOfField(overrideScriptValue.Key);
                  if (indexOfField >= 0 && indexOfField <= Data.Length)
                    Data[indexOfField] = overrideScriptValue.Value;
                }
                this._RunningOverrideScript = false;
                this._OverrideScriptValues.Clear();
              }
              if (bAddRecord)
              {
                if (this.FillReverse.DesignValue)
                  control.InsertListviewItem(0, strItemData, Data);
                else
                  control.CreateListviewItem(strItemData, Data);
              }
            }
          }
        }
        catch (Exception ex)
        {
          ErrorLogging.LogException(ex);
        }
        validationFileReader.CloseFile();
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Builds the command text, runs it through the collect reader with SQLQueryValFiles, and adds
    /// one row per result; there is no uniqueness check, though the override script and reverse
    /// order apply.
    /// </summary>
    private void FillListviewSQLQuery()
    {
      try
      {
        if (!(this.Control is ITInputListview_Control control))
          return;
        control.ClearItemList();
        string cmdText = this.SQLQuery.DesignValue;
        this.listFields.Activate(this.Parent.Program, this._Parent, null);
        // Query text: SQLQuery unless the override script returns text, then the append script's
        // text after a space; example: "SELECT * FROM T" plus append "WHERE A=1" gives "SELECT *
        // FROM T WHERE A=1".
        string strScriptSQL = this._Parent.Program.ClientExecutePropertyScript(SQLQueryOverrideScript, this._Parent);
        if (!string.IsNullOrEmpty(strScriptSQL))
          cmdText = strScriptSQL;
        string strScriptAppend = this._Parent.Program.ClientExecutePropertyScript(SQLQueryAppendScript, this._Parent);
        if (!string.IsNullOrEmpty(strScriptAppend))
          cmdText = cmdText + " " + strScriptAppend;
        ValidationFileReaderCollect validationFileReader = new ValidationFileReaderCollect(this.FilterList);
        if (validationFileReader == null)
          return;
        validationFileReader.SQLQuery(this._Parent.Program, this._Parent.Program.sProgramFullPath, cmdText, this.SQLQueryValFiles);
        try
        {
          long iCurrentRecordNum = -1;
          while (validationFileReader.ReadNextRecord(ref iCurrentRecordNum))
          {
            bool bAddRecord = true;
            object[] Data = new object[this.listFields.Count];
            string strItemData = validationFileReader.GetFieldValue(this.ItemDataField.DesignValue).SafeString();
            int index = 0;
            foreach (ITInputListviewField listField in this.listFields)
            {
              if (listField.UseValFileField.RunningValue)
              {
                Data[index] = validationFileReader.GetFieldValue(listField.FieldName.DesignValue);
              }
              else
              {
                listField.FixedText.EvaluateProperty(this._Parent.Program, this._Parent, validationFileReader);
                Data[index] = listField.FixedText.RunningValue;
              }
              ++index;
            }
            if (bAddRecord)
            {
              if (this.OverrideDisplayField.HasScript())
              {
                this._RunningOverrideScript = true;
                this.OverrideDisplayField.EvaluateProperty(this._Parent.Program, this._Parent, validationFileReader);
                if (this.OverrideDisplayField.RunningValue.SafeInt() != 0)
                  bAddRecord = false;
                foreach (KeyValuePair<string, string> overrideScriptValue in this._OverrideScriptValues)
                {
                  int indexOfField = this.listFields.GetIndexOfField(overrideScriptValue.Key);
                  if (indexOfField >= 0 && indexOfField <= Data.Length)
                    Data[indexOfField] = overrideScriptValue.Value;
                }
                this._RunningOverrideScript = false;
                this._OverrideScriptValues.Clear();
              }
              if (bAddRecord)
              {
                if (this.FillReverse.DesignValue)
                  control.InsertListviewItem(0, strItemData, Data);
                else
                  control.CreateListviewItem(strItemData, Data);
              }
            }
          }
        }
        catch (Exception ex)
        {
          ErrorLogging.LogException(ex);
        }
        validationFileReader.CloseFile();
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Writes the current value under the element name, then the item list under prompt and element
    /// names so ElementRecreated can restore the rows.
    /// </summary>
    internal override void SaveCurrentValue(ArchiverSave save)
    {
      if (!(this.Control is ITInputListview_Control control))
        return;
      save.WriteValue(this.ElementName.DesignValue, control.Value, "", "", null);
      control.SaveItemList(save, this.Parent.PromptName.DesignValue, this.ElementName.DesignValue);
    }

    /// <summary>
    /// Registers script get/set handlers under lowercase keys and lists the display names;
    /// Dictionary.Add throws on a key already present, so none of these keys may be registered by
    /// the base dispatch.
    /// </summary>
    protected override void CreatePropertyDispatch()
    {
      base.CreatePropertyDispatch();
      this._dicSetProperty.Add("hidden", new ITElement.SetPropertyDelegate(this.SetHiddenProperty));
      this._dicGetProperty.Add("hidden", new ITElement.GetPropertyDelegate(this.GetHiddenProperty));
      this._listProperties.Add("Hidden");
      this._dicSetProperty.Add("enabled", new ITElement.SetPropertyDelegate(this.SetEnabledProperty));
      this._dicGetProperty.Add("enabled", new ITElement.GetPropertyDelegate(this.GetEnabledProperty));
      this._listProperties.Add("Enabled");
      this._dicSetProperty.Add("value", new ITElement.SetPropertyDelegate(this.SetValueProperty));
      this._dicGetProperty.Add("value", new ITElement.GetPropertyDelegate(this.GetValueProperty));
      this._listProperties.Add("Value");
      this._dicSetProperty.Add("allowblank", new ITElement.SetPropertyDelegate(this.SetAllowBlankProperty));
      this._dicGetProperty.Add("allowblank", new ITElement.GetPropertyDelegate(this.GetAllowBlankProperty));
      this._listProperties.Add("AllowBlank");
      this._dicSetProperty.Add("left", new ITElement.SetPropertyDelegate(this.SetLeftProperty));
      this._dicGetProperty.Add("left", new ITElement.GetPropertyDelegate(this.GetLeftProperty));
      this._listProperties.Add("Left");
      this._dicSetProperty.Add("top", new ITElement.SetPropertyDelegate(this.SetTopProperty));
      this._dicGetProperty.Add("top", new ITElement.GetPropertyDelegate(this.GetTopProperty));
      this._listProperties.Add("Top");
      this._dicSetProperty.Add("height", new ITElement.SetPropertyDelegate(this.SetHeightProperty));
      this._dicGetProperty.Add("height", new ITElement.GetPropertyDelegate(this.GetHeightProperty));
      this._listProperties.Add("Height");
      this._dicSetProperty.Add("width", new ITElement.SetPropertyDelegate(this.SetWidthProperty));
      this._dicGetProperty.Add("width", new ITElement.GetPropertyDelegate(this.GetWidthProperty));
      this._listProperties.Add("Width");
      this._dicSetProperty.Add("bordercolor", new ITElement.SetPropertyDelegate(this.SetBorderColorProperty));
      this._dicGetProperty.Add("bordercolor", new ITElement.GetPropertyDelegate(this.GetBorderColorProperty));
      this._listProperties.Add("BorderColor");
      this._dicSetProperty.Add("borderwidth", new ITElement.SetPropertyDelegate(this.SetBorderWidthProperty));
      this._dicGetProperty.Add("borderwidth", new ITElement.GetPropertyDelegate(this.GetBorderWidthProperty));
      this._listProperties.Add("BorderWidth");
      // Two keys share the enabled-background handlers, but only BackgroundColorEnabled is listed
      // by name.
      this._dicSetProperty.Add("backgroundcolor", new ITElement.SetPropertyDelegate(this.SetBackgroundColorProperty));
      this._dicGetProperty.Add("backgroundcolor", new ITElement.GetPropertyDelegate(this.GetBackgroundColorProperty));
      this._dicSetProperty.Add("backgroundcolorenabled", new ITElement.SetPropertyDelegate(this.SetBackgroundColorProperty));
      this._dicGetProperty.Add("backgroundcolorenabled", new ITElement.GetPropertyDelegate(this.GetBackgroundColorProperty));
      this._listProperties.Add("BackgroundColorEnabled");
      // Both disabled-background spellings share one pair of handlers; only
      // BackgroundColorDisabled is listed.
      this._dicSetProperty.Add("disabledbackgroundcolor", new ITElement.SetPropertyDelegate(this.SetDisabledBackgroundColorProperty));
      this._dicGetProperty.Add("disabledbackgroundcolor", new ITElement.GetPropertyDelegate(this.GetDisabledBackgroundColorProperty));
      this._dicSetProperty.Add("backgroundcolordisabled", new ITElement.SetPropertyDelegate(this.SetDisabledBackgroundColorProperty));
      this._dicGetProperty.Add("backgroundcolordisabled", new ITElement.GetPropertyDelegate(this.GetDisabledBackgroundColorProperty));
      this._listProperties.Add("BackgroundColorDisabled");
      this._dicSetProperty.Add("rowheight", new ITElement.SetPropertyDelegate(this.SetRowHeightProperty));
      this._dicGetProperty.Add("rowheight", new ITElement.GetPropertyDelegate(this.GetRowHeightProperty));
      this._listProperties.Add("RowHeight");
      this._dicSetProperty.Add("rowbackgroundcolor", new ITElement.SetPropertyDelegate(this.SetRowBackgroundColorProperty));
      this._dicGetProperty.Add("rowbackgroundcolor", new ITElement.GetPropertyDelegate(this.GetRowBackgroundColorProperty));
      this._listProperties.Add("RowBackgroundColor");
      this._dicSetProperty.Add("rowselectedcolor", new ITElement.SetPropertyDelegate(this.SetRowSelectedColorProperty));
      this._dicGetProperty.Add("rowselectedcolor", new ITElement.GetPropertyDelegate(this.GetRowSelectedColorProperty));
      this._listProperties.Add("RowSelectedColor");
      this._dicSetProperty.Add("rowdisabledcolor", new ITElement.SetPropertyDelegate(this.SetRowDisabledColorProperty));
      this._dicGetProperty.Add("rowdisabledcolor", new ITElement.GetPropertyDelegate(this.GetRowDisabledColorProperty));
      this._listProperties.Add("RowDisabledColor");
      this._dicSetProperty.Add("rowtopgradientcolor", new ITElement.SetPropertyDelegate(this.SetRowTopGradientColorProperty));
      this._dicGetProperty.Add("rowtopgradientcolor", new ITElement.GetPropertyDelegate(this.GetRowTopGradientColorProperty));
      this._listProperties.Add("RowTopGradientColor");
      this._dicSetProperty.Add("rowbottomgradientcolor", new ITElement.SetPropertyDelegate(this.SetRowBottomGradientColorProperty));
      this._dicGetProperty.Add("rowbottomgradientcolor", new ITElement.GetPropertyDelegate(this.GetRowBottomGradientColorProperty));
      this._listProperties.Add("RowBottomGradientColor");
      this._dicSetProperty.Add("rowtopgradientrange", new ITElement.SetPropertyDelegate(this.SetRowTopGradientRangeProperty));
      this._dicGetProperty.Add("rowtopgradientrange", new ITElement.GetPropertyDelegate(this.GetRowTopGradientRangeProperty));
      this._listProperties.Add("RowTopGradientRange");
      this._dicSetProperty.Add("rowbottomgradientrange", new ITElement.SetPropertyDelegate(this.SetRowBottomGradientRangeProperty));
      this._dicGetProperty.Add("rowbottomgradientrange", new ITElement.GetPropertyDelegate(this.GetRowBottomGradientRangeProperty));
      this._listProperties.Add("RowBottomGradientRange");
      this._dicSetProperty.Add("rowseparatorcolor", new ITElement.SetPropertyDelegate(this.SetRowSeparatorColorProperty));
      this._dicGetProperty.Add("rowseparatorcolor", new ITElement.GetPropertyDelegate(this.GetRowSeparatorColorProperty));
      this._listProperties.Add("RowSeparatorColor");
      this._dicSetProperty.Add("rowseparatorthickness", new ITElement.SetPropertyDelegate(this.SetRowSeparatorThicknessProperty));
      this._dicGetProperty.Add("rowseparatorthickness", new ITElement.GetPropertyDelegate(this.GetRowSeparatorThicknessProperty));
      this._listProperties.Add("RowSeparatorThickness");
      this._dicSetProperty.Add("afterscan", new ITElement.SetPropertyDelegate(this.SetAfterScanProperty));
      this._dicGetProperty.Add("afterscan", new ITElement.GetPropertyDelegate(this.GetAfterScanProperty));
      this._listProperties.Add("AfterScan");
      this._dicSetProperty.Add("afterenter", new ITElement.SetPropertyDelegate(this.SetAfterEnterProperty));
      this._dicGetProperty.Add("afterenter", new ITElement.GetPropertyDelegate(this.GetAfterEnterProperty));
      this._listProperties.Add("AfterEnter");
      this._dicSetProperty.Add("barcodescanner", new ITElement.SetPropertyDelegate(this.SetBarcodeScannerProperty));
      this._dicGetProperty.Add("barcodescanner", new ITElement.GetPropertyDelegate(this.GetBarcodeScannerProperty));
      this._listProperties.Add("BarcodeScanner");
      this._dicSetProperty.Add("usecustomizedsymbologies", new ITElement.SetPropertyDelegate(this.SetUseCustomizedSymbologiesProperty));
      this._dicGetProperty.Add("usecustomizedsymbologies", new ITElement.GetPropertyDelegate(this.GetUseCustomizedSymbologiesProperty));
      this._listProperties.Add("UseCustomizedSymbologies");
      this._dicSetProperty.Add("symbology", new ITElement.SetPropertyDelegate(this.SetSymbologyProperty));
      this._dicGetProperty.Add("symbology", new ITElement.GetPropertyDelegate(this.GetSymbologyProperty));
      this._listProperties.Add("Symbology");
      this._dicSetProperty.Add("defaultmode", new ITElement.SetPropertyDelegate(this.SetDefaultModeProperty));
      this._dicGetProperty.Add("defaultmode", new ITElement.GetPropertyDelegate(this.GetDefaultModeProperty));
      this._listProperties.Add("DefaultMode");
      this._dicSetProperty.Add("defaultresponse", new ITElement.SetPropertyDelegate(this.SetDefaultResponseProperty));
      this._dicGetProperty.Add("defaultresponse", new ITElement.GetPropertyDelegate(this.GetDefaultResponseProperty));
      this._listProperties.Add("DefaultResponse");
    }

    /// <summary>
    /// The control is updated before the base handler so both hold the same value.
    /// </summary>
    internal override bool SetValueProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (this.Control is ITInputListview_Control control)
        control.Value = strValue;
      return base.SetValueProperty(strElementName, strSubElementName, strValue);
    }

    /// <summary>
    /// Syncs ElementValue from the control first so the base reads what is on screen.
    /// </summary>
    internal override bool GetValueProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (this.Control is ITInputListview_Control control)
        this.ElementValue.RunningValue = control.Value;
      return base.GetValueProperty(strElementName, strSubElementName, ref strValue);
    }

    /// <summary>
    /// A two-part path (prompt, element) sets the whole value. Longer paths address a column:
    /// during an override script the value is stored in _OverrideScriptValues, e.g. parts [P, LV,
    /// qty, x] give key "QTY.X"; otherwise the selected row's cell in column part 2 is set. Paths
    /// shorter than two parts do nothing and return true.
    /// </summary>
    public override bool SetResponse(string[] saPromptElement, string strValue)
    {
      bool response = true;
      if (saPromptElement.Length == 2)
      {
        if (this.Control is ITInputListview_Control control)
          control.Value = strValue;
        response = base.SetResponse(saPromptElement, strValue);
      }
      else if (saPromptElement.Length > 2)
      {
        if (this._RunningOverrideScript)
        {
          string key = saPromptElement[2].ToUpper();
          if (saPromptElement.Length > 3)
            key = key + "." + saPromptElement[3].ToUpper();
          this._OverrideScriptValues[key] = strValue;
        }
        else if (this.Control is ITInputListview_Control control)
        {
          int selectedIndex = this.ElementGetSelectedIndex();
          control.SetItemText(saPromptElement[2], selectedIndex, strValue);
        }
      }
      return response;
    }

    /// <summary>
    /// Two parts read the whole value after syncing it from the control; longer paths read column
    /// part 2 of the selected row, ignoring any further parts. Shorter paths leave strValue
    /// unchanged and return true.
    /// </summary>
    public override bool GetResponse(string[] saPromptElement, ref string strValue)
    {
      bool response = true;
      if (saPromptElement.Length == 2)
      {
        if (this.Control is ITInputListview_Control control)
          this.ElementValue.RunningValue = control.Value;
        response = base.GetResponse(saPromptElement, ref strValue);
      }
      else if (saPromptElement.Length > 2 && this.Control is ITInputListview_Control control)
      {
        int selectedIndex = this.ElementGetSelectedIndex();
        strValue = control.GetItemText(saPromptElement[2], selectedIndex);
      }
      return response;
    }

    /// <summary>
    /// Parses an RGB string into the running border color and repaints; the design value stays
    /// unchanged.
    /// </summary>
    internal bool SetBorderColorProperty(string strElementName, string strSubElementName, string strValue)
    {
      this.BorderColor.RunningValue = strValue.RGBStringToColor();
      this.ForceRepaint();
      return true;
    }

    internal bool GetBorderColorProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = this.BorderColor.RunningValue.ColorToRGBString();
      return true;
    }

    /// <summary>
    /// Border width changes the geometry, so the position is recalculated instead of only
    /// repainting.
    /// </summary>
    internal bool SetBorderWidthProperty(string strElementName, string strSubElementName, string strValue)
    {
      this.BorderWidth.RunningValue = strValue.SafeInt();
      this.RecalculatePosition();
      return true;
    }

    internal bool GetBorderWidthProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = this.BorderWidth.RunningValue.ToString();
      return true;
    }

    /// <summary>
    /// Every row-style handler acts on the row layout named like the current layout and changes
    /// only its running value; with no such layout a setter changes nothing and a getter leaves
    /// strValue as it was, and both still return true.
    /// </summary>
    internal bool SetRowHeightProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.RowHeight.RunningValue = strValue.SafeInt();
      this.ChangeRowHeight();
      return true;
    }

    /// <summary>
    /// Returns the current layout's running row height as text.
    /// </summary>
    internal bool GetRowHeightProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.RowHeight.RunningValue.ToString();
      return true;
    }

    /// <summary>
    /// Row colors only need a repaint, while height, gradient ranges and separator thickness
    /// trigger a layout pass.
    /// </summary>
    internal bool SetRowBackgroundColorProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.BackgroundColor.RunningValue = strValue.RGBStringToColor();
      this.ForceRepaint();
      return true;
    }

    internal bool GetRowBackgroundColorProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.BackgroundColor.RunningValue.ColorToRGBString();
      return true;
    }

    internal bool SetRowSelectedColorProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.SelectedColor.RunningValue = strValue.RGBStringToColor();
      this.ForceRepaint();
      return true;
    }

    internal bool GetRowSelectedColorProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.SelectedColor.RunningValue.ColorToRGBString();
      return true;
    }

    internal bool SetRowDisabledColorProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.DisabledColor.RunningValue = strValue.RGBStringToColor();
      this.ForceRepaint();
      return true;
    }

    internal bool GetRowDisabledColorProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.DisabledColor.RunningValue.ColorToRGBString();
      return true;
    }

    internal bool SetRowTopGradientColorProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.TopGradientColor.RunningValue = strValue.RGBStringToColor();
      this.ForceRepaint();
      return true;
    }

    internal bool GetRowTopGradientColorProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.TopGradientColor.RunningValue.ColorToRGBString();
      return true;
    }

    internal bool SetRowBottomGradientColorProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.BottomGradientColor.RunningValue = strValue.RGBStringToColor();
      this.ForceRepaint();
      return true;
    }

    internal bool GetRowBottomGradientColorProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.BottomGradientColor.RunningValue.ColorToRGBString();
      return true;
    }

    /// <summary>
    /// Gradient range is integer text applied to the current layout's row, then the position is
    /// recalculated.
    /// </summary>
    internal bool SetRowTopGradientRangeProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.GradientRangeTop.RunningValue = strValue.SafeInt();
      this.RecalculatePosition();
      return true;
    }

    internal bool GetRowTopGradientRangeProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.GradientRangeTop.RunningValue.ToString();
      return true;
    }

    internal bool SetRowBottomGradientRangeProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.GradientRangeBottom.RunningValue = strValue.SafeInt();
      this.RecalculatePosition();
      return true;
    }

    internal bool GetRowBottomGradientRangeProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.GradientRangeBottom.RunningValue.ToString();
      return true;
    }

    internal bool SetRowSeparatorColorProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.RowSeparatorColor.RunningValue = strValue.RGBStringToColor();
      this.ForceRepaint();
      return true;
    }

    internal bool GetRowSeparatorColorProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.RowSeparatorColor.RunningValue.ColorToRGBString();
      return true;
    }

    /// <summary>
    /// Separator thickness affects row geometry, so it triggers RecalculatePosition.
    /// </summary>
    internal bool SetRowSeparatorThicknessProperty(string strElementName, string strSubElementName, string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      layoutByName.RowSeparatorThickness.RunningValue = strValue.SafeInt();
      this.RecalculatePosition();
      return true;
    }

    internal bool GetRowSeparatorThicknessProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      if (!(this.listRowLayouts.GetLayoutByName(this._CurrentLayout.LayoutName.DesignValue) is ITInputListviewRowLayout layoutByName))
        return true;
      strValue = layoutByName.RowSeparatorThickness.RunningValue.ToString();
      return true;
    }

    /// <summary>
    /// The integer is cast to the enum without a range check, so a number outside the defined
    /// actions is stored as is.
    /// </summary>
    internal bool SetAfterScanProperty(string strElementName, string strSubElementName, string strValue)
    {
      this.AfterScanAction.RunningValue = (ITInput.AfterActions) strValue.SafeInt();
      return true;
    }

    internal bool GetAfterScanProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = ((int) this.AfterScanAction.RunningValue).ToString();
      return true;
    }

    internal bool SetAfterEnterProperty(string strElementName, string strSubElementName, string strValue)
    {
      this.AfterEnterAction.RunningValue = (ITInput.AfterActions) strValue.SafeInt();
      return true;
    }

    internal bool GetAfterEnterProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = ((int) this.AfterEnterAction.RunningValue).ToString();
      return true;
    }

    /// <summary>
    /// "C" in either case selects the camera; any other text selects the hardware scanner. The new
    /// value applies at the next focus event.
    /// </summary>
    internal bool SetBarcodeScannerProperty(string strElementName, string strSubElementName, string strValue)
    {
      ITInput.BarcodeScanners barcodeScanners = ITInput.BarcodeScanners.HardwareScanner;
      if (strValue.ToUpper() == "C")
        barcodeScanners = ITInput.BarcodeScanners.Camera;
      this.BarcodeScanner.RunningValue = barcodeScanners;
      return true;
    }

    /// <summary>
    /// Returns the enum's underlying value as a single character.
    /// </summary>
    internal bool GetBarcodeScannerProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = ((char) this.BarcodeScanner.RunningValue).ToString();
      return true;
    }

    /// <summary>
    /// Cast from the integer without validation; used the next time a scanner is configured.
    /// </summary>
    internal bool SetSymbologyProperty(string strElementName, string strSubElementName, string strValue)
    {
      this.Symbology.RunningValue = (SymbologyHelpersBase.Symbologies) strValue.SafeInt();
      return true;
    }

    internal bool GetSymbologyProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = ((int) this.Symbology.RunningValue).ToString();
      return true;
    }

    /// <summary>
    /// Any nonzero integer enables customized symbologies; the getter reports "1" or "0".
    /// </summary>
    internal bool SetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, string strValue)
    {
      this.SymbologyConfig.UseCustomizedSymbologies.RunningValue = strValue.SafeInt() != 0;
      return true;
    }

    internal bool GetUseCustomizedSymbologiesProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = this.SymbologyConfig.UseCustomizedSymbologies.RunningValue ? "1" : "0";
      return true;
    }

    /// <summary>
    /// Activate reads the running mode in its default switch, so a value set here takes effect at
    /// the next activation unless a script-only evaluation replaces it.
    /// </summary>
    internal bool SetDefaultModeProperty(string strElementName, string strSubElementName, string strValue)
    {
      this.DefaultMode.RunningValue = (ITInput.DefaultModes) strValue.SafeInt();
      return true;
    }

    internal bool GetDefaultModeProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = ((int) this.DefaultMode.RunningValue).ToString();
      return true;
    }

    /// <summary>
    /// Used by the Default, PendingOrLast and fallback branches of Activate.
    /// </summary>
    internal bool SetDefaultResponseProperty(string strElementName, string strSubElementName, string strValue)
    {
      this.DefaultResponse.RunningValue = strValue;
      return true;
    }

    internal bool GetDefaultResponseProperty(string strElementName, string strSubElementName, ref string strValue)
    {
      strValue = this.DefaultResponse.RunningValue;
      return true;
    }
  }
}
