/*
 * Edits the appearance of an ITInputRadiobuttonItem through a DevExpress property panel.
 * Initialize stores the element and the owning layout form and binds each script button to its
 * property. It should run before the control loads, because otherwise _Element is null and
 * UpdateStatus fills no editor. Load then fills the two combos, removes the Transparent web colour
 * from every picker and calls UpdateStatus, which copies the element's design values into the
 * editors. User edits come back through the change handlers into the element's design values, and
 * the shared _bFormLoading flag keeps values that code pushes into the editors from being treated
 * as user edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Security.Cryptography;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using EvneNex.Elements;
using NorsaTec;
using EvneNex;

namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
	/// <summary>
	/// Property panel for the appearance of one radio button item drawn in the radio (check) style:
	/// text, background and selection mark colours, transparency, text alignment and the focus
	/// display. Every edit writes straight into the item's design values, records an undo entry and
	/// sets the document change flag. Every edit except the focus display also refreshes the parent
	/// layout form.
	/// </summary>
	public class ucInputRadiobuttonCheckboxAppearance : DevExpress.XtraEditors.XtraUserControl
	{

		/// <summary>
		/// Set by Initialize. Every handler casts it to ITInputRadiobuttonItem and does nothing
		/// when the cast yields null, so an element of another type leaves the panel inert.
		/// </summary>
		private ITElement _Element;
		/// <summary>
		/// Owning layout form. Its UpdateStatus is called after each edit except the focus display,
		/// and it is used without a null test, so Initialize must have supplied it before the user
		/// can change anything.
		/// </summary>
		protected ValsaRio.frmPromptLayout _ParentForm;
		/// <summary>
		/// True while code itself writes into the editors (Load and UpdateStatus). The change
		/// handlers return at once while it is set, so refreshing the panel never writes back to
		/// the element, records undo entries or raises the change flag.
		/// </summary>
		private bool _bFormLoading;

		/// <summary>
		/// Owns the two ImageLists, which Dispose releases through it.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds two images for the script buttons. UpdateStatus picks each button's image index
		/// from its property through GlobalCore.GetFunctionButtonImageIndex.
		/// </summary>
		private System.Windows.Forms.ImageList ilFunction;
		/// <summary>
		/// Outer group holding the text, background, selection and appearance groups.
		/// chkOSDefaultStyle_CheckedChanged enables or disables it as a whole.
		/// </summary>
		private DevExpress.XtraEditors.GroupControl grpColors;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		/// <summary>
		/// Each PropertyScriptToolTipButton opens the script editor for one property. Initialize
		/// binds it with SetProperty, and UpdateStatus sets its image.
		/// </summary>
		private PropertyScriptToolTipButton fnBackgroundFocused;
		private DevExpress.XtraEditors.LabelControl labelControl10;
		/// <summary>
		/// Each ZColorPickEdit has system colours hidden in the designer and the Transparent web
		/// colour removed on load, so only opaque palette colours and custom colours can be picked.
		/// </summary>
		private ZColorPickEdit colorBackgroundFocused;
		private PropertyScriptToolTipButton fnBackgroundDisabled;
		private PropertyScriptToolTipButton fnBackgroundEnabled;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private ZColorPickEdit colorBackgroundDisabled;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private ZColorPickEdit colorBackgroundEnabled;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private PropertyScriptToolTipButton fnTextFocused;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private ZColorPickEdit colorTextFocused;
		private PropertyScriptToolTipButton fnTextDisabled;
		private PropertyScriptToolTipButton fnTextEnabled;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private ZColorPickEdit colorTextDisabled;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private ZColorPickEdit colorTextEnabled;
		private PropertyScriptToolTipButton fnOSDefaultStyle;
		private DevExpress.XtraEditors.LabelControl labelControl14;
		private DevExpress.XtraEditors.CheckEdit chkOSDefaultStyle;
		private PropertyScriptToolTipButton fnTransparent;
		private DevExpress.XtraEditors.CheckEdit chkTransparent;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private PropertyScriptToolTipButton fnTextAlignment;
		/// <summary>
		/// Items come from the ElementAlignment enum, so EditValue holds an enum value and not an
		/// index or a text.
		/// </summary>
		private DevExpress.XtraEditors.ImageComboBoxEdit cbTextAlignment;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		/// <summary>
		/// Nine alignment images. FillTextAlignmentCombo uses each enum member's numeric value as
		/// the image index, so the enum's numeric order must match the order of this list.
		/// </summary>
		private System.Windows.Forms.ImageList ilAlignment;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private DevExpress.XtraEditors.LabelControl labelControl17;
		/// <summary>
		/// Items are GlobalHelpers.ComboBoxItemData built in FillFocusedCombo. The current value is
		/// selected by matching the enum's string form.
		/// </summary>
		private DevExpress.XtraEditors.ComboBoxEdit cbFocusedAction;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private PropertyScriptToolTipButton fnSelectionFocused;
		private DevExpress.XtraEditors.LabelControl labelControl11;
		private ZColorPickEdit colorSelectionFocused;
		private PropertyScriptToolTipButton fnSelectionDisabled;
		private PropertyScriptToolTipButton fnSelectionEnabled;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private ZColorPickEdit colorSelectionDisabled;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private ZColorPickEdit colorSelectionEnabled;

		/// <summary>
		/// Builds only the controls. No element is attached until Initialize is called.
		/// </summary>
		public ucInputRadiobuttonCheckboxAppearance()
		{

			InitializeComponent();

		}

		/// <summary>
		/// Hands this panel the element being edited, the owning layout form and a shared tooltip
		/// controller for the script buttons. If the element is not an ITInputRadiobuttonItem, the buttons
		/// get no property and every handler below does nothing.
		/// </summary>
		public void Initialize(EvneNex.Elements.ITElement Element, ValsaRio.frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
		{
			_Element = Element;
			_ParentForm = ParentForm;
			// One tooltip controller is shared by all twelve script buttons.
			fnTextEnabled.ToolTipController = TTC;
			fnTextDisabled.ToolTipController = TTC;
			fnTextFocused.ToolTipController = TTC;
			fnBackgroundEnabled.ToolTipController = TTC;
			fnBackgroundDisabled.ToolTipController = TTC;
			fnBackgroundFocused.ToolTipController = TTC;
			fnTransparent.ToolTipController = TTC;
			fnTextAlignment.ToolTipController = TTC;
			fnOSDefaultStyle.ToolTipController = TTC;
			fnSelectionEnabled.ToolTipController = TTC;
			fnSelectionDisabled.ToolTipController = TTC;
			fnSelectionFocused.ToolTipController = TTC;
			// FocusDisplay has no script button, so it is the one edited property left out of the
			// bindings below.
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				fnTextEnabled.SetProperty(ElementRadioItem.ForegroundColor);
				fnTextDisabled.SetProperty(ElementRadioItem.DisabledForegroundColor);
				fnTextFocused.SetProperty(ElementRadioItem.FocusedForegroundColor);
				fnBackgroundEnabled.SetProperty(ElementRadioItem.BackgroundColor);
				fnBackgroundDisabled.SetProperty(ElementRadioItem.DisabledBackgroundColor);
				fnBackgroundFocused.SetProperty(ElementRadioItem.FocusedBackgroundColor);
				fnTransparent.SetProperty(ElementRadioItem.Transparent);
				fnTextAlignment.SetProperty(ElementRadioItem.TextAlignment);
				fnOSDefaultStyle.SetProperty(ElementRadioItem.OSDefaultStyle);
				fnSelectionEnabled.SetProperty(ElementRadioItem.SelectionColor);
				fnSelectionDisabled.SetProperty(ElementRadioItem.DisabledSelectionColor);
				fnSelectionFocused.SetProperty(ElementRadioItem.FocusedSelectionColor);
			}

		}

		private void ucInputRadiobuttonCheckboxAppearance_Load(object sender, EventArgs e)
		{
			// Set before the combos are filled and the palettes trimmed, so any change event those
			// steps raise returns early.
			_bFormLoading = true;

			// The combos must be filled before UpdateStatus runs, because it selects items in them
			// by value and would find nothing in an empty list.
			FillTextAlignmentCombo();
			FillFocusedCombo();

			// The Web palette entry named Transparent is removed from all nine pickers.
			// Transparency is set through chkTransparent instead.
			colorTextEnabled.RemoveColorByName("Web", "Transparent");
			colorTextDisabled.RemoveColorByName("Web", "Transparent");
			colorTextFocused.RemoveColorByName("Web", "Transparent");
			colorBackgroundFocused.RemoveColorByName("Web", "Transparent");
			colorBackgroundDisabled.RemoveColorByName("Web", "Transparent");
			colorBackgroundEnabled.RemoveColorByName("Web", "Transparent");
			colorSelectionEnabled.RemoveColorByName("Web", "Transparent");
			colorSelectionDisabled.RemoveColorByName("Web", "Transparent");
			colorSelectionFocused.RemoveColorByName("Web", "Transparent");

			// UpdateStatus sets and clears _bFormLoading itself, so the flag is already false by
			// the time it returns here.
			UpdateStatus();

			_bFormLoading = false;

		}

		/// <summary>
		/// Copies the element's current state into every editor and can be called again at any
		/// time. It sets _bFormLoading for the copy and always clears the flag at the end, even
		/// when the element is not a radio item.
		/// </summary>
		public void UpdateStatus()
		{

			_bFormLoading = true;

			// Each picker reloads the stored custom colours on every refresh. A colour saved by
			// any picker's handler through SaveCustomColors therefore appears in all nine pickers
			// after the next call.
			colorTextEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
			colorTextDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
			colorTextFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
			colorBackgroundEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
			colorBackgroundDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
			colorBackgroundFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
			colorSelectionEnabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
			colorSelectionDisabled.Properties.CustomColors = GlobalHelpers.LoadCustomColors();
			colorSelectionFocused.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				// Each script button's image reflects the state of its property as judged by
				// GetFunctionButtonImageIndex. The index is recomputed on each refresh, so it
				// follows script edits made elsewhere once this method runs again.
				fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.ForegroundColor);
				fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.DisabledForegroundColor);
				fnTextFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.FocusedForegroundColor);
				fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.BackgroundColor);
				fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.DisabledBackgroundColor);
				fnBackgroundFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.FocusedBackgroundColor);
				fnTransparent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.Transparent);
				fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.TextAlignment);
				fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.OSDefaultStyle);
				fnSelectionEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.SelectionColor);
				fnSelectionDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.DisabledSelectionColor);
				fnSelectionFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ElementRadioItem.FocusedSelectionColor);
				// The picker's automatic entry offers the property's default value, while Color
				// below shows the value set at design time.
				colorSelectionEnabled.Properties.AutomaticColor = ElementRadioItem.SelectionColor.DefaultValue;
				colorSelectionDisabled.Properties.AutomaticColor = ElementRadioItem.DisabledSelectionColor.DefaultValue;
				colorSelectionFocused.Properties.AutomaticColor = ElementRadioItem.FocusedSelectionColor.DefaultValue;
				colorSelectionEnabled.Color = ElementRadioItem.SelectionColor.DesignValue;
				colorSelectionDisabled.Color = ElementRadioItem.DisabledSelectionColor.DesignValue;
				colorSelectionFocused.Color = ElementRadioItem.FocusedSelectionColor.DesignValue;
				colorTextEnabled.Properties.AutomaticColor = ElementRadioItem.ForegroundColor.DefaultValue;
				colorTextDisabled.Properties.AutomaticColor = ElementRadioItem.DisabledForegroundColor.DefaultValue;
				colorTextFocused.Properties.AutomaticColor = ElementRadioItem.FocusedForegroundColor.DefaultValue;
				colorBackgroundEnabled.Properties.AutomaticColor = ElementRadioItem.BackgroundColor.DefaultValue;
				colorBackgroundDisabled.Properties.AutomaticColor = ElementRadioItem.DisabledBackgroundColor.DefaultValue;
				colorBackgroundFocused.Properties.AutomaticColor = ElementRadioItem.FocusedBackgroundColor.DefaultValue;
				colorTextEnabled.Color = ElementRadioItem.ForegroundColor.DesignValue;
				colorTextDisabled.Color = ElementRadioItem.DisabledForegroundColor.DesignValue;
				colorTextFocused.Color = ElementRadioItem.FocusedForegroundColor.DesignValue;
				colorBackgroundEnabled.Color = ElementRadioItem.BackgroundColor.DesignValue;
				colorBackgroundDisabled.Color = ElementRadioItem.DisabledBackgroundColor.DesignValue;
				colorBackgroundFocused.Color = ElementRadioItem.FocusedBackgroundColor.DesignValue;
				chkTransparent.Checked = ElementRadioItem.Transparent.DesignValue;
				// Assigning the enum value directly works because AddEnum stored the enum values
				// as the item values.
				cbTextAlignment.EditValue = ElementRadioItem.TextAlignment.DesignValue;
				chkOSDefaultStyle.Checked = ElementRadioItem.OSDefaultStyle.DesignValue;
				// The same SafeEnumToString form is stored as item data in FillFocusedCombo and
				// read back with SafeInt in cbFocusedAction_SelectedIndexChanged. The helpers'
				// formats must therefore stay consistent for selection and saving to agree.
				GlobalHelpers.SafeSelectComboItemData(cbFocusedAction, GlobalHelpers.SafeEnumToString(ElementRadioItem.FocusDisplay.DesignValue));
			}

			_bFormLoading = false;

			// With ReadOnly false, each editor below ends up enabled. Changing Enabled raises no
			// value event, so this runs after the flag is cleared.
			bool ReadOnly = false;

			colorTextEnabled.Enabled = !ReadOnly;
			colorTextDisabled.Enabled = !ReadOnly;
			colorTextFocused.Enabled = !ReadOnly;
			colorBackgroundEnabled.Enabled = !ReadOnly;
			colorBackgroundDisabled.Enabled = !ReadOnly;
			colorBackgroundFocused.Enabled = !ReadOnly;
			colorTextEnabled.Enabled = !ReadOnly;
			colorTextDisabled.Enabled = !ReadOnly;
			colorTextFocused.Enabled = !ReadOnly;
			colorBackgroundEnabled.Enabled = !ReadOnly;
			colorBackgroundDisabled.Enabled = !ReadOnly;
			colorBackgroundFocused.Enabled = !ReadOnly;
			chkTransparent.Enabled = !ReadOnly;
			cbTextAlignment.Enabled = !ReadOnly;
			cbFocusedAction.Enabled = !ReadOnly;
			chkOSDefaultStyle.Enabled = !ReadOnly;
			colorSelectionEnabled.Enabled = !ReadOnly;
			colorSelectionDisabled.Enabled = !ReadOnly;
			colorSelectionFocused.Enabled = !ReadOnly;

		}

		/// <summary>
		/// AddEnum adds one item per member of ElementAlignment. The loop gives each item the image
		/// whose index equals the member's numeric value, so an item with value 4 shows image 4 of
		/// ilAlignment.
		/// </summary>
		private void FillTextAlignmentCombo()
		{
			cbTextAlignment.Properties.Items.AddEnum(typeof(ITElement.ElementAlignment));
			foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem item in cbTextAlignment.Properties.Items) {
				item.ImageIndex = (int)(item.Value);
			}
		}

		/// <summary>
		/// Adds the four focus display choices in display order. Each choice has a resource text
		/// and the enum value's string form as its item data.
		/// </summary>
		private void FillFocusedCombo()
		{
			cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedRectangle, (GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.Rectangle))));
			cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedThickBorder, (GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.ThickBorder))));
			cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedColor, (GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.ChangeColor))));
			cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(Properties.Resources.InputButtonFocusedNothing, (GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.Nothing))));
		}

		/// <summary>
		/// Each colour handler follows the same order: record undo, assign the design value, save
		/// custom colours, set the change flag, then refresh the parent. Without MainForm the value
		/// is still written, but no undo entry is recorded and no change flag is set.
		/// </summary>
		private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					// The undo entry must be recorded before the assignment below, because it
					// needs the old DesignValue, which that assignment overwrites.
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.ForegroundColor, ElementRadioItem.ForegroundColor.DesignValue, colorTextEnabled.Color);
				}
				ElementRadioItem.ForegroundColor.DesignValue = colorTextEnabled.Color;
				// Stores this picker's custom colour list, which UpdateStatus loads into every
				// picker.
				GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				// Lets the layout form redraw with the new colour.
				_ParentForm.UpdateStatus();
			}

		}

		/// <summary>
		/// Opens the script editor for ForegroundColor in DRAVEVEX script language. Nothing happens
		/// without a main form or a radio item.
		/// </summary>
		private void fnTextEnabled_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.ForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}

		}

		/// <summary>
		/// Same steps as colorTextEnabled_EditValueChanged, applied to DisabledForegroundColor.
		/// </summary>
		private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.DisabledForegroundColor, ElementRadioItem.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);
				}
				ElementRadioItem.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
				GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnTextDisabled_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.DisabledForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Same steps as colorTextEnabled_EditValueChanged, applied to FocusedForegroundColor.
		/// </summary>
		private void colorTextFocused_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.FocusedForegroundColor, ElementRadioItem.FocusedForegroundColor.DesignValue, colorTextFocused.Color);
				}
				ElementRadioItem.FocusedForegroundColor.DesignValue = colorTextFocused.Color;
				GlobalHelpers.SaveCustomColors(colorTextFocused.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnTextFocused_Click(object sender, EventArgs e)
		{

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.FocusedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Same steps as colorTextEnabled_EditValueChanged, applied to BackgroundColor.
		/// </summary>
		private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.BackgroundColor, ElementRadioItem.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);
				}
				ElementRadioItem.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
				GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnBackgroundEnabled_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}

		}

		/// <summary>
		/// Same steps as colorTextEnabled_EditValueChanged, applied to DisabledBackgroundColor.
		/// </summary>
		private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
		{

			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.DisabledBackgroundColor, ElementRadioItem.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);
				}
				ElementRadioItem.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
				GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnBackgroundDisabled_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.DisabledBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Same steps as colorTextEnabled_EditValueChanged, applied to FocusedBackgroundColor.
		/// </summary>
		private void colorBackgroundFocused_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.FocusedBackgroundColor, ElementRadioItem.FocusedBackgroundColor.DesignValue, colorBackgroundFocused.Color);
				}
				ElementRadioItem.FocusedBackgroundColor.DesignValue = colorBackgroundFocused.Color;
				GlobalHelpers.SaveCustomColors(colorBackgroundFocused.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnBackgroundFocused_Click(object sender, EventArgs e)
		{

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.FocusedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}

		}

		/// <summary>
		/// Same steps as colorTextEnabled_EditValueChanged, applied to SelectionColor, the colour
		/// of the selection mark.
		/// </summary>
		private void colorSelectionEnabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.SelectionColor, ElementRadioItem.SelectionColor.DesignValue, colorSelectionEnabled.Color);
				}
				ElementRadioItem.SelectionColor.DesignValue = colorSelectionEnabled.Color;
				GlobalHelpers.SaveCustomColors(colorSelectionEnabled.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnSelectionEnabled_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.SelectionColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}

		}

		/// <summary>
		/// Same steps as colorTextEnabled_EditValueChanged, applied to DisabledSelectionColor.
		/// </summary>
		private void colorSelectionDisabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.DisabledSelectionColor, ElementRadioItem.DisabledSelectionColor.DesignValue, colorSelectionDisabled.Color);
				}
				ElementRadioItem.DisabledSelectionColor.DesignValue = colorSelectionDisabled.Color;
				GlobalHelpers.SaveCustomColors(colorSelectionDisabled.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnSelectionDisabled_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.DisabledSelectionColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}

		}

		/// <summary>
		/// Same steps as colorTextEnabled_EditValueChanged, applied to FocusedSelectionColor.
		/// </summary>
		private void colorSelectionFocused_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.FocusedSelectionColor, ElementRadioItem.FocusedSelectionColor.DesignValue, colorSelectionFocused.Color);
				}
				ElementRadioItem.FocusedSelectionColor.DesignValue = colorSelectionFocused.Color;
				GlobalHelpers.SaveCustomColors(colorSelectionFocused.Properties.CustomColors);
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnSelectionFocused_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.FocusedSelectionColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}

		}

		/// <summary>
		/// Follows the colour handlers' order but has no custom colours to save, since the source
		/// is a check box.
		/// </summary>
		private void chkTransparent_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.Transparent, ElementRadioItem.Transparent.DesignValue, chkTransparent.Checked);
				}
				ElementRadioItem.Transparent.DesignValue = chkTransparent.Checked;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnTransparent_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.Transparent, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Stores the OS default style flag and greys out the whole colours group while the flag is
		/// on.
		/// </summary>
		private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
		{

			// This runs before the loading check, so the group also follows the box when
			// UpdateStatus sets it. For example, loading an element whose OSDefaultStyle is true
			// disables grpColors. CheckedChanged fires only on a change, so a false value leaves
			// the group in its designer state, which is enabled.
			grpColors.Enabled = !(chkOSDefaultStyle.Checked);
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.OSDefaultStyle, ElementRadioItem.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);
				}
				ElementRadioItem.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnOSDefaultStyle_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.OSDefaultStyle, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// The cast needs EditValue to hold an ElementAlignment, which holds as long as the items
		/// come from FillTextAlignmentCombo.
		/// </summary>
		private void cbTextAlignment_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.TextAlignment, ElementRadioItem.TextAlignment.DesignValue, (ITElement.ElementAlignment)cbTextAlignment.EditValue);
				}
				ElementRadioItem.TextAlignment.DesignValue = (ITElement.ElementAlignment)cbTextAlignment.EditValue;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

		}

		private void fnTextAlignment_Click(object sender, EventArgs e)
		{
			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null && GlobalCore.MainForm != null) {
				GlobalCore.MainForm.AddScriptEditorForm(ElementRadioItem.TextAlignment, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Converts the selected item's data back to FocusedDisplay with SafeInt. A null selection
		/// is ignored, so nothing is written or recorded for it.
		/// </summary>
		private void cbFocusedAction_SelectedIndexChanged(object sender, EventArgs e)
		{

			if (_bFormLoading)
				return;

			var ElementRadioItem = _Element as ITInputRadiobuttonItem;

			if (ElementRadioItem != null) {
				var tempItem = (GlobalHelpers.ComboBoxItemData)cbFocusedAction.SelectedItem;

				if (tempItem != null) {
					if (GlobalCore.MainForm != null) {
						GlobalCore.MainForm.RecordUndoProperty(ElementRadioItem.FocusDisplay, ElementRadioItem.FocusDisplay.DesignValue, (ButtonSettings.FocusedDisplay)GlobalHelpers.SafeInt(tempItem.ItemData));
					}
					ElementRadioItem.FocusDisplay.DesignValue = (ButtonSettings.FocusedDisplay)GlobalHelpers.SafeInt(tempItem.ItemData);
					if (GlobalCore.MainForm != null) {
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			// components holds the ImageLists, so they are released here before the base class
			// disposes the child controls.
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer layout. It hooks every change handler listed above, and those handlers fire for
		/// programmatic changes too, which is why they check _bFormLoading.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputRadiobuttonCheckboxAppearance));
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.grpColors = new DevExpress.XtraEditors.GroupControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.chkTransparent = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.cbTextAlignment = new DevExpress.XtraEditors.ImageComboBoxEdit();
			this.ilAlignment = new System.Windows.Forms.ImageList(this.components);
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
			this.chkOSDefaultStyle = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
			this.cbFocusedAction = new DevExpress.XtraEditors.ComboBoxEdit();
			this.fnOSDefaultStyle = new PropertyScriptToolTipButton();
			this.fnTransparent = new PropertyScriptToolTipButton();
			this.fnBackgroundFocused = new PropertyScriptToolTipButton();
			this.colorBackgroundFocused = new ZColorPickEdit();
			this.fnBackgroundDisabled = new PropertyScriptToolTipButton();
			this.fnBackgroundEnabled = new PropertyScriptToolTipButton();
			this.colorBackgroundDisabled = new ZColorPickEdit();
			this.colorBackgroundEnabled = new ZColorPickEdit();
			this.fnTextAlignment = new PropertyScriptToolTipButton();
			this.fnTextFocused = new PropertyScriptToolTipButton();
			this.colorTextFocused = new ZColorPickEdit();
			this.fnTextDisabled = new PropertyScriptToolTipButton();
			this.fnTextEnabled = new PropertyScriptToolTipButton();
			this.colorTextDisabled = new ZColorPickEdit();
			this.colorTextEnabled = new ZColorPickEdit();
			this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
			this.fnSelectionFocused = new PropertyScriptToolTipButton();
			this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
			this.colorSelectionFocused = new ZColorPickEdit();
			this.fnSelectionDisabled = new PropertyScriptToolTipButton();
			this.fnSelectionEnabled = new PropertyScriptToolTipButton();
			this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
			this.colorSelectionDisabled = new ZColorPickEdit();
			this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
			this.colorSelectionEnabled = new ZColorPickEdit();
			((System.ComponentModel.ISupportInitialize)(this.grpColors)).BeginInit();
			this.grpColors.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkTransparent.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbFocusedAction.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
			this.groupControl4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorSelectionFocused.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSelectionDisabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSelectionEnabled.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// ilFunction
			// 
			this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			// 
			// grpColors
			// 
			this.grpColors.Controls.Add(this.groupControl4);
			this.grpColors.Controls.Add(this.groupControl3);
			this.grpColors.Controls.Add(this.groupControl2);
			this.grpColors.Controls.Add(this.groupControl1);
			this.grpColors.Location = new System.Drawing.Point(3, 3);
			this.grpColors.Name = "grpColors";
			this.grpColors.Size = new System.Drawing.Size(488, 264);
			this.grpColors.TabIndex = 0;
			this.grpColors.Text = "Colors";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.fnTransparent);
			this.groupControl2.Controls.Add(this.chkTransparent);
			this.groupControl2.Controls.Add(this.labelControl5);
			this.groupControl2.Controls.Add(this.fnBackgroundFocused);
			this.groupControl2.Controls.Add(this.labelControl10);
			this.groupControl2.Controls.Add(this.colorBackgroundFocused);
			this.groupControl2.Controls.Add(this.fnBackgroundDisabled);
			this.groupControl2.Controls.Add(this.fnBackgroundEnabled);
			this.groupControl2.Controls.Add(this.labelControl3);
			this.groupControl2.Controls.Add(this.colorBackgroundDisabled);
			this.groupControl2.Controls.Add(this.labelControl4);
			this.groupControl2.Controls.Add(this.colorBackgroundEnabled);
			this.groupControl2.Location = new System.Drawing.Point(243, 24);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(240, 137);
			this.groupControl2.TabIndex = 1;
			this.groupControl2.Text = "Background";
			// 
			// chkTransparent
			// 
			this.chkTransparent.Location = new System.Drawing.Point(89, 109);
			this.chkTransparent.Name = "chkTransparent";
			this.chkTransparent.Properties.Caption = "";
			this.chkTransparent.Size = new System.Drawing.Size(32, 19);
			this.chkTransparent.TabIndex = 6;
			this.chkTransparent.CheckedChanged += new System.EventHandler(this.chkTransparent_CheckedChanged);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(20, 112);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(63, 13);
			this.labelControl5.TabIndex = 39;
			this.labelControl5.Text = "Transparent:";
			// 
			// labelControl10
			// 
			this.labelControl10.Location = new System.Drawing.Point(20, 86);
			this.labelControl10.Name = "labelControl10";
			this.labelControl10.Size = new System.Drawing.Size(44, 13);
			this.labelControl10.TabIndex = 18;
			this.labelControl10.Text = "Focused:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(20, 60);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(44, 13);
			this.labelControl3.TabIndex = 5;
			this.labelControl3.Text = "Disabled:";
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(20, 34);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(42, 13);
			this.labelControl4.TabIndex = 3;
			this.labelControl4.Text = "Enabled:";
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.fnTextAlignment);
			this.groupControl1.Controls.Add(this.fnTextFocused);
			this.groupControl1.Controls.Add(this.cbTextAlignment);
			this.groupControl1.Controls.Add(this.labelControl7);
			this.groupControl1.Controls.Add(this.labelControl6);
			this.groupControl1.Controls.Add(this.colorTextFocused);
			this.groupControl1.Controls.Add(this.fnTextDisabled);
			this.groupControl1.Controls.Add(this.fnTextEnabled);
			this.groupControl1.Controls.Add(this.labelControl2);
			this.groupControl1.Controls.Add(this.colorTextDisabled);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.colorTextEnabled);
			this.groupControl1.Location = new System.Drawing.Point(5, 24);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(232, 137);
			this.groupControl1.TabIndex = 0;
			this.groupControl1.Text = "Text";
			// 
			// cbTextAlignment
			// 
			this.cbTextAlignment.Location = new System.Drawing.Point(84, 109);
			this.cbTextAlignment.Name = "cbTextAlignment";
			this.cbTextAlignment.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbTextAlignment.Properties.SmallImages = this.ilAlignment;
			this.cbTextAlignment.Size = new System.Drawing.Size(112, 20);
			this.cbTextAlignment.TabIndex = 6;
			this.cbTextAlignment.SelectedIndexChanged += new System.EventHandler(this.cbTextAlignment_SelectedIndexChanged);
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
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(20, 112);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(51, 13);
			this.labelControl7.TabIndex = 25;
			this.labelControl7.Text = "Alignment:";
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(20, 86);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(44, 13);
			this.labelControl6.TabIndex = 18;
			this.labelControl6.Text = "Focused:";
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(20, 60);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(44, 13);
			this.labelControl2.TabIndex = 5;
			this.labelControl2.Text = "Disabled:";
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(20, 34);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(42, 13);
			this.labelControl1.TabIndex = 3;
			this.labelControl1.Text = "Enabled:";
			// 
			// labelControl14
			// 
			this.labelControl14.Location = new System.Drawing.Point(8, 273);
			this.labelControl14.Name = "labelControl14";
			this.labelControl14.Size = new System.Drawing.Size(104, 13);
			this.labelControl14.TabIndex = 33;
			this.labelControl14.Text = "Use OS Default Style:";
			// 
			// chkOSDefaultStyle
			// 
			this.chkOSDefaultStyle.Location = new System.Drawing.Point(118, 270);
			this.chkOSDefaultStyle.Name = "chkOSDefaultStyle";
			this.chkOSDefaultStyle.Properties.Caption = "";
			this.chkOSDefaultStyle.Size = new System.Drawing.Size(26, 19);
			this.chkOSDefaultStyle.TabIndex = 1;
			this.chkOSDefaultStyle.CheckedChanged += new System.EventHandler(this.chkOSDefaultStyle_CheckedChanged);
			// 
			// groupControl4
			// 
			this.groupControl4.Controls.Add(this.fnSelectionFocused);
			this.groupControl4.Controls.Add(this.labelControl11);
			this.groupControl4.Controls.Add(this.colorSelectionFocused);
			this.groupControl4.Controls.Add(this.fnSelectionDisabled);
			this.groupControl4.Controls.Add(this.fnSelectionEnabled);
			this.groupControl4.Controls.Add(this.labelControl9);
			this.groupControl4.Controls.Add(this.colorSelectionDisabled);
			this.groupControl4.Controls.Add(this.labelControl8);
			this.groupControl4.Controls.Add(this.colorSelectionEnabled);
			this.groupControl4.Location = new System.Drawing.Point(243, 167);
			this.groupControl4.Name = "groupControl4";
			this.groupControl4.Size = new System.Drawing.Size(240, 92);
			this.groupControl4.TabIndex = 26;
			this.groupControl4.Text = "Selection";
			// 
			// labelControl8
			// 
			this.labelControl8.Location = new System.Drawing.Point(20, 27);
			this.labelControl8.Name = "labelControl8";
			this.labelControl8.Size = new System.Drawing.Size(44, 13);
			this.labelControl8.TabIndex = 0;
			this.labelControl8.Text = "Enabled:";
			// 
			// colorSelectionEnabled
			// 
			this.colorSelectionEnabled.EditValue = System.Drawing.Color.Empty;
			this.colorSelectionEnabled.Location = new System.Drawing.Point(84, 24);
			this.colorSelectionEnabled.Name = "colorSelectionEnabled";
			this.colorSelectionEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSelectionEnabled.Properties.ShowSystemColors = false;
			this.colorSelectionEnabled.Size = new System.Drawing.Size(112, 20);
			this.colorSelectionEnabled.TabIndex = 1;
			this.colorSelectionEnabled.EditValueChanged += new System.EventHandler(this.colorSelectionEnabled_EditValueChanged);
			// 
			// fnSelectionEnabled
			// 
			this.fnSelectionEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSelectionEnabled.ImageIndex = 0;
			this.fnSelectionEnabled.ImageList = this.ilFunction;
			this.fnSelectionEnabled.Location = new System.Drawing.Point(202, 24);
			this.fnSelectionEnabled.Name = "fnSelectionEnabled";
			this.fnSelectionEnabled.Size = new System.Drawing.Size(22, 20);
			this.fnSelectionEnabled.TabIndex = 2;
			this.fnSelectionEnabled.TabStop = false;
			this.fnSelectionEnabled.Click += new System.EventHandler(this.fnSelectionEnabled_Click);
			// 
			// labelControl9
			// 
			this.labelControl9.Location = new System.Drawing.Point(20, 49);
			this.labelControl9.Name = "labelControl9";
			this.labelControl9.Size = new System.Drawing.Size(44, 13);
			this.labelControl9.TabIndex = 3;
			this.labelControl9.Text = "Disabled:";
			// 
			// colorSelectionDisabled
			// 
			this.colorSelectionDisabled.EditValue = System.Drawing.Color.Empty;
			this.colorSelectionDisabled.Location = new System.Drawing.Point(84, 46);
			this.colorSelectionDisabled.Name = "colorSelectionDisabled";
			this.colorSelectionDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSelectionDisabled.Properties.ShowSystemColors = false;
			this.colorSelectionDisabled.Size = new System.Drawing.Size(112, 20);
			this.colorSelectionDisabled.TabIndex = 4;
			this.colorSelectionDisabled.EditValueChanged += new System.EventHandler(this.colorSelectionDisabled_EditValueChanged);
			// 
			// fnSelectionDisabled
			// 
			this.fnSelectionDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSelectionDisabled.ImageIndex = 0;
			this.fnSelectionDisabled.ImageList = this.ilFunction;
			this.fnSelectionDisabled.Location = new System.Drawing.Point(202, 46);
			this.fnSelectionDisabled.Name = "fnSelectionDisabled";
			this.fnSelectionDisabled.Size = new System.Drawing.Size(22, 20);
			this.fnSelectionDisabled.TabIndex = 5;
			this.fnSelectionDisabled.TabStop = false;
			this.fnSelectionDisabled.Click += new System.EventHandler(this.fnSelectionDisabled_Click);
			// 
			// labelControl11
			// 
			this.labelControl11.Location = new System.Drawing.Point(20, 71);
			this.labelControl11.Name = "labelControl11";
			this.labelControl11.Size = new System.Drawing.Size(44, 13);
			this.labelControl11.TabIndex = 6;
			this.labelControl11.Text = "Focused:";
			// 
			// colorSelectionFocused
			// 
			this.colorSelectionFocused.EditValue = System.Drawing.Color.Empty;
			this.colorSelectionFocused.Location = new System.Drawing.Point(84, 68);
			this.colorSelectionFocused.Name = "colorSelectionFocused";
			this.colorSelectionFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorSelectionFocused.Properties.ShowSystemColors = false;
			this.colorSelectionFocused.Size = new System.Drawing.Size(112, 20);
			this.colorSelectionFocused.TabIndex = 7;
			this.colorSelectionFocused.EditValueChanged += new System.EventHandler(this.colorSelectionFocused_EditValueChanged);
			// 
			// fnSelectionFocused
			// 
			this.fnSelectionFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnSelectionFocused.ImageIndex = 0;
			this.fnSelectionFocused.ImageList = this.ilFunction;
			this.fnSelectionFocused.Location = new System.Drawing.Point(202, 68);
			this.fnSelectionFocused.Name = "fnSelectionFocused";
			this.fnSelectionFocused.Size = new System.Drawing.Size(22, 20);
			this.fnSelectionFocused.TabIndex = 8;
			this.fnSelectionFocused.TabStop = false;
			this.fnSelectionFocused.Click += new System.EventHandler(this.fnSelectionFocused_Click);
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.labelControl17);
			this.groupControl3.Controls.Add(this.cbFocusedAction);
			this.groupControl3.Location = new System.Drawing.Point(5, 167);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(232, 57);
			this.groupControl3.TabIndex = 25;
			this.groupControl3.Text = "Appearance";
			// 
			// labelControl17
			// 
			this.labelControl17.Location = new System.Drawing.Point(20, 31);
			this.labelControl17.Name = "labelControl17";
			this.labelControl17.Size = new System.Drawing.Size(44, 13);
			this.labelControl17.TabIndex = 43;
			this.labelControl17.Text = "Focused:";
			// 
			// cbFocusedAction
			// 
			this.cbFocusedAction.Location = new System.Drawing.Point(84, 28);
			this.cbFocusedAction.Name = "cbFocusedAction";
			this.cbFocusedAction.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbFocusedAction.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			this.cbFocusedAction.Size = new System.Drawing.Size(112, 20);
			this.cbFocusedAction.TabIndex = 42;
			this.cbFocusedAction.SelectedIndexChanged += new System.EventHandler(this.cbFocusedAction_SelectedIndexChanged);
			// 
			// fnOSDefaultStyle
			// 
			this.fnOSDefaultStyle.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnOSDefaultStyle.ImageIndex = 0;
			this.fnOSDefaultStyle.ImageList = this.ilFunction;
			this.fnOSDefaultStyle.Location = new System.Drawing.Point(136, 270);
			this.fnOSDefaultStyle.Name = "fnOSDefaultStyle";
			this.fnOSDefaultStyle.Size = new System.Drawing.Size(22, 20);
			this.fnOSDefaultStyle.TabIndex = 34;
			this.fnOSDefaultStyle.TabStop = false;
			this.fnOSDefaultStyle.Click += new System.EventHandler(this.fnOSDefaultStyle_Click);
			// 
			// fnTransparent
			// 
			this.fnTransparent.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTransparent.ImageIndex = 0;
			this.fnTransparent.ImageList = this.ilFunction;
			this.fnTransparent.Location = new System.Drawing.Point(210, 108);
			this.fnTransparent.Name = "fnTransparent";
			this.fnTransparent.Size = new System.Drawing.Size(22, 20);
			this.fnTransparent.TabIndex = 7;
			this.fnTransparent.TabStop = false;
			this.fnTransparent.Click += new System.EventHandler(this.fnTransparent_Click);
			// 
			// fnBackgroundFocused
			// 
			this.fnBackgroundFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnBackgroundFocused.ImageIndex = 0;
			this.fnBackgroundFocused.ImageList = this.ilFunction;
			this.fnBackgroundFocused.Location = new System.Drawing.Point(210, 83);
			this.fnBackgroundFocused.Name = "fnBackgroundFocused";
			this.fnBackgroundFocused.Size = new System.Drawing.Size(22, 20);
			this.fnBackgroundFocused.TabIndex = 5;
			this.fnBackgroundFocused.TabStop = false;
			this.fnBackgroundFocused.Click += new System.EventHandler(this.fnBackgroundFocused_Click);
			// 
			// colorBackgroundFocused
			// 
			this.colorBackgroundFocused.EditValue = System.Drawing.Color.Empty;
			this.colorBackgroundFocused.Location = new System.Drawing.Point(91, 83);
			this.colorBackgroundFocused.Name = "colorBackgroundFocused";
			this.colorBackgroundFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorBackgroundFocused.Properties.ShowSystemColors = false;
			this.colorBackgroundFocused.Size = new System.Drawing.Size(112, 20);
			this.colorBackgroundFocused.TabIndex = 4;
			this.colorBackgroundFocused.EditValueChanged += new System.EventHandler(this.colorBackgroundFocused_EditValueChanged);
			// 
			// fnBackgroundDisabled
			// 
			this.fnBackgroundDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnBackgroundDisabled.ImageIndex = 0;
			this.fnBackgroundDisabled.ImageList = this.ilFunction;
			this.fnBackgroundDisabled.Location = new System.Drawing.Point(210, 57);
			this.fnBackgroundDisabled.Name = "fnBackgroundDisabled";
			this.fnBackgroundDisabled.Size = new System.Drawing.Size(22, 20);
			this.fnBackgroundDisabled.TabIndex = 3;
			this.fnBackgroundDisabled.TabStop = false;
			this.fnBackgroundDisabled.Click += new System.EventHandler(this.fnBackgroundDisabled_Click);
			// 
			// fnBackgroundEnabled
			// 
			this.fnBackgroundEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnBackgroundEnabled.ImageIndex = 0;
			this.fnBackgroundEnabled.ImageList = this.ilFunction;
			this.fnBackgroundEnabled.Location = new System.Drawing.Point(210, 31);
			this.fnBackgroundEnabled.Name = "fnBackgroundEnabled";
			this.fnBackgroundEnabled.Size = new System.Drawing.Size(22, 20);
			this.fnBackgroundEnabled.TabIndex = 1;
			this.fnBackgroundEnabled.TabStop = false;
			this.fnBackgroundEnabled.Click += new System.EventHandler(this.fnBackgroundEnabled_Click);
			// 
			// colorBackgroundDisabled
			// 
			this.colorBackgroundDisabled.EditValue = System.Drawing.Color.Empty;
			this.colorBackgroundDisabled.Location = new System.Drawing.Point(91, 57);
			this.colorBackgroundDisabled.Name = "colorBackgroundDisabled";
			this.colorBackgroundDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorBackgroundDisabled.Properties.ShowSystemColors = false;
			this.colorBackgroundDisabled.Size = new System.Drawing.Size(112, 20);
			this.colorBackgroundDisabled.TabIndex = 2;
			this.colorBackgroundDisabled.EditValueChanged += new System.EventHandler(this.colorBackgroundDisabled_EditValueChanged);
			// 
			// colorBackgroundEnabled
			// 
			this.colorBackgroundEnabled.EditValue = System.Drawing.Color.Empty;
			this.colorBackgroundEnabled.Location = new System.Drawing.Point(91, 31);
			this.colorBackgroundEnabled.Name = "colorBackgroundEnabled";
			this.colorBackgroundEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorBackgroundEnabled.Properties.ShowSystemColors = false;
			this.colorBackgroundEnabled.Size = new System.Drawing.Size(112, 20);
			this.colorBackgroundEnabled.TabIndex = 0;
			this.colorBackgroundEnabled.EditValueChanged += new System.EventHandler(this.colorBackgroundEnabled_EditValueChanged);
			// 
			// fnTextAlignment
			// 
			this.fnTextAlignment.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextAlignment.ImageIndex = 0;
			this.fnTextAlignment.ImageList = this.ilFunction;
			this.fnTextAlignment.Location = new System.Drawing.Point(202, 109);
			this.fnTextAlignment.Name = "fnTextAlignment";
			this.fnTextAlignment.Size = new System.Drawing.Size(22, 20);
			this.fnTextAlignment.TabIndex = 7;
			this.fnTextAlignment.TabStop = false;
			this.fnTextAlignment.Click += new System.EventHandler(this.fnTextAlignment_Click);
			// 
			// fnTextFocused
			// 
			this.fnTextFocused.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextFocused.ImageIndex = 0;
			this.fnTextFocused.ImageList = this.ilFunction;
			this.fnTextFocused.Location = new System.Drawing.Point(202, 83);
			this.fnTextFocused.Name = "fnTextFocused";
			this.fnTextFocused.Size = new System.Drawing.Size(22, 20);
			this.fnTextFocused.TabIndex = 5;
			this.fnTextFocused.TabStop = false;
			this.fnTextFocused.Click += new System.EventHandler(this.fnTextFocused_Click);
			// 
			// colorTextFocused
			// 
			this.colorTextFocused.EditValue = System.Drawing.Color.Empty;
			this.colorTextFocused.Location = new System.Drawing.Point(84, 83);
			this.colorTextFocused.Name = "colorTextFocused";
			this.colorTextFocused.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorTextFocused.Properties.ShowSystemColors = false;
			this.colorTextFocused.Size = new System.Drawing.Size(112, 20);
			this.colorTextFocused.TabIndex = 4;
			this.colorTextFocused.EditValueChanged += new System.EventHandler(this.colorTextFocused_EditValueChanged);
			// 
			// fnTextDisabled
			// 
			this.fnTextDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextDisabled.ImageIndex = 0;
			this.fnTextDisabled.ImageList = this.ilFunction;
			this.fnTextDisabled.Location = new System.Drawing.Point(202, 57);
			this.fnTextDisabled.Name = "fnTextDisabled";
			this.fnTextDisabled.Size = new System.Drawing.Size(22, 20);
			this.fnTextDisabled.TabIndex = 3;
			this.fnTextDisabled.TabStop = false;
			this.fnTextDisabled.Click += new System.EventHandler(this.fnTextDisabled_Click);
			// 
			// fnTextEnabled
			// 
			this.fnTextEnabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.UltraFlat;
			this.fnTextEnabled.ImageIndex = 0;
			this.fnTextEnabled.ImageList = this.ilFunction;
			this.fnTextEnabled.Location = new System.Drawing.Point(202, 31);
			this.fnTextEnabled.Name = "fnTextEnabled";
			this.fnTextEnabled.Size = new System.Drawing.Size(22, 20);
			this.fnTextEnabled.TabIndex = 1;
			this.fnTextEnabled.TabStop = false;
			this.fnTextEnabled.Click += new System.EventHandler(this.fnTextEnabled_Click);
			// 
			// colorTextDisabled
			// 
			this.colorTextDisabled.EditValue = System.Drawing.Color.Empty;
			this.colorTextDisabled.Location = new System.Drawing.Point(84, 57);
			this.colorTextDisabled.Name = "colorTextDisabled";
			this.colorTextDisabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorTextDisabled.Properties.ShowSystemColors = false;
			this.colorTextDisabled.Size = new System.Drawing.Size(112, 20);
			this.colorTextDisabled.TabIndex = 2;
			this.colorTextDisabled.EditValueChanged += new System.EventHandler(this.colorTextDisabled_EditValueChanged);
			// 
			// colorTextEnabled
			// 
			this.colorTextEnabled.EditValue = System.Drawing.Color.Empty;
			this.colorTextEnabled.Location = new System.Drawing.Point(84, 31);
			this.colorTextEnabled.Name = "colorTextEnabled";
			this.colorTextEnabled.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.colorTextEnabled.Properties.ShowSystemColors = false;
			this.colorTextEnabled.Size = new System.Drawing.Size(112, 20);
			this.colorTextEnabled.TabIndex = 0;
			this.colorTextEnabled.EditValueChanged += new System.EventHandler(this.colorTextEnabled_EditValueChanged);
			// 
			// ucInputRadiobuttonCheckboxAppearance
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.fnOSDefaultStyle);
			this.Controls.Add(this.labelControl14);
			this.Controls.Add(this.chkOSDefaultStyle);
			this.Controls.Add(this.grpColors);
			this.Name = "ucInputRadiobuttonCheckboxAppearance";
			this.Size = new System.Drawing.Size(494, 295);
			this.Load += new System.EventHandler(this.ucInputRadiobuttonCheckboxAppearance_Load);
			((System.ComponentModel.ISupportInitialize)(this.grpColors)).EndInit();
			this.grpColors.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkTransparent.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbTextAlignment.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkOSDefaultStyle.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.cbFocusedAction.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundFocused.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundDisabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorBackgroundEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextFocused.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextDisabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorTextEnabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
			this.groupControl4.ResumeLayout(false);
			this.groupControl4.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.colorSelectionFocused.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSelectionDisabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.colorSelectionEnabled.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
	}
}
