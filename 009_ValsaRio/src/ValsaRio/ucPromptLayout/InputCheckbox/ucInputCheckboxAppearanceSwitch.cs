/*
 * Edits the switch-style appearance properties of a checkbox prompt element. Each editor shows one
 * property's design value, and the function button beside it opens a script editor for that same
 * property. The host calls Initialize to hand over the element, the parent form and a tooltip
 * controller. The Load event then fills the enum combos and calls UpdateStatus, which copies the
 * element's values into the editors while _bFormLoading is set. When the user changes an editor,
 * its handler records an undo entry with the old and new value, writes the new value into the
 * element, flags the document as changed through MainForm and refreshes the parent form;
 * _bFormLoading is the shared state that stops values pushed in by code from being written back as
 * user edits.
 */
using NorsaTec;
using EvneNex.Elements;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using static ValsaRio.GlobalCore;

namespace ValsaRio.ucPromptLayout.InputCheckbox
{
	public partial class ucInputCheckboxAppearanceSwitch : DevExpress.XtraEditors.XtraUserControl
	{
		/// <summary>
		/// The element being edited. Every handler casts it to ITInputCheckbox and does nothing
		/// when the cast gives null, so with any other element type the editors still show but
		/// changes are not stored.
		/// </summary>
		EvneNex.Elements.ITElement _Element;
		/// <summary>
		/// Parent layout form whose UpdateStatus runs after each stored edit. Handlers call it
		/// without a null check, so Initialize must supply it before the user can change an editor.
		/// </summary>
		protected frmPromptLayout _ParentForm;
		/// <summary>
		/// True while code is pushing values into the editors. Change handlers return early while
		/// it is set, so loading values records no undo entry, sets no change flag and writes
		/// nothing back.
		/// </summary>
		bool _bFormLoading;
		/// <summary>
		/// Only builds the designer layout. The control has no element until Initialize is called,
		/// and until then every handler is a no-op.
		/// </summary>
		public ucInputCheckboxAppearanceSwitch()
		{
			InitializeComponent();
		}
		
