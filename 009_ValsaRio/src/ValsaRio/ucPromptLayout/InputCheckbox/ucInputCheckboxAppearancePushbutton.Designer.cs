using EvneNex;
using EvneNex.Elements;
using NorsaTec;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace ValsaRio.ucPromptLayout.InputCheckbox
{
    public class ucInputCheckboxAppearancePushbutton : DevExpress.XtraEditors.XtraUserControl
    {
        private ITElement _Element;
        protected frmPromptLayout _ParentForm = null;
        private bool _bFormLoading = false;

        #region Constructor, Initialization

        public ucInputCheckboxAppearancePushbutton()
        {
            InitializeComponent();
        }

        public void Initialize(ITElement Element, frmPromptLayout ParentForm, ToolTipController TTC)
        {
            _Element = Element;
            _ParentForm = ParentForm;

            fnBackgroundDisabled.ToolTipController = TTC;
            fnBackgroundEnabled.ToolTipController = TTC;
            fnBackgroundFocused.ToolTipController = TTC;
            fnBackgroundPressed.ToolTipController = TTC;
            fnBorderColor.ToolTipController = TTC;
            fnBorderWidth.ToolTipController = TTC;
            fnButtonShape.ToolTipController = TTC;
            fnCornerRadius.ToolTipController = TTC;
            fnGradientBottom.ToolTipController = TTC;
            fnGradientTop.ToolTipController = TTC;
            fnTextDisabled.ToolTipController = TTC;
            fnTextEnabled.ToolTipController = TTC;
            fnTextFocused.ToolTipController = TTC;
            fnTextPressed.ToolTipController = TTC;
            fnOSDefaultStyle.ToolTipController = TTC;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                fnBackgroundDisabled.SetProperty(_Element2.DisabledBackgroundColor);
                fnBackgroundEnabled.SetProperty(_Element2.BackgroundColor);
                fnBackgroundFocused.SetProperty(_Element2.FocusedBackgroundColor);
                fnBackgroundPressed.SetProperty(_Element2.PressedBackgroundColor);
                fnBorderColor.SetProperty(_Element2.BorderColor);
                fnBorderWidth.SetProperty(_Element2.BorderWidth);
                fnButtonShape.SetProperty(_Element2.ButtonShape);
                fnCornerRadius.SetProperty(_Element2.CornerRadius);
                fnGradientBottom.SetProperty(_Element2.BottomGradientColor);
                fnGradientTop.SetProperty(_Element2.TopGradientColor);
                fnTextDisabled.SetProperty(_Element2.DisabledForegroundColor);
                fnTextEnabled.SetProperty(_Element2.ForegroundColor);
                fnTextFocused.SetProperty(_Element2.FocusedForegroundColor);
                fnTextPressed.SetProperty(_Element2.PressedForegroundColor);
                fnOSDefaultStyle.SetProperty(_Element2.OSDefaultStyle);
            }
        }

        #endregion

        #region Form/Page Events

        private void ucInputCheckboxAppearancePushbutton_Load(object sender, System.EventArgs e)
        {
            _bFormLoading = true;

            FillButtonTypeCombo();
            FillPressedCombo();
            FillFocusedCombo();
            FillShapeCombo();

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                colorTextEnabled.Properties.AutomaticColor = _Element2.ForegroundColor.DefaultValue;
                colorTextDisabled.Properties.AutomaticColor = _Element2.DisabledForegroundColor.DefaultValue;
                colorTextFocused.Properties.AutomaticColor = _Element2.FocusedForegroundColor.DefaultValue;
                colorTextPressed.Properties.AutomaticColor = _Element2.PressedForegroundColor.DefaultValue;
                colorBackgroundEnabled.Properties.AutomaticColor = _Element2.BackgroundColor.DefaultValue;
                colorBackgroundDisabled.Properties.AutomaticColor = _Element2.DisabledBackgroundColor.DefaultValue;
                colorBackgroundFocused.Properties.AutomaticColor = _Element2.FocusedBackgroundColor.DefaultValue;
                colorBackgroundPressed.Properties.AutomaticColor = _Element2.PressedBackgroundColor.DefaultValue;
                colorGradientTop.Properties.AutomaticColor = _Element2.TopGradientColor.DefaultValue;
                colorGradientBottom.Properties.AutomaticColor = _Element2.BottomGradientColor.DefaultValue;
                colorBorderColor.Properties.AutomaticColor = _Element2.BorderColor.DefaultValue;
            }

            // Remove "Transparent" from any "Web" list of text colors > This color would not make sense
            colorTextEnabled.RemoveColorByName("Web", "Transparent");
            colorTextDisabled.RemoveColorByName("Web", "Transparent");
            colorTextFocused.RemoveColorByName("Web", "Transparent");
            colorTextPressed.RemoveColorByName("Web", "Transparent");
            colorGradientTop.RemoveColorByName("Web", "Transparent");
            colorGradientBottom.RemoveColorByName("Web", "Transparent");
            colorBorderColor.RemoveColorByName("Web", "Transparent");

            UpdateStatus();
            _bFormLoading = false;
        }

        private void FillButtonTypeCombo()
        {
            cbButtonType.Properties.Items.AddEnum(typeof(ButtonSettings.ButtonTypes));

            // NOTE: It's not guaranteed that the order the enums show up in the combo matches the numeric values in the enum. Therefore, make sure they match
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem ITIndb in cbButtonType.Properties.Items)
                ITIndb.ImageIndex = (int)ITIndb.Value;
        }

        private void FillPressedCombo()
        {
            cbPressedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonPressedActionDepress, GlobalHelpers.SafeEnumToString(ButtonSettings.PressedDisplay.Depress)));
            cbPressedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonPressedActionColor, GlobalHelpers.SafeEnumToString(ButtonSettings.PressedDisplay.ChangeColor)));
        }

        private void FillFocusedCombo()
        {
            cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedRectangle, GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.Rectangle)));
            cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedThickBorder, GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.ThickBorder)));
            cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedColor, GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.ChangeColor)));
            cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedNothing, GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.Nothing)));
        }

        private void FillShapeCombo()
        {
            cbButtonShape.Properties.Items.AddEnum(typeof(ButtonSettings.ButtonShapes));
            foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem ITIndb in cbButtonShape.Properties.Items)
                ITIndb.ImageIndex = (int)ITIndb.Value;
        }

        #endregion

        #region UI Control Updaters

        public void UpdateStatus()
        {
            // Sync the color pickers with the custom colors
            colorTextEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorTextPressed.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBackgroundPressed.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorGradientTop.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorGradientBottom.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
            colorBorderColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            bool bWasLoading = _bFormLoading;
            _bFormLoading = true;
            if (_Element2 != null)
            {
                // Update the property script buttons
                fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.ForegroundColor);
                fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.DisabledForegroundColor);
                fnTextFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.FocusedForegroundColor);
                fnTextPressed.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.PressedForegroundColor);
                fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.BackgroundColor);
                fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.DisabledBackgroundColor);
                fnBackgroundFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.FocusedBackgroundColor);
                fnBackgroundPressed.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.PressedBackgroundColor);
                fnGradientTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.TopGradientColor);
                fnGradientBottom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.BottomGradientColor);
                fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.BorderColor);
                fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.BorderWidth);
                fnButtonShape.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.ButtonShape);
                fnCornerRadius.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.CornerRadius);
                fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(_Element2.OSDefaultStyle);


                // Style combos
                cbButtonType.EditValue = _Element2.ButtonType.DesignValue;
                // The focusedAction may have been retired. Attempt to update the combo, may not show anything selected
                GlobalHelpers.SafeSelectComboItemData(cbFocusedAction, GlobalHelpers.SafeEnumToString(_Element2.FocusDisplay.DesignValue));
                GlobalHelpers.SafeSelectComboItemData(cbPressedAction, GlobalHelpers.SafeEnumToString(_Element2.PressDisplay.DesignValue));

                // Look and Feel combos
                cbButtonShape.EditValue = _Element2.ButtonShape.DesignValue;

                EnableDisableCornerRadius();
                spinCornerRadius.EditValue = _Element2.CornerRadius.DesignValue;

                colorTextEnabled.Color = _Element2.ForegroundColor.DesignValue;
                colorTextDisabled.Color = _Element2.DisabledForegroundColor.DesignValue;
                colorTextFocused.Color = _Element2.FocusedForegroundColor.DesignValue;
                colorTextPressed.Color = _Element2.PressedForegroundColor.DesignValue;

                colorBackgroundEnabled.Color = _Element2.BackgroundColor.DesignValue;
                colorBackgroundDisabled.Color = _Element2.DisabledBackgroundColor.DesignValue;
                colorBackgroundFocused.Color = _Element2.FocusedBackgroundColor.DesignValue;
                colorBackgroundPressed.Color = _Element2.PressedBackgroundColor.DesignValue;

                colorGradientTop.Color = _Element2.TopGradientColor.DesignValue;
                colorGradientBottom.Color = _Element2.BottomGradientColor.DesignValue;

                colorBorderColor.Color = _Element2.BorderColor.DesignValue;
                trackbarBorderWidth.Value = _Element2.BorderWidth.DesignValue;
                chkOSDefaultStyle.Checked = _Element2.OSDefaultStyle.DesignValue;
            }
            _bFormLoading = bWasLoading;

            bool bLocked = false;
            cbButtonType.Enabled = !bLocked;
            cbPressedAction.Enabled = !bLocked;
            cbFocusedAction.Enabled = !bLocked;
            cbButtonShape.Enabled = !bLocked;
            spinCornerRadius.Enabled = !bLocked;

            colorBackgroundDisabled.Enabled = !bLocked;
            colorBackgroundEnabled.Enabled = !bLocked;
            colorBackgroundFocused.Enabled = !bLocked;
            colorBackgroundPressed.Enabled = !bLocked;

            colorTextDisabled.Enabled = !bLocked;
            colorTextEnabled.Enabled = !bLocked;
            colorTextFocused.Enabled = !bLocked;
            colorTextPressed.Enabled = !bLocked;

            colorBorderColor.Enabled = !bLocked;
            trackbarBorderWidth.Enabled = !bLocked;

            colorGradientTop.Enabled = !bLocked;
            colorGradientBottom.Enabled = !bLocked;

            chkOSDefaultStyle.Enabled = !bLocked;
        }
        #endregion

        #region Control Events
        private void cbButtonType_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.ButtonType, _Element2.ButtonType.DesignValue, (ButtonSettings.ButtonTypes)cbButtonType.EditValue);

                _Element2.ButtonType.DesignValue = (ButtonSettings.ButtonTypes)cbButtonType.EditValue;
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void colorTextEnabled_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.ForegroundColor, _Element2.ForegroundColor.DesignValue, colorTextEnabled.Color);

                _Element2.ForegroundColor.DesignValue = colorTextEnabled.Color;
                GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextEnabled_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.ForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorTextDisabled_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.DisabledForegroundColor, _Element2.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);

                _Element2.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextDisabled_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.DisabledForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorTextFocused_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.FocusedForegroundColor, _Element2.FocusedForegroundColor.DesignValue, colorTextFocused.Color);

                _Element2.FocusedForegroundColor.DesignValue = colorTextFocused.Color;
                GlobalHelpers.SaveCustomColors(colorTextFocused.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextFocused_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.FocusedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorTextPressed_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.PressedForegroundColor, _Element2.PressedForegroundColor.DesignValue, colorTextPressed.Color);

                _Element2.PressedForegroundColor.DesignValue = colorTextPressed.Color;
                GlobalHelpers.SaveCustomColors(colorTextPressed.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnTextPressed_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.PressedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundEnabled_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.BackgroundColor, _Element2.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);

                _Element2.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundEnabled_Click(object sender, System.EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundDisabled_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.DisabledBackgroundColor, _Element2.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);

                _Element2.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundDisabled_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.DisabledBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundFocused_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.FocusedBackgroundColor, _Element2.FocusedBackgroundColor.DesignValue, colorBackgroundFocused.Color);

                _Element2.FocusedBackgroundColor.DesignValue = colorBackgroundFocused.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundFocused.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundFocused_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.FocusedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBackgroundPressed_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.PressedBackgroundColor, _Element2.PressedBackgroundColor.DesignValue, colorBackgroundPressed.Color);

                _Element2.PressedBackgroundColor.DesignValue = colorBackgroundPressed.Color;
                GlobalHelpers.SaveCustomColors(colorBackgroundPressed.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnBackgroundPressed_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.PressedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorGradientTop_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.TopGradientColor, _Element2.TopGradientColor.DesignValue, colorGradientTop.Color);

                _Element2.TopGradientColor.DesignValue = colorGradientTop.Color;
                GlobalHelpers.SaveCustomColors(colorGradientTop.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnGradientTop_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.TopGradientColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorGradientBottom_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.BottomGradientColor, _Element2.BottomGradientColor.DesignValue, colorGradientBottom.Color);

                _Element2.BottomGradientColor.DesignValue = colorGradientBottom.Color;
                GlobalHelpers.SaveCustomColors(colorGradientBottom.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnGradientBottom_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.BottomGradientColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void cbPressedAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                GlobalHelpers.ComboBoxItemData data = (GlobalHelpers.ComboBoxItemData)cbPressedAction.SelectedItem;
                if (data != null)
                {
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(_Element2.PressDisplay, _Element2.PressDisplay.DesignValue, (ButtonSettings.PressedDisplay)GlobalHelpers.SafeInt(data.ItemData));

                    _Element2.PressDisplay.DesignValue = (ButtonSettings.PressedDisplay)GlobalHelpers.SafeInt(data.ItemData);

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void cbFocusedAction_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                GlobalHelpers.ComboBoxItemData data = (GlobalHelpers.ComboBoxItemData)cbFocusedAction.SelectedItem;
                if (data != null)
                {
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RecordUndoProperty(_Element2.FocusDisplay, _Element2.FocusDisplay.DesignValue, (ButtonSettings.FocusedDisplay)GlobalHelpers.SafeInt(data.ItemData));

                    _Element2.FocusDisplay.DesignValue = (ButtonSettings.FocusedDisplay)GlobalHelpers.SafeInt(data.ItemData);

                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.SetChangeFlag();
                }
            }
        }

        private void cbButtonShape_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.ButtonShape, _Element2.ButtonShape.DesignValue, (ButtonSettings.ButtonShapes)cbButtonShape.EditValue);

                _Element2.ButtonShape.DesignValue = (ButtonSettings.ButtonShapes)cbButtonShape.EditValue;
                EnableDisableCornerRadius();

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnButtonShape_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.ButtonShape, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void EnableDisableCornerRadius()
        {
            switch ((ButtonSettings.ButtonShapes)cbButtonShape.EditValue)
            {
                case ButtonSettings.ButtonShapes.Rounded:
                case ButtonSettings.ButtonShapes.LeftArrow:
                case ButtonSettings.ButtonShapes.RightArrow:
                case ButtonSettings.ButtonShapes.TopArrow:
                case ButtonSettings.ButtonShapes.BottomArrow:
                    spinCornerRadius.Enabled = true;
                    break;
                default:
                    spinCornerRadius.Enabled = false;
                    break;
            }
        }

        private void spinCornerRadius_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.CornerRadius, _Element2.CornerRadius.DesignValue, GlobalHelpers.SafeInt(spinCornerRadius.EditValue));

                _Element2.CornerRadius.DesignValue = GlobalHelpers.SafeInt(spinCornerRadius.EditValue);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnCornerRadius_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.CornerRadius, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void colorBorderColor_EditValueChanged(object sender, System.EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.BorderColor, _Element2.BorderColor.DesignValue, colorBorderColor.Color);

                _Element2.BorderColor.DesignValue = colorBorderColor.Color;
                GlobalHelpers.SaveCustomColors(colorBorderColor.Properties.CustomColors);

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderColor_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.BorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void trackbarBorderWidth_EditValueChanged(Object sender, EventArgs e)
        {
            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.BorderWidth, _Element2.BorderWidth.DesignValue, trackbarBorderWidth.Value);

                _Element2.BorderWidth.DesignValue = trackbarBorderWidth.Value;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnBorderWidth_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.BorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }

        private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
        {
            grpButtonSettings.Enabled = !chkOSDefaultStyle.Checked;
            grpButtonShape.Enabled = !chkOSDefaultStyle.Checked;
            grpColors.Enabled = !chkOSDefaultStyle.Checked;

            if (_bFormLoading)
                return;

            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.RecordUndoProperty(_Element2.OSDefaultStyle, _Element2.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);

                _Element2.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;

                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.SetChangeFlag();

                _ParentForm.UpdateStatus();
            }
        }

        private void fnOSDefaultStyle_Click(object sender, EventArgs e)
        {
            ITInputCheckbox _Element2;
            _Element2 = _Element as ITInputCheckbox;
            if (_Element2 != null)
            {
                if (GlobalCore.MainForm != null)
                    GlobalCore.MainForm.AddScriptEditorForm(_Element2.OSDefaultStyle, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
            }
        }
        #endregion

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private PropertyScriptToolTipButton fnOSDefaultStyle;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.CheckEdit chkOSDefaultStyle;
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.GroupControl grpButtonShape;
        private PropertyScriptToolTipButton fnButtonShape;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbButtonShape;
        private DevExpress.XtraEditors.SpinEdit spinCornerRadius;
        private PropertyScriptToolTipButton fnCornerRadius;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.GroupControl grpColors;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.TrackBarControl trackbarBorderWidth;
        private PropertyScriptToolTipButton fnBorderWidth;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private PropertyScriptToolTipButton fnBorderColor;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private ZColorPickEdit colorBorderColor;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private PropertyScriptToolTipButton fnGradientBottom;
        private PropertyScriptToolTipButton fnGradientTop;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private ZColorPickEdit colorGradientBottom;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private ZColorPickEdit colorGradientTop;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private PropertyScriptToolTipButton fnBackgroundPressed;
        private PropertyScriptToolTipButton fnBackgroundFocused;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.ColorPickEdit colorBackgroundPressed;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.ColorPickEdit colorBackgroundFocused;
        private PropertyScriptToolTipButton fnBackgroundDisabled;
        private PropertyScriptToolTipButton fnBackgroundEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ColorPickEdit colorBackgroundDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ColorPickEdit colorBackgroundEnabled;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private ZColorPickEdit colorTextEnabled;
        private PropertyScriptToolTipButton fnTextPressed;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private ZColorPickEdit colorTextPressed;
        private PropertyScriptToolTipButton fnTextFocused;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private ZColorPickEdit colorTextFocused;
        private PropertyScriptToolTipButton fnTextDisabled;
        private PropertyScriptToolTipButton fnTextEnabled;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private ZColorPickEdit colorTextDisabled;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.GroupControl grpButtonSettings;
        private DevExpress.XtraEditors.ImageComboBoxEdit cbButtonType;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.ComboBoxEdit cbFocusedAction;
        private DevExpress.XtraEditors.ComboBoxEdit cbPressedAction;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private System.Windows.Forms.ImageList ilAlignment;
        private System.Windows.Forms.ImageList ilButtonShapes;
        private System.Windows.Forms.ImageList ilButtonTypes;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputCheckboxAppearancePushbutton));
            this.fnOSDefaultStyle = new PropertyScriptToolTipButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
            this.grpButtonShape = new DevExpress.XtraEditors.GroupControl();
            this.fnButtonShape = new PropertyScriptToolTipButton();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.cbButtonShape = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilButtonShapes = new System.Windows.Forms.ImageList(this.components);
            this.spinCornerRadius = new DevExpress.XtraEditors.SpinEdit();
            this.fnCornerRadius = new PropertyScriptToolTipButton();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.grpColors = new DevExpress.XtraEditors.GroupControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.trackbarBorderWidth = new DevExpress.XtraEditors.TrackBarControl();
            this.fnBorderWidth = new PropertyScriptToolTipButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.fnBorderColor = new PropertyScriptToolTipButton();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.colorBorderColor = new ZColorPickEdit();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.fnGradientBottom = new PropertyScriptToolTipButton();
            this.fnGradientTop = new PropertyScriptToolTipButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.colorGradientBottom = new ZColorPickEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.colorGradientTop = new ZColorPickEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.fnBackgroundPressed = new PropertyScriptToolTipButton();
            this.fnBackgroundFocused = new PropertyScriptToolTipButton();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundPressed = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundFocused = new DevExpress.XtraEditors.ColorPickEdit();
            this.fnBackgroundDisabled = new PropertyScriptToolTipButton();
            this.fnBackgroundEnabled = new PropertyScriptToolTipButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundDisabled = new DevExpress.XtraEditors.ColorPickEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.colorBackgroundEnabled = new DevExpress.XtraEditors.ColorPickEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.colorTextEnabled = new ZColorPickEdit();
            this.fnTextPressed = new PropertyScriptToolTipButton();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextPressed = new ZColorPickEdit();
            this.fnTextFocused = new PropertyScriptToolTipButton();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextFocused = new ZColorPickEdit();
            this.fnTextDisabled = new PropertyScriptToolTipButton();
            this.fnTextEnabled = new PropertyScriptToolTipButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorTextDisabled = new ZColorPickEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.grpButtonSettings = new DevExpress.XtraEditors.GroupControl();
            this.cbButtonType = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.ilButtonTypes = new System.Windows.Forms.ImageList(this.components);
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.cbFocusedAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.cbPressedAction = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.ilAlignment = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonShape)).BeginInit();
            this.grpButtonShape.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbButtonShape.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColors)).BeginInit();
            this.grpColors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorderColor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorGradientBottom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGradientTop.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundPressed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextPressed.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonSettings)).BeginInit();
            this.grpButtonSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbButtonType.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFocusedAction.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPressedAction.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // fnOSDefaultStyle
            // 
            this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnOSDefaultStyle.ImageIndex = 0;
            this.fnOSDefaultStyle.ImageList = this.ilFunction;
            this.fnOSDefaultStyle.Location = new System.Drawing.Point(136, 379);
            this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
            this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
            this.fnOSDefaultStyle.TabIndex = 38;
            this.fnOSDefaultStyle.TabStop = false;
            this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(8, 382);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(104, 13);
            this.labelControl14.TabIndex = 37;
            this.labelControl14.Text = "Use OS Default Style:";
            // 
            // chkOSDefaultStyle
            // 
            this.chkOSDefaultStyle.Location = new System.Drawing.Point(118, 379);
            this.chkOSDefaultStyle.Name = "chkOSDefaultStyle";
            this.chkOSDefaultStyle.Properties.Caption = "";
            this.chkOSDefaultStyle.Size = new System.Drawing.Size(26, 19);
            this.chkOSDefaultStyle.TabIndex = 36;
            this.chkOSDefaultStyle.CheckedChanged += new System.EventHandler(this.chkOSDefaultStyle_CheckedChanged);
            // 
            // grpButtonShape
            // 
            this.grpButtonShape.Controls.Add(this.fnButtonShape);
            this.grpButtonShape.Controls.Add(this.labelControl15);
            this.grpButtonShape.Controls.Add(this.cbButtonShape);
            this.grpButtonShape.Controls.Add(this.spinCornerRadius);
            this.grpButtonShape.Controls.Add(this.fnCornerRadius);
            this.grpButtonShape.Controls.Add(this.labelControl12);
            this.grpButtonShape.Location = new System.Drawing.Point(232, 3);
            this.grpButtonShape.Name = "grpButtonShape";
            this.grpButtonShape.Size = new System.Drawing.Size(224, 101);
            this.grpButtonShape.TabIndex = 41;
            this.grpButtonShape.Text = "Button Shape";
            // 
            // fnButtonShape
            // 
            this.fnButtonShape.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnButtonShape.ImageIndex = 0;
            this.fnButtonShape.ImageList = this.ilFunction;
            this.fnButtonShape.Location = new System.Drawing.Point(186, 24);
            this.fnButtonShape.Name = "fnButtonShape";
            this.fnButtonShape.Size = new System.Drawing.Size(22, 20);
            this.fnButtonShape.TabIndex = 33;
            this.fnButtonShape.TabStop = false;
            this.fnButtonShape.Click += new System.EventHandler(this.fnButtonShape_Click);
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(20, 27);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(34, 13);
            this.labelControl15.TabIndex = 32;
            this.labelControl15.Text = "Shape:";
            // 
            // cbButtonShape
            // 
            this.cbButtonShape.Location = new System.Drawing.Point(68, 24);
            this.cbButtonShape.Name = "cbButtonShape";
            this.cbButtonShape.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbButtonShape.Properties.SmallImages = this.ilButtonShapes;
            this.cbButtonShape.Size = new System.Drawing.Size(112, 20);
            this.cbButtonShape.TabIndex = 31;
            this.cbButtonShape.SelectedIndexChanged += new System.EventHandler(this.cbButtonShape_SelectedIndexChanged);
            // 
            // ilButtonShapes
            // 
            this.ilButtonShapes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtonShapes.ImageStream")));
            this.ilButtonShapes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilButtonShapes.Images.SetKeyName(0, "ButtonShapeRectangle.png");
            this.ilButtonShapes.Images.SetKeyName(1, "ButtonShapeRounded.png");
            this.ilButtonShapes.Images.SetKeyName(2, "ButtonShapesHalfCircle.png");
            this.ilButtonShapes.Images.SetKeyName(3, "ButtonShapeCircle.png");
            this.ilButtonShapes.Images.SetKeyName(4, "ButtonShapeLeft.png");
            this.ilButtonShapes.Images.SetKeyName(5, "ButtonShapeRight.png");
            this.ilButtonShapes.Images.SetKeyName(6, "ButtonShapeTop.png");
            this.ilButtonShapes.Images.SetKeyName(7, "ButtonShapeBottom.png");
            // 
            // spinCornerRadius
            // 
            this.spinCornerRadius.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCornerRadius.Location = new System.Drawing.Point(139, 50);
            this.spinCornerRadius.Name = "spinCornerRadius";
            this.spinCornerRadius.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCornerRadius.Properties.IsFloatValue = false;
            this.spinCornerRadius.Properties.Mask.EditMask = "N00";
            this.spinCornerRadius.Properties.MaxValue = new decimal(new int[] {
            99,
            0,
            0,
            0});
            this.spinCornerRadius.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCornerRadius.Size = new System.Drawing.Size(41, 20);
            this.spinCornerRadius.TabIndex = 30;
            this.spinCornerRadius.EditValueChanged += new System.EventHandler(this.spinCornerRadius_EditValueChanged);
            // 
            // fnCornerRadius
            // 
            this.fnCornerRadius.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnCornerRadius.ImageIndex = 0;
            this.fnCornerRadius.ImageList = this.ilFunction;
            this.fnCornerRadius.Location = new System.Drawing.Point(186, 50);
            this.fnCornerRadius.Name = "fnCornerRadius";
            this.fnCornerRadius.Size = new System.Drawing.Size(22, 20);
            this.fnCornerRadius.TabIndex = 29;
            this.fnCornerRadius.TabStop = false;
            this.fnCornerRadius.Click += new System.EventHandler(this.fnCornerRadius_Click);
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(61, 53);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(72, 13);
            this.labelControl12.TabIndex = 28;
            this.labelControl12.Text = "Corner Radius:";
            // 
            // grpColors
            // 
            this.grpColors.Controls.Add(this.groupControl5);
            this.grpColors.Controls.Add(this.groupControl3);
            this.grpColors.Controls.Add(this.groupControl2);
            this.grpColors.Controls.Add(this.groupControl1);
            this.grpColors.Location = new System.Drawing.Point(3, 110);
            this.grpColors.Name = "grpColors";
            this.grpColors.Size = new System.Drawing.Size(453, 266);
            this.grpColors.TabIndex = 40;
            this.grpColors.Text = "Colors";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.trackbarBorderWidth);
            this.groupControl5.Controls.Add(this.fnBorderWidth);
            this.groupControl5.Controls.Add(this.labelControl1);
            this.groupControl5.Controls.Add(this.fnBorderColor);
            this.groupControl5.Controls.Add(this.labelControl13);
            this.groupControl5.Controls.Add(this.colorBorderColor);
            this.groupControl5.Location = new System.Drawing.Point(5, 173);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(218, 85);
            this.groupControl5.TabIndex = 25;
            this.groupControl5.Text = "Border";
            // 
            // trackbarBorderWidth
            // 
            this.trackbarBorderWidth.EditValue = null;
            this.trackbarBorderWidth.Location = new System.Drawing.Point(68, 46);
            this.trackbarBorderWidth.Name = "trackbarBorderWidth";
            this.trackbarBorderWidth.Properties.ShowValueToolTip = true;
            this.trackbarBorderWidth.Size = new System.Drawing.Size(112, 45);
            this.trackbarBorderWidth.TabIndex = 27;
            this.trackbarBorderWidth.EditValueChanged += new System.EventHandler(this.trackbarBorderWidth_EditValueChanged);
            // 
            // fnBorderWidth
            // 
            this.fnBorderWidth.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderWidth.ImageIndex = 0;
            this.fnBorderWidth.ImageList = this.ilFunction;
            this.fnBorderWidth.Location = new System.Drawing.Point(186, 50);
            this.fnBorderWidth.Name = "fnBorderWidth";
            this.fnBorderWidth.Size = new System.Drawing.Size(22, 20);
            this.fnBorderWidth.TabIndex = 26;
            this.fnBorderWidth.TabStop = false;
            this.fnBorderWidth.Click += new System.EventHandler(this.fnBorderWidth_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 53);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(32, 13);
            this.labelControl1.TabIndex = 25;
            this.labelControl1.Text = "Width:";
            // 
            // fnBorderColor
            // 
            this.fnBorderColor.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBorderColor.ImageIndex = 0;
            this.fnBorderColor.ImageList = this.ilFunction;
            this.fnBorderColor.Location = new System.Drawing.Point(186, 24);
            this.fnBorderColor.Name = "fnBorderColor";
            this.fnBorderColor.Size = new System.Drawing.Size(22, 20);
            this.fnBorderColor.TabIndex = 24;
            this.fnBorderColor.TabStop = false;
            this.fnBorderColor.Click += new System.EventHandler(this.fnBorderColor_Click);
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(20, 27);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(29, 13);
            this.labelControl13.TabIndex = 23;
            this.labelControl13.Text = "Color:";
            // 
            // colorBorderColor
            // 
            this.colorBorderColor.EditValue = System.Drawing.Color.Empty;
            this.colorBorderColor.Location = new System.Drawing.Point(68, 24);
            this.colorBorderColor.Name = "colorBorderColor";
            this.colorBorderColor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBorderColor.Properties.ShowSystemColors = false;
            this.colorBorderColor.Size = new System.Drawing.Size(112, 20);
            this.colorBorderColor.TabIndex = 22;
            this.colorBorderColor.EditValueChanged += new System.EventHandler(this.colorBorderColor_EditValueChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.fnGradientBottom);
            this.groupControl3.Controls.Add(this.fnGradientTop);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.colorGradientBottom);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.colorGradientTop);
            this.groupControl3.Location = new System.Drawing.Point(229, 173);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(218, 85);
            this.groupControl3.TabIndex = 24;
            this.groupControl3.Text = "Gradient Colors";
            // 
            // fnGradientBottom
            // 
            this.fnGradientBottom.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnGradientBottom.ImageIndex = 0;
            this.fnGradientBottom.ImageList = this.ilFunction;
            this.fnGradientBottom.Location = new System.Drawing.Point(186, 50);
            this.fnGradientBottom.Name = "fnGradientBottom";
            this.fnGradientBottom.Size = new System.Drawing.Size(22, 20);
            this.fnGradientBottom.TabIndex = 22;
            this.fnGradientBottom.TabStop = false;
            this.fnGradientBottom.Click += new System.EventHandler(this.fnGradientBottom_Click);
            // 
            // fnGradientTop
            // 
            this.fnGradientTop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnGradientTop.ImageIndex = 0;
            this.fnGradientTop.ImageList = this.ilFunction;
            this.fnGradientTop.Location = new System.Drawing.Point(186, 24);
            this.fnGradientTop.Name = "fnGradientTop";
            this.fnGradientTop.Size = new System.Drawing.Size(22, 20);
            this.fnGradientTop.TabIndex = 21;
            this.fnGradientTop.TabStop = false;
            this.fnGradientTop.Click += new System.EventHandler(this.fnGradientTop_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 53);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(38, 13);
            this.labelControl5.TabIndex = 20;
            this.labelControl5.Text = "Bottom:";
            // 
            // colorGradientBottom
            // 
            this.colorGradientBottom.EditValue = System.Drawing.Color.Empty;
            this.colorGradientBottom.Location = new System.Drawing.Point(68, 50);
            this.colorGradientBottom.Name = "colorGradientBottom";
            this.colorGradientBottom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorGradientBottom.Properties.ShowSystemColors = false;
            this.colorGradientBottom.Size = new System.Drawing.Size(112, 20);
            this.colorGradientBottom.TabIndex = 19;
            this.colorGradientBottom.EditValueChanged += new System.EventHandler(this.colorGradientBottom_EditValueChanged);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(20, 27);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(22, 13);
            this.labelControl7.TabIndex = 18;
            this.labelControl7.Text = "Top:";
            // 
            // colorGradientTop
            // 
            this.colorGradientTop.EditValue = System.Drawing.Color.Empty;
            this.colorGradientTop.Location = new System.Drawing.Point(68, 24);
            this.colorGradientTop.Name = "colorGradientTop";
            this.colorGradientTop.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorGradientTop.Properties.ShowSystemColors = false;
            this.colorGradientTop.Size = new System.Drawing.Size(112, 20);
            this.colorGradientTop.TabIndex = 17;
            this.colorGradientTop.EditValueChanged += new System.EventHandler(this.colorGradientTop_EditValueChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.fnBackgroundPressed);
            this.groupControl2.Controls.Add(this.fnBackgroundFocused);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.colorBackgroundPressed);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.colorBackgroundFocused);
            this.groupControl2.Controls.Add(this.fnBackgroundDisabled);
            this.groupControl2.Controls.Add(this.fnBackgroundEnabled);
            this.groupControl2.Controls.Add(this.labelControl3);
            this.groupControl2.Controls.Add(this.colorBackgroundDisabled);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.colorBackgroundEnabled);
            this.groupControl2.Location = new System.Drawing.Point(229, 24);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(218, 143);
            this.groupControl2.TabIndex = 23;
            this.groupControl2.Text = "Background Color";
            // 
            // fnBackgroundPressed
            // 
            this.fnBackgroundPressed.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundPressed.ImageIndex = 0;
            this.fnBackgroundPressed.ImageList = this.ilFunction;
            this.fnBackgroundPressed.Location = new System.Drawing.Point(186, 109);
            this.fnBackgroundPressed.Name = "fnBackgroundPressed";
            this.fnBackgroundPressed.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundPressed.TabIndex = 22;
            this.fnBackgroundPressed.TabStop = false;
            this.fnBackgroundPressed.Click += new System.EventHandler(this.fnBackgroundPressed_Click);
            // 
            // fnBackgroundFocused
            // 
            this.fnBackgroundFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundFocused.ImageIndex = 0;
            this.fnBackgroundFocused.ImageList = this.ilFunction;
            this.fnBackgroundFocused.Location = new System.Drawing.Point(186, 83);
            this.fnBackgroundFocused.Name = "fnBackgroundFocused";
            this.fnBackgroundFocused.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundFocused.TabIndex = 21;
            this.fnBackgroundFocused.TabStop = false;
            this.fnBackgroundFocused.Click += new System.EventHandler(this.fnBackgroundFocused_Click);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(20, 112);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(42, 13);
            this.labelControl9.TabIndex = 20;
            this.labelControl9.Text = "Pressed:";
            // 
            // colorBackgroundPressed
            // 
            this.colorBackgroundPressed.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundPressed.Location = new System.Drawing.Point(68, 109);
            this.colorBackgroundPressed.Name = "colorBackgroundPressed";
            this.colorBackgroundPressed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundPressed.Properties.ShowSystemColors = false;
            this.colorBackgroundPressed.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundPressed.TabIndex = 19;
            this.colorBackgroundPressed.EditValueChanged += new System.EventHandler(this.colorBackgroundPressed_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(20, 86);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(44, 13);
            this.labelControl10.TabIndex = 18;
            this.labelControl10.Text = "Focused:";
            // 
            // colorBackgroundFocused
            // 
            this.colorBackgroundFocused.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundFocused.Location = new System.Drawing.Point(68, 83);
            this.colorBackgroundFocused.Name = "colorBackgroundFocused";
            this.colorBackgroundFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundFocused.Properties.ShowSystemColors = false;
            this.colorBackgroundFocused.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundFocused.TabIndex = 17;
            this.colorBackgroundFocused.EditValueChanged += new System.EventHandler(this.colorBackgroundFocused_EditValueChanged);
            // 
            // fnBackgroundDisabled
            // 
            this.fnBackgroundDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundDisabled.ImageIndex = 0;
            this.fnBackgroundDisabled.ImageList = this.ilFunction;
            this.fnBackgroundDisabled.Location = new System.Drawing.Point(186, 57);
            this.fnBackgroundDisabled.Name = "fnBackgroundDisabled";
            this.fnBackgroundDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundDisabled.TabIndex = 16;
            this.fnBackgroundDisabled.TabStop = false;
            this.fnBackgroundDisabled.Click += new System.EventHandler(this.fnBackgroundDisabled_Click);
            // 
            // fnBackgroundEnabled
            // 
            this.fnBackgroundEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnBackgroundEnabled.ImageIndex = 0;
            this.fnBackgroundEnabled.ImageList = this.ilFunction;
            this.fnBackgroundEnabled.Location = new System.Drawing.Point(186, 31);
            this.fnBackgroundEnabled.Name = "fnBackgroundEnabled";
            this.fnBackgroundEnabled.Size = new System.Drawing.Size(22, 20);
            this.fnBackgroundEnabled.TabIndex = 15;
            this.fnBackgroundEnabled.TabStop = false;
            this.fnBackgroundEnabled.Click += new System.EventHandler(this.fnBackgroundEnabled_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(20, 60);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(44, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Disabled:";
            // 
            // colorBackgroundDisabled
            // 
            this.colorBackgroundDisabled.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundDisabled.Location = new System.Drawing.Point(68, 57);
            this.colorBackgroundDisabled.Name = "colorBackgroundDisabled";
            this.colorBackgroundDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundDisabled.Properties.ShowSystemColors = false;
            this.colorBackgroundDisabled.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundDisabled.TabIndex = 4;
            this.colorBackgroundDisabled.EditValueChanged += new System.EventHandler(this.colorBackgroundDisabled_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(20, 34);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(42, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Enabled:";
            // 
            // colorBackgroundEnabled
            // 
            this.colorBackgroundEnabled.EditValue = System.Drawing.Color.Empty;
            this.colorBackgroundEnabled.Location = new System.Drawing.Point(68, 31);
            this.colorBackgroundEnabled.Name = "colorBackgroundEnabled";
            this.colorBackgroundEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorBackgroundEnabled.Properties.ShowSystemColors = false;
            this.colorBackgroundEnabled.Size = new System.Drawing.Size(112, 20);
            this.colorBackgroundEnabled.TabIndex = 2;
            this.colorBackgroundEnabled.EditValueChanged += new System.EventHandler(this.colorBackgroundEnabled_EditValueChanged);
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.colorTextEnabled);
            this.groupControl1.Controls.Add(this.fnTextPressed);
            this.groupControl1.Controls.Add(this.labelControl8);
            this.groupControl1.Controls.Add(this.colorTextPressed);
            this.groupControl1.Controls.Add(this.fnTextFocused);
            this.groupControl1.Controls.Add(this.labelControl6);
            this.groupControl1.Controls.Add(this.colorTextFocused);
            this.groupControl1.Controls.Add(this.fnTextDisabled);
            this.groupControl1.Controls.Add(this.fnTextEnabled);
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.colorTextDisabled);
            this.groupControl1.Controls.Add(this.labelControl11);
            this.groupControl1.Location = new System.Drawing.Point(5, 24);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(218, 143);
            this.groupControl1.TabIndex = 21;
            this.groupControl1.Text = "Text Color";
            // 
            // colorTextEnabled
            // 
            this.colorTextEnabled.EditValue = System.Drawing.Color.Empty;
            this.colorTextEnabled.Location = new System.Drawing.Point(68, 31);
            this.colorTextEnabled.Name = "colorTextEnabled";
            this.colorTextEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextEnabled.Size = new System.Drawing.Size(112, 20);
            this.colorTextEnabled.TabIndex = 23;
            this.colorTextEnabled.EditValueChanged += new System.EventHandler(this.colorTextEnabled_EditValueChanged);
            // 
            // fnTextPressed
            // 
            this.fnTextPressed.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextPressed.ImageIndex = 0;
            this.fnTextPressed.ImageList = this.ilFunction;
            this.fnTextPressed.Location = new System.Drawing.Point(186, 109);
            this.fnTextPressed.Name = "fnTextPressed";
            this.fnTextPressed.Size = new System.Drawing.Size(22, 20);
            this.fnTextPressed.TabIndex = 22;
            this.fnTextPressed.TabStop = false;
            this.fnTextPressed.Click += new System.EventHandler(this.fnTextPressed_Click);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(20, 112);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(42, 13);
            this.labelControl8.TabIndex = 21;
            this.labelControl8.Text = "Pressed:";
            // 
            // colorTextPressed
            // 
            this.colorTextPressed.EditValue = System.Drawing.Color.Empty;
            this.colorTextPressed.Location = new System.Drawing.Point(68, 109);
            this.colorTextPressed.Name = "colorTextPressed";
            this.colorTextPressed.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextPressed.Properties.ShowSystemColors = false;
            this.colorTextPressed.Size = new System.Drawing.Size(112, 20);
            this.colorTextPressed.TabIndex = 20;
            this.colorTextPressed.EditValueChanged += new System.EventHandler(this.colorTextPressed_EditValueChanged);
            // 
            // fnTextFocused
            // 
            this.fnTextFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextFocused.ImageIndex = 0;
            this.fnTextFocused.ImageList = this.ilFunction;
            this.fnTextFocused.Location = new System.Drawing.Point(186, 83);
            this.fnTextFocused.Name = "fnTextFocused";
            this.fnTextFocused.Size = new System.Drawing.Size(22, 20);
            this.fnTextFocused.TabIndex = 19;
            this.fnTextFocused.TabStop = false;
            this.fnTextFocused.Click += new System.EventHandler(this.fnTextFocused_Click);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(20, 86);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(44, 13);
            this.labelControl6.TabIndex = 18;
            this.labelControl6.Text = "Focused:";
            // 
            // colorTextFocused
            // 
            this.colorTextFocused.EditValue = System.Drawing.Color.Empty;
            this.colorTextFocused.Location = new System.Drawing.Point(68, 83);
            this.colorTextFocused.Name = "colorTextFocused";
            this.colorTextFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextFocused.Properties.ShowSystemColors = false;
            this.colorTextFocused.Size = new System.Drawing.Size(112, 20);
            this.colorTextFocused.TabIndex = 17;
            this.colorTextFocused.EditValueChanged += new System.EventHandler(this.colorTextFocused_EditValueChanged);
            // 
            // fnTextDisabled
            // 
            this.fnTextDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextDisabled.ImageIndex = 0;
            this.fnTextDisabled.ImageList = this.ilFunction;
            this.fnTextDisabled.Location = new System.Drawing.Point(186, 57);
            this.fnTextDisabled.Name = "fnTextDisabled";
            this.fnTextDisabled.Size = new System.Drawing.Size(22, 20);
            this.fnTextDisabled.TabIndex = 16;
            this.fnTextDisabled.TabStop = false;
            this.fnTextDisabled.Click += new System.EventHandler(this.fnTextDisabled_Click);
            // 
            // fnTextEnabled
            // 
            this.fnTextEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
            this.fnTextEnabled.ImageIndex = 0;
            this.fnTextEnabled.ImageList = this.ilFunction;
            this.fnTextEnabled.Location = new System.Drawing.Point(186, 31);
            this.fnTextEnabled.Name = "fnTextEnabled";
            this.fnTextEnabled.Size = new System.Drawing.Size(22, 20);
            this.fnTextEnabled.TabIndex = 15;
            this.fnTextEnabled.TabStop = false;
            this.fnTextEnabled.Click += new System.EventHandler(this.fnTextEnabled_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(20, 60);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(44, 13);
            this.labelControl2.TabIndex = 5;
            this.labelControl2.Text = "Disabled:";
            // 
            // colorTextDisabled
            // 
            this.colorTextDisabled.EditValue = System.Drawing.Color.Empty;
            this.colorTextDisabled.Location = new System.Drawing.Point(68, 57);
            this.colorTextDisabled.Name = "colorTextDisabled";
            this.colorTextDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTextDisabled.Properties.ShowSystemColors = false;
            this.colorTextDisabled.Size = new System.Drawing.Size(112, 20);
            this.colorTextDisabled.TabIndex = 4;
            this.colorTextDisabled.EditValueChanged += new System.EventHandler(this.colorTextDisabled_EditValueChanged);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(20, 34);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(42, 13);
            this.labelControl11.TabIndex = 3;
            this.labelControl11.Text = "Enabled:";
            // 
            // grpButtonSettings
            // 
            this.grpButtonSettings.Controls.Add(this.cbButtonType);
            this.grpButtonSettings.Controls.Add(this.labelControl17);
            this.grpButtonSettings.Controls.Add(this.labelControl16);
            this.grpButtonSettings.Controls.Add(this.cbFocusedAction);
            this.grpButtonSettings.Controls.Add(this.cbPressedAction);
            this.grpButtonSettings.Controls.Add(this.labelControl18);
            this.grpButtonSettings.Location = new System.Drawing.Point(3, 3);
            this.grpButtonSettings.Name = "grpButtonSettings";
            this.grpButtonSettings.Size = new System.Drawing.Size(223, 101);
            this.grpButtonSettings.TabIndex = 39;
            this.grpButtonSettings.Text = "Button Settings";
            // 
            // cbButtonType
            // 
            this.cbButtonType.Location = new System.Drawing.Point(87, 24);
            this.cbButtonType.Name = "cbButtonType";
            this.cbButtonType.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbButtonType.Properties.SmallImages = this.ilButtonTypes;
            this.cbButtonType.Size = new System.Drawing.Size(121, 20);
            this.cbButtonType.TabIndex = 32;
            this.cbButtonType.SelectedIndexChanged += new System.EventHandler(this.cbButtonType_SelectedIndexChanged);
            // 
            // ilButtonTypes
            // 
            this.ilButtonTypes.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilButtonTypes.ImageStream")));
            this.ilButtonTypes.TransparentColor = System.Drawing.Color.Transparent;
            this.ilButtonTypes.Images.SetKeyName(0, "ButtonTypeStandard.png");
            this.ilButtonTypes.Images.SetKeyName(1, "ButtonTypeStandard.png");
            this.ilButtonTypes.Images.SetKeyName(2, "ButtonTypeChisled.png");
            this.ilButtonTypes.Images.SetKeyName(3, "ButtonTypeGradient.png");
            this.ilButtonTypes.Images.SetKeyName(4, "ButtonTypeFlat.png");
            this.ilButtonTypes.Images.SetKeyName(5, "ButtonTypeRaised.png");
            this.ilButtonTypes.Images.SetKeyName(6, "ButtonTypeStandard.png");
            this.ilButtonTypes.Images.SetKeyName(7, "ButtonTypeEdge.png");
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(18, 79);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(44, 13);
            this.labelControl17.TabIndex = 31;
            this.labelControl17.Text = "Focused:";
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(18, 53);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(42, 13);
            this.labelControl16.TabIndex = 30;
            this.labelControl16.Text = "Pressed:";
            // 
            // cbFocusedAction
            // 
            this.cbFocusedAction.Location = new System.Drawing.Point(87, 76);
            this.cbFocusedAction.Name = "cbFocusedAction";
            this.cbFocusedAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFocusedAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbFocusedAction.Size = new System.Drawing.Size(121, 20);
            this.cbFocusedAction.TabIndex = 29;
            this.cbFocusedAction.SelectedIndexChanged += new System.EventHandler(this.cbFocusedAction_SelectedIndexChanged);
            // 
            // cbPressedAction
            // 
            this.cbPressedAction.Location = new System.Drawing.Point(87, 50);
            this.cbPressedAction.Name = "cbPressedAction";
            this.cbPressedAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbPressedAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbPressedAction.Size = new System.Drawing.Size(121, 20);
            this.cbPressedAction.TabIndex = 28;
            this.cbPressedAction.SelectedIndexChanged += new System.EventHandler(this.cbPressedAction_SelectedIndexChanged);
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(18, 27);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(63, 13);
            this.labelControl18.TabIndex = 19;
            this.labelControl18.Text = "Button Type:";
            // 
            // ilAlignment
            // 
            this.ilAlignment.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilAlignment.ImageStream")));
            this.ilAlignment.TransparentColor = System.Drawing.Color.Transparent;
            this.ilAlignment.Images.SetKeyName(0, "ButtonAlignment_TopLeft.png");
            this.ilAlignment.Images.SetKeyName(1, "ButtonAlignment_TopCenter.png");
            this.ilAlignment.Images.SetKeyName(2, "ButtonAlignment_TopRight.png");
            this.ilAlignment.Images.SetKeyName(3, "ButtonAlignment_MiddleLeft.png");
            this.ilAlignment.Images.SetKeyName(4, "ButtonAlignment_Center.png");
            this.ilAlignment.Images.SetKeyName(5, "ButtonAlignment_MiddleRight.png");
            this.ilAlignment.Images.SetKeyName(6, "ButtonAlignment_BottomLeft.png");
            this.ilAlignment.Images.SetKeyName(7, "ButtonAlignment_BottomCenter.png");
            this.ilAlignment.Images.SetKeyName(8, "ButtonAlignment_BottomRight.png");
            // 
            // ucInputCheckboxAppearancePushbutton
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpButtonShape);
            this.Controls.Add(this.grpColors);
            this.Controls.Add(this.grpButtonSettings);
            this.Controls.Add(this.fnOSDefaultStyle);
            this.Controls.Add(this.labelControl14);
            this.Controls.Add(this.chkOSDefaultStyle);
            this.Name = "ucInputCheckboxAppearancePushbutton";
            this.Size = new System.Drawing.Size(462, 401);
            this.Load += new System.EventHandler(this.ucInputCheckboxAppearancePushbutton_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonShape)).EndInit();
            this.grpButtonShape.ResumeLayout(false);
            this.grpButtonShape.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbButtonShape.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCornerRadius.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpColors)).EndInit();
            this.grpColors.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.groupControl5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackbarBorderWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBorderColor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorGradientBottom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorGradientTop.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundPressed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextPressed.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grpButtonSettings)).EndInit();
            this.grpButtonSettings.ResumeLayout(false);
            this.grpButtonSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbButtonType.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFocusedAction.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbPressedAction.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
