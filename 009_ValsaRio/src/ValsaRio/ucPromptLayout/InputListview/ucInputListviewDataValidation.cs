using DevExpress.Utils;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.ValidationFiles;
using ValsaRio;
using System;
using System.Data;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputListview
{
  public partial class ucInputListviewDataValidation : ValsaRio.ucPromptLayout.ucPromptPropertiesBase
  {
    public ucInputListviewDataValidation()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Binds this panel to one element. The buttons get their properties only when the element is a
    /// list input; any other element leaves them unbound.
    /// </summary>
    public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
    {
      //  Keep track of our data we are maintaining
      _Element = Element;
      _ParentForm = ParentForm;

      //  Initialize our tooltip controls
      this.fnValidationFile.ToolTipController = TTC;
      this.fnItemDataField.ToolTipController = TTC;
      this.fnOverrideDisplay.ToolTipController = TTC;
      this.fnUnique.ToolTipController = TTC;

      // Every handler below repeats this cast, so a non-list element makes every edit a no-op.
      ITInputListview iList = _Element as ITInputListview;
      if (iList != null)
      {
        //  Add the properties we are wrapping
        fnValidationFile.SetProperty(iList.ValidationFile);
        fnItemDataField.SetProperty(iList.ItemDataField);
        fnOverrideDisplay.SetProperty(iList.OverrideDisplayField);
        fnUnique.SetProperty(iList.UniqueDataOnly);
      }
    }

    private void ucInputListviewDataValidation_Load(object sender, EventArgs e)
    {
      //  Flag that the form is loading
      _bFormLoading = true;

      //  Update the form's status
      UpdateStatus();

      //  Flag that the form is loaded
      _bFormLoading = false;
    }

    /// <summary>
    /// Reloads every control from the element's design values; the file list is rebuilt from the
    /// program's validation files on each call.
    /// </summary>
    public override void UpdateStatus()
    {
      //  Get the Element for us to update...
      ITInputListview iList = _Element as ITInputListview;
      if (iList != null)
      {
        cbValidationFile.Properties.Items.Clear();
        foreach (ITValidationFile vf in iList.Parent.Program.listValFiles)
        {
          string strFileName;
          // Keep only the part after the last backslash, so "C:\Data\Parts.val" is listed as
          // "Parts.val"; a value with no backslash is listed as is.
          int nSlash = vf.FileName.DesignValue.LastIndexOf('\\');
          if (nSlash >= 0)
            strFileName = vf.FileName.DesignValue.Substring(nSlash + 1);
          else
            strFileName = vf.FileName.DesignValue;

          cbValidationFile.Properties.Items.Add(strFileName);
        }
        // The combo is sorted, so its item order can differ from listValFiles; select by the
        // stored value rather than by position.
        cbValidationFile.EditValue = iList.ValidationFile.DesignValue;
        
        // The field list depends on the chosen file, so it must be filled before the stored item
        // field is selected below.
        FillFieldList();
        cbItemDataField.EditValue = iList.ItemDataField.DesignValue;
        chkFillReverse.Checked = iList.FillReverse.DesignValue;
        chkUnique.Checked = iList.UniqueDataOnly.DesignValue;

        // Each function button shows one of the two images in ilFunction, picked from the state of
        // the property it wraps.
        fnValidationFile.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iList.ValidationFile);
        fnItemDataField.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iList.ItemDataField);
        fnOverrideDisplay.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iList.OverrideDisplayField);
        fnUnique.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iList.UniqueDataOnly);
      }
      //  Always enable the form
      bool bEnable = false;
      cbValidationFile.Enabled = !bEnable;
      cbItemDataField.Enabled = !bEnable;
      chkUnique.Enabled = !bEnable;
      chkFillReverse.Enabled = !bEnable;
    }

    /// <summary>
    /// Fills the field combo with the field names of the validation file currently named by the
    /// element.
    /// </summary>
    private void FillFieldList()
    {
      bool bWasLoading = _bFormLoading;
      _bFormLoading = true;
      //  Get the Element for us to update...
      try
      {
        ITInputListview iList = _Element as ITInputListview;
        if (iList != null)
        {
          cbItemDataField.Properties.Items.Clear();
          // The file is looked up by the name held in the property; when no file matches, the
          // field list is left empty.
          ITValidationFile vf = iList.Parent.Program.listValFiles.GetValidationFileByName(iList.ValidationFile.DesignValue);
          if (vf != null)
          {
            foreach (ITValidationFileField vff in vf.listFields)
              cbItemDataField.Properties.Items.Add(vff.FieldName.DesignValue);
          }
        }
      }
      catch (Exception ex)
      {
        // The error is logged and not rethrown, so the field list may be left only partly filled.
        NorsaTec.ErrorLogging.LogException(ex);
      }
      _bFormLoading = bWasLoading;
    }

    private void cbValidationFile_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        //  Get the Element for us to update...
        ITInputListview iList = _Element as ITInputListview;
        if (iList != null && !_bFormLoading)
        {
          //  Record our undo information if the main form is initialized
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.RecordUndoProperty(iList.ValidationFile, iList.ValidationFile.DesignValue, NorsaTec.GlobalHelpers.SafeString(cbValidationFile.EditValue));
          iList.ValidationFile.DesignValue = NorsaTec.GlobalHelpers.SafeString(cbValidationFile.EditValue);
          // Switching files changes which fields exist, so the field list is rebuilt; the stored
          // item field itself is left as it was.
          FillFieldList();

          //  Flag that we made some changes
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();

          //  Update the main form status
          _ParentForm.UpdateStatus();
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }

    private void fnValidationFile_Click(object sender, EventArgs e)
    {
      //  Get the Element for us to update...
      ITInputListview iList = _Element as ITInputListview;
      if (iList != null)
      {
        //  For the script language Property
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(iList.ValidationFile, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    private void cbItemDataField_SelectedIndexChanged(object sender, EventArgs e)
    {
      try
      {
        //  Get the Element for us to update...
        ITInputListview iList = _Element as ITInputListview;
        if (iList != null && !_bFormLoading)
        {
          //  Record our undo information if the main form is initialized
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.RecordUndoProperty(iList.ItemDataField, iList.ItemDataField.DesignValue, NorsaTec.GlobalHelpers.SafeString(cbItemDataField.EditValue));
          iList.ItemDataField.DesignValue = NorsaTec.GlobalHelpers.SafeString(cbItemDataField.EditValue);

          //  Flag that we made some changes
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }

    private void fnItemDataField_Click(object sender, EventArgs e)
    {
      //  Get the Element for us to update...
      ITInputListview iList = _Element as ITInputListview;
      if (iList != null)
      {
        //  For the script language Property
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(iList.ItemDataField, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    private void chkUnique_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        //  Get the Element for us to update...
        ITInputListview iList = _Element as ITInputListview;
        if (iList != null && !_bFormLoading)
        {
          //  Record our undo information if the main form is initialized
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.RecordUndoProperty(iList.UniqueDataOnly, iList.UniqueDataOnly.DesignValue, chkUnique.Checked);
          iList.UniqueDataOnly.DesignValue = chkUnique.Checked;

          //  Flag that we made some changes
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }

    private void fnUnique_Click(object sender, EventArgs e)
    {
      //  Get the Element for us to update...
      ITInputListview iList = _Element as ITInputListview;
      if (iList != null)
      {
        //  For the script language Property
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(iList.UniqueDataOnly, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }

    private void chkFillReverse_CheckedChanged(object sender, EventArgs e)
    {
      try
      {
        //  Get the Element for us to update...
        ITInputListview iList = _Element as ITInputListview;
        if (iList != null && !_bFormLoading)
        {
          //  Record our undo information if the main form is initialized
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.RecordUndoProperty(iList.FillReverse, iList.FillReverse.DesignValue, chkFillReverse.Checked);
          iList.FillReverse.DesignValue = chkFillReverse.Checked;

          //  Flag that we made some changes
          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();
        }
      }
      catch (Exception ex)
      {
        NorsaTec.ErrorLogging.LogException(ex);
      }
    }

    private void fnOverrideDisplay_Click(object sender, EventArgs e)
    {
      //  Get the Element for us to update...
      ITInputListview iList = _Element as ITInputListview;
      if (iList != null)
      {
        //  For the script language Property
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(iList.OverrideDisplayField, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
      }
    }
  }
}
