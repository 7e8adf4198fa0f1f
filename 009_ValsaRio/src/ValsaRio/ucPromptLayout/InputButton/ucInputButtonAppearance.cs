/*
 * Edits how one input-button element in the prompt layout designer looks: text, background,
 * gradient, border and drop-shadow colors, button type, pressed and focused feedback, shape,
 * corner radius and the OS-default switch. The owner calls Initialize with the element, parent
 * form and tooltip controller. The Load handler then fills the combos, sets the default-color
 * hints and copies the element's design values into the controls through UpdateStatus. Each value
 * handler records an undo entry with the old and new value, writes the element's DesignValue,
 * marks the document changed and asks the parent form to refresh. The shared _bFormLoading flag
 * stops those handlers from writing back while code is filling the controls, and a popup list of
 * preset styles applies many settings at once through InputButtonWizard.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using DevExpress.XtraEditors;

using NorsaTec;
using EvneNex;
using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputButton
{
	public partial class ucInputButtonAppearance : XtraUserControl
	{
		/// <summary>
		/// Element being edited. Every handler casts it to ITInputButton and does nothing when the
		/// cast gives null, so a non-button element leaves all the controls inert.
		/// </summary>
		private ITElement _Element;
		/// <summary>
		/// Form that hosts this control. The value handlers call its UpdateStatus after each write,
		/// so it has to be set through Initialize before the user can edit anything.
		/// </summary>
		protected frmPromptLayout _ParentForm;
		/// <summary>
		/// True while code, not the user, is setting control values. Handlers that see it return at
		/// once, so filling the controls never records undo entries or rewrites the element.
		/// </summary>
		private bool _bFormLoading;
		/// <summary>
		/// Builds the controls only. No element is attached until Initialize runs.
		/// </summary>
		public ucInputButtonAppearance()
		{
			InitializeComponent();
			return;
		}
		/// <summary>
		/// Attaches the element and parent form and gives all seventeen script buttons the shared
		/// tooltip controller. Each script button also gets, through SetProperty, the element
		/// property it stands for, but only when the element is an ITInputButton. Call this before
		/// the control loads, because the Load handler reads _Element.
		/// </summary>
		public void Initialize(ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
		{
			_Element = Element;
			_ParentForm = ParentForm;
			fnBackgroundDisabled.ToolTipController = TTC;
			fnBackgroundEnabled.ToolTipController = TTC;
			fnBackgroundFocused.ToolTipController = TTC;
			fnBackgroundPressed.ToolTipController = TTC;
			fnBorderColor.ToolTipController = TTC;
			fnBorderWidth.ToolTipController = TTC;
			fnDropShadowColor.ToolTipController = TTC;
			fnDropShadowDistance.ToolTipController = TTC;
			fnButtonShape.ToolTipController = TTC;
			fnCornerRadius.ToolTipController = TTC;
			fnGradientBottom.ToolTipController = TTC;
			fnGradientTop.ToolTipController = TTC;
			fnTextDisabled.ToolTipController = TTC;
			fnTextEnabled.ToolTipController = TTC;
			fnTextFocused.ToolTipController = TTC;
			fnTextPressed.ToolTipController = TTC;
			fnOSDefaultStyle.ToolTipController = TTC;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				fnBackgroundDisabled.SetProperty(ButtonElement.DisabledBackgroundColor);
				fnBackgroundEnabled.SetProperty(ButtonElement.BackgroundColor);
				fnBackgroundFocused.SetProperty(ButtonElement.FocusedBackgroundColor);
				fnBackgroundPressed.SetProperty(ButtonElement.PressedBackgroundColor);
				fnBorderColor.SetProperty(ButtonElement.BorderColor);
				fnBorderWidth.SetProperty(ButtonElement.BorderWidth);
				fnDropShadowColor.SetProperty(ButtonElement.DropShadowColor);
				fnDropShadowDistance.SetProperty(ButtonElement.DropShadowDistance);
				fnButtonShape.SetProperty(ButtonElement.ButtonShape);
				fnCornerRadius.SetProperty(ButtonElement.CornerRadius);
				fnGradientBottom.SetProperty(ButtonElement.BottomGradientColor);
				fnGradientTop.SetProperty(ButtonElement.TopGradientColor);
				fnTextDisabled.SetProperty(ButtonElement.DisabledForegroundColor);
				fnTextEnabled.SetProperty(ButtonElement.ForegroundColor);
				fnTextFocused.SetProperty(ButtonElement.FocusedForegroundColor);
				fnTextPressed.SetProperty(ButtonElement.PressedForegroundColor);
				fnOSDefaultStyle.SetProperty(ButtonElement.OSDefaultStyle);

			}
		}
		#region FORM LOAD
		/// <summary>
		/// Runs when the control loads. The flag is raised first because filling combos and setting
		/// values fire the change events wired in the designer. Without the flag, each fill would
		/// be written back to the element as a user edit.
		/// </summary>
		private void ucInputButtonAppearance_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;

			// Fill the picture boxes with the correct icons
			FillButtonTypeCombo();
			// The combos are filled before UpdateStatus so that the design values it selects
			// already exist as items.
			FillPressedCombo();
			FillFocusedCombo();
			FillShapeCombo();

			// DEFAULT VALUES
			var ButtonElement = _Element as ITInputButton;
			// Only button elements supply these default colors. For any other element the pickers
			// get no automatic color.
			if ((ButtonElement != null))
			{
				// Used to display what the default color is when the user clicks in the color selector
				colorTextEnabled.Properties.AutomaticColor = ButtonElement.ForegroundColor.DefaultValue;
				colorTextDisabled.Properties.AutomaticColor = ButtonElement.DisabledForegroundColor.DefaultValue;
				colorTextFocused.Properties.AutomaticColor = ButtonElement.FocusedForegroundColor.DefaultValue;
				colorTextPressed.Properties.AutomaticColor = ButtonElement.PressedForegroundColor.DefaultValue;
				colorBackgroundEnabled.Properties.AutomaticColor = ButtonElement.BackgroundColor.DefaultValue;
				colorBackgroundDisabled.Properties.AutomaticColor = ButtonElement.DisabledBackgroundColor.DefaultValue;
				colorBackgroundFocused.Properties.AutomaticColor = ButtonElement.FocusedBackgroundColor.DefaultValue;
				colorBackgroundPressed.Properties.AutomaticColor = ButtonElement.PressedBackgroundColor.DefaultValue;
				colorGradientTop.Properties.AutomaticColor = ButtonElement.TopGradientColor.DefaultValue;
				colorGradientBottom.Properties.AutomaticColor = ButtonElement.BottomGradientColor.DefaultValue;
				colorBorderColor.Properties.AutomaticColor = ButtonElement.BorderColor.DefaultValue;
				colorDropShadowColor.Properties.AutomaticColor = ButtonElement.DropShadowColor.DefaultValue;
			} // End If
			// Remove transparent because this isn't valid for text
			colorTextEnabled.RemoveColorByName("Web", "Transparent");
			colorTextDisabled.RemoveColorByName("Web", "Transparent");
			colorTextFocused.RemoveColorByName("Web", "Transparent");
			colorTextPressed.RemoveColorByName("Web", "Transparent");
			// The same removal applies to the gradient, border and shadow pickers. The four
			// background pickers are plain ColorPickEdit controls, not ZColorPickEdit, and keep
			// Transparent.
			colorGradientTop.RemoveColorByName("Web", "Transparent");
			colorGradientBottom.RemoveColorByName("Web", "Transparent");
			colorBorderColor.RemoveColorByName("Web", "Transparent");
			colorDropShadowColor.RemoveColorByName("Web", "Transparent");

			// Set values on the controls
			UpdateStatus();

			// End edits
			_bFormLoading = false;
			// Runs after the flag drops. Each call appends to the list, so a second call would
			// show every preset twice.
			ButtonLoadListbox();

			return;
		} // End Sub
		/// <summary>
		/// Adds one entry per ButtonStyleID in display order, which is not enum order: iOS9Style
		/// comes before AndroidStyle here. The list shows each entry through ButtonStyle.ToString.
		/// The second argument is the item's image index, and the last four presets all share index
		/// 4.
		/// </summary>
		private void ButtonLoadListbox()
		{

			// List of the buttons and their descriptions depending on the selected language
			ButtonTypes.Items.Add(new ucInputButtonAppearance.ButtonStyle(ucInputButtonAppearance.ButtonStyle.ButtonStyleID.WMFlatButton), 0);
			ButtonTypes.Items.Add(new ucInputButtonAppearance.ButtonStyle(ucInputButtonAppearance.ButtonStyle.ButtonStyleID.WCEPushbutton), 2);
			ButtonTypes.Items.Add(new ucInputButtonAppearance.ButtonStyle(ucInputButtonAppearance.ButtonStyle.ButtonStyleID.Transparent), 1);
			ButtonTypes.Items.Add(new ucInputButtonAppearance.ButtonStyle(ucInputButtonAppearance.ButtonStyle.ButtonStyleID.iOSStyle), 3);
			ButtonTypes.Items.Add(new ucInputButtonAppearance.ButtonStyle(ucInputButtonAppearance.ButtonStyle.ButtonStyleID.iOSArrowStyle), 4);
			ButtonTypes.Items.Add(new ucInputButtonAppearance.ButtonStyle(ucInputButtonAppearance.ButtonStyle.ButtonStyleID.iOS9Style), 4);
			ButtonTypes.Items.Add(new ucInputButtonAppearance.ButtonStyle(ucInputButtonAppearance.ButtonStyle.ButtonStyleID.AndroidStyle), 4);
			ButtonTypes.Items.Add(new ucInputButtonAppearance.ButtonStyle(ucInputButtonAppearance.ButtonStyle.ButtonStyleID.MaterialDesignStyle), 4);
		}
		#endregion
		#region COMBO BOXES
		/// <summary>
		/// Adds one item per ButtonTypes enum value, then uses each value's integer as its picture
		/// index in ilButtonTypes. A value of 3 gets image 3, so the image list order has to follow
		/// the enum order. The list holds eight images, indices 0 to 7.
		/// </summary>
		private void FillButtonTypeCombo()
		{
			cbButtonType.Properties.Items.AddEnum(typeof(ButtonSettings.ButtonTypes));
			// Select the correct picture
			foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem Item in cbButtonType.Properties.Items)
			{
				Item.ImageIndex = (int)Item.Value;
			} // End For

		} // End Sub
		/// <summary>
		/// Each item carries the localized caption for display and the enum passed through
		/// SafeEnumToString as item data. The pressed handler reads that data back with SafeInt,
		/// and UpdateStatus selects by the same SafeEnumToString form, so all three read the same
		/// item data.
		/// </summary>
		private void FillPressedCombo()
		{
			// Force the order so it looks nice
			cbPressedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(ValsaRio.Properties.Resources.InputButtonPressedActionDepress, 
				GlobalHelpers.SafeEnumToString(ButtonSettings.PressedDisplay.Depress)));
			cbPressedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(ValsaRio.Properties.Resources.InputButtonPressedActionColor, 
				GlobalHelpers.SafeEnumToString(ButtonSettings.PressedDisplay.ChangeColor)));
		} // End Sub
		/// <summary>
		/// Same item layout as the pressed combo, with four focus choices in a fixed order:
		/// rectangle, thick border, color change, nothing.
		/// </summary>
		private void FillFocusedCombo()
		{
			// Force the order so it looks nice
			cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(ValsaRio.Properties.Resources.InputButtonFocusedRectangle, 
				GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.Rectangle)));
			cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(ValsaRio.Properties.Resources.InputButtonFocusedThickBorder, 
				GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.ThickBorder)));
			cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(ValsaRio.Properties.Resources.InputButtonFocusedColor, 
				GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.ChangeColor)));
			cbFocusedAction.Properties.Items.Add(new GlobalHelpers.ComboBoxItemData(ValsaRio.Properties.Resources.InputButtonFocusedNothing, 
				GlobalHelpers.SafeEnumToString(ButtonSettings.FocusedDisplay.Nothing)));
		}
		/// <summary>
		/// Mirror of FillButtonTypeCombo for ButtonShapes. Each shape's integer value picks its
		/// picture among the eight in ilButtonShapes.
		/// </summary>
		private void FillShapeCombo()
		{
			cbButtonShape.Properties.Items.AddEnum(typeof(ButtonSettings.ButtonShapes));
			// Select the correct picture
			foreach (DevExpress.XtraEditors.Controls.ImageComboBoxItem Item in cbButtonShape.Properties.Items)
			{
				Item.ImageIndex = (int)Item.Value;
			} // End For
		}
		#endregion
		#region UPDATE
		/// <summary>
		/// Copies the element's current design values into every control and refreshes the
		/// script-button icons. It raises _bFormLoading for the whole run, then restores the
		/// earlier value instead of clearing it. A call from the Load handler therefore leaves the
		/// flag up until Load lowers it, and a call at any other time returns it to false. Without
		/// the flag, each assignment would fire its change handler and record an undo entry.
		/// </summary>
		public void UpdateStatus()
		{
			// Set up the colors for the form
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
			colorDropShadowColor.Properties.CustomColors = GlobalHelpers.LoadCustomColors();

			
			// PROPERTY OPERATION BUTTONS
			var ButtonElement = _Element as ITInputButton;
			bool bWasLoading = _bFormLoading;
			_bFormLoading = true;
			if ((ButtonElement != null))
			{
				// GetFunctionButtonImageIndex picks which of the two ilFunction images each script
				// button shows for its property.
				fnTextEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.ForegroundColor);
				fnTextDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.DisabledForegroundColor);
				fnTextFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.FocusedForegroundColor);
				fnTextPressed.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.PressedForegroundColor);
				fnBackgroundEnabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.BackgroundColor);
				fnBackgroundDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.DisabledBackgroundColor);
				fnBackgroundFocused.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.FocusedBackgroundColor);
				fnBackgroundPressed.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.PressedBackgroundColor);
				fnGradientTop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.TopGradientColor);
				fnGradientBottom.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.BottomGradientColor);
				fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.BorderColor);
				fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.BorderWidth);
				fnDropShadowColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.DropShadowColor);
				fnDropShadowDistance.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.DropShadowDistance);
				fnButtonShape.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.ButtonShape);
				fnCornerRadius.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.CornerRadius);
				fnOSDefaultStyle.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ButtonElement.OSDefaultStyle);


				// BUTTON SETTINGS
				cbButtonType.EditValue = ButtonElement.ButtonType.DesignValue;
				// The focus and pressed combos are matched by their item data, not by position, so
				// their display order can change without breaking the selection.
				GlobalHelpers.SafeSelectComboItemData(cbFocusedAction, GlobalHelpers.SafeEnumToString(ButtonElement.FocusDisplay.DesignValue));
				GlobalHelpers.SafeSelectComboItemData(cbPressedAction, GlobalHelpers.SafeEnumToString(ButtonElement.PressDisplay.DesignValue));

				// BUTTON SHAPE
				cbButtonShape.EditValue = ButtonElement.ButtonShape.DesignValue;
				// Corner-radius availability is set from the shape just assigned, before the
				// radius value is set. It is set again further down together with the simulator
				// state.
				EnableDisableCornerRadius(false);
				spinCornerRadius.EditValue = ButtonElement.CornerRadius.DesignValue;

				// COLORS
				colorTextEnabled.Color = ButtonElement.ForegroundColor.DesignValue;
				colorTextDisabled.Color = ButtonElement.DisabledForegroundColor.DesignValue;
				colorTextFocused.Color = ButtonElement.FocusedForegroundColor.DesignValue;
				colorTextPressed.Color = ButtonElement.PressedForegroundColor.DesignValue;
				colorBackgroundEnabled.Color = ButtonElement.BackgroundColor.DesignValue;
				colorBackgroundDisabled.Color = ButtonElement.DisabledBackgroundColor.DesignValue;
				colorBackgroundFocused.Color = ButtonElement.FocusedBackgroundColor.DesignValue;
				colorBackgroundPressed.Color = ButtonElement.PressedBackgroundColor.DesignValue;
				colorGradientTop.Color = ButtonElement.TopGradientColor.DesignValue;
				colorGradientBottom.Color = ButtonElement.BottomGradientColor.DesignValue;
				colorBorderColor.Color = ButtonElement.BorderColor.DesignValue;
				trackbarBorderWidth.Value = ButtonElement.BorderWidth.DesignValue;
				colorDropShadowColor.Color = ButtonElement.DropShadowColor.DesignValue;
				trackbarDropShadowDistance.Value = ButtonElement.DropShadowDistance.DesignValue;

				// OS DEFAULT
				chkOSDefaultStyle.Checked = ButtonElement.OSDefaultStyle.DesignValue;
			}
			_bFormLoading = bWasLoading;

			// Disable/Enable the colors when the simulator is running
			bool bSimulatorActive = false;

			// bSimulatorActive is a local fixed at false, so every control below ends up enabled
			// and the corner-radius spin depends only on the shape.
			cbButtonType.Enabled = !bSimulatorActive;
			cbPressedAction.Enabled = !bSimulatorActive;
			cbFocusedAction.Enabled = !bSimulatorActive;
			cbButtonShape.Enabled = !bSimulatorActive;
			EnableDisableCornerRadius(bSimulatorActive);
			colorBackgroundDisabled.Enabled = !bSimulatorActive;
			colorBackgroundEnabled.Enabled = !bSimulatorActive;
			colorBackgroundFocused.Enabled = !bSimulatorActive;
			colorBackgroundPressed.Enabled = !bSimulatorActive;
			colorTextDisabled.Enabled = !bSimulatorActive;
			colorTextEnabled.Enabled = !bSimulatorActive;
			colorTextFocused.Enabled = !bSimulatorActive;
			colorTextPressed.Enabled = !bSimulatorActive;
			colorBorderColor.Enabled = !bSimulatorActive;
			trackbarBorderWidth.Enabled = !bSimulatorActive;
			colorDropShadowColor.Enabled = !bSimulatorActive;
			trackbarDropShadowDistance.Enabled = !bSimulatorActive;
			colorGradientTop.Enabled = !bSimulatorActive;
			colorGradientBottom.Enabled = !bSimulatorActive;
			chkOSDefaultStyle.Enabled = !bSimulatorActive;

		}
		#endregion
		#region EVENTS
		#region BUTTON TYPE
		/// <summary>
		/// Writes the chosen ButtonTypes value to the element. The undo entry is recorded before
		/// the assignment so that it captures the old DesignValue. The cast relies on EditValue
		/// holding a ButtonTypes value, which holds for the items added by FillButtonTypeCombo.
		/// </summary>
		private void cbButtonType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.ButtonType, ButtonElement.ButtonType.DesignValue, (EvneNex.Elements.ButtonSettings.ButtonTypes)cbButtonType.EditValue);
				}

				ButtonElement.ButtonType.DesignValue = (EvneNex.Elements.ButtonSettings.ButtonTypes)cbButtonType.EditValue;
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}

				_ParentForm.UpdateStatus();
			}
			return;
		}
		#endregion

		#region TEXT COLOR
		#region ENABLED
		/// <summary>
		/// Path shared by every color handler: skip during loading, record undo with the old and
		/// new color, write DesignValue, save the picker's custom colors, mark the document changed
		/// and refresh the parent. With no main form, undo and the change flag are skipped but the
		/// element is still written.
		/// </summary>
		private void colorTextEnabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.ForegroundColor, ButtonElement.ForegroundColor.DesignValue, colorTextEnabled.Color);
				}

				ButtonElement.ForegroundColor.DesignValue = colorTextEnabled.Color;
				// Saving the custom palette here means the next LoadCustomColors call, made in
				// UpdateStatus, hands it to every picker.
				GlobalHelpers.SaveCustomColors(colorTextEnabled.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}

				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens a script editor form for the ForegroundColor property with the
		/// DRAVEVEXScriptLanguage setting. It writes nothing to the element itself, so it needs no
		/// loading check.
		/// </summary>
		private void fnTextEnabled_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.ForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#region DISABLED
		/// <summary>
		/// Same flow as the enabled text color, applied to DisabledForegroundColor.
		/// </summary>
		private void colorTextDisabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.DisabledForegroundColor, ButtonElement.DisabledForegroundColor.DesignValue, colorTextDisabled.Color);
				}

				ButtonElement.DisabledForegroundColor.DesignValue = colorTextDisabled.Color;
				GlobalHelpers.SaveCustomColors(colorTextDisabled.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}

				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for DisabledForegroundColor.
		/// </summary>
		private void fnTextDisabled_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.DisabledForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#region FOCUSED
		/// <summary>
		/// Same flow as the other text colors, applied to FocusedForegroundColor.
		/// </summary>
		private void colorTextFocused_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.FocusedForegroundColor, ButtonElement.FocusedForegroundColor.DesignValue, colorTextFocused.Color);
				}

				ButtonElement.FocusedForegroundColor.DesignValue = colorTextFocused.Color;
				GlobalHelpers.SaveCustomColors(colorTextFocused.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}

				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for FocusedForegroundColor.
		/// </summary>
		private void fnTextFocused_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.FocusedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#region PRESSED
		/// <summary>
		/// Same flow, applied to PressedForegroundColor.
		/// </summary>
		private void colorTextPressed_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.PressedForegroundColor, ButtonElement.PressedForegroundColor.DesignValue, colorTextPressed.Color);
				}

				ButtonElement.PressedForegroundColor.DesignValue = colorTextPressed.Color;
				GlobalHelpers.SaveCustomColors(colorTextPressed.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for PressedForegroundColor.
		/// </summary>
		private void fnTextPressed_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.PressedForegroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#endregion

		#region BACKGROUND COLOR
		#region ENABLED
		/// <summary>
		/// The background pickers are DevExpress ColorPickEdit controls rather than ZColorPickEdit,
		/// but they follow the same write path, including saving custom colors.
		/// </summary>
		private void colorBackgroundEnabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.BackgroundColor, ButtonElement.BackgroundColor.DesignValue, colorBackgroundEnabled.Color);
				}

				ButtonElement.BackgroundColor.DesignValue = colorBackgroundEnabled.Color;
				GlobalHelpers.SaveCustomColors(colorBackgroundEnabled.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for BackgroundColor.
		/// </summary>
		private void fnBackgroundEnabled_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.BackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#region DISABLED
		/// <summary>
		/// Same flow, applied to DisabledBackgroundColor.
		/// </summary>
		private void colorBackgroundDisabled_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.DisabledBackgroundColor, ButtonElement.DisabledBackgroundColor.DesignValue, colorBackgroundDisabled.Color);
				}

				ButtonElement.DisabledBackgroundColor.DesignValue = colorBackgroundDisabled.Color;
				GlobalHelpers.SaveCustomColors(colorBackgroundDisabled.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for DisabledBackgroundColor.
		/// </summary>
		private void fnBackgroundDisabled_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.DisabledBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#region FOCUSED
		/// <summary>
		/// Same flow, applied to FocusedBackgroundColor.
		/// </summary>
		private void colorBackgroundFocused_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.FocusedBackgroundColor, ButtonElement.FocusedBackgroundColor.DesignValue, colorBackgroundFocused.Color);
				}

				ButtonElement.FocusedBackgroundColor.DesignValue = colorBackgroundFocused.Color;
				GlobalHelpers.SaveCustomColors(colorBackgroundFocused.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for FocusedBackgroundColor.
		/// </summary>
		private void fnBackgroundFocused_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.FocusedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#region PRESSED
		/// <summary>
		/// Same flow, applied to PressedBackgroundColor.
		/// </summary>
		private void colorBackgroundPressed_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true) return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.PressedBackgroundColor, ButtonElement.PressedBackgroundColor.DesignValue, colorBackgroundPressed.Color);
				}

				ButtonElement.PressedBackgroundColor.DesignValue = colorBackgroundPressed.Color;
				GlobalHelpers.SaveCustomColors(colorBackgroundPressed.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for PressedBackgroundColor.
		/// </summary>
		private void fnBackgroundPressed_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.PressedBackgroundColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#endregion

		#region GRADIENT
		#region TOP
		/// <summary>
		/// Same flow, applied to TopGradientColor.
		/// </summary>
		private void colorGradientTop_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.TopGradientColor, ButtonElement.TopGradientColor.DesignValue, colorGradientTop.Color);
				}

				ButtonElement.TopGradientColor.DesignValue = colorGradientTop.Color;
				GlobalHelpers.SaveCustomColors(colorGradientTop.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		} // End Sub

		/// <summary>
		/// Opens the script editor for TopGradientColor.
		/// </summary>
		private void fnGradientTop_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.TopGradientColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#region BOTTOM
		/// <summary>
		/// Same flow, applied to BottomGradientColor.
		/// </summary>
		private void colorGradientBottom_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.BottomGradientColor, ButtonElement.BottomGradientColor.DesignValue, colorGradientBottom.Color);
				}

				ButtonElement.BottomGradientColor.DesignValue = colorGradientBottom.Color;
				GlobalHelpers.SaveCustomColors(colorGradientBottom.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		} // End Sub

		/// <summary>
		/// Opens the script editor for BottomGradientColor.
		/// </summary>
		private void fnGradientBottom_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.BottomGradientColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#endregion

		#region BUTTON SETTINGS
		/// <summary>
		/// Turns the selected item's data back into a PressedDisplay value with SafeInt. A null
		/// selection writes nothing. Unlike the color handlers, it does not ask the parent form to
		/// refresh.
		/// </summary>
		private void cbPressedAction_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				// Every item added by FillPressedCombo is a ComboBoxItemData, so this direct cast
				// holds for them.
				var ComboData = (NorsaTec.GlobalHelpers.ComboBoxItemData)(cbPressedAction.SelectedItem);
				if ((ComboData != null))
				{
					if ((GlobalCore.MainForm != null))
					{
						GlobalCore.MainForm.RecordUndoProperty(ButtonElement.PressDisplay, ButtonElement.PressDisplay.DesignValue, (EvneNex.Elements.ButtonSettings.PressedDisplay)(GlobalHelpers.SafeInt(ComboData.ItemData)));
					}

					ButtonElement.PressDisplay.DesignValue = (EvneNex.Elements.ButtonSettings.PressedDisplay)(GlobalHelpers.SafeInt(ComboData.ItemData));
					if ((GlobalCore.MainForm != null))
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
			return;
		}
		/// <summary>
		/// Focused counterpart of the pressed handler. It writes FocusDisplay the same way and also
		/// does not refresh the parent form.
		/// </summary>
		private void cbFocusedAction_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				var ComboData = (NorsaTec.GlobalHelpers.ComboBoxItemData)(cbFocusedAction.SelectedItem);
				if ((ComboData != null))
				{
					if ((GlobalCore.MainForm != null))
					{
						GlobalCore.MainForm.RecordUndoProperty(ButtonElement.FocusDisplay, ButtonElement.FocusDisplay.DesignValue, (EvneNex.Elements.ButtonSettings.FocusedDisplay)(GlobalHelpers.SafeInt(ComboData.ItemData)));
					}

					ButtonElement.FocusDisplay.DesignValue = (EvneNex.Elements.ButtonSettings.FocusedDisplay)(GlobalHelpers.SafeInt(ComboData.ItemData));
					if ((GlobalCore.MainForm != null))
					{
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
			return;
		}
		#endregion

		#region BUTTON SHAPE
		/// <summary>
		/// Writes the new shape, then checks corner-radius availability again at once, so the spin
		/// box switches on or off without waiting for a refresh.
		/// </summary>
		private void cbButtonShape_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.ButtonShape, ButtonElement.ButtonShape.DesignValue, (ButtonSettings.ButtonShapes)(cbButtonShape.EditValue));
				}
				ButtonElement.ButtonShape.DesignValue = (ButtonSettings.ButtonShapes)(cbButtonShape.EditValue);
				EnableDisableCornerRadius(false);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for ButtonShape.
		/// </summary>
		private void fnButtonShape_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.ButtonShape, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		/// <summary>
		/// Enables the corner-radius spin only for Rounded and the four arrow shapes, and only when
		/// bSimulatorActive is false. For example, Rounded with false enables it, Rounded with true
		/// disables it, and any other shape disables it either way through the default case.
		/// </summary>
		private void EnableDisableCornerRadius(bool bSimulatorActive)
		{
			// An EditValue that does not hold a ButtonShapes value gives null here, which falls
			// through to the default case.
			switch (cbButtonShape.EditValue as ButtonSettings.ButtonShapes?)
			{
				case
					ButtonSettings.ButtonShapes.Rounded:
				case
					ButtonSettings.ButtonShapes.LeftArrow:
				case
					ButtonSettings.ButtonShapes.RightArrow:
				case
					ButtonSettings.ButtonShapes.TopArrow:
				case
					ButtonSettings.ButtonShapes.BottomArrow:
					if ((bSimulatorActive == false))
					{
						spinCornerRadius.Enabled = true;
					}
					else
					{
						spinCornerRadius.Enabled = false;
					}
					break;
				default:
					spinCornerRadius.Enabled = false;
					break;
			} // End Select
		} //End Sub
		/// <summary>
		/// Writes the spin value as an int through SafeInt. The designer limits the spin to whole
		/// numbers from 1 to 99, so a radius of 0 cannot be picked here.
		/// </summary>
		private void spinCornerRadius_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.CornerRadius, ButtonElement.CornerRadius.DesignValue, GlobalHelpers.SafeInt(spinCornerRadius.EditValue));
				}

				ButtonElement.CornerRadius.DesignValue = GlobalHelpers.SafeInt(spinCornerRadius.EditValue);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for CornerRadius.
		/// </summary>
		private void fnCornerRadius_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.CornerRadius, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion

		#region BORDER
		#region COLOR
		/// <summary>
		/// Same color flow, applied to BorderColor.
		/// </summary>
		private void colorBorderColor_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true) return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.BorderColor, ButtonElement.BorderColor.DesignValue, colorBorderColor.Color);
				}

				ButtonElement.BorderColor.DesignValue = colorBorderColor.Color;
				GlobalHelpers.SaveCustomColors(colorBorderColor.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for BorderColor.
		/// </summary>
		private void fnBorderColor_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.BorderColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
        #endregion
        /// <summary>
        /// The track bar's Value is already an int, so BorderWidth is written without conversion.
        /// No custom colors are involved, so nothing is saved.
        /// </summary>
        private void trackbarBorderWidth_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.BorderWidth, ButtonElement.BorderWidth.DesignValue, trackbarBorderWidth.Value);
				}

				ButtonElement.BorderWidth.DesignValue = trackbarBorderWidth.Value;
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for BorderWidth.
		/// </summary>
		private void fnBorderWidth_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.BorderWidth, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion

		#region DROP SHADOW
		#region COLOR
		/// <summary>
		/// Same color flow, applied to DropShadowColor.
		/// </summary>
		private void colorDropShadowColor_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.DropShadowColor, ButtonElement.DropShadowColor.DesignValue, colorDropShadowColor.Color);
				}

				ButtonElement.DropShadowColor.DesignValue = colorDropShadowColor.Color;
				GlobalHelpers.SaveCustomColors(colorDropShadowColor.Properties.CustomColors);
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for DropShadowColor.
		/// </summary>
		private void fnDropShadowColor_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.DropShadowColor, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#region DISTANCE
		/// <summary>
		/// Writes the track bar value to DropShadowDistance, following the same path as the border
		/// width handler.
		/// </summary>
		private void trackbarDropShadowDistance_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading == true)
				return;
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.DropShadowDistance, ButtonElement.DropShadowDistance.DesignValue, trackbarDropShadowDistance.Value);
				}
				ButtonElement.DropShadowDistance.DesignValue = trackbarDropShadowDistance.Value;
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for DropShadowDistance.
		/// </summary>
		private void fnDropShadowDistance_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.DropShadowDistance, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion
		#endregion

		#region OS DEFAULT
		/// <summary>
		/// Enables or disables the three settings groups before the loading check, so the groups
		/// follow the checkbox even when UpdateStatus sets it during loading. While the box is
		/// checked, the type, shape and color groups stay disabled.
		/// </summary>
		private void chkOSDefaultStyle_CheckedChanged(object sender, EventArgs e)
		{
			grpButtonSettings.Enabled = !chkOSDefaultStyle.Checked;
			grpButtonShape.Enabled = !chkOSDefaultStyle.Checked;
			grpColors.Enabled = !chkOSDefaultStyle.Checked;
			if (_bFormLoading == true)
				return;

			// Set value on the control
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.RecordUndoProperty(ButtonElement.OSDefaultStyle, ButtonElement.OSDefaultStyle.DesignValue, chkOSDefaultStyle.Checked);
				}

				ButtonElement.OSDefaultStyle.DesignValue = chkOSDefaultStyle.Checked;
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}
			return;
		}
		/// <summary>
		/// Opens the script editor for OSDefaultStyle.
		/// </summary>
		private void fnOSDefaultStyle_Click(object sender, EventArgs e)
		{
			var ButtonElement = _Element as ITInputButton;
			if ((ButtonElement != null))
			{
				if ((GlobalCore.MainForm != null))
				{
					GlobalCore.MainForm.AddScriptEditorForm(ButtonElement.OSDefaultStyle, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
			return;
		}
		#endregion

		#region WIZARD
		private void tbstyle_EditValueChanged(object sender, EventArgs e)
		{
		}
		/// <summary>
		/// Double-clicking a preset applies it. Enter in the list does the same through
		/// ButtonTypes_KeyPress.
		/// </summary>
		private void ButtonTypes_DoubleClick(object sender, EventArgs e)
		{
			WizardSelection();
		}
		/// <summary>
		/// Applies the style picked in the wizard list to the button through InputButtonWizard and
		/// closes the popup. The wizard writes many properties at once, so no single undo step is
		/// recorded for it.
		/// </summary>
		private void WizardSelection()
		{
			var ButtonElement = _Element as ITInputButton;
			var item = ButtonTypes.SelectedItem as DevExpress.XtraEditors.Controls.ImageListBoxItem;
			// With no selection, or an item whose value is not a ButtonStyle, style stays null.
			// Nothing is then applied, but the popup still closes below.
			var style = (item != null) ? item.Value as ButtonStyle : null;

			if (ButtonElement != null && style != null)
			{
				// Each of the eight ButtonStyleID members has its own case, mapped to one
				// InputButtonWizard setter.
				switch (style.style)
				{
					case ButtonStyle.ButtonStyleID.WMFlatButton: InputButtonWizard.SetWMFlatButton(ButtonElement); break;
					case ButtonStyle.ButtonStyleID.WCEPushbutton: InputButtonWizard.SetWCEPushButton(ButtonElement); break;
					case ButtonStyle.ButtonStyleID.Transparent: InputButtonWizard.SetTransparent(ButtonElement); break;
					case ButtonStyle.ButtonStyleID.iOSStyle: InputButtonWizard.SetIOSStyle(ButtonElement); break;
					case ButtonStyle.ButtonStyleID.iOSArrowStyle: InputButtonWizard.SetIOSArrowStyle(ButtonElement); break;
					case ButtonStyle.ButtonStyleID.AndroidStyle: InputButtonWizard.SetAndroidStyle(ButtonElement); break;
					case ButtonStyle.ButtonStyleID.iOS9Style: InputButtonWizard.SetiOS9Style(ButtonElement); break;
					case ButtonStyle.ButtonStyleID.MaterialDesignStyle: InputButtonWizard.SetMaterialDesignStyle(ButtonElement); break;
				}

				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
				_ParentForm.UpdateStatus();
			}

			popupControlContainerWizard.HidePopup();
		}

		/// <summary>
		/// Enter arrives in KeyPress as a carriage return, so the handler tests for '\r'.
		/// </summary>
		private void ButtonTypes_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				WizardSelection();
			}
		}
		#region WIZARD LIST BOX CLASS

		/// <summary>
		/// List-box item for one preset. The ID decides which wizard setter runs, and Name is the
		/// text the list shows.
		/// </summary>
		public class ButtonStyle
		{
			/// <summary>
			/// Each member's Description attribute is the text shown for it in the wizard list.
			/// </summary>
			public enum ButtonStyleID
			{
				[Description("Window Mobile Flat Button")]
				WMFlatButton,
				[Description("Windows CE Pushbutton")]
				WCEPushbutton,
				[Description("Transparent Button")]
				Transparent,
				[Description("iOS 4/5 Style")]
				iOSStyle,
				[Description("iOS 4/5 Arrow Style")]
				iOSArrowStyle,
				[Description("Android 2/4 Style")]
				AndroidStyle,
				[Description("iOS 8/9 Style")]
				iOS9Style,
				[Description("Android Material Design Style")]
				MaterialDesignStyle
			}

			public ButtonStyleID style;
			/// <summary>
			/// Starts empty and is replaced in the constructor by the enum description.
			/// </summary>
			public string Name = "";

			/// <summary>
			/// GetEnumDescription looks up the member's Description attribute, so iOS9Style gives
			/// "iOS 8/9 Style".
			/// </summary>
			public ButtonStyle(ButtonStyleID button)
			{
				Name = GlobalHelpers.GetEnumDescription(button);
				style = button;
			}

			/// <summary>
			/// The list box draws each item through ToString, so the description is shown rather
			/// than the enum name.
			/// </summary>
			public override string ToString()
			{
				return Name;
			}
		}
		#endregion
		#endregion

		#endregion
	} // End Class
} // End NameSpace
