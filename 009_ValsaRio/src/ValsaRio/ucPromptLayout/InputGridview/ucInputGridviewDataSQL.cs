/*
 * Edits the SQL data source settings of an input gridview element: the query text and value files
 * through ucElementQuery, the item data field, the fill-reverse flag, and four script buttons.
 * Initialize must run first, since it stores the element that every handler reads and gives each
 * script button the tooltip controller. UpdateStatus then copies the element's design values into
 * the editors. Each change handler guarded by _bFormLoading returns early while that flag is set,
 * so filling the editors does not write back to the element.
 */
using System;
using System.Data;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.Elements;
using System.Windows.Forms;
using EvneNex;

namespace ValsaRio.ucPromptLayout.InputGridview
{
  public partial class ucInputGridviewDataSQL : ucPromptPropertiesBase
  {
    #region Constructor
    public ucInputGridviewDataSQL()
    {
      InitializeComponent();
    }
    #endregion
    #region Initialization
    /// <summary>
    /// The script buttons are bound to the element's properties only when it is an ITInputGridview,
    /// but ucElementQuery is initialized with any element.
    /// </summary>
    public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
    {
      _Element = Element;
      _ParentForm = ParentForm;
      fnQueryOverride.ToolTipController = TTC;
      fnQueryAppend.ToolTipController = TTC;
      fnItemDataField.ToolTipController = TTC;
      fnOverrideDisplay.ToolTipController = TTC;

      ITInputGridview e = _Element as ITInputGridview;
      if (e != null)
      {
        fnQueryOverride.SetProperty(e.SQLQueryOverrideScript);
        fnQueryAppend.SetProperty(e.SQLQueryAppendScript);
        fnItemDataField.SetProperty(e.ItemDataField);
        fnOverrideDisplay.SetProperty(e.OverrideDisplayField);
      }
      ucElementQuery.Initialize(Element, ParentForm, TTC);
    }
    private void ucInputGridviewDataSQL_Load(object sender, EventArgs e)
    {
      // UpdateStatus sets and clears the flag itself, so the flag is already false when it returns
      // here.
      _bFormLoading = true;
      UpdateStatus();
      _bFormLoading = false;
    }
    public override void UpdateStatus()
    {
      // Setting the SQL, EditValue and Checked values below can raise the SQLChanged,
      // SelectedIndexChanged and CheckedChanged handlers, which would write the same values back
      // to the element without this flag.
      _bFormLoading = true;
      ucElementQuery.UpdateStatus();
      ITInputGridview o = _Element as ITInputGridview;
      if (o != null)
      {
        // The combo items are refilled from SQLQueryFields before EditValue is set, so the list
        // holds the current field names when the stored value is assigned.
        FillFieldGridviewes();
        ucElementQuery.ValList = o.SQLQueryValFiles;
        ucElementQuery.SQL = o.SQLQuery.DesignValue;
        cbItemDataField.EditValue = o.ItemDataField.DesignValue;
        chkFillReverse.Checked = o.FillReverse.DesignValue;
        // GlobalCore chooses the image index for each script property, which switches the button
        // between the two images in ilFunction.
        fnQueryOverride.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(o.SQLQueryOverrideScript);
        fnQueryAppend.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(o.SQLQueryAppendScript);
        fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(o.ItemDataField);
        fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(o.OverrideDisplayField);
      }
      bool bAdvanced = false;
      ucElementQuery.Enabled = !bAdvanced;
      _bFormLoading = false;
    }
    private void FillFieldGridviewes()
    {
      // Clearing first keeps repeated calls from adding duplicate entries. If the element is not
      // an ITInputGridview, the list stays empty.
      cbItemDataField.Properties.Items.Clear();
      ITInputGridview o = _Element as ITInputGridview;
      if (o != null)
      {
        foreach (String sField in o.SQLQueryFields)
          cbItemDataField.Properties.Items.Add(sField);
      }
    }
    #endregion //Initialization

    private void ucElementQuery_SQLChanged(object sender, EventArgs e)
    {
      if (_bFormLoading)
        return;
      ITInputGridview o = _Element as ITInputGridview;
      if (o != null)
      {
        o.SQLQuery.DesignValue = ucElementQuery.SQL;
      }
    }

    private void ucElementQuery_ValListChanged(object sender, EventArgs e)
    {
      if (_bFormLoading)
        return;
      ITInputGridview o = _Element as ITInputGridview;
      // The element's value file list takes its contents from the query editor's list.
      if (o != null)
        o.SQLQueryValFiles.CopyList(ucElementQuery.ValList);
    }

    private void ucElementQuery_FieldListChanged(object sender, EventArgs e)
    {
      if (_bFormLoading)
        return;
      ITInputGridview o = _Element as ITInputGridview;
      if (o != null)
      {
        // The combo is refilled after the copy so its choices follow the query's new field list.
        o.SQLQueryFields.CopyList(ucElementQuery.FieldList);
        FillFieldGridviewes();
      }
    }

    private void fnQueryOverride_Click(object sender, EventArgs e)
    {
      ITInputGridview el = (_Element) as ITInputGridview;
      if (el != null)
      {
        // With no main form, the click does nothing.
        if (GlobalCore.MainForm != null) 
          GlobalCore.MainForm.AddScriptEditorForm(el.SQLQueryOverrideScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    private void fnQueryAppend_Click(object sender, EventArgs e)
    {
      ITInputGridview el = (_Element) as ITInputGridview;
      if (el != null)
      {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(el.SQLQueryAppendScript, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (_bFormLoading)
        return;
      try
      {
        ITInputGridview o = _Element as ITInputGridview;
        if (o != null)
        {

          // The undo entry is recorded before the assignment, so it captures the old design value
          // together with the same SafeString result that is written next.
          if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(o.ItemDataField, o.ItemDataField.DesignValue, cbItemDataField.EditValue.SafeString());
          o.ItemDataField.DesignValue = cbItemDataField.EditValue.SafeString();
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();
        }
      }
      catch (Exception ex)
      {
        // Exceptions from recording undo or setting the value are logged here and not rethrown, so
        // the event handler returns normally.
        ErrorLogging.LogException(ex);
      }
    }

    private void fnItemDataField_Click(object sender, EventArgs e)
    {
      ITInputGridview el = (_Element) as ITInputGridview;
      if (el != null)
      {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(el.ItemDataField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    private void chkFillReverse_CheckedChanged(object sender, EventArgs e)
    {
      if (_bFormLoading)
        return;
      try
      {
        ITInputGridview o = _Element as ITInputGridview;
        if (o != null)
        {
          // The undo entry uses the same order as the data field handler: the old value is
          // recorded first, then the new value is written, then the change flag is set.
          if (GlobalCore.MainForm != null) GlobalCore.MainForm.RecordUndoProperty(o.FillReverse, o.FillReverse.DesignValue, chkFillReverse.Checked);
          o.FillReverse.DesignValue = chkFillReverse.Checked;
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    private void fnOverrideDisplay_Click(object sender, EventArgs e)
    {
      ITInputGridview el = (_Element) as ITInputGridview;
      if (el != null)
      {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(el.OverrideDisplayField, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }
  }
}