		/// <summary>
		/// Call this before the control is first shown. Load calls UpdateStatus, which reads
		/// _Element; with no element yet, the editors keep the designer's empty defaults.
		/// </summary>
		public void Initialize(
			EvneNex.Elements.ITElement Element,
			frmPromptLayout ParentForm,
		   DevExpress.Utils.ToolTipController TTC)
		{
			_Element = Element;
			_ParentForm = ParentForm;
		
			// Passes the host's tooltip controller to the function buttons listed here, which they
			// use to show their tooltips.
			this.fnTextEnabled.ToolTipController = TTC;
			this.fnTextDisabled.ToolTipController = TTC;
			this.fnTextFocused.ToolTipController = TTC;
			this.fnBackgroundEnabled.ToolTipController = TTC;
			this.fnBackgroundDisabled.ToolTipController = TTC;
			this.fnBackgroundFocused.ToolTipController = TTC;
			this.fnTextAlignment.ToolTipController = TTC;
			this.fnTransparent.ToolTipController = TTC;
			this.fnSwitchType.ToolTipController = TTC;
			this.fnFlatStyle.ToolTipController = TTC;
			this.fnSliderHeight.ToolTipController = TTC;
			this.fnSliderColorOff.ToolTipController = TTC;
			this.fnSliderColorOn.ToolTipController = TTC;
			this.fnSelectedText.ToolTipController = TTC;
			this.fnSliderSelectedColor.ToolTipController = TTC;
			this.fnSliderSelectedBackgroundColor.ToolTipController = TTC;
			this.fnUnselectedText.ToolTipController = TTC;
			this.fnSliderUnselectedColor.ToolTipController = TTC;
			this.fnSliderUnselectedBackgroundColor.ToolTipController = TTC;
			this.fnOSDefaultStyle.ToolTipController = TTC;

			// SetProperty binds each listed function button to the element property it scripts.
			// This runs only when the element is an ITInputCheckbox; otherwise the buttons stay
			// unbound.
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				this.fnTextEnabled.SetProperty(element.ForegroundColor);
				this.fnTextDisabled.SetProperty(element.DisabledForegroundColor);
				this.fnTextFocused.SetProperty(element.FocusedForegroundColor);
				this.fnBackgroundEnabled.SetProperty(element.BackgroundColor);
				this.fnBackgroundDisabled.SetProperty(element.DisabledBackgroundColor);
				this.fnBackgroundFocused.SetProperty(element.FocusedBackgroundColor);
				this.fnTextAlignment.SetProperty(element.TextAlignment);
				this.fnTransparent.SetProperty(element.Transparent);
				this.fnSwitchType.SetProperty(element.SwitchType);
				this.fnFlatStyle.SetProperty(element.FlatStyle);
				this.fnSliderHeight.SetProperty(element.SliderHeight);
				this.fnSliderColorOff.SetProperty(element.SliderColorOff);
				this.fnSliderColorOn.SetProperty(element.SliderColorOn);
				this.fnSelectedText.SetProperty(element.SelectedText);
				this.fnSliderSelectedColor.SetProperty(element.SliderSelectedColor);
				this.fnSliderSelectedBackgroundColor.SetProperty(element.SliderSelectedBackgroundColor);
				this.fnUnselectedText.SetProperty(element.UnselectedText);
				this.fnSliderUnselectedColor.SetProperty(element.SliderUnselectedColor);
				this.fnSliderUnselectedBackgroundColor.SetProperty(element.SliderUnselectedBackgroundColor);
				this.fnOSDefaultStyle.SetProperty(element.OSDefaultStyle);
			}
		}
		/// <summary>
		/// Runs when the control loads. The combos must be filled before UpdateStatus assigns their
		/// EditValue, or a stored design value would have no item to select.
		/// </summary>
		private void ucInputCheckboxAppearanceSwitch_Load(object sender, EventArgs e)
		{
			// Raised before the combos are filled, so any change event fired while items are added
			// or selected is ignored.
			_bFormLoading = true;

			FillTextAlignmentCombo();
			// AddEnum adds one item per enum member and uses the member itself as the item value.
			// The selection handlers later cast EditValue back to that member.
			cbSwitchType.Properties.Items.AddEnum(typeof(ITInputCheckbox.SwitchTypes));
			cbFlatStyle.Properties.Items.AddEnum(typeof(ITInputCheckbox.FlatStyles));
			cbTextPosition.Properties.Items.AddEnum(typeof(ITInputCheckbox.TextPositions));

			// UpdateStatus sets and clears _bFormLoading itself, so the flag is already false when
			// the next line runs.
			UpdateStatus();

			_bFormLoading = false;
		}
		/// <summary>
		/// Public so the host can call it again to bring the editors back in line with the element.
		/// Every value assignment happens inside the _bFormLoading window, so the change events
		/// they raise are ignored.
		/// </summary>
		public void UpdateStatus()
		{
			_bFormLoading = true;
			// Each picker gets its list from its own LoadCustomColors call. A color saved by one
			// picker's handler therefore shows up in the other pickers after the next refresh.
			colorTextEnabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorTextDisabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorTextFocused.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorBackgroundEnabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorBackgroundDisabled.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorBackgroundFocused.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorSliderColorOff.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorSliderColorOn.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorSliderSelectedColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorSliderSelectedBackgroundColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorSliderUnselectedColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorSliderUnselectedBackgroundColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				// For each property, GetFunctionButtonImageIndex picks which of the two ilFunction
				// images the button shows: the one keyed FunctionButton_16 or the one keyed
				// FunctionChecked_16.
				this.fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.ForegroundColor);
				this.fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.DisabledForegroundColor);
				this.fnTextFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.FocusedForegroundColor);
				this.fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.BackgroundColor);
				this.fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.DisabledBackgroundColor);
				this.fnBackgroundFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.FocusedBackgroundColor);
				this.fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.TextAlignment);
				this.fnTransparent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.Transparent);
				this.fnSwitchType.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SwitchType);
				this.fnFlatStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.FlatStyle);
				this.fnSliderHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SliderHeight);
				this.fnSelectedText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SelectedText);
				this.fnUnselectedText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.UnselectedText);
				this.fnSliderColorOff.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SliderColorOff);
				this.fnSliderColorOn.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SliderColorOn);
				this.fnSliderSelectedColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SliderSelectedColor);
				this.fnSliderSelectedBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SliderSelectedBackgroundColor);
				this.fnSliderUnselectedColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SliderUnselectedColor);
				this.fnSliderUnselectedBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.SliderUnselectedBackgroundColor);
				this.fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(element.OSDefaultStyle);

				// Sets each picker's automatic color to its property's DefaultValue, so the
				// picker's automatic choice gives the element's default color.
				this.colorTextEnabled.Properties.AutomaticColor = element.ForegroundColor.DefaultValue;
				this.colorTextDisabled.Properties.AutomaticColor = element.DisabledForegroundColor.DefaultValue;
				this.colorTextFocused.Properties.AutomaticColor = element.FocusedForegroundColor.DefaultValue;
				this.colorBackgroundEnabled.Properties.AutomaticColor = element.BackgroundColor.DefaultValue;
				this.colorBackgroundDisabled.Properties.AutomaticColor = element.DisabledBackgroundColor.DefaultValue;
				this.colorBackgroundFocused.Properties.AutomaticColor = element.FocusedBackgroundColor.DefaultValue;
				this.colorSliderColorOff.Properties.AutomaticColor = element.SliderColorOff.DefaultValue;
				this.colorSliderColorOn.Properties.AutomaticColor = element.SliderColorOn.DefaultValue;
				this.colorSliderSelectedColor.Properties.AutomaticColor = element.SliderSelectedColor.DefaultValue;
				this.colorSliderSelectedBackgroundColor.Properties.AutomaticColor = element.SliderSelectedBackgroundColor.DefaultValue;
				this.colorSliderUnselectedColor.Properties.AutomaticColor = element.SliderUnselectedColor.DefaultValue;
				this.colorSliderUnselectedBackgroundColor.Properties.AutomaticColor = element.SliderUnselectedBackgroundColor.DefaultValue;

				// These assignments raise the editors' change events. The handlers return early
				// because _bFormLoading is still true, so showing the stored values neither stores
				// them again nor adds undo entries.
				this.colorTextEnabled.Color = element.ForegroundColor.DesignValue;
				this.colorTextDisabled.Color = element.DisabledForegroundColor.DesignValue;
				this.colorTextFocused.Color = element.FocusedForegroundColor.DesignValue;
				this.colorBackgroundEnabled.Color = element.BackgroundColor.DesignValue;
				this.colorBackgroundDisabled.Color = element.DisabledBackgroundColor.DesignValue;
				this.colorBackgroundFocused.Color = element.FocusedBackgroundColor.DesignValue;
				this.chkTransparent.Checked = element.Transparent.DesignValue;
				this.cbTextAlignment.EditValue = element.TextAlignment.DesignValue;
				this.cbSwitchType.EditValue = element.SwitchType.DesignValue;
				// The spin editor takes whole numbers only, and the designer caps it at 99.
				this.spinSliderHeight.EditValue = element.SliderHeight.DesignValue;
				this.tbSelectedText.Text = element.SelectedText.DesignValue;
				this.tbUnselectedText.Text = element.UnselectedText.DesignValue;
				this.colorSliderColorOff.Color = element.SliderColorOff.DesignValue;
				this.colorSliderColorOn.Color = element.SliderColorOn.DesignValue;
				this.colorSliderSelectedColor.Color = element.SliderSelectedColor.DesignValue;
				this.colorSliderSelectedBackgroundColor.Color = element.SliderSelectedBackgroundColor.DesignValue;
				this.colorSliderUnselectedColor.Color = element.SliderUnselectedColor.DesignValue;
				this.colorSliderUnselectedBackgroundColor.Color = element.SliderUnselectedBackgroundColor.DesignValue;
				this.colorSliderDisabledBackground.Color = element.SliderDisabledBackgroundColor.DesignValue;
				this.cbFlatStyle.EditValue = element.FlatStyle.DesignValue;
				this.cbTextPosition.EditValue = element.TextPosition.DesignValue;
				// When this assignment changes the checkbox, its CheckedChanged handler still runs
				// the two group Enabled lines before its loading check. grpColors and grpSwitch
				// therefore end up disabled or enabled to match the stored OSDefaultStyle.
				chkOSDefaultStyle.Checked = element.OSDefaultStyle.DesignValue;
			}
			// From here on, user edits are written to the element again. Setting Enabled below
			// changes no values, so no handler stores anything.
			_bFormLoading = false;
			// With bDisabled false, every editor listed below is enabled. A control inside
			// grpColors or grpSwitch still cannot be used while its group is disabled, because a
			// disabled container disables its children.
			bool bDisabled = false;
			colorTextEnabled.Enabled = !bDisabled;
			colorTextDisabled.Enabled = !bDisabled;
			colorTextFocused.Enabled = !bDisabled;
			colorBackgroundEnabled.Enabled = !bDisabled;
			colorBackgroundDisabled.Enabled = !bDisabled;
			colorBackgroundFocused.Enabled = !bDisabled;
			colorTextEnabled.Enabled = !bDisabled;
			colorTextDisabled.Enabled = !bDisabled;
			colorTextFocused.Enabled = !bDisabled;
			colorBackgroundEnabled.Enabled = !bDisabled;
			colorBackgroundDisabled.Enabled = !bDisabled;
			colorBackgroundFocused.Enabled = !bDisabled;
			cbTextAlignment.Enabled = !bDisabled;
			chkTransparent.Enabled = !bDisabled;
			cbSwitchType.Enabled = !bDisabled;
			spinSliderHeight.Enabled = !bDisabled;
			tbSelectedText.Enabled = !bDisabled;
			tbUnselectedText.Enabled = !bDisabled;
			colorSliderColorOff.Enabled = !bDisabled;
			colorSliderColorOn.Enabled = !bDisabled;
			colorSliderSelectedColor.Enabled = !bDisabled;
			colorSliderSelectedBackgroundColor.Enabled = !bDisabled;
			colorSliderUnselectedColor.Enabled = !bDisabled;
			colorSliderUnselectedBackgroundColor.Enabled = !bDisabled;
			cbTextPosition.Enabled = !bDisabled;
			cbFlatStyle.Enabled = !bDisabled;

			chkOSDefaultStyle.Enabled = !bDisabled;
		}
		/// <summary>
		/// AddEnum fills the alignment combo first. Each item's image index is then set to its
		/// member's integer value; for example, a member whose value is 2 shows image 2 of the
		/// combo's image list.
		/// </summary>
		void FillTextAlignmentCombo()
		{
			cbTextAlignment.Properties.Items.AddEnum(typeof(EvneNex.Elements.ITElement.ElementAlignment));
			foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in cbTextAlignment.Properties.Items)
			{
				item.ImageIndex = (int)item.Value;
			}
		}

		/// <summary>
		/// First of the value handlers, which share one pattern: return while loading, record undo,
		/// store the new value, save custom colors, set the change flag, refresh the parent. The
		/// undo call must come before the assignment, because afterwards DesignValue already holds
		/// the new color and the entry would record no change.
		/// </summary>
		private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				// MainForm comes from the static import of GlobalCore. When it is null, the edit
				// is still stored in the element, but no undo entry and no change flag are
				// recorded.
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.ForegroundColor,element.ForegroundColor.DesignValue,colorTextEnabled.Color);
				element.ForegroundColor.DesignValue = colorTextEnabled.Color;
				// Saves the picker's custom color list, so later LoadCustomColors calls in
				// UpdateStatus offer colors the user added here.
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorTextEnabled.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				// Refreshes the parent form after the stored value has changed, so it reflects the
				// new state.
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens a script editor on the ForegroundColor property, the one colorTextEnabled edits,
		/// with the script language member shown. Nothing happens when MainForm is null or the
		/// element is not an ITInputCheckbox.
		/// </summary>
		private void fnTextEnabled_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.ForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}


		/// <summary>
		/// Same pattern as the enabled text color handler, applied to DisabledForegroundColor. The
		/// undo entry takes the stored value before it is overwritten.
		/// </summary>
		private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.DisabledForegroundColor,element.DisabledForegroundColor.DesignValue,colorTextDisabled.Color);
				element.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorTextDisabled.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on DisabledForegroundColor, the property behind
		/// colorTextDisabled.
		/// </summary>
		private void fnTextDisabled_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.DisabledForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}


		/// <summary>
		/// Stores the focused-state text color and saves this picker's custom colors, like the
		/// other text color handlers.
		/// </summary>
		private void colorTextFocused_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.FocusedForegroundColor,element.FocusedForegroundColor.DesignValue,colorTextFocused.Color);
				element.FocusedForegroundColor.DesignValue = colorTextFocused.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorTextFocused.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on FocusedForegroundColor.
		/// </summary>
		private void fnTextFocused_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.FocusedForegroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Writes the enabled-state BackgroundColor. It keeps the same order: record undo, assign,
		/// save colors, flag, refresh.
		/// </summary>
		private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.BackgroundColor,element.BackgroundColor.DesignValue,colorBackgroundEnabled.Color);
				element.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorBackgroundEnabled.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on BackgroundColor, the property colorBackgroundEnabled edits.
		/// </summary>
		private void fnBackgroundEnabled_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.BackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Writes DisabledBackgroundColor from colorBackgroundDisabled. It returns early while
		/// UpdateStatus is loading values.
		/// </summary>
		private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.DisabledBackgroundColor,element.DisabledBackgroundColor.DesignValue,colorBackgroundDisabled.Color);
				element.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorBackgroundDisabled.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on DisabledBackgroundColor.
		/// </summary>
		private void fnBackgroundDisabled_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.DisabledBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}


		/// <summary>
		/// Writes FocusedBackgroundColor. Its undo entry pairs the previously stored color with the
		/// picker's new one.
		/// </summary>
		private void colorBackgroundFocused_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.FocusedBackgroundColor,element.FocusedBackgroundColor.DesignValue,colorBackgroundFocused.Color);
				element.FocusedBackgroundColor.DesignValue = colorBackgroundFocused.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorBackgroundFocused.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on FocusedBackgroundColor.
		/// </summary>
		private void fnBackgroundFocused_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.FocusedBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		
		/// <summary>
		/// Transparent holds a boolean, so the undo entry pairs the old bool with
		/// chkTransparent.Checked. Unlike the color handlers, there is no custom color list to
		/// save.
		/// </summary>
		private void chkTransparent_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.Transparent,element.Transparent.DesignValue,chkTransparent.Checked);
				element.Transparent.DesignValue = chkTransparent.Checked;
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on the Transparent property.
		/// </summary>
		private void fnTransparent_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.Transparent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// The two group lines run before the loading check, so they also follow changes made by
		/// UpdateStatus; only the write to the element is skipped while loading. For example, a
		/// stored value of true disables both groups on load without recording any undo entry.
		/// </summary>
		private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
		{
			grpColors.Enabled = !chkOSDefaultStyle.Checked;
			grpSwitch.Enabled = !chkOSDefaultStyle.Checked;
			if (_bFormLoading)
				return;
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.OSDefaultStyle, element.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);
				element.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on OSDefaultStyle.
		/// </summary>
		private void fnOSDefaultStyle_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.OSDefaultStyle, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Stores the text box's Text as the selected-state text as it stands, with no trimming or
		/// validation. It records undo with the previous text first.
		/// </summary>
		private void tbSelectedText_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SelectedText, element.SelectedText.DesignValue, tbSelectedText.Text);
				element.SelectedText.DesignValue = tbSelectedText.Text;
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on SelectedText.
		/// </summary>
		private void fnSelectedText_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SelectedText, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Mirrors the selected-text handler for UnselectedText. It reads tbUnselectedText.Text for
		/// both the undo entry and the stored value.
		/// </summary>
		private void tbUnselectedText_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.UnselectedText, element.UnselectedText.DesignValue, tbUnselectedText.Text);
				element.UnselectedText.DesignValue = tbUnselectedText.Text;
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on UnselectedText.
		/// </summary>
		private void fnUnselectedText_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.UnselectedText, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// Casts EditValue directly to SwitchTypes. The cast relies on Load having filled the combo
		/// with AddEnum, whose item values are SwitchTypes members.
		/// </summary>
		private void cbSwitchType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SwitchType, element.SwitchType.DesignValue, (EvneNex.Elements.ITInputCheckbox.SwitchTypes)cbSwitchType.EditValue);
				element.SwitchType.DesignValue = (EvneNex.Elements.ITInputCheckbox.SwitchTypes)cbSwitchType.EditValue;
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on SwitchType.
		/// </summary>
		private void fnSwitchType_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SwitchType, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// The designer binds this handler to colorSliderColorOff, so it edits SliderColorOff only;
		/// colorSliderColorOn has its own handler further down.
		/// </summary>
		private void colorSliderColor_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SliderColorOff, element.SliderColorOff.DesignValue, colorSliderColorOff.Color);
				element.SliderColorOff.DesignValue = colorSliderColorOff.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorSliderColorOff.Properties.CustomColors);

				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// The designer wires this to fnSliderColorOff. It opens the script editor on
		/// SliderColorOff.
		/// </summary>
		private void fnSliderColor_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SliderColorOff, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// Writes SliderSelectedColor from its picker and saves that picker's custom color list.
		/// </summary>
		private void colorSliderSelectedColor_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SliderSelectedColor, element.SliderSelectedColor.DesignValue, colorSliderSelectedColor.Color);
				element.SliderSelectedColor.DesignValue = colorSliderSelectedColor.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorSliderSelectedColor.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on SliderSelectedColor.
		/// </summary>
		private void fnSliderSelectedColor_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SliderSelectedColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Writes SliderSelectedBackgroundColor. The previous value goes into the undo entry before
		/// it is replaced.
		/// </summary>
		private void colorSliderSelectedBackgroundColor_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SliderSelectedBackgroundColor, element.SliderSelectedBackgroundColor.DesignValue, colorSliderSelectedBackgroundColor.Color);
				element.SliderSelectedBackgroundColor.DesignValue = colorSliderSelectedBackgroundColor.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorSliderSelectedBackgroundColor.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on SliderSelectedBackgroundColor.
		/// </summary>
		private void fnSliderSelectedBackgroundColor_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SliderSelectedBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Writes SliderUnselectedColor and saves that picker's custom colors.
		/// </summary>
		private void colorSliderUnselectedColor_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SliderUnselectedColor, element.SliderUnselectedColor.DesignValue, colorSliderUnselectedColor.Color);
				element.SliderUnselectedColor.DesignValue = colorSliderUnselectedColor.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorSliderUnselectedColor.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on SliderUnselectedColor.
		/// </summary>
		private void fnSliderUnselectedColor_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SliderUnselectedColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Writes SliderUnselectedBackgroundColor, following the shared color pattern.
		/// </summary>
		private void colorSliderUnselectedBackgroundColor_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SliderUnselectedBackgroundColor, element.SliderUnselectedBackgroundColor.DesignValue, colorSliderUnselectedBackgroundColor.Color);
				element.SliderUnselectedBackgroundColor.DesignValue = colorSliderUnselectedBackgroundColor.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorSliderUnselectedBackgroundColor.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on SliderUnselectedBackgroundColor.
		/// </summary>
		private void fnSliderUnselectedBackgroundColor_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SliderUnselectedBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// SafeInt turns the spin editor's decimal EditValue into the int the property stores. It
		/// is called once for the undo entry and once for the assignment, both on the same
		/// EditValue, so entering 12 gives 12 in each.
		/// </summary>
		private void spinSliderHeight_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SliderHeight, element.SliderHeight.DesignValue, GlobalHelpers.SafeInt(spinSliderHeight.EditValue));
				element.SliderHeight.DesignValue = GlobalHelpers.SafeInt(spinSliderHeight.EditValue);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}
		/// <summary>
		/// Opens the script editor on SliderHeight.
		/// </summary>
		private void fnSliderHeight_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SliderHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// Casts EditValue to ITElement.ElementAlignment. The cast holds because
		/// FillTextAlignmentCombo loaded the alignment enum members as the item values.
		/// </summary>
		private void cbTextAlignment_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.TextAlignment, element.TextAlignment.DesignValue, (ITElement.ElementAlignment)cbTextAlignment.EditValue);
				element.TextAlignment.DesignValue = (ITElement.ElementAlignment)cbTextAlignment.EditValue;
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on TextAlignment.
		/// </summary>
		private void fnTextAlignment_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.TextAlignment, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// Casts the selected item back to FlatStyles, the enum Load used to fill cbFlatStyle, then
		/// stores it with an undo entry.
		/// </summary>
		private void cbFlatStyle_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.FlatStyle, element.FlatStyle.DesignValue, (EvneNex.Elements.ITInputCheckbox.FlatStyles)cbFlatStyle.EditValue);
				element.FlatStyle.DesignValue = (EvneNex.Elements.ITInputCheckbox.FlatStyles)cbFlatStyle.EditValue;
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on FlatStyle.
		/// </summary>
		private void fnFlatStyle_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.FlatStyle, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// Follows the combo pattern for TextPosition. Its items come from the TextPositions enum
		/// added in Load.
		/// </summary>
		private void cbTextPosition_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.TextPosition, element.TextPosition.DesignValue, (EvneNex.Elements.ITInputCheckbox.TextPositions)cbTextPosition.EditValue);
				element.TextPosition.DesignValue = (EvneNex.Elements.ITInputCheckbox.TextPositions)cbTextPosition.EditValue;
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on TextPosition.
		/// </summary>
		private void fnTextPosition_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.TextPosition, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// Writes SliderColorOn from colorSliderColorOn and saves that picker's custom color list.
		/// </summary>
		private void colorSliderColorOn_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SliderColorOn, element.SliderColorOn.DesignValue, colorSliderColorOn.Color);
				element.SliderColorOn.DesignValue = colorSliderColorOn.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorSliderColorOn.Properties.CustomColors);

				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on SliderColorOn.
		/// </summary>
		private void fnSliderColorOn_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SliderColorOn, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
		/// <summary>
		/// Writes SliderDisabledBackgroundColor from colorSliderDisabledBackground and saves that
		/// picker's custom color list.
		/// </summary>
		private void colorSliderDisabledBackground_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.RecordUndoProperty(element.SliderDisabledBackgroundColor, element.SliderDisabledBackgroundColor.DesignValue, colorSliderDisabledBackground.Color);
				element.SliderDisabledBackgroundColor.DesignValue = colorSliderDisabledBackground.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(this.colorSliderDisabledBackground.Properties.CustomColors);
				if (MainForm != null)
					MainForm.SetChangeFlag();
				_ParentForm.UpdateStatus();
			}
		}

		/// <summary>
		/// Opens the script editor on SliderDisabledBackgroundColor, the property
		/// colorSliderDisabledBackground edits.
		/// </summary>
		private void fnDisabledBackground_Click(object sender, EventArgs e)
		{
			var element = this._Element as ITInputCheckbox;
			if (element != null)
			{
				if (MainForm != null)
					MainForm.AddScriptEditorForm(element.SliderDisabledBackgroundColor, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}
	}
}
