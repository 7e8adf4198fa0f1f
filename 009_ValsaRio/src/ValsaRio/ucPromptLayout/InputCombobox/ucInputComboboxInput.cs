/*
 * Edits the design-time settings of an input combobox element. Initialize stores the element and
 * gives each function button its tooltip controller and its property. Load fills the combos from
 * enums, then UpdateStatus copies the element's design values into the editors. The editor change
 * handlers each record an undo step through GlobalCore.MainForm, write the new design value and
 * set the change flag, while the function buttons open a script editor for their property. The
 * _bFormLoading flag keeps values written by code from being taken as user edits.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using EvneNex;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;
using MfgBase;

namespace ValsaRio.ucPromptLayout.InputCombobox
{
   public partial class ucInputComboboxInput : XtraUserControl
   {
      /// <summary>
      /// Held as the base ITElement and cast to ITInputCombobox by every method that uses it; when
      /// the cast yields null, that method leaves the editors and the element untouched.
      /// </summary>
      private ITElement _Element;
      protected frmPromptLayout _ParentForm;
      /// <summary>
      /// True while code, not the user, is writing into the editors; the change handlers return at
      /// once while it is set, so no undo step is recorded and no design value is rewritten.
      /// </summary>
      bool _bFormLoading;

      public ucInputComboboxInput()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Should run before the control loads, because the Load handler's UpdateStatus only copies
      /// values when _Element is already an ITInputCombobox. If Element is some other type, the
      /// tooltip controllers are still set but no button gets a property.
      /// </summary>
      public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
      {
         this._Element = Element;
         this._ParentForm = ParentForm;

         fnDefaultMode.ToolTipController = TTC;
         fnDefaultResponse.ToolTipController = TTC;
         fnInputSource.ToolTipController = TTC;
         fnSymbology.ToolTipController = TTC;
         fnValidateOnLoseFocus.ToolTipController = TTC;
         fnDoNotAllowFirst.ToolTipController = TTC;
         
         ITInputCombobox TheElement = _Element as ITInputCombobox;
         if (TheElement != null)
         {
            fnDefaultMode.SetProperty(TheElement.DefaultMode);
            fnDefaultResponse.SetProperty(TheElement.DefaultResponse);
            fnInputSource.SetProperty(TheElement.InputSource);
            fnSymbology.SetProperty(TheElement.Symbology);
            fnValidateOnLoseFocus.SetProperty(TheElement.ValidateOnLoseFocus);
            fnDoNotAllowFirst.SetProperty(TheElement.DoNotAllowFirstItem);
         }
      }//Initialize

      /// <summary>
      /// The guard is raised first because filling the item lists and setting EditValue can raise
      /// SelectedIndexChanged. AddEnum makes each item's value the enum member itself, which the
      /// handlers later cast back from EditValue.
      /// </summary>
      private void ucInputComboboxInput_Load(object sender, EventArgs e)
      {
         _bFormLoading = true;

         cbInputSource.Properties.Items.AddEnum(typeof(ITInput.InputSources));
         cbSymbology.Properties.Items.AddEnum(typeof(SymbologyHelpersBase.Symbologies));
         cbBarcodeScanner.Properties.Items.AddEnum(typeof(ITInput.BarcodeScanners));
         cbDefaultMode.Properties.Items.AddEnum(typeof(ITInput.DefaultModes));

         // Sorting changes only the display order; EditValue still holds the enum member, so the
         // value written to the element does not depend on its position in the list.
         cbSymbology.Properties.Sorted = true;

         UpdateStatus();
         // Cleared only after UpdateStatus, so from here on every editor change is treated as a
         // user edit. UpdateStatus called later from outside Load sets this guard itself while it
         // copies the design values into the editors.
         _bFormLoading = false;
      }//ucInputComboboxInput_Load

      /// <summary>
      /// Public so the element can be re-read into the editors after it changes elsewhere. With no
      /// ITInputCombobox element it skips the value copy and only sets the enabled states.
      /// </summary>
      public void UpdateStatus()
      {
         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            // The previous flag value is restored rather than cleared. When Load calls this, the
            // flag therefore stays true until Load itself clears it.
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            // GetFunctionButtonImageIndex picks which ilFunction image each button shows for the
            // current state of its property.
            fnInputSource.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.InputSource);
            fnSymbology.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.Symbology);
            fnDefaultMode.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.DefaultMode);
            fnDefaultResponse.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.DefaultResponse);
            fnValidateOnLoseFocus.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.ValidateOnLoseFocus);
            fnDoNotAllowFirst.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.DoNotAllowFirstItem);

            cbInputSource.EditValue = Element.InputSource.DesignValue;
            // With customized symbologies on, the combo shows Any instead of the stored Symbology
            // value. The Symbology design value itself is not changed here.
            cbSymbology.EditValue = Element.SymbologyConfig.UseCustomizedSymbologies.DesignValue ?
                                    SymbologyHelpersBase.Symbologies.Any :
                                    Element.Symbology.DesignValue;
            cbBarcodeScanner.EditValue = Element.BarcodeScanner.DesignValue;
            cbDefaultMode.EditValue = Element.DefaultMode.DesignValue;
            tbDefaultResponse.EditValue = Element.DefaultResponse.DesignValue;
            chkValidateOnLoseFocus.Checked = Element.ValidateOnLoseFocus.DesignValue;
            chkDoNotAllowFirst.Checked = Element.DoNotAllowFirstItem.DesignValue;
            _bFormLoading = bWasLoading;
         }

         bool Readonly = false;
         cbInputSource.Enabled = !Readonly;
         // The combo is disabled while customized symbologies are on, so the Any shown above
         // cannot be written back. The null check avoids dereferencing a missing element.
         cbSymbology.Enabled = !Readonly && (Element == null || !Element.SymbologyConfig.UseCustomizedSymbologies.DesignValue);
         cbBarcodeScanner.Enabled = !Readonly;
         cbDefaultMode.Enabled = !Readonly;
         tbDefaultResponse.Enabled = !Readonly;
         chkValidateOnLoseFocus.Enabled = !Readonly;
         chkDoNotAllowFirst.Enabled = !Readonly;
      }//UpdateStatus

      #region Input Source

      /// <summary>
      /// The old value is read from DesignValue and passed to RecordUndoProperty before the
      /// assignment overwrites it. If MainForm is null, the undo step and change flag are skipped
      /// but the value is still written.
      /// </summary>
      private void cbInputSource_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_bFormLoading)
            return;

         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.RecordUndoProperty(Element.InputSource, Element.InputSource.DesignValue, (ITInput.InputSources)cbInputSource.EditValue);
            // The cast relies on EditValue holding a boxed InputSources value, as the AddEnum
            // items supply.
            Element.InputSource.DesignValue = (ITInput.InputSources)cbInputSource.EditValue;
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.SetChangeFlag();
         }
      }

      /// <summary>
      /// Opens a script editor on the InputSource property itself in DRAVEVEXScriptLanguage.
      /// Nothing happens when there is no element or no MainForm.
      /// </summary>
      private void fnInputSource_Click(object sender, EventArgs e)
      {
         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.AddScriptEditorForm(Element.InputSource, ScriptLanguage.DRAVEVEXScriptLanguage);
         }
      }

      #endregion Input Source 

      #region Symbology 

      /// <summary>
      /// Only user edits reach this point, because the combo is disabled whenever customized
      /// symbologies are on.
      /// </summary>
      private void cbSymbology_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_bFormLoading)
            return;

         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.RecordUndoProperty(Element.Symbology, Element.Symbology.DesignValue, (SymbologyHelpersBase.Symbologies)cbSymbology.EditValue);
            Element.Symbology.DesignValue = (SymbologyHelpersBase.Symbologies)cbSymbology.EditValue;
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.SetChangeFlag();
         }
      }

      private void fnSymbology_Click(object sender, EventArgs e)
      {
         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.AddScriptEditorForm(Element.Symbology, ScriptLanguage.DRAVEVEXScriptLanguage);
         }
      }

      #endregion Symbology 

      #region Default Mode

      /// <summary>
      /// Same undo-then-assign sequence as the other combos; the cast expects a DefaultModes value
      /// from the AddEnum items.
      /// </summary>
      private void cbDefaultMode_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_bFormLoading)
            return;

         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.RecordUndoProperty(Element.DefaultMode, Element.DefaultMode.DesignValue, (ITInput.DefaultModes)cbDefaultMode.EditValue);
            Element.DefaultMode.DesignValue = (ITInput.DefaultModes)cbDefaultMode.EditValue;
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.SetChangeFlag();
         }
      }

      private void fnDefaultMode_Click(object sender, EventArgs e)
      {
         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.AddScriptEditorForm(Element.DefaultMode, ScriptLanguage.DRAVEVEXScriptLanguage);
         }
      }

      #endregion Default Mode 

      #region Default Response 

      /// <summary>
      /// The element receives the editor's Text string, and the same string is recorded as the undo
      /// step's new value.
      /// </summary>
      private void tbDefaultResponse_EditValueChanged(object sender, EventArgs e)
      {
         if (_bFormLoading)
            return;

         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.RecordUndoProperty(Element.DefaultResponse, Element.DefaultResponse.DesignValue, tbDefaultResponse.Text);
            Element.DefaultResponse.DesignValue = tbDefaultResponse.Text;
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.SetChangeFlag();
         }
      }

      private void fnDefaultResponse_Click(object sender, EventArgs e)
      {
         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.AddScriptEditorForm(Element.DefaultResponse, ScriptLanguage.DRAVEVEXScriptLanguage);
         }
      }

      #endregion Default Response 

      #region Validate On Lose Focus 

      /// <summary>
      /// The CheckEdit's Checked bool becomes both the undo step's new value and the
      /// ValidateOnLoseFocus design value.
      /// </summary>
      private void chkValidateOnLoseFocus_CheckedChanged(object sender, EventArgs e)
      {
         if (_bFormLoading)
            return;

         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.RecordUndoProperty(Element.ValidateOnLoseFocus, Element.ValidateOnLoseFocus.DesignValue, chkValidateOnLoseFocus.Checked);
            Element.ValidateOnLoseFocus.DesignValue = chkValidateOnLoseFocus.Checked;
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.SetChangeFlag();
         }
      }

      private void fnValidateOnLoseFocus_Click(object sender, EventArgs e)
      {
         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.AddScriptEditorForm(Element.ValidateOnLoseFocus, ScriptLanguage.DRAVEVEXScriptLanguage);
         }
      }

      #endregion Validate On Lose Focus 

      #region Do Not Allow First 

      /// <summary>
      /// Writes the Checked state to DoNotAllowFirstItem, recording the prior value for undo first.
      /// </summary>
      private void chkDoNotAllowFirst_CheckedChanged(object sender, EventArgs e)
      {
         if (_bFormLoading)
            return;

         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.RecordUndoProperty(Element.DoNotAllowFirstItem, Element.DoNotAllowFirstItem.DesignValue, chkDoNotAllowFirst.Checked);
            Element.DoNotAllowFirstItem.DesignValue = chkDoNotAllowFirst.Checked;
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.SetChangeFlag();
         }
      }

      private void fnDoNotAllowFirst_Click(object sender, EventArgs e)
      {
         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.AddScriptEditorForm(Element.DoNotAllowFirstItem, ScriptLanguage.DRAVEVEXScriptLanguage);
         }
      }

      #endregion Do Not Allow First 

      #region Barcode Scanner 

      /// <summary>
      /// Values come from the BarcodeScanners enum; the element is updated even when MainForm is
      /// null.
      /// </summary>
      private void cbBarcodeScanner_SelectedIndexChanged(object sender, EventArgs e)
      {
         if (_bFormLoading)
            return;

         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.RecordUndoProperty(Element.BarcodeScanner, Element.BarcodeScanner.DesignValue, (ITInput.BarcodeScanners)cbBarcodeScanner.EditValue);
            Element.BarcodeScanner.DesignValue = (ITInput.BarcodeScanners)cbBarcodeScanner.EditValue;
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.SetChangeFlag();
         }
      }

      /// <summary>
      /// Opens a script editor on the BarcodeScanner property, as the other function buttons do for
      /// theirs.
      /// </summary>
      private void fnBarcodeScanner_Click(object sender, EventArgs e)
      {
         ITInputCombobox Element = _Element as ITInputCombobox;
         if (Element != null)
         {
            if (GlobalCore.MainForm != null)
               GlobalCore.MainForm.AddScriptEditorForm(Element.BarcodeScanner, ScriptLanguage.DRAVEVEXScriptLanguage);
         }
      }

      #endregion Barcode Scanner 
   }//ucInputComboboxInput
}//ucPromptLayout.InputCombobox
