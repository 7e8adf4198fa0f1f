/*
 * Edits the design-time properties of one text object in a report: fixed or variable content,
 * alignment, colors, border, font, the hidden flag and the table it is positioned relative to.
 * Load copies each property's DesignValue into an editor while the inherited _bFormLoading flag is
 * set, so the change handlers wired in InitializeComponent do not write those values back. After
 * loading, each handler records an undo entry holding the old and new value, stores the new
 * DesignValue, sets the main form's change flag and usually asks the parent editor form to redraw
 * and refresh. Each fn* button opens a script editor for its property, and UpdateStatus refreshes
 * those buttons' images and locks the editors while a simulator is active.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NorsaTec;
using EvneNex.Elements;
using static EvneNex.ITGlobalEnums;
using EvneNex.Reports;

namespace ValsaRio.ucReportEditor
{
	/// <summary>
	/// Property panel for a text report object; the edited object, report, parent form and loading
	/// flag are inherited fields shared with the other report editor panels.
	/// </summary>
	internal class ucReportEditor_Text : ucReportEditor_Base
	{
		/// <summary>
		/// Owns the image lists and tooltip controller created in InitializeComponent, so Dispose
		/// releases them with it.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Two items, "F" for fixed text and "V" for a variable field; the chosen value is stored
		/// as the boolean UseFixedText.
		/// </summary>
		private RadioGroup rbDataType;

		private LabelControl lbFixedText;

		private LabelControl lbVariable;

		/// <summary>
		/// Filled in Load with "$field$" entries; free typing is also accepted because TextChanged,
		/// not a selection event, writes the value.
		/// </summary>
		private ComboBoxEdit cbVariable;

		/// <summary>
		/// Image list shared by every fn* button; the index chosen in UpdateStatus from
		/// GetFunctionButtonImageIndex selects the image shown.
		/// </summary>
		private ImageList ilFunction;

		/// <summary>
		/// Shared by all fn* buttons; its BeforeShow handler takes each tooltip from the button
		/// under the pointer.
		/// </summary>
		private DevExpress.Utils.ToolTipController tooltipCtrl;

		/// <summary>
		/// Like the other fn* buttons, it is bound to one property in Initialize and opens that
		/// property's script editor when clicked.
		/// </summary>
		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnSampleText;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTextAlignment;

		private ImageComboBoxEdit cbTextAlignment;

		private LabelControl labelControl6;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnBackgroundColor;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnTextColor;

		private LabelControl labelControl2;

		private ZColorPickEdit colorBackground;

		private LabelControl labelControl1;

		private ZColorPickEdit colorText;

		private TrackBarControl trackbarBorderWidth;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnBorderWidth;

		private LabelControl labelControl14;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnBorderColor;

		private LabelControl labelControl13;

		private ZColorPickEdit colorBorderColor;

		private GroupControl groupControl1;

		private GroupControl groupControl2;

		private GroupControl groupControl3;

		private GroupControl groupControl4;

		private LabelControl labelControl3;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFont;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFontHeight;

		private SpinEdit spinFontHeight;

		private LabelControl labelControl4;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFontItalic;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFontBold;

		private CheckEdit chkFontItalic;

		private CheckEdit chkFontBold;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnFontUnderline;

		private CheckEdit chkFontUnderline;

		/// <summary>
		/// Shows the fixed text on one line; its dropdown hosts popupContainerControlFixedText so
		/// longer, multi-line text can be edited in memoEditFixedText.
		/// </summary>
		private DevExpress.XtraEditors.PopupContainerEdit popupFixedText;

		private DevExpress.XtraEditors.PopupContainerControl popupContainerControlFixedText;

		private MemoEdit memoEditFixedText;

		private ImageComboBoxEdit cbFontSelection;

		/// <summary>
		/// Holds the alignment images in the same order as the ElementAlignment values they are
		/// indexed by in FillTextAlignmentCombo.
		/// </summary>
		private ImageList ilAlignment;

		private ValsaRio.ucPromptLayout.PropertyScriptToolTipButton fnHidden;

		private LabelControl labelControl5;

		private CheckEdit chkHidden;

		private GroupControl groupControl5;

		private LabelControl labelControl7;

		/// <summary>
		/// Lists a blank entry plus the names of the report's table objects; the text of the
		/// selection is stored in RelativeTo.
		/// </summary>
		private ComboBoxEdit cbRelativeTo;

		/// <summary>
		/// Leaves _object and _report unassigned here, so the `is ITReportObject_Text` checks below
		/// fail and no edits are written back.
		/// </summary>
		public ucReportEditor_Text()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Stores the object to edit and the report that owns it; FillRelativeCombo reads the
		/// report's object list to find tables.
		/// </summary>
		public ucReportEditor_Text(ITReport Report, ITReportObject Obj)
		{
			InitializeComponent();
			_object = Obj;
			_report = Report;
		}

		/// <summary>
		/// Links every function button to the tooltip controller and to the object property it
		/// scripts; any exception is logged and the loading flag is still cleared afterwards.
		/// </summary>
		public override void Initialize(frmReportEditor frmParent)
		{
			_ParentForm = frmParent;
			_bFormLoading = true;
			try
			{
				// Three of these buttons already get the controller in InitializeComponent;
				// setting it again here is harmless and covers the rest.
				fnBackgroundColor.ToolTipController = tooltipCtrl;
				fnBorderColor.ToolTipController = tooltipCtrl;
				fnBorderWidth.ToolTipController = tooltipCtrl;
				fnHidden.ToolTipController = tooltipCtrl;
				fnSampleText.ToolTipController = tooltipCtrl;
				fnTextAlignment.ToolTipController = tooltipCtrl;
				fnTextColor.ToolTipController = tooltipCtrl;
				fnFontBold.ToolTipController = tooltipCtrl;
				fnFont.ToolTipController = tooltipCtrl;
				fnFontHeight.ToolTipController = tooltipCtrl;
				fnFontItalic.ToolTipController = tooltipCtrl;
				fnFontUnderline.ToolTipController = tooltipCtrl;
				// If the panel holds some other object type, the buttons keep their tooltip
				// controller but are bound to no property.
				if (_object is ITReportObject_Text iTReportObject_Text)
				{
					fnBackgroundColor.SetProperty(iTReportObject_Text.BackgroundColor);
					fnBorderColor.SetProperty(iTReportObject_Text.BorderColor);
					fnBorderWidth.SetProperty(iTReportObject_Text.BorderWidth);
					fnHidden.SetProperty(iTReportObject_Text.ObjectHidden);
					fnSampleText.SetProperty(iTReportObject_Text.FixedText);
					fnTextAlignment.SetProperty(iTReportObject_Text.TextAlignment);
					fnTextColor.SetProperty(iTReportObject_Text.TextColor);
					fnFont.SetProperty(iTReportObject_Text.FontSelection);
					fnFontBold.SetProperty(iTReportObject_Text.FontBold);
					fnFontHeight.SetProperty(iTReportObject_Text.FontHeight);
					fnFontItalic.SetProperty(iTReportObject_Text.FontItalic);
					fnFontUnderline.SetProperty(iTReportObject_Text.FontUnderline);
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
			_bFormLoading = false;
		}

		/// <summary>
		/// Runs once the control loads; every editor assignment here happens with _bFormLoading
		/// set, so the change handlers only update visuals and record no undo.
		/// </summary>
		private void ucReportEditor_Text_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				// Setting "F" or "V" also drives the label text and variable-field visibility in
				// rbDataType_SelectedIndexChanged, whose visibility part runs even while loading.
				rbDataType.EditValue = (iTReportObject_Text.UseFixedText.DesignValue ? "F" : "V");
				chkHidden.Checked = iTReportObject_Text.ObjectHidden.DesignValue;
				popupFixedText.Text = iTReportObject_Text.FixedText.DesignValue;
				// Only names containing a dot are offered, wrapped in dollar signs: "Order.Total"
				// becomes "$Order.Total$", while "Total" is skipped.
				foreach (string field in GlobalCore.Program.ClientGetSaveFieldList())
				{
					if (field.IndexOf('.') >= 0)
					{
						cbVariable.Properties.Items.Add("$" + field + "$");
					}
				}
				cbVariable.Text = iTReportObject_Text.VariableField.DesignValue;
				// The combos must be filled before EditValue is set, otherwise the stored enum
				// value would have no matching item to select.
				FillTextAlignmentCombo();
				cbTextAlignment.EditValue = iTReportObject_Text.TextAlignment.DesignValue;
				colorText.Color = iTReportObject_Text.TextColor.DesignValue;
				colorBackground.Color = iTReportObject_Text.BackgroundColor.DesignValue;
				colorBorderColor.Color = iTReportObject_Text.BorderColor.DesignValue;
				trackbarBorderWidth.Value = iTReportObject_Text.BorderWidth.DesignValue;
				FillFontCombo();
				cbFontSelection.EditValue = iTReportObject_Text.FontSelection.DesignValue;
				chkFontBold.Checked = iTReportObject_Text.FontBold.DesignValue;
				chkFontItalic.Checked = iTReportObject_Text.FontItalic.DesignValue;
				chkFontUnderline.Checked = iTReportObject_Text.FontUnderline.DesignValue;
				spinFontHeight.Value = iTReportObject_Text.FontHeight.DesignValue;
				// AutomaticColor gives the picker's automatic choice the property's default
				// colour.
				colorBackground.Properties.AutomaticColor = iTReportObject_Text.BackgroundColor.DefaultValue;
				colorBorderColor.Properties.AutomaticColor = iTReportObject_Text.BorderColor.DefaultValue;
				// The border colour picker drops the named Transparent entry from its Web colour
				// list.
				colorBorderColor.RemoveColorByName("Web", "Transparent");
			}
			_bFormLoading = false;
			// Called after the flag is cleared because FillRelativeCombo sets and clears the flag
			// itself.
			UpdateStatus();
		}

		/// <summary>
		/// Refreshes state that can change after loading: shared custom colours, whether each
		/// property is scripted, the list of tables, and whether a simulator run locks editing.
		/// </summary>
		public override void UpdateStatus()
		{
			// Reloads the custom colours the colour handlers save, so a colour added in one picker
			// appears in these two pickers.
			colorBackground.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			colorBorderColor.Properties.CustomColors = NorsaTec.GlobalHelpers.LoadCustomColors();
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				// The returned index picks the image from ilFunction, letting each button show
				// whether its property has a script.
				fnBackgroundColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.BackgroundColor);
				fnBorderColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.BorderColor);
				fnBorderWidth.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.BorderWidth);
				// The hidden-flag button sets its index through ImageOptions, unlike the other
				// buttons.
				fnHidden.ImageOptions.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.ObjectHidden);
				fnSampleText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.FixedText);
				fnTextAlignment.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.TextAlignment);
				fnTextColor.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.TextColor);
				fnFont.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.FontSelection);
				fnFontBold.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.FontBold);
				fnFontHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.FontHeight);
				fnFontItalic.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.FontItalic);
				fnFontUnderline.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(iTReportObject_Text.FontUnderline);
			}
			FillRelativeCombo();
			// A missing main form counts as no simulator, so editing stays enabled.
			bool bSimulatorActive = GlobalCore.MainForm != null && GlobalCore.MainForm.IsSimulatorActive();
			rbDataType.Enabled = !bSimulatorActive;
			popupFixedText.Enabled = !bSimulatorActive;
			cbVariable.Enabled = !bSimulatorActive;
			cbTextAlignment.Enabled = !bSimulatorActive;
			colorText.Enabled = !bSimulatorActive;
			colorBackground.Enabled = !bSimulatorActive;
			colorBorderColor.Enabled = !bSimulatorActive;
			trackbarBorderWidth.Enabled = !bSimulatorActive;
			cbFontSelection.Enabled = !bSimulatorActive;
			spinFontHeight.Enabled = !bSimulatorActive;
			chkFontBold.Enabled = !bSimulatorActive;
			chkFontItalic.Enabled = !bSimulatorActive;
			chkFontUnderline.Enabled = !bSimulatorActive;
		}

		/// <summary>
		/// Rebuilds the relative-position list on every UpdateStatus; it ends by clearing
		/// _bFormLoading unconditionally, so calling it inside another loading block would end that
		/// block early.
		/// </summary>
		private void FillRelativeCombo()
		{
			_bFormLoading = true;
			cbRelativeTo.Properties.Items.Clear();
			// The list was just cleared, so the blank entry is added first every time and stays at
			// the top, giving a way to pick no table.
			if (cbRelativeTo.Properties.Items.Count == 0)
			{
				cbRelativeTo.Properties.Items.Add("");
			}
			for (int i = 0; i < _report.listReportObjects.Count; i++)
			{
				// Only table objects are offered; other report objects are skipped by the `as`
				// cast returning null.
				ITReportObject_Table iTReportObject_Table = _report.listReportObjects.GetObjectAt(i) as ITReportObject_Table;
				if (iTReportObject_Table != null)
				{
					string strName = iTReportObject_Table.TableName.DesignValue;
					// Duplicate table names appear once: two tables both named "Items" give one
					// "Items" entry.
					if (!cbRelativeTo.Properties.Items.Contains(strName))
					{
						cbRelativeTo.Properties.Items.Add(strName);
					}
				}
			}
			// Selecting while the flag is set keeps cbRelativeTo_SelectedIndexChanged from
			// recording the reloaded value as an edit.
			cbRelativeTo.SelectedItem = _object.RelativeTo.DesignValue;
			_bFormLoading = false;
		}

		private void FillFontCombo()
		{
			// Adds one item per FontOptions value, so the item values are enum values, which the
			// selection handler casts back.
			cbFontSelection.Properties.Items.AddEnum(typeof(ITReport.FontOptions));
		}

		private void FillTextAlignmentCombo()
		{
			cbTextAlignment.Properties.Items.AddEnum(typeof(ITElement.ElementAlignment));
			foreach (ImageComboBoxItem item in (System.Collections.ICollection)cbTextAlignment.Properties.Items)
			{
				// Each item's image is the enum's integer value, so a value of 4 shows the fifth
				// image in ilAlignment.
				item.ImageIndex = (int)item.Value;
			}
		}

		/// <summary>
		/// Also runs after the popup closes, because QueryResultValue hands the memo text back as
		/// the new edit value.
		/// </summary>
		private void popupFixedText_EditValueChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				// The undo entry is recorded before assignment so it captures the previous
				// DesignValue as the old value.
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.FixedText, iTReportObject_Text.FixedText.DesignValue, popupFixedText.Text);
				iTReportObject_Text.FixedText.DesignValue = popupFixedText.Text;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
			}
		}

		/// <summary>
		/// Copies the single-line text into the memo before the popup opens, so the memo starts
		/// from what is shown.
		/// </summary>
		private void popupFixedText_Properties_QueryPopUp(object sender, CancelEventArgs e)
		{
			memoEditFixedText.Text = (sender as DevExpress.XtraEditors.TextEdit).Text;
		}

		/// <summary>
		/// The memo's text becomes the editor's value when the popup closes.
		/// </summary>
		private void popupFixedText_Properties_QueryResultValue(object sender, QueryResultValueEventArgs e)
		{
			e.Value = memoEditFixedText.Text;
		}

		/// <summary>
		/// Fires on every keystroke, so each typed character records its own undo entry; no redraw
		/// is requested for this property.
		/// </summary>
		private void cbVariable_TextChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.VariableField, iTReportObject_Text.VariableField.DesignValue, cbVariable.Text);
				iTReportObject_Text.VariableField.DesignValue = cbVariable.Text;
				GlobalCore.MainForm?.SetChangeFlag();
			}
		}

		/// <summary>
		/// The visual part runs whatever the loading flag: fixed mode relabels the text box and
		/// hides the variable field, variable mode shows it and relabels the text as sample text.
		/// </summary>
		private void rbDataType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (NorsaTec.GlobalHelpers.SafeString(rbDataType.EditValue) == "F")
			{
				lbFixedText.Text = "Fixed Text:";
				lbVariable.Visible = false;
				cbVariable.Visible = false;
			}
			else
			{
				lbFixedText.Text = "Sample Text:";
				lbVariable.Visible = true;
				cbVariable.Visible = true;
			}
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				// The radio value is compared as a string, so any value other than "F", including
				// an empty one, counts as variable mode.
				bool bUseFixedText = NorsaTec.GlobalHelpers.SafeString(rbDataType.EditValue) == "F";
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.UseFixedText, iTReportObject_Text.UseFixedText.DesignValue, bUseFixedText);
				iTReportObject_Text.UseFixedText.DesignValue = bUseFixedText;
				GlobalCore.MainForm?.SetChangeFlag();
			}
		}

		/// <summary>
		/// Opens a script editor for FixedText in the DRAVEVEXScriptLanguage; the other fn*
		/// handlers do the same for their own property.
		/// </summary>
		private void fnSampleText_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.FixedText, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void cbTextAlignment_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				// EditValue holds the enum item value filled by FillTextAlignmentCombo; the cast
				// throws if nothing is selected.
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.TextAlignment, iTReportObject_Text.TextAlignment.DesignValue, (ITElement.ElementAlignment)cbTextAlignment.EditValue);
				iTReportObject_Text.TextAlignment.DesignValue = (ITElement.ElementAlignment)cbTextAlignment.EditValue;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnTextAlignment_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.TextAlignment, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void colorText_EditValueChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.TextColor, iTReportObject_Text.TextColor.DesignValue, colorText.Color);
				iTReportObject_Text.TextColor.DesignValue = colorText.Color;
				// Persists the picker's custom colours so the next UpdateStatus loads them into
				// the background and border pickers.
				NorsaTec.GlobalHelpers.SaveCustomColors(colorText.Properties.CustomColors);
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnTextColor_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.TextColor, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void colorBackground_EditValueChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.BackgroundColor, iTReportObject_Text.BackgroundColor.DesignValue, colorBackground.Color);
				iTReportObject_Text.BackgroundColor.DesignValue = colorBackground.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(colorBackground.Properties.CustomColors);
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnBackgroundColor_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.BackgroundColor, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void colorBorderColor_EditValueChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.BorderColor, iTReportObject_Text.BorderColor.DesignValue, colorBorderColor.Color);
				iTReportObject_Text.BorderColor.DesignValue = colorBorderColor.Color;
				NorsaTec.GlobalHelpers.SaveCustomColors(colorBorderColor.Properties.CustomColors);
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnBorderColor_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.BorderColor, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// The track bar value is an integer and is stored as the border width unchanged.
		/// </summary>
		private void trackbarBorderWidth_EditValueChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.BorderWidth, iTReportObject_Text.BorderWidth.DesignValue, trackbarBorderWidth.Value);
				iTReportObject_Text.BorderWidth.DesignValue = trackbarBorderWidth.Value;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnBorderWidth_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.BorderWidth, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void cbFontSelection_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				// Cast back to the FontOptions enum the combo items were built from in
				// FillFontCombo.
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.FontSelection, iTReportObject_Text.FontSelection.DesignValue, (ITReport.FontOptions)cbFontSelection.EditValue);
				iTReportObject_Text.FontSelection.DesignValue = (ITReport.FontOptions)cbFontSelection.EditValue;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnFont_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.FontSelection, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// The designer limits this spinner to whole numbers from 1 to 999, so the decimal-to-int
		/// cast never truncates a fraction.
		/// </summary>
		private void spinFontHeight_EditValueChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.FontHeight, iTReportObject_Text.FontHeight.DesignValue, (int)spinFontHeight.Value);
				iTReportObject_Text.FontHeight.DesignValue = (int)spinFontHeight.Value;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnFontHeight_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.FontHeight, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void chkFontBold_CheckedChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.FontBold, iTReportObject_Text.FontBold.DesignValue, chkFontBold.Checked);
				iTReportObject_Text.FontBold.DesignValue = chkFontBold.Checked;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnFontBold_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.FontBold, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void chkFontItalic_CheckedChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.FontItalic, iTReportObject_Text.FontItalic.DesignValue, chkFontItalic.Checked);
				iTReportObject_Text.FontItalic.DesignValue = chkFontItalic.Checked;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnFontItalic_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.FontItalic, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void chkFontUnderline_CheckedChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.FontUnderline, iTReportObject_Text.FontUnderline.DesignValue, chkFontUnderline.Checked);
				iTReportObject_Text.FontUnderline.DesignValue = chkFontUnderline.Checked;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnFontUnderline_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.FontUnderline, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Changes only the design value of the hidden flag; a script bound through fnHidden is
		/// edited separately.
		/// </summary>
		private void chkHidden_CheckedChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.ObjectHidden, iTReportObject_Text.ObjectHidden.DesignValue, chkHidden.Checked);
				iTReportObject_Text.ObjectHidden.DesignValue = chkHidden.Checked;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
				_ParentForm?.UpdateStatus();
			}
		}

		private void fnHidden_Click(object sender, EventArgs e)
		{
			if (_object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(iTReportObject_Text.ObjectHidden, ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		/// <summary>
		/// Stores the selected text, so choosing the blank first entry stores an empty string.
		/// </summary>
		private void cbRelativeTo_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!_bFormLoading && _object is ITReportObject_Text iTReportObject_Text)
			{
				GlobalCore.MainForm?.RecordUndoProperty(iTReportObject_Text.RelativeTo, iTReportObject_Text.RelativeTo.DesignValue, cbRelativeTo.Text);
				iTReportObject_Text.RelativeTo.DesignValue = cbRelativeTo.Text;
				GlobalCore.MainForm?.SetChangeFlag();
				_ParentForm?.ForceRedraw();
			}
		}

		/// <summary>
		/// Replaces the default tooltip with the one built by the hovered function button, and
		/// hides the tooltip entirely when that button supplies none.
		/// </summary>
		private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
		{
			if (e.SelectedObject is ValsaRio.ucPromptLayout.PropertyScriptToolTipButton propertyScriptToolTipButton)
			{
				DevExpress.Utils.SuperToolTip toolTip = propertyScriptToolTipButton.GetToolTip();
				if (toolTip == null)
				{
					e.Show = false;
				}
				else
				{
					e.SuperTip = toolTip;
				}
			}
		}

		/// <summary>
		/// Releases the components container, and with it the image lists and tooltip controller,
		/// before the base control disposes its child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds five grouped sections (text, colours, border, font, relative position) and wires
		/// every change handler; handlers are attached before any data loads, which is why each one
		/// checks _bFormLoading.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ucReportEditor_Text));
			ilFunction = new ImageList(components);
			tooltipCtrl = new DevExpress.Utils.ToolTipController(components);
			ilAlignment = new ImageList(components);
			groupControl5 = new GroupControl();
			labelControl7 = new LabelControl();
			cbRelativeTo = new ComboBoxEdit();
			groupControl4 = new GroupControl();
			cbFontSelection = new ImageComboBoxEdit();
			fnFontUnderline = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			chkFontUnderline = new CheckEdit();
			fnFontItalic = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			fnFontBold = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			chkFontItalic = new CheckEdit();
			chkFontBold = new CheckEdit();
			fnFontHeight = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			spinFontHeight = new SpinEdit();
			labelControl4 = new LabelControl();
			fnFont = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			labelControl3 = new LabelControl();
			groupControl3 = new GroupControl();
			colorBorderColor = new ZColorPickEdit();
			labelControl13 = new LabelControl();
			fnBorderColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			trackbarBorderWidth = new TrackBarControl();
			labelControl14 = new LabelControl();
			fnBorderWidth = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			groupControl2 = new GroupControl();
			colorText = new ZColorPickEdit();
			labelControl1 = new LabelControl();
			colorBackground = new ZColorPickEdit();
			labelControl2 = new LabelControl();
			fnTextColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			fnBackgroundColor = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			groupControl1 = new GroupControl();
			fnHidden = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			labelControl5 = new LabelControl();
			chkHidden = new CheckEdit();
			popupContainerControlFixedText = new DevExpress.XtraEditors.PopupContainerControl();
			memoEditFixedText = new MemoEdit();
			rbDataType = new RadioGroup();
			popupFixedText = new DevExpress.XtraEditors.PopupContainerEdit();
			lbFixedText = new LabelControl();
			fnSampleText = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			cbVariable = new ComboBoxEdit();
			lbVariable = new LabelControl();
			fnTextAlignment = new ValsaRio.ucPromptLayout.PropertyScriptToolTipButton();
			labelControl6 = new LabelControl();
			cbTextAlignment = new ImageComboBoxEdit();
			((ISupportInitialize)groupControl5).BeginInit();
			groupControl5.SuspendLayout();
			((ISupportInitialize)cbRelativeTo.Properties).BeginInit();
			((ISupportInitialize)groupControl4).BeginInit();
			groupControl4.SuspendLayout();
			((ISupportInitialize)cbFontSelection.Properties).BeginInit();
			((ISupportInitialize)chkFontUnderline.Properties).BeginInit();
			((ISupportInitialize)chkFontItalic.Properties).BeginInit();
			((ISupportInitialize)chkFontBold.Properties).BeginInit();
			((ISupportInitialize)spinFontHeight.Properties).BeginInit();
			((ISupportInitialize)groupControl3).BeginInit();
			groupControl3.SuspendLayout();
			((ISupportInitialize)colorBorderColor.Properties).BeginInit();
			((ISupportInitialize)trackbarBorderWidth).BeginInit();
			((ISupportInitialize)trackbarBorderWidth.Properties).BeginInit();
			((ISupportInitialize)groupControl2).BeginInit();
			groupControl2.SuspendLayout();
			((ISupportInitialize)colorText.Properties).BeginInit();
			((ISupportInitialize)colorBackground.Properties).BeginInit();
			((ISupportInitialize)groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			((ISupportInitialize)chkHidden.Properties).BeginInit();
			((ISupportInitialize)popupContainerControlFixedText).BeginInit();
			popupContainerControlFixedText.SuspendLayout();
			((ISupportInitialize)memoEditFixedText.Properties).BeginInit();
			((ISupportInitialize)rbDataType.Properties).BeginInit();
			((ISupportInitialize)popupFixedText.Properties).BeginInit();
			((ISupportInitialize)cbVariable.Properties).BeginInit();
			((ISupportInitialize)cbTextAlignment.Properties).BeginInit();
			SuspendLayout();
			// ilFunction
			ilFunction.ImageStream = (ImageListStreamer)resources.GetObject("ilFunction.ImageStream");
			ilFunction.TransparentColor = Color.Transparent;
			ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			// ilAlignment
			ilAlignment.ImageStream = (ImageListStreamer)resources.GetObject("ilAlignment.ImageStream");
			ilAlignment.TransparentColor = Color.Transparent;
			ilAlignment.Images.SetKeyName(0, "TextAlignment_UpperLeft.png");
			ilAlignment.Images.SetKeyName(1, "TextAlignment_UpperCenter.png");
			ilAlignment.Images.SetKeyName(2, "TextAlignment_UpperRight.png");
			ilAlignment.Images.SetKeyName(3, "TextAlignment_MiddleLeft.png");
			ilAlignment.Images.SetKeyName(4, "TextAlignment_Center.png");
			ilAlignment.Images.SetKeyName(5, "TextAlignment_MiddleRight.png");
			ilAlignment.Images.SetKeyName(6, "TextAlignment_LowerLeft.png");
			ilAlignment.Images.SetKeyName(7, "TextAlignment_LowerCenter.png");
			ilAlignment.Images.SetKeyName(8, "TextAlignment_LowerRight.png");
			// tooltipCtrl
			tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(tooltipCtrl_BeforeShow);
			// groupControl5
			groupControl5.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupControl5.Controls.Add(labelControl7);
			groupControl5.Controls.Add(cbRelativeTo);
			groupControl5.Location = new Point(3, 539);
			groupControl5.Name = "groupControl5";
			groupControl5.Size = new Size(184, 63);
			groupControl5.TabIndex = 61;
			groupControl5.Text = "Relative Position";
			// labelControl7
			labelControl7.Location = new Point(5, 27);
			labelControl7.Name = "labelControl7";
			labelControl7.Size = new Size(58, 13);
			labelControl7.TabIndex = 5;
			labelControl7.Text = "Relative To:";
			// cbRelativeTo
			cbRelativeTo.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cbRelativeTo.Location = new Point(74, 24);
			cbRelativeTo.Name = "cbRelativeTo";
			cbRelativeTo.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			cbRelativeTo.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			cbRelativeTo.Size = new Size(85, 20);
			cbRelativeTo.TabIndex = 6;
			cbRelativeTo.SelectedIndexChanged += new EventHandler(cbRelativeTo_SelectedIndexChanged);
			// groupControl4
			groupControl4.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupControl4.Controls.Add(cbFontSelection);
			groupControl4.Controls.Add(fnFontUnderline);
			groupControl4.Controls.Add(chkFontUnderline);
			groupControl4.Controls.Add(fnFontItalic);
			groupControl4.Controls.Add(fnFontBold);
			groupControl4.Controls.Add(chkFontItalic);
			groupControl4.Controls.Add(chkFontBold);
			groupControl4.Controls.Add(fnFontHeight);
			groupControl4.Controls.Add(spinFontHeight);
			groupControl4.Controls.Add(labelControl4);
			groupControl4.Controls.Add(fnFont);
			groupControl4.Controls.Add(labelControl3);
			groupControl4.Location = new Point(3, 382);
			groupControl4.Name = "groupControl4";
			groupControl4.Size = new Size(184, 151);
			groupControl4.TabIndex = 51;
			groupControl4.Text = "Font";
			// cbFontSelection
			cbFontSelection.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cbFontSelection.Location = new Point(43, 24);
			cbFontSelection.Name = "cbFontSelection";
			cbFontSelection.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			cbFontSelection.Size = new Size(116, 20);
			cbFontSelection.TabIndex = 52;
			cbFontSelection.SelectedIndexChanged += new EventHandler(cbFontSelection_SelectedIndexChanged);
			// fnFontUnderline
			fnFontUnderline.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnFontUnderline.ButtonStyle = BorderStyles.HotFlat;
			fnFontUnderline.ImageIndex = 0;
			fnFontUnderline.ImageList = ilFunction;
			fnFontUnderline.Location = new Point(159, 122);
			fnFontUnderline.Name = "fnFontUnderline";
			fnFontUnderline.Size = new Size(22, 20);
			fnFontUnderline.TabIndex = 57;
			fnFontUnderline.TabStop = false;
			fnFontUnderline.Click += new EventHandler(fnFontUnderline_Click);
			// chkFontUnderline
			chkFontUnderline.Location = new Point(41, 123);
			chkFontUnderline.Name = "chkFontUnderline";
			chkFontUnderline.Properties.Caption = "Underline";
			chkFontUnderline.Size = new Size(74, 19);
			chkFontUnderline.TabIndex = 56;
			chkFontUnderline.CheckedChanged += new EventHandler(chkFontUnderline_CheckedChanged);
			// fnFontItalic
			fnFontItalic.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnFontItalic.ButtonStyle = BorderStyles.HotFlat;
			fnFontItalic.ImageIndex = 0;
			fnFontItalic.ImageList = ilFunction;
			fnFontItalic.Location = new Point(159, 97);
			fnFontItalic.Name = "fnFontItalic";
			fnFontItalic.Size = new Size(22, 20);
			fnFontItalic.TabIndex = 55;
			fnFontItalic.TabStop = false;
			fnFontItalic.Click += new EventHandler(fnFontItalic_Click);
			// fnFontBold
			fnFontBold.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnFontBold.ButtonStyle = BorderStyles.HotFlat;
			fnFontBold.ImageIndex = 0;
			fnFontBold.ImageList = ilFunction;
			fnFontBold.Location = new Point(159, 72);
			fnFontBold.Name = "fnFontBold";
			fnFontBold.Size = new Size(22, 20);
			fnFontBold.TabIndex = 54;
			fnFontBold.TabStop = false;
			fnFontBold.Click += new EventHandler(fnFontBold_Click);
			// chkFontItalic
			chkFontItalic.Location = new Point(41, 98);
			chkFontItalic.Name = "chkFontItalic";
			chkFontItalic.Properties.Caption = "Italic";
			chkFontItalic.Size = new Size(52, 19);
			chkFontItalic.TabIndex = 53;
			chkFontItalic.CheckedChanged += new EventHandler(chkFontItalic_CheckedChanged);
			// chkFontBold
			chkFontBold.Location = new Point(41, 73);
			chkFontBold.Name = "chkFontBold";
			chkFontBold.Properties.Caption = "Bold";
			chkFontBold.Size = new Size(52, 19);
			chkFontBold.TabIndex = 52;
			chkFontBold.CheckedChanged += new EventHandler(chkFontBold_CheckedChanged);
			// fnFontHeight
			fnFontHeight.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnFontHeight.ButtonStyle = BorderStyles.HotFlat;
			fnFontHeight.ImageIndex = 0;
			fnFontHeight.ImageList = ilFunction;
			fnFontHeight.Location = new Point(159, 47);
			fnFontHeight.Name = "fnFontHeight";
			fnFontHeight.Size = new Size(22, 20);
			fnFontHeight.TabIndex = 51;
			fnFontHeight.TabStop = false;
			fnFontHeight.Click += new EventHandler(fnFontHeight_Click);
			// spinFontHeight
			spinFontHeight.EditValue = new decimal(new int[] { 1, 0, 0, 0 });
			spinFontHeight.Location = new Point(43, 47);
			spinFontHeight.Name = "spinFontHeight";
			spinFontHeight.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
			spinFontHeight.Properties.IsFloatValue = false;
			spinFontHeight.Properties.Mask.EditMask = "##0";
			spinFontHeight.Properties.MaxValue = new decimal(new int[] { 999, 0, 0, 0 });
			spinFontHeight.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
			spinFontHeight.Size = new Size(41, 20);
			spinFontHeight.TabIndex = 50;
			spinFontHeight.EditValueChanged += new EventHandler(spinFontHeight_EditValueChanged);
			// labelControl4
			labelControl4.Location = new Point(5, 50);
			labelControl4.Name = "labelControl4";
			labelControl4.Size = new Size(33, 13);
			labelControl4.TabIndex = 49;
			labelControl4.Text = "Points:";
			// fnFont
			fnFont.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnFont.ButtonStyle = BorderStyles.HotFlat;
			fnFont.ImageIndex = 0;
			fnFont.ImageList = ilFunction;
			fnFont.Location = new Point(159, 24);
			fnFont.Name = "fnFont";
			fnFont.Size = new Size(22, 20);
			fnFont.TabIndex = 48;
			fnFont.TabStop = false;
			fnFont.Click += new EventHandler(fnFont_Click);
			// labelControl3
			labelControl3.Location = new Point(5, 27);
			labelControl3.Name = "labelControl3";
			labelControl3.Size = new Size(26, 13);
			labelControl3.TabIndex = 46;
			labelControl3.Text = "Font:";
			// groupControl3
			groupControl3.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupControl3.Controls.Add(colorBorderColor);
			groupControl3.Controls.Add(labelControl13);
			groupControl3.Controls.Add(fnBorderColor);
			groupControl3.Controls.Add(trackbarBorderWidth);
			groupControl3.Controls.Add(labelControl14);
			groupControl3.Controls.Add(fnBorderWidth);
			groupControl3.Location = new Point(3, 285);
			groupControl3.Name = "groupControl3";
			groupControl3.Size = new Size(184, 91);
			groupControl3.TabIndex = 50;
			groupControl3.Text = "Border";
			// colorBorderColor
			colorBorderColor.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			colorBorderColor.EditValue = Color.Empty;
			colorBorderColor.Location = new Point(74, 24);
			colorBorderColor.Name = "colorBorderColor";
			colorBorderColor.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			colorBorderColor.Properties.ShowSystemColors = false;
			colorBorderColor.Size = new Size(85, 20);
			colorBorderColor.TabIndex = 42;
			colorBorderColor.EditValueChanged += new EventHandler(colorBorderColor_EditValueChanged);
			// labelControl13
			labelControl13.Location = new Point(5, 27);
			labelControl13.Name = "labelControl13";
			labelControl13.Size = new Size(29, 13);
			labelControl13.TabIndex = 43;
			labelControl13.Text = "Color:";
			// fnBorderColor
			fnBorderColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnBorderColor.ButtonStyle = BorderStyles.HotFlat;
			fnBorderColor.ImageIndex = 0;
			fnBorderColor.ImageList = ilFunction;
			fnBorderColor.Location = new Point(159, 24);
			fnBorderColor.Name = "fnBorderColor";
			fnBorderColor.Size = new Size(22, 20);
			fnBorderColor.TabIndex = 44;
			fnBorderColor.TabStop = false;
			fnBorderColor.Click += new EventHandler(fnBorderColor_Click);
			// trackbarBorderWidth
			trackbarBorderWidth.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			trackbarBorderWidth.EditValue = null;
			trackbarBorderWidth.Location = new Point(74, 46);
			trackbarBorderWidth.Name = "trackbarBorderWidth";
			trackbarBorderWidth.Properties.ShowValueToolTip = true;
			trackbarBorderWidth.Size = new Size(85, 45);
			trackbarBorderWidth.TabIndex = 47;
			trackbarBorderWidth.EditValueChanged += new EventHandler(trackbarBorderWidth_EditValueChanged);
			// labelControl14
			labelControl14.Location = new Point(5, 55);
			labelControl14.Name = "labelControl14";
			labelControl14.Size = new Size(32, 13);
			labelControl14.TabIndex = 45;
			labelControl14.Text = "Width:";
			// fnBorderWidth
			fnBorderWidth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnBorderWidth.ButtonStyle = BorderStyles.HotFlat;
			fnBorderWidth.ImageIndex = 0;
			fnBorderWidth.ImageList = ilFunction;
			fnBorderWidth.Location = new Point(159, 48);
			fnBorderWidth.Name = "fnBorderWidth";
			fnBorderWidth.Size = new Size(22, 20);
			fnBorderWidth.TabIndex = 46;
			fnBorderWidth.TabStop = false;
			fnBorderWidth.Click += new EventHandler(fnBorderWidth_Click);
			// groupControl2
			groupControl2.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupControl2.Controls.Add(colorText);
			groupControl2.Controls.Add(labelControl1);
			groupControl2.Controls.Add(colorBackground);
			groupControl2.Controls.Add(labelControl2);
			groupControl2.Controls.Add(fnTextColor);
			groupControl2.Controls.Add(fnBackgroundColor);
			groupControl2.Location = new Point(3, 198);
			groupControl2.Name = "groupControl2";
			groupControl2.Size = new Size(184, 81);
			groupControl2.TabIndex = 49;
			groupControl2.Text = "Colors";
			// colorText
			colorText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			colorText.EditValue = Color.Empty;
			colorText.Location = new Point(74, 24);
			colorText.Name = "colorText";
			colorText.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			colorText.Properties.ShowSystemColors = false;
			colorText.Size = new Size(85, 20);
			colorText.TabIndex = 36;
			colorText.EditValueChanged += new EventHandler(colorText_EditValueChanged);
			// labelControl1
			labelControl1.Location = new Point(5, 27);
			labelControl1.Name = "labelControl1";
			labelControl1.Size = new Size(54, 13);
			labelControl1.TabIndex = 37;
			labelControl1.Text = "Text Color:";
			// colorBackground
			colorBackground.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			colorBackground.EditValue = Color.Empty;
			colorBackground.Location = new Point(74, 50);
			colorBackground.Name = "colorBackground";
			colorBackground.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			colorBackground.Properties.ShowSystemColors = false;
			colorBackground.Size = new Size(85, 20);
			colorBackground.TabIndex = 38;
			colorBackground.EditValueChanged += new EventHandler(colorBackground_EditValueChanged);
			// labelControl2
			labelControl2.Location = new Point(5, 53);
			labelControl2.Name = "labelControl2";
			labelControl2.Size = new Size(60, 13);
			labelControl2.TabIndex = 39;
			labelControl2.Text = "Background:";
			// fnTextColor
			fnTextColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnTextColor.ButtonStyle = BorderStyles.HotFlat;
			fnTextColor.ImageIndex = 0;
			fnTextColor.ImageList = ilFunction;
			fnTextColor.Location = new Point(159, 24);
			fnTextColor.Name = "fnTextColor";
			fnTextColor.Size = new Size(22, 20);
			fnTextColor.TabIndex = 40;
			fnTextColor.TabStop = false;
			fnTextColor.Click += new EventHandler(fnTextColor_Click);
			// fnBackgroundColor
			fnBackgroundColor.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnBackgroundColor.ButtonStyle = BorderStyles.HotFlat;
			fnBackgroundColor.ImageIndex = 0;
			fnBackgroundColor.ImageList = ilFunction;
			fnBackgroundColor.Location = new Point(159, 50);
			fnBackgroundColor.Name = "fnBackgroundColor";
			fnBackgroundColor.Size = new Size(22, 20);
			fnBackgroundColor.TabIndex = 41;
			fnBackgroundColor.TabStop = false;
			fnBackgroundColor.Click += new EventHandler(fnBackgroundColor_Click);
			// groupControl1
			groupControl1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			groupControl1.Controls.Add(fnHidden);
			groupControl1.Controls.Add(labelControl5);
			groupControl1.Controls.Add(chkHidden);
			groupControl1.Controls.Add(popupContainerControlFixedText);
			groupControl1.Controls.Add(rbDataType);
			groupControl1.Controls.Add(popupFixedText);
			groupControl1.Controls.Add(lbFixedText);
			groupControl1.Controls.Add(fnSampleText);
			groupControl1.Controls.Add(cbVariable);
			groupControl1.Controls.Add(lbVariable);
			groupControl1.Controls.Add(fnTextAlignment);
			groupControl1.Controls.Add(labelControl6);
			groupControl1.Controls.Add(cbTextAlignment);
			groupControl1.Location = new Point(3, 3);
			groupControl1.Name = "groupControl1";
			groupControl1.Size = new Size(184, 189);
			groupControl1.TabIndex = 48;
			groupControl1.Text = "Text";
			// fnHidden
			fnHidden.ButtonStyle = BorderStyles.HotFlat;
			fnHidden.ImageIndex = 0;
			fnHidden.ImageList = ilFunction;
			fnHidden.Location = new Point(159, 159);
			fnHidden.Name = "fnHidden";
			fnHidden.Size = new Size(22, 20);
			fnHidden.TabIndex = 56;
			fnHidden.TabStop = false;
			fnHidden.ToolTipController = tooltipCtrl;
			fnHidden.Click += new EventHandler(fnHidden_Click);
			// labelControl5
			labelControl5.Location = new Point(5, 162);
			labelControl5.Name = "labelControl5";
			labelControl5.Size = new Size(37, 13);
			labelControl5.TabIndex = 55;
			labelControl5.Text = "Hidden:";
			// chkHidden
			chkHidden.Location = new Point(73, 159);
			chkHidden.Name = "chkHidden";
			chkHidden.Properties.Caption = "";
			chkHidden.Size = new Size(20, 19);
			chkHidden.TabIndex = 54;
			chkHidden.CheckedChanged += new EventHandler(chkHidden_CheckedChanged);
			// popupContainerControlFixedText
			popupContainerControlFixedText.Controls.Add(memoEditFixedText);
			popupContainerControlFixedText.Location = new Point(177, 107);
			popupContainerControlFixedText.Name = "popupContainerControlFixedText";
			popupContainerControlFixedText.Size = new Size(89, 60);
			popupContainerControlFixedText.TabIndex = 53;
			// memoEditFixedText
			memoEditFixedText.Dock = DockStyle.Fill;
			memoEditFixedText.Location = new Point(0, 0);
			memoEditFixedText.Name = "memoEditFixedText";
			memoEditFixedText.Size = new Size(89, 60);
			memoEditFixedText.TabIndex = 0;
			memoEditFixedText.UseOptimizedRendering = true;
			// rbDataType
			rbDataType.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			rbDataType.Location = new Point(5, 24);
			rbDataType.Name = "rbDataType";
			rbDataType.Properties.Items.AddRange(new RadioGroupItem[]
			{
				new RadioGroupItem("F", "Fixed Text"),
				new RadioGroupItem("V", "Variable")
			});
			rbDataType.Size = new Size(174, 54);
			rbDataType.TabIndex = 0;
			rbDataType.SelectedIndexChanged += new EventHandler(rbDataType_SelectedIndexChanged);
			// popupFixedText
			popupFixedText.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			popupFixedText.Location = new Point(74, 81);
			popupFixedText.Name = "popupFixedText";
			popupFixedText.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			popupFixedText.Properties.PopupControl = popupContainerControlFixedText;
			popupFixedText.Properties.ShowPopupCloseButton = false;
			popupFixedText.Properties.TextEditStyle = TextEditStyles.Standard;
			popupFixedText.Properties.QueryResultValue += new QueryResultValueEventHandler(popupFixedText_Properties_QueryResultValue);
			popupFixedText.Properties.QueryPopUp += new CancelEventHandler(popupFixedText_Properties_QueryPopUp);
			popupFixedText.Size = new Size(85, 20);
			popupFixedText.TabIndex = 52;
			popupFixedText.EditValueChanged += new EventHandler(popupFixedText_EditValueChanged);
			// lbFixedText
			lbFixedText.Location = new Point(5, 84);
			lbFixedText.Name = "lbFixedText";
			lbFixedText.Size = new Size(63, 13);
			lbFixedText.TabIndex = 1;
			lbFixedText.Text = "Sample Text:";
			// fnSampleText
			fnSampleText.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnSampleText.ButtonStyle = BorderStyles.HotFlat;
			fnSampleText.ImageIndex = 0;
			fnSampleText.ImageList = ilFunction;
			fnSampleText.Location = new Point(159, 81);
			fnSampleText.Name = "fnSampleText";
			fnSampleText.Size = new Size(22, 20);
			fnSampleText.TabIndex = 13;
			fnSampleText.TabStop = false;
			fnSampleText.ToolTipController = tooltipCtrl;
			fnSampleText.Click += new EventHandler(fnSampleText_Click);
			// cbVariable
			cbVariable.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cbVariable.Location = new Point(74, 107);
			cbVariable.Name = "cbVariable";
			cbVariable.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			cbVariable.Size = new Size(85, 20);
			cbVariable.TabIndex = 4;
			cbVariable.TextChanged += new EventHandler(cbVariable_TextChanged);
			// lbVariable
			lbVariable.Location = new Point(5, 110);
			lbVariable.Name = "lbVariable";
			lbVariable.Size = new Size(42, 13);
			lbVariable.TabIndex = 3;
			lbVariable.Text = "Variable:";
			// fnTextAlignment
			fnTextAlignment.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			fnTextAlignment.ButtonStyle = BorderStyles.HotFlat;
			fnTextAlignment.ImageIndex = 0;
			fnTextAlignment.ImageList = ilFunction;
			fnTextAlignment.Location = new Point(159, 133);
			fnTextAlignment.Name = "fnTextAlignment";
			fnTextAlignment.Size = new Size(22, 20);
			fnTextAlignment.TabIndex = 27;
			fnTextAlignment.TabStop = false;
			fnTextAlignment.ToolTipController = tooltipCtrl;
			fnTextAlignment.Click += new EventHandler(fnTextAlignment_Click);
			// labelControl6
			labelControl6.Location = new Point(5, 136);
			labelControl6.Name = "labelControl6";
			labelControl6.Size = new Size(51, 13);
			labelControl6.TabIndex = 25;
			labelControl6.Text = "Alignment:";
			// cbTextAlignment
			cbTextAlignment.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			cbTextAlignment.Location = new Point(74, 133);
			cbTextAlignment.Name = "cbTextAlignment";
			cbTextAlignment.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
			cbTextAlignment.Properties.SmallImages = ilAlignment;
			cbTextAlignment.Size = new Size(85, 20);
			cbTextAlignment.TabIndex = 26;
			cbTextAlignment.SelectedIndexChanged += new EventHandler(cbTextAlignment_SelectedIndexChanged);
			// ucReportEditor_Text
			AutoScaleDimensions = new SizeF(6f, 13f);
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(groupControl5);
			Controls.Add(groupControl4);
			Controls.Add(groupControl3);
			Controls.Add(groupControl2);
			Controls.Add(groupControl1);
			Name = "ucReportEditor_Text";
			Size = new Size(190, 607);
			Load += new EventHandler(ucReportEditor_Text_Load);
			((ISupportInitialize)groupControl5).EndInit();
			groupControl5.ResumeLayout(false);
			groupControl5.PerformLayout();
			((ISupportInitialize)cbRelativeTo.Properties).EndInit();
			((ISupportInitialize)groupControl4).EndInit();
			groupControl4.ResumeLayout(false);
			groupControl4.PerformLayout();
			((ISupportInitialize)cbFontSelection.Properties).EndInit();
			((ISupportInitialize)chkFontUnderline.Properties).EndInit();
			((ISupportInitialize)chkFontItalic.Properties).EndInit();
			((ISupportInitialize)chkFontBold.Properties).EndInit();
			((ISupportInitialize)spinFontHeight.Properties).EndInit();
			((ISupportInitialize)groupControl3).EndInit();
			groupControl3.ResumeLayout(false);
			groupControl3.PerformLayout();
			((ISupportInitialize)colorBorderColor.Properties).EndInit();
			((ISupportInitialize)trackbarBorderWidth.Properties).EndInit();
			((ISupportInitialize)trackbarBorderWidth).EndInit();
			((ISupportInitialize)groupControl2).EndInit();
			groupControl2.ResumeLayout(false);
			groupControl2.PerformLayout();
			((ISupportInitialize)colorText.Properties).EndInit();
			((ISupportInitialize)colorBackground.Properties).EndInit();
			((ISupportInitialize)groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			groupControl1.PerformLayout();
			((ISupportInitialize)chkHidden.Properties).EndInit();
			((ISupportInitialize)popupContainerControlFixedText).EndInit();
			popupContainerControlFixedText.ResumeLayout(false);
			((ISupportInitialize)memoEditFixedText.Properties).EndInit();
			((ISupportInitialize)rbDataType.Properties).EndInit();
			((ISupportInitialize)popupFixedText.Properties).EndInit();
			((ISupportInitialize)cbVariable.Properties).EndInit();
			((ISupportInitialize)cbTextAlignment.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
