/*
 * Edits the columns of an input list view element inside a prompt layout designer. A ListView
 * shows one row per field, and row i stands for listFields[i] of the bound ITInputListview;
 * loading, adding, deleting and moving all change both in step to keep that match. Per-field
 * settings (field name, fixed text, image flag, source choice) live on the field itself. Position,
 * font, alignment and colors live on a per-layout ITInputListviewFieldLayout, which GetFieldLayout
 * picks by the name of the layout selected in the parent form. Loading controls from the model
 * runs under _bAntiRecursion so the edit handlers do not write back, and an Add click enters
 * _bAddMode, where nothing is stored until a field combo or fixed text change lets SaveNewField
 * commit a new field. Most edit handlers record an undo step, store the value, set the main form's
 * change flag and ask the parent form to refresh.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.Layout;
using EvneNex.PromptLayout;
using EvneNex.ValidationFiles;

namespace ValsaRio.ucPromptLayout.InputListview
{
  public partial class ucInputListviewFields : ucPromptPropertiesBase
  {
    /// <summary>
    /// True from an Add click until the new field is saved or a list selection change clears it.
    /// While set, the layout and field handlers leave the model alone, and a change to the field
    /// combo or the fixed text calls SaveNewField instead.
    /// </summary>
    private bool _bAddMode;
    /// <summary>
    /// Set while controls are filled from the model, by the combo fillers and the selection
    /// handler. The change events those assignments raise then skip writing the same values back,
    /// recording undo steps and flagging a change.
    /// </summary>
    private bool _bAntiRecursion;

    /// <summary>
    /// Only builds the designer controls; Initialize binds the element and parent form.
    /// </summary>
    public ucInputListviewFields()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Binds the panel to a list view element and its host form, shares one tooltip controller with
    /// every script button, and loads the state for the current layout.
    /// </summary>
    public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
    {
      // Both references must be set before SelectedLayoutChanged below, because GetFieldLayout
      // reads _ParentForm for the selected layout and _Element for the field list.
      _Element = Element;
      _ParentForm = ParentForm;

      // Set Tooltip Controllers
      fnBold.ToolTipController = TTC;
      fnItalic.ToolTipController = TTC;
      fnFont.ToolTipController = TTC;
      fnFontHeight.ToolTipController = TTC;
      fnHeight.ToolTipController = TTC;
      fnTextAlignment.ToolTipController = TTC;
      fnLeft.ToolTipController = TTC;
      fnTextDisabled.ToolTipController = TTC;
      fnTextSelected.ToolTipController = TTC;
      fnTextEnabled.ToolTipController = TTC;
      fnBackgroundDisabled.ToolTipController = TTC;
      fnBackgroundSelected.ToolTipController = TTC;
      fnBackgroundEnabled.ToolTipController = TTC;
      fnTop.ToolTipController = TTC;
      fnWidth.ToolTipController = TTC;
      fnFixedText.ToolTipController = TTC;
      btnFieldClickedEvent.ToolTipController = TTC;

      // Reload Form
      SelectedLayoutChanged();
      // SelectedLayoutChanged only refreshes when a selected field has an entry for the current
      // layout, so UpdateStatus is called here to refresh the combo choices and enabled states in
      // every case.
      UpdateStatus();

      // The move buttons start off; only lvFields_SelectedIndexChanged turns them on, based on the
      // selected row's index.
      btnMoveFieldDown.Enabled = false;
      btnMoveFieldUp.Enabled = false;
    }

    /// <summary>
    /// Fills the alignment combo and adds one row per model field in listFields order, so row i
    /// maps to listFields[i]. A row shows the field name when UseValFileField is set and the fixed
    /// text otherwise, the same rule SaveNewField and the source toggle apply.
    /// </summary>
    private void ucInputListviewFields_Load(object sender, EventArgs e)
    {
      _bFormLoading = true;
      try
      {
        // Set up layout
        FillTextAlignmentCombo();

        // Load Field List
        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          foreach (ITInputListviewField Field in InputListview.listFields)
          {
            ListViewItem LVI = new ListViewItem();
            if (Field.UseValFileField.DesignValue)
            {
              LVI.Text = GlobalHelpers.SafeString(Field.FieldName.DesignValue);
            }
            else
            {
              LVI.Text = GlobalHelpers.SafeString(Field.FixedText.DesignValue);
            }
            lvFields.Items.Add(LVI);
          }
        }

        // Make sure button starts off disabled
        btnDelete.Enabled = false;
        // No row is selected yet, so both the value editors and the script buttons start disabled.
        UpdateFieldControlEnabled(false, false);
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
      // Transparent is removed only from the three text color pickers, and after the try block, so
      // it happens even if loading failed. The background pickers keep it, which the Transparent
      // background defaults in btnAdd_Click rely on.
      colorTextEnabled.RemoveColorByName("Web", "Transparent");
      colorTextDisabled.RemoveColorByName("Web", "Transparent");
      colorTextSelected.RemoveColorByName("Web", "Transparent");
      UpdateStatus();
      _bFormLoading = false;
    }

    /// <summary>
    /// Refreshes what is derived from the model without changing editor values: color palettes,
    /// script-button images for the selected field and its current layout entry, the field combo's
    /// choices for the element's data source, and enabled states.
    /// </summary>
    public override void UpdateStatus()
    {
      try
      {
        // Every picker gets the palette from GlobalHelpers.LoadCustomColors, so a custom color
        // saved by any color handler appears in all six pickers after the next refresh.
        colorTextEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
        colorTextSelected.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
        colorTextDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
        colorBackgroundEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
        colorBackgroundSelected.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
        colorBackgroundDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          // Load Field Details
          ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
          // FieldLayout is null when no row is selected or the field has no entry for the current
          // layout; the button images then keep their earlier state.
          if (FieldLayout != null)
          {
            fnBold.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.FontBold);
            fnItalic.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.FontItalic);
            fnFont.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.FontName);
            fnFontHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.FontHeight);
            fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.TextAlignment);
            fnHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.Height);
            fnLeft.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.Left);
            fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.DisabledForegroundColor);
            fnTextSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.SelectedForegroundColor);
            fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.ForegroundColor);
            fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.DisabledBackgroundColor);
            fnBackgroundSelected.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.SelectedBackgroundColor);
            fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.BackgroundColor);
            fnTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.Top);
            fnWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(FieldLayout.Width);
          }
          // Load Field List
          if (lvFields.SelectedIndices.Count > 0)
          {
            // FixedText and FieldClickedEvent belong to the field, not to a layout, so their
            // button images come straight from listFields at the selected row's index.
            int Index = lvFields.SelectedIndices[0];
            ITInputListviewField Field = InputListview.listFields[Index];
            fnFixedText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Field.FixedText);
            btnFieldClickedEvent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Field.FieldClickedEvent);
          }

          // Load List Of Fields based on data source
          cbField.Properties.Items.Clear();
          // The combo is cleared and refilled on each call, so its choices follow the current data
          // source; a source value with no case here leaves it empty.
          switch (InputListview.DataSource.DesignValue)
          {
            case ITInput.DataSources.Static:
              FillStaticFieldList();
              break;
            case ITInput.DataSources.ValidationFile:
              FillValidationFieldList();
              break;
            case ITInput.DataSources.CollectedData:
              FillCollectedFieldList();
              break;
            case ITInput.DataSources.SQLQuery:
              FillSQLQueryFieldList();
              break;
          }
        }

        // Editing only allowed if data source is addable
        bool bEnable = false;
        // bEnable is always false, so the list and Add button are always enabled here. Delete
        // follows whether a row is selected, and the editors and script buttons are enabled
        // exactly when one is.
        lvFields.Enabled = !bEnable;
        btnAdd.Enabled = !bEnable;
        btnDelete.Enabled = !bEnable && lvFields.SelectedIndices.Count > 0;
        UpdateFieldControlEnabled(!bEnable && (lvFields.SelectedIndices.Count > 0), lvFields.SelectedIndices.Count > 0);
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Switches the editing controls as two groups. The first flag covers the value editors and the
    /// second the script buttons, which need an existing model property; btnAdd_Click passes true
    /// and false for that reason.
    /// </summary>
    private void UpdateFieldControlEnabled(bool bEnable, bool bEnableFunctionButtons )
    {
      cbField.Enabled = bEnable;
      chkImage.Enabled = bEnable;
      spinLeft.Enabled = bEnable;
      spinTop.Enabled = bEnable;
      spinHeight.Enabled = bEnable;
      spinWidth.Enabled = bEnable;
      editFont.Enabled = bEnable;
      spinFontHeight.Enabled = bEnable;
      chkBold.Enabled = bEnable;
      chkItalic.Enabled = bEnable;
      colorTextEnabled.Enabled = bEnable;
      colorTextSelected.Enabled = bEnable;
      colorTextDisabled.Enabled = bEnable;
      colorBackgroundEnabled.Enabled = bEnable;
      colorBackgroundSelected.Enabled = bEnable;
      colorBackgroundDisabled.Enabled = bEnable;
      tbFixedText.Enabled = bEnable;
      cbTextAlignment.Enabled = bEnable;
      rbUseValFileField.Enabled = bEnable;

      fnBold.Enabled = bEnableFunctionButtons;
      fnFixedText.Enabled = bEnableFunctionButtons;
      fnFont.Enabled = bEnableFunctionButtons;
      fnFontHeight.Enabled = bEnableFunctionButtons;
      fnTextAlignment.Enabled = bEnableFunctionButtons;
      fnHeight.Enabled = bEnableFunctionButtons;
      fnItalic.Enabled = bEnableFunctionButtons;
      fnLeft.Enabled = bEnableFunctionButtons;
      fnTextDisabled.Enabled = bEnableFunctionButtons;
      fnTextSelected.Enabled = bEnableFunctionButtons;
      fnTextEnabled.Enabled = bEnableFunctionButtons;
      fnBackgroundDisabled.Enabled = bEnableFunctionButtons;
      fnBackgroundSelected.Enabled = bEnableFunctionButtons;
      fnBackgroundEnabled.Enabled = bEnableFunctionButtons;
      fnTop.Enabled = bEnableFunctionButtons;
      fnWidth.Enabled = bEnableFunctionButtons;
      btnFieldClickedEvent.Enabled = bEnableFunctionButtons;
    }

    /// <summary>
    /// Adds one entry per ElementAlignment member and gives each the image whose index equals the
    /// member's integer value, so the image list must follow the enum's order.
    /// </summary>
    private void FillTextAlignmentCombo()
    {
      cbTextAlignment.Properties.Items.AddEnum(typeof(ITElement.ElementAlignment));
      foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem Item in cbTextAlignment.Properties.Items)
      {
        Item.ImageIndex = (int)Item.Value;
      }
    }

    /// <summary>
    /// Fills the combo with the static item list's field names by position, from 0 to FieldCount -
    /// 1. _bAntiRecursion is held for the duration so that any change event raised by refilling is
    /// ignored by the edit handlers.
    /// </summary>
    private void FillStaticFieldList()
    {
      _bAntiRecursion = true;
      try
      {
        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          cbField.Properties.Items.Clear();
          for (int x = 0; x < InputListview.StaticItemList.FieldCount; x++)
          {
            cbField.Properties.Items.Add(InputListview.StaticItemList.GetFieldAt(x));
          }
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
      _bAntiRecursion = false;
    }

    /// <summary>
    /// Looks up the element's validation file by name in the program's list and adds one entry per
    /// field in file order. If no file has that name, the combo stays empty.
    /// </summary>
    private void FillValidationFieldList()
    {
      _bAntiRecursion = true;
      try
      {
        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          cbField.Properties.Items.Clear();
          ITValidationFile ValFile = InputListview.Parent.Program.listValFiles.GetValidationFileByName(InputListview.ValidationFile.DesignValue);
          if (ValFile != null)
          {
            foreach (ITValidationFileField Field in ValFile.listFields)
            {
              cbField.Properties.Items.Add(Field.FieldName.DesignValue);
            }
          }
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
      _bAntiRecursion = false;
    }

    /// <summary>
    /// Lists the program-wide save field names from GlobalCore.Program.ClientGetSaveFieldList. The
    /// element is only checked for its type, since these names do not depend on it.
    /// </summary>
    private void FillCollectedFieldList()
    {
      _bAntiRecursion = true;
      try
      {
        if (_Element as ITInputListview != null)
        {
          cbField.Properties.Items.Clear();
          List<string> listCollectedFieldList = GlobalCore.Program.ClientGetSaveFieldList();
          foreach (string FieldName in listCollectedFieldList)
          {
            cbField.Properties.Items.Add(FieldName);
          }
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
      _bAntiRecursion = false;
    }

    /// <summary>
    /// Offers the field names stored in the element's SQLQueryFields, in their stored order.
    /// </summary>
    private void FillSQLQueryFieldList()
    {
      _bAntiRecursion = true;
      try
      {
        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          cbField.Properties.Items.Clear();
          foreach (string FieldName in InputListview.SQLQueryFields)
          {
            cbField.Properties.Items.Add(FieldName);
          }
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
      _bAntiRecursion = false;
    }

    /// <summary>
    /// Finds the selected field's layout entry for the layout currently picked in the parent form,
    /// matching by layout name. It returns null when there is no parent form, no selected layout or
    /// no selected row, when the element is not a list view, or when the field has no entry of that
    /// name and type. Any exception is logged and also yields null, and every layout handler does
    /// nothing when it gets null.
    /// </summary>
    private ITInputListviewFieldLayout GetFieldLayout()
    {
      ITInputListviewFieldLayout Layout = null;
      try
      {
        if (_ParentForm != null)
        {
          ITPromptLayout PromptLayout = _ParentForm.GetCurrentlySelectedLayout();
          if (PromptLayout != null)
          {
            if (lvFields.SelectedIndices.Count > 0)
            {
              int Index = lvFields.SelectedIndices[0];
              ITInputListview InputListview = _Element as ITInputListview;
              if (InputListview != null)
              {
                Layout = InputListview.listFields[Index].listLayouts.GetLayoutByName(PromptLayout.LayoutName.DesignValue) as ITInputListviewFieldLayout;
              }
            }
          }      
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
      return Layout;
    }

    /// <summary>
    /// Reloads the panel for a newly chosen layout. It does nothing when GetFieldLayout finds no
    /// entry, so with no row selected the editors keep their current values. Passing null sender
    /// and args works because lvFields_SelectedIndexChanged reads neither.
    /// </summary>
    public override void SelectedLayoutChanged()
    {
      try
      {
        // Load button style from layout
        ITInputListviewFieldLayout Layout = GetFieldLayout();
        if (Layout != null)
        {
          // Refreshes the script-button images against the new layout before the editors are
          // reloaded from it.
          UpdateStatus();

          // Load selected field
          lvFields_SelectedIndexChanged(null, null);
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Starts add mode: clears the selection, locks the list and fills the editors with defaults
    /// for a new field. Deselecting rows raises lvFields_SelectedIndexChanged, which clears
    /// _bAddMode, so the flag is set only after the loop. Nothing is added to the model here;
    /// SaveNewField does that on the first change of the field combo or fixed text.
    /// </summary>
    private void btnAdd_Click(object sender, EventArgs e)
    {
      lvFields.Enabled = false;
      foreach (ListViewItem LVI in lvFields.Items)
      {
        LVI.Selected = false;
      }
      _bAddMode = true;
      cbField.SelectedIndex = -1;
      spinFontHeight.EditValue = 10;
      // A font already chosen in the editor is kept; Tahoma is only the fallback when none is
      // selected.
      if (editFont.SelectedIndex == -1)
      {
        editFont.EditValue = "Tahoma";
      }
      chkBold.Checked = false;
      chkItalic.Checked = false;
      chkImage.Checked = false;
      spinHeight.EditValue = 10;
      spinLeft.EditValue = 0;
      spinTop.EditValue = 0;
      spinWidth.EditValue = 25;
      // The colors match the no-selection state of lvFields_SelectedIndexChanged: black text, dark
      // grey when disabled, transparent backgrounds. Font height 10, height 10 and width 25 differ
      // from that state's zeros.
      colorTextEnabled.EditValue = System.Drawing.Color.Black;
      colorTextSelected.EditValue = System.Drawing.Color.Black;
      colorTextDisabled.EditValue = System.Drawing.Color.DarkGray;
      colorBackgroundEnabled.EditValue = System.Drawing.Color.Transparent;
      colorBackgroundSelected.EditValue = System.Drawing.Color.Transparent;
      colorBackgroundDisabled.EditValue = System.Drawing.Color.Transparent;
      cbTextAlignment.EditValue = ITElement.ElementAlignment.UpperLeft;
      tbFixedText.Text = "";

      // Editors on, script buttons off: a script needs a stored property, which does not exist
      // until SaveNewField runs.
      UpdateFieldControlEnabled(true, false);
    }

    /// <summary>
    /// Asks for confirmation, then removes the selected row and the entry of listFields at the same
    /// index, keeping rows and fields aligned. Only the first selected index is used, and nothing
    /// changes on No or with no selection.
    /// </summary>
    private void btnDelete_Click(object sender, EventArgs e)
    {
      try
      {
        DialogResult Result = DevExpress.XtraEditors.XtraMessageBox.Show(Properties.Resources.ValFileField_AskDelete, Properties.Resources.ValFileField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        if (Result == DialogResult.Yes)
        {
          ITInputListview InputListview = _Element as ITInputListview;
          if (InputListview != null)
          {
            if (lvFields.SelectedIndices.Count > 0)
            {
              int Index = lvFields.SelectedIndices[0];
              lvFields.Items.RemoveAt(Index);
              InputListview.listFields.RemoveAt(Index);
              if (GlobalCore.MainForm != null)
              {
                GlobalCore.MainForm.SetChangeFlag();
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
    /// Commits the field being added, but only while _bAddMode is set. It builds one
    /// ITInputListviewField from the field combo, fixed text, source toggle and image box, then one
    /// layout entry for each prompt layout of the element's parent, all with the same current
    /// position, font, alignment and colors. For example, after Add, setting Left to 5 and then
    /// picking a field in the combo stores Left 5 in every layout.
    /// </summary>
    private void SaveNewField()
    {
      try
      {
        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          if (_bAddMode)
          {
            // Add new item
            ITInputListviewField NewField = new ITInputListviewField(InputListview);
            NewField.FieldName.DesignValue = GlobalHelpers.SafeString(cbField.EditValue);
            NewField.FixedText.DesignValue = tbFixedText.Text;
            NewField.UseValFileField.DesignValue = GlobalHelpers.SafeBool(rbUseValFileField.EditValue);
            NewField.FieldImage.DesignValue = chkImage.Checked;

            // Add new field to layouts
            foreach (ITPromptLayout PromptLayout in InputListview.Parent.listPromptLayouts)
            {
              ITInputListviewFieldLayout LayoutField = new ITInputListviewFieldLayout(InputListview, PromptLayout.LayoutName.DesignValue);
              LayoutField.Left.DesignValue = GlobalHelpers.SafeInt(spinLeft.EditValue);
              LayoutField.Top.DesignValue = GlobalHelpers.SafeInt(spinTop.EditValue);
              LayoutField.Height.DesignValue = GlobalHelpers.SafeInt(spinHeight.EditValue);
              LayoutField.Width.DesignValue = GlobalHelpers.SafeInt(spinWidth.EditValue);
              // If the font editor holds no value, ToString throws here; the catch below logs it,
              // no field is added and add mode stays on.
              LayoutField.FontName.DesignValue = editFont.EditValue.ToString();
              LayoutField.FontHeight.DesignValue = (int)spinFontHeight.Value;
              LayoutField.FontBold.DesignValue = chkBold.Checked;
              LayoutField.FontItalic.DesignValue = chkItalic.Checked;
              LayoutField.TextAlignment.DesignValue = (ITElement.ElementAlignment)cbTextAlignment.EditValue;
              LayoutField.ForegroundColor.DesignValue = colorTextEnabled.Color;
              LayoutField.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
              LayoutField.SelectedForegroundColor.DesignValue = colorTextSelected.Color;
              LayoutField.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
              LayoutField.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
              LayoutField.SelectedBackgroundColor.DesignValue = colorBackgroundSelected.Color;
              NewField.listLayouts.Add(LayoutField);
            }

            // Add to field list
            InputListview.listFields.Add(NewField);

            // Load into list view
            ListViewItem LVI = new ListViewItem();
            // Row text follows the same rule as the Load handler: field name when the validation
            // file field is used, fixed text otherwise.
            if (NewField.UseValFileField.DesignValue)
            {
              LVI.Text = GlobalHelpers.SafeString(cbField.EditValue);
            }
            else
            {
              LVI.Text = tbFixedText.Text;
            }

            lvFields.Items.Add(LVI);
            _bAddMode = false;
            // Selecting the new row raises lvFields_SelectedIndexChanged, which loads the saved
            // field and its layout into the editors and enables Delete and the script buttons.
            LVI.Selected = true;
            // Unlocks the list that btnAdd_Click disabled.
            lvFields.Enabled = true;
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.SetChangeFlag();
            }
            _ParentForm.UpdateStatus();
          }
        }
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
    }

    /// <summary>
    /// Loads the selected field, and its entry for the current layout, into the editors, and points
    /// the element's SelectedField at it, or at null with no selection. It runs under
    /// _bAntiRecursion so the change events from these assignments do not write back. It also ends
    /// add mode, so any selection change abandons a field that has not been saved yet.
    /// </summary>
    private void lvFields_SelectedIndexChanged(object sender, EventArgs e)
    {
      _bAntiRecursion = true;
      try
      {
        _bAddMode = false;
        btnDelete.Enabled = false;
        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          InputListview.SelectedField = null;
          if (lvFields.SelectedIndices.Count > 0)
          {
            int Index = lvFields.SelectedIndices[0];
            ITInputListviewField Field = InputListview.listFields[Index];
            InputListview.SelectedField = Field;

            cbField.EditValue = Field.FieldName.DesignValue;
            chkImage.Checked = Field.FieldImage.DesignValue;
            rbUseValFileField.EditValue = Field.UseValFileField.DesignValue;
            tbFixedText.Text = Field.FixedText.DesignValue;

            // The field-level values above load even when the field has no entry for the current
            // layout; the layout editors and script bindings then keep their previous contents.
            ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
            if (FieldLayout != null)
            {
              editFont.EditValue = FieldLayout.FontName.DesignValue;
              spinFontHeight.EditValue = FieldLayout.FontHeight.DesignValue;
              chkBold.Checked = FieldLayout.FontBold.DesignValue;
              chkItalic.Checked = FieldLayout.FontItalic.DesignValue;
              spinLeft.EditValue = FieldLayout.Left.DesignValue;
              spinTop.EditValue = FieldLayout.Top.DesignValue;
              spinHeight.EditValue = FieldLayout.Height.DesignValue;
              spinWidth.EditValue = FieldLayout.Width.DesignValue;
              colorTextEnabled.EditValue = FieldLayout.ForegroundColor.DesignValue;
              colorTextSelected.EditValue = FieldLayout.SelectedForegroundColor.DesignValue;
              colorTextDisabled.EditValue = FieldLayout.DisabledForegroundColor.DesignValue;
              colorBackgroundEnabled.EditValue = FieldLayout.BackgroundColor.DesignValue;
              colorBackgroundSelected.EditValue = FieldLayout.SelectedBackgroundColor.DesignValue;
              colorBackgroundDisabled.EditValue = FieldLayout.DisabledBackgroundColor.DesignValue;
              cbTextAlignment.EditValue = FieldLayout.TextAlignment.DesignValue;
              // Load into function buttons
              fnBold.SetProperty(FieldLayout.FontBold);
              fnItalic.SetProperty(FieldLayout.FontItalic);
              fnFont.SetProperty(FieldLayout.FontName);
              fnFontHeight.SetProperty(FieldLayout.FontHeight);
              fnTextAlignment.SetProperty(FieldLayout.TextAlignment);
              fnHeight.SetProperty(FieldLayout.Height);
              fnLeft.SetProperty(FieldLayout.Left);
              fnTextDisabled.SetProperty(FieldLayout.DisabledForegroundColor);
              fnTextSelected.SetProperty(FieldLayout.SelectedForegroundColor);
              fnTextEnabled.SetProperty(FieldLayout.ForegroundColor);
              fnBackgroundDisabled.SetProperty(FieldLayout.DisabledBackgroundColor);
              fnBackgroundSelected.SetProperty(FieldLayout.SelectedBackgroundColor);
              fnBackgroundEnabled.SetProperty(FieldLayout.BackgroundColor);
              fnTop.SetProperty(FieldLayout.Top);
              fnWidth.SetProperty(FieldLayout.Width);
              fnFixedText.SetProperty(Field.FixedText);
              colorBackgroundDisabled.Properties.AutomaticColor = FieldLayout.DisabledBackgroundColor.DefaultValue;
              colorBackgroundEnabled.Properties.AutomaticColor = FieldLayout.BackgroundColor.DefaultValue;
              colorBackgroundSelected.Properties.AutomaticColor = FieldLayout.SelectedBackgroundColor.DefaultValue;
              colorTextDisabled.Properties.AutomaticColor = FieldLayout.DisabledForegroundColor.DefaultValue;
              colorTextEnabled.Properties.AutomaticColor = FieldLayout.ForegroundColor.DefaultValue;
              colorTextSelected.Properties.AutomaticColor = FieldLayout.SelectedForegroundColor.DefaultValue;
            }
            // Delete and both control groups are enabled for any selected row, whether or not a
            // layout entry was found.
            btnDelete.Enabled = true;
            UpdateFieldControlEnabled(true, true);

            // The move buttons follow the index: with three fields, row 0 can only move down, row
            // 2 only up, and row 1 either way.
            btnMoveFieldDown.Enabled = Index < InputListview.listFields.Count - 1;
            btnMoveFieldUp.Enabled = Index > 0;
          }
          else
          {
            // With no selection the editors are reset to blanks, zeros and default colors and then
            // disabled; _bAntiRecursion keeps these values out of the model.
            cbField.SelectedIndex = -1;
            spinFontHeight.EditValue = 0;
            chkBold.Checked = false;
            chkItalic.Checked = false;
            chkImage.Checked = false;
            spinHeight.EditValue = 0;
            spinLeft.EditValue = 0;
            spinTop.EditValue = 0;
            spinWidth.EditValue = 0;
            colorTextEnabled.EditValue = System.Drawing.Color.Black;
            colorTextSelected.EditValue = System.Drawing.Color.Black;
            colorTextDisabled.EditValue = System.Drawing.Color.DarkGray;
            colorBackgroundEnabled.EditValue = System.Drawing.Color.Transparent;
            colorBackgroundSelected.EditValue = System.Drawing.Color.Transparent;
            colorBackgroundDisabled.EditValue = System.Drawing.Color.Transparent;
            tbFixedText.Text = "";

            UpdateFieldControlEnabled(false, false);
          }
        }
        else
        {
          // The element is not a list view, so there is nothing to edit.
          UpdateFieldControlEnabled(false, false);
        }
        // Refreshes button images, combo choices and enabled states for the new selection, then
        // lets the parent form refresh.
        UpdateStatus();
        _ParentForm.UpdateStatus();
      }
      catch (Exception ex)
      {
        ErrorLogging.LogException(ex);
      }
      _bAntiRecursion = false;
    }

    /// <summary>
    /// Writes the chosen name to the selected field and shows it as the row's text. In add mode the
    /// change commits the new field through SaveNewField instead, and during loading it does
    /// nothing.
    /// </summary>
    private void cbField_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        if (lvFields.SelectedIndices.Count > 0)
        {
          int Index = lvFields.SelectedIndices[0];
          ITInputListview InputListview = _Element as ITInputListview;
          if (InputListview != null)
          {
            InputListview.listFields[Index].FieldName.DesignValue = GlobalHelpers.SafeString(cbField.EditValue);
            ListViewItem LVI = lvFields.Items[Index];
            if (LVI != null)
            {
              LVI.Text = GlobalHelpers.SafeString(cbField.EditValue);
            }
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.SetChangeFlag();
            }
            _ParentForm.UpdateStatus();
          }
        }
      }
      else if (_bAddMode)
      {
        SaveNewField();
      }
    }

    /// <summary>
    /// Stores the new Left in the current layout's entry only, so other layouts keep their own
    /// positions. The undo step is recorded before the assignment because it needs the old
    /// DesignValue; after the assignment, old and new would be the same.
    /// </summary>
    private void spinLeft_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.Left, FieldLayout.Left.DesignValue, GlobalHelpers.SafeInt(spinLeft.EditValue));
          }
          FieldLayout.Left.DesignValue = GlobalHelpers.SafeInt(spinLeft.EditValue);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's Left property to MainForm.AddScriptEditorForm with
    /// DRAVEVEXScriptLanguage. Nothing happens without a layout entry or a main form.
    /// </summary>
    private void fnLeft_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.Left, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Same steps as spinLeft_EditValueChanged for Top: undo with old and new value, store in the
    /// current layout's entry, flag the change, refresh the parent.
    /// </summary>
    private void spinTop_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.Top, FieldLayout.Top.DesignValue, GlobalHelpers.SafeInt(spinTop.EditValue));
          }
          FieldLayout.Top.DesignValue = GlobalHelpers.SafeInt(spinTop.EditValue);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }

    }

    /// <summary>
    /// Passes the current layout's Top property to the script editor; needs a layout entry for the
    /// selected field.
    /// </summary>
    private void fnTop_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.Top, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Changes Height for the current layout only. In add mode it is skipped, and SaveNewField
    /// later copies the spin value into every layout.
    /// </summary>
    private void spinHeight_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.Height, FieldLayout.Height.DesignValue, GlobalHelpers.SafeInt(spinHeight.EditValue));
          }
          FieldLayout.Height.DesignValue = GlobalHelpers.SafeInt(spinHeight.EditValue);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's Height property to the script editor.
    /// </summary>
    private void fnHeight_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.Height, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Width, like the other position values, is converted with GlobalHelpers.SafeInt. New fields
    /// default to 25 in btnAdd_Click, and the no-selection state shows 0.
    /// </summary>
    private void spinWidth_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.Width, FieldLayout.Width.DesignValue, GlobalHelpers.SafeInt(spinWidth.EditValue));
          }
          FieldLayout.Width.DesignValue = GlobalHelpers.SafeInt(spinWidth.EditValue);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's Width property to the script editor.
    /// </summary>
    private void fnWidth_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.Width, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// The image flag belongs to the field, not to a layout, so it is found through the selected
    /// row's index and one value serves every layout.
    /// </summary>
    private void chkImage_CheckedChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        if (lvFields.SelectedIndices.Count > 0)
        {
          int Index = lvFields.SelectedIndices[0];
          ITInputListview InputListview = _Element as ITInputListview;
          if (InputListview != null)
          {
            ITInputListviewField Field = InputListview.listFields[Index];
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.RecordUndoProperty(Field.FieldImage, Field.FieldImage.DesignValue, chkImage.Checked);
            }
            Field.FieldImage.DesignValue = chkImage.Checked;
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.SetChangeFlag();
            }
            _ParentForm.UpdateStatus();
          }
        }
      }
    }

    /// <summary>
    /// Stores the font editor's value as text in the current layout's FontName, after recording the
    /// old and new names for undo.
    /// </summary>
    private void editFont_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.FontName, FieldLayout.FontName.DesignValue, editFont.EditValue.ToString());
          }
          FieldLayout.FontName.DesignValue = editFont.EditValue.ToString();
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's FontName property to the script editor.
    /// </summary>
    private void fnFont_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.FontName, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Stores the checked state in FontBold of the current layout; when the selection handler sets
    /// the box, the _bAntiRecursion guard skips this.
    /// </summary>
    private void chkBold_CheckedChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.FontBold, FieldLayout.FontBold.DesignValue, chkBold.Checked);
          }
          FieldLayout.FontBold.DesignValue = chkBold.Checked;
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's FontBold property to the script editor.
    /// </summary>
    private void fnBold_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.FontBold, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }

    }

    /// <summary>
    /// Reads spinFontHeight.Value and casts it to int, which truncates: 10.7 would be stored as 10.
    /// The position handlers instead pass EditValue through SafeInt.
    /// </summary>
    private void spinFontHeight_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.FontHeight, FieldLayout.FontHeight.DesignValue, (int)spinFontHeight.Value);
          }
          FieldLayout.FontHeight.DesignValue = (int)spinFontHeight.Value;
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's FontHeight property to the script editor.
    /// </summary>
    private void fnFontHeight_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.FontHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// The undo step gets the raw EditValue, while the model gets it cast to ElementAlignment. The
    /// cast relies on the combo holding the enum values that FillTextAlignmentCombo adds.
    /// </summary>
    private void cbTextAlignment_SelectedIndexChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.TextAlignment, FieldLayout.TextAlignment.DesignValue, cbTextAlignment.EditValue);
          }
          FieldLayout.TextAlignment.DesignValue = (ITElement.ElementAlignment)cbTextAlignment.EditValue;
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's TextAlignment property to the script editor.
    /// </summary>
    private void fnTextAlignment_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.TextAlignment, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Besides storing the color, it saves this picker's custom palette through
    /// GlobalHelpers.SaveCustomColors; the next UpdateStatus loads that palette into all six
    /// pickers.
    /// </summary>
    private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.ForegroundColor, FieldLayout.ForegroundColor.DesignValue, colorTextEnabled.Color);
          }
          FieldLayout.ForegroundColor.DesignValue = colorTextEnabled.Color;
          GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }

    }

    /// <summary>
    /// Passes the current layout's ForegroundColor property to the script editor.
    /// </summary>
    private void fnTextEnabled_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.ForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Text color for the selected state, with the same store, palette save and refresh steps as
    /// colorTextEnabled_EditValueChanged.
    /// </summary>
    private void colorTextSelected_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.SelectedForegroundColor, FieldLayout.SelectedForegroundColor.DesignValue, colorTextSelected.Color);
          }
          FieldLayout.SelectedForegroundColor.DesignValue = colorTextSelected.Color;
          GlobalHelpers.SaveCustomColors(colorTextSelected.Properties.CustomColors);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's SelectedForegroundColor property to the script editor.
    /// </summary>
    private void fnTextSelected_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.SelectedForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Text color for the disabled state; new fields get dark grey from btnAdd_Click.
    /// </summary>
    private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.DisabledForegroundColor, FieldLayout.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);
          }
          FieldLayout.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
          GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's DisabledForegroundColor property to the script editor.
    /// </summary>
    private void fnTextDisabled_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.DisabledForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// The background pickers keep Transparent in their palette, so a transparent background can be
    /// stored here, unlike the text colors.
    /// </summary>
    private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.BackgroundColor, FieldLayout.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);
          }
          FieldLayout.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
          GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's BackgroundColor property to the script editor.
    /// </summary>
    private void fnBackgroundEnabled_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.BackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Background color for the selected state of the current layout, with the palette saved as in
    /// the other color handlers.
    /// </summary>
    private void colorBackgroundSelected_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.SelectedBackgroundColor, FieldLayout.SelectedBackgroundColor.DesignValue, colorBackgroundSelected.Color);
          }
          FieldLayout.SelectedBackgroundColor.DesignValue = colorBackgroundSelected.Color;
          GlobalHelpers.SaveCustomColors(colorBackgroundSelected.Properties.CustomColors);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's SelectedBackgroundColor property to the script editor.
    /// </summary>
    private void fnBackgroundSelected_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.SelectedBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Background color for the disabled state of the current layout, with the palette saved as in
    /// the other color handlers.
    /// </summary>
    private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.DisabledBackgroundColor, FieldLayout.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);
          }
          FieldLayout.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
          GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }
    }

    /// <summary>
    /// Passes the current layout's DisabledBackgroundColor property to the script editor.
    /// </summary>
    private void fnBackgroundDisabled_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.DisabledBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// Switches the visible editor first, so the combo or the fixed text box and its script button
    /// show correctly even in add mode or while loading. The model and row text change only for a
    /// selected field outside add mode and loading, and the row then shows the field name or fixed
    /// text by the Load handler's rule.
    /// </summary>
    private void rbUseValFileField_SelectedIndexChanged(object sender, EventArgs e)
    {
      if(GlobalHelpers.SafeBool(rbUseValFileField.EditValue))
      {
        cbField.Visible = true;
        tbFixedText.Visible = false;
        fnFixedText.Visible = false;
      }
      else
      {
        cbField.Visible = false;
        tbFixedText.Visible = true;
        fnFixedText.Visible = true;
      }

      if (!_bAddMode && !_bAntiRecursion)
      {
        if (lvFields.SelectedIndices.Count > 0)
        {
          int Index = lvFields.SelectedIndices[0];
          ITInputListview InputListview = _Element as ITInputListview;
          if (InputListview != null)
          {
            ITInputListviewField Field = InputListview.listFields[Index];
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.RecordUndoProperty(Field.UseValFileField, Field.UseValFileField.DesignValue, GlobalHelpers.SafeBool(rbUseValFileField.EditValue));
            }
            Field.UseValFileField.DesignValue = GlobalHelpers.SafeBool(rbUseValFileField.EditValue);
            ListViewItem LVI = lvFields.Items[Index];
            if (LVI != null)
            {
              if (GlobalHelpers.SafeBool(rbUseValFileField.EditValue))
              {
                LVI.Text = GlobalHelpers.SafeString(Field.FieldName.DesignValue);
              }
              else
              {
                LVI.Text = GlobalHelpers.SafeString(Field.FixedText.DesignValue);
              }
            }
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.SetChangeFlag();
            }
            _ParentForm.UpdateStatus();
          }
        }
      }
    }

    /// <summary>
    /// Stores the fixed text, records undo and sets the row text to it for a selected field. In add
    /// mode a change commits the new field through SaveNewField instead. If the box raises a change
    /// per keystroke, typing "Ab" saves a field with "A" and the second key then updates it to
    /// "Ab".
    /// </summary>
    private void tbFixedText_EditValueChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        if (lvFields.SelectedIndices.Count > 0)
        {
          int Index = lvFields.SelectedIndices[0];
          ITInputListview InputListview = _Element as ITInputListview;
          if (InputListview != null)
          {
            ITInputListviewField Field = InputListview.listFields[Index];
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.RecordUndoProperty(Field.FixedText, Field.FixedText.DesignValue, tbFixedText.Text);
            }
            Field.FixedText.DesignValue = tbFixedText.Text;
            ListViewItem LVI = lvFields.Items[Index];
            if (LVI != null)
            {
              LVI.Text = GlobalHelpers.SafeString(Field.FixedText.DesignValue);
            }
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.SetChangeFlag();
            }
            _ParentForm.UpdateStatus();
          }
        }
      }
      else if (_bAddMode)
      {
        SaveNewField();
      }
    }

    /// <summary>
    /// Needs only a selected row and no layout lookup, because FixedText belongs to the field.
    /// </summary>
    private void fnFixedText_Click(object sender, EventArgs e)
    {
      if (lvFields.SelectedIndices.Count > 0)
      {
        int Index = lvFields.SelectedIndices[0];
        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          ITInputListviewField Field = InputListview.listFields[Index];
          if (Field != null)
          {
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.AddScriptEditorForm(Field.FixedText, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
          }
        }
      }
    }

    /// <summary>
    /// Stores the checked state in FontItalic of the current layout, after recording undo.
    /// </summary>
    private void chkItalic_CheckedChanged(object sender, EventArgs e)
    {
      if (!_bAddMode && !_bAntiRecursion)
      {
        ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
        if (FieldLayout != null)
        {
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.RecordUndoProperty(FieldLayout.FontItalic, FieldLayout.FontItalic.DesignValue, chkItalic.Checked);
          }
          FieldLayout.FontItalic.DesignValue = chkItalic.Checked;
          if (GlobalCore.MainForm != null)
          {
            GlobalCore.MainForm.SetChangeFlag();
          }
          _ParentForm.UpdateStatus();
        }
      }

    }

    /// <summary>
    /// Passes the current layout's FontItalic property to the script editor.
    /// </summary>
    private void fnItalic_Click(object sender, EventArgs e)
    {
      ITInputListviewFieldLayout FieldLayout = GetFieldLayout();
      if (FieldLayout != null)
      {
        if (GlobalCore.MainForm != null)
        {
          GlobalCore.MainForm.AddScriptEditorForm(FieldLayout.FontItalic, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
        }
      }
    }

    /// <summary>
    /// The click event script is stored on the field, so like fnFixedText_Click it needs only a
    /// selected row.
    /// </summary>
    private void btnFieldClickedEvent_Click(object sender, EventArgs e)
    {
      if (lvFields.SelectedIndices.Count > 0)
      {
        int Index = lvFields.SelectedIndices[0];
        ITInputListview InputListview = _Element as ITInputListview;
        if (InputListview != null)
        {
          ITInputListviewField Field = InputListview.listFields[Index];
          if (Field != null)
          {
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.AddScriptEditorForm(Field.FieldClickedEvent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
          }
        }
      }
    }

    /// <summary>
    /// Swaps the selected field with the one above it, in both listFields and the rows so they stay
    /// aligned, then flags the change and refreshes the parent.
    /// </summary>
    private void btnMoveFieldUp_Click(object sender, EventArgs e)
    {
      ITInputListview InputListview = _Element as ITInputListview;
      if (InputListview != null)
      {
        if (lvFields.SelectedIndices.Count > 0)
        {
          int Index = lvFields.SelectedIndices[0];
          // Row 0 has nowhere to go. With A, B, C and C selected at index 2, both the rows and
          // listFields become A, C, B.
          if (Index > 0)
          {
            // The model entry moves first: reinserting the selected row fires the selection
            // handler, which loads listFields at the row's new index.
            ITInputListviewField Field = InputListview.listFields[Index];
            InputListview.listFields.RemoveAt(Index);
            InputListview.listFields.Insert(Index - 1, Field);
            ListViewItem LVI = lvFields.Items[Index];
            lvFields.Items.RemoveAt(Index);
            lvFields.Items.Insert(Index - 1, LVI);
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.SetChangeFlag();
            }
            _ParentForm.UpdateStatus();
          }
        }
      }
    }

    /// <summary>
    /// Swaps the selected field with the one below it, in both listFields and the rows, then flags
    /// the change and refreshes the parent.
    /// </summary>
    private void btnMoveFieldDown_Click(object sender, EventArgs e)
    {
      ITInputListview InputListview = _Element as ITInputListview;
      if (InputListview != null)
      {
        if (lvFields.SelectedIndices.Count > 0)
        {
          int Index = lvFields.SelectedIndices[0];
          // The last row cannot move down. With A, B, C and A selected at index 0, both become B,
          // A, C.
          if (Index < lvFields.Items.Count - 1)
          {
            // The model entry moves first: reinserting the selected row fires the selection
            // handler, which loads listFields at the row's new index.
            ITInputListviewField Field = InputListview.listFields[Index];
            InputListview.listFields.RemoveAt(Index);
            InputListview.listFields.Insert(Index + 1, Field);
            ListViewItem LVI = lvFields.Items[Index];
            lvFields.Items.RemoveAt(Index);
            lvFields.Items.Insert(Index + 1, LVI);
            if (GlobalCore.MainForm != null)
            {
              GlobalCore.MainForm.SetChangeFlag();
            }
            _ParentForm.UpdateStatus();
          }
        }
      }
    }
  }
}
