/*
 * Lets the user edit the caption and date/time stamp settings of an element that is an
 * ITInputImageCapture. Initialize stores the element and binds each function button to its
 * property, then UpdateStatus copies every property's DesignValue into its editor while the
 * loading flag keeps the change handlers from writing those values back. When the user edits a
 * control, its handler records an undo entry, writes the new value into DesignValue and sets the
 * change flag through GlobalCore.MainForm, skipping both calls when MainForm is null. Each
 * function button opens a script editor for its own property.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

using EvneNex.Elements;

namespace ValsaRio.ucPromptLayout.InputImageCapture
{
	public partial class ucInputImageCaptureCaption : ucPromptPropertiesBase
	{
		/// <summary>
		/// The designer-built layout places the caption group above the time/date stamp group, and
		/// every editor sits beside a function button.
		/// </summary>
		public ucInputImageCaptureCaption()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the element and parent form in base-class fields that every handler below reads
		/// through a cast to ITInputImageCapture.
		/// </summary>
		public void Initialize(EvneNex.Elements.ITElement Element, frmPromptLayout ParentForm, DevExpress.Utils.ToolTipController TTC)
		{
			_Element = Element;
			_ParentForm = ParentForm;

			// All eleven function buttons share the one tooltip controller passed in by the
			// caller.
			fnCaptionFontBlack.ToolTipController = TTC;
			fnCaptionFontHeight.ToolTipController = TTC;
			fnCaptionFontTransparent.ToolTipController = TTC;
			fnCaptionPosition.ToolTipController = TTC;
			fnCaptionText.ToolTipController = TTC;
			fnTimestampCustomFormat.ToolTipController = TTC;
			fnTimestampFontBlack.ToolTipController = TTC;
			fnTimestampFontHeight.ToolTipController = TTC;
			fnTimestampFontTransparent.ToolTipController = TTC;
			fnTimestampFormat.ToolTipController = TTC;
			fnTimestampPosition.ToolTipController = TTC;

			// Binding only happens when the element really is an ITInputImageCapture; for any
			// other element the buttons stay unbound and the editors are not filled.
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				fnCaptionFontBlack.SetProperty(oIIC.CaptionFontBlack);
				fnCaptionFontHeight.SetProperty(oIIC.CaptionFontHeight);
				fnCaptionFontTransparent.SetProperty(oIIC.CaptionFontTransparent);
				fnCaptionPosition.SetProperty(oIIC.CaptionPosition);
				fnCaptionText.SetProperty(oIIC.CaptionText);
				fnTimestampCustomFormat.SetProperty(oIIC.TimestampFormatCustom);
				fnTimestampFontBlack.SetProperty(oIIC.TimestampFontBlack);
				fnTimestampFontHeight.SetProperty(oIIC.TimestampFontHeight);
				fnTimestampFontTransparent.SetProperty(oIIC.TimestampFontTransparent);
				fnTimestampFormat.SetProperty(oIIC.TimestampFormat);
				fnTimestampPosition.SetProperty(oIIC.TimestampPosition);
			}

			// Both position combos list the same CaptionPositions values. The handlers cast
			// EditValue back to these enums, so the combo items must come from AddEnum on exactly
			// these types.
			cbCaptionPosition.Properties.Items.AddEnum(typeof(ITInputImageCapture.CaptionPositions));
			cbTimestampPosition.Properties.Items.AddEnum(typeof(ITInputImageCapture.CaptionPositions));
			cbTimestampFormat.Properties.Items.AddEnum(typeof(ITInputImageCapture.TimestampFormats));

			// Runs after the combos are filled, so the enum values it assigns to EditValue match
			// existing items.
			UpdateStatus();
		}

		/// <summary>
		/// Load handler: fills the editors a second time without letting any change handler write
		/// to the element.
		/// </summary>
		private void ucInputImageCaptureCaption_Load(object sender, EventArgs e)
		{
			_bFormLoading = true;
			UpdateStatus();
			// UpdateStatus raises the flag itself as well, so the change handlers never act on the
			// values it writes.
			_bFormLoading = false;
		}

		/// <summary>
		/// Copies the element's current design values into the editors and sets each function
		/// button's image and enabled state; Initialize and the Load handler both call it.
		/// </summary>
		public override void UpdateStatus()
		{
			// Saves the caller's flag value and restores it at the end. Because of this, a caller
			// that already raised the flag, such as the Load handler, still has it raised when
			// this method returns.
			bool bWasLoading = _bFormLoading;
			_bFormLoading = true;
			try
			{
				// Update Function Button images
				ITInputImageCapture oIIC = _Element as ITInputImageCapture;
				if (oIIC != null)
				{
					// Each button's image index is worked out by GlobalCore from the property
					// object it belongs to, and ilFunction holds two images to choose from.
					fnCaptionFontBlack.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.CaptionFontBlack);
					fnCaptionFontHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.CaptionFontHeight);
					fnCaptionFontTransparent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.CaptionFontTransparent);
					fnCaptionPosition.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.CaptionPosition);
					fnCaptionText.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.CaptionText);
					fnTimestampCustomFormat.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.TimestampFormatCustom);
					fnTimestampFontBlack.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.TimestampFontBlack);
					fnTimestampFontHeight.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.TimestampFontHeight);
					fnTimestampFontTransparent.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.TimestampFontTransparent);
					fnTimestampFormat.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.TimestampFormat);
					fnTimestampPosition.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(oIIC.TimestampPosition);

					// Populate Controls
					cbCaptionPosition.EditValue = oIIC.CaptionPosition.DesignValue;
					txtCaptionText.Text = oIIC.CaptionText.DesignValue;
					// The int design value is widened to the spin editor's decimal, so a stored
					// height of 0 shows as 0.
					spinCaptionFontHeight.Value = oIIC.CaptionFontHeight.DesignValue;
					chkCaptionFontBlack.Checked = oIIC.CaptionFontBlack.DesignValue;
					chkCaptionFontTransparent.Checked = oIIC.CaptionFontTransparent.DesignValue;

					cbTimestampPosition.EditValue = oIIC.TimestampPosition.DesignValue;
					cbTimestampFormat.EditValue = oIIC.TimestampFormat.DesignValue;
					txtTimestampCustomFormat.Text = oIIC.TimestampFormatCustom.DesignValue;
					spinTimestampFontHeight.Value = oIIC.TimestampFontHeight.DesignValue;
					chkTimestampFontBlack.Checked = oIIC.TimestampFontBlack.DesignValue;
					chkTimestampFontTransparent.Checked = oIIC.TimestampFontTransparent.DesignValue;
				}

				// bDisabled is a local that is always false here, so every editor is enabled
				// except the custom-format box, which follows the rule below.
				bool bDisabled = false;
				cbCaptionPosition.Enabled = !bDisabled;
				txtCaptionText.Enabled = !bDisabled;
				spinCaptionFontHeight.Enabled = !bDisabled;
				chkCaptionFontBlack.Enabled = !bDisabled;
				chkCaptionFontTransparent.Enabled = !bDisabled;

				cbTimestampPosition.Enabled = !bDisabled;
				cbTimestampFormat.Enabled = !bDisabled;
				// The custom timestamp format box can only be edited while the selected format is
				// Custom; cbTimestampFormat_SelectedIndexChanged applies the same rule when the
				// user picks a format.
				txtTimestampCustomFormat.Enabled = !bDisabled && oIIC.TimestampFormat.DesignValue == ITInputImageCapture.TimestampFormats.Custom;
				spinTimestampFontHeight.Enabled = !bDisabled;
				chkTimestampFontBlack.Enabled = !bDisabled;
				chkTimestampFontTransparent.Enabled = !bDisabled;
			}
			catch (Exception ex)
			{
				NorsaTec.ErrorLogging.LogException(ex);
			}
			// Sits after the try/catch, so the flag is restored even when an exception has been
			// logged.
			_bFormLoading = bWasLoading;
		}

		/// <summary>
		/// Each change handler follows the same order: it returns early while loading, records
		/// undo, assigns the value, then sets the change flag.
		/// </summary>
		private void cbCaptionPosition_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				// The undo entry is recorded before the assignment, while DesignValue still holds
				// the old value; if the order were swapped, old and new would be equal.
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.CaptionPosition, oIIC.CaptionPosition.DesignValue, cbCaptionPosition.EditValue);

				// The cast relies on EditValue being a CaptionPositions value, which the AddEnum
				// call in Initialize provides.
				oIIC.CaptionPosition.DesignValue = (ITInputImageCapture.CaptionPositions)cbCaptionPosition.EditValue;

				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		/// <summary>
		/// Click handlers check no loading flag, because they react only to user clicks and never
		/// to values written by UpdateStatus.
		/// </summary>
		private void fnCaptionPosition_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.CaptionPosition, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// Runs on every edit of the text, so each keystroke becomes its own undo entry and its own
		/// write to the element.
		/// </summary>
		private void txtCaptionText_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.CaptionText, oIIC.CaptionText.DesignValue, txtCaptionText.Text);
				// The text is stored as typed; no trimming or empty-string check is made.
				oIIC.CaptionText.DesignValue = txtCaptionText.Text;
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnCaptionText_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.CaptionText, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// RecordUndoProperty receives the spin editor's decimal value, while the element receives
		/// the int cast below.
		/// </summary>
		private void spinCaptionFontHeight_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.CaptionFontHeight, oIIC.CaptionFontHeight.DesignValue, spinCaptionFontHeight.Value);

				// The spin editor takes whole numbers only, up to 999, so the cast keeps the value
				// as it is: for example 12m becomes 12.
				oIIC.CaptionFontHeight.DesignValue = (int)spinCaptionFontHeight.Value;

				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnCaptionFontHeight_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.CaptionFontHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// A CheckedChanged event is raised for each toggle, and each one writes the new bool to
		/// CaptionFontBlack.
		/// </summary>
		private void chkCaptionFontBlack_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.CaptionFontBlack, oIIC.CaptionFontBlack.DesignValue, chkCaptionFontBlack.Checked);

				oIIC.CaptionFontBlack.DesignValue = chkCaptionFontBlack.Checked;

				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnCaptionFontBlack_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.CaptionFontBlack, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// Same pattern as the black-text handler, applied to the caption's transparent-background
		/// property.
		/// </summary>
		private void chkCaptionFontTransparent_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.CaptionFontTransparent, oIIC.CaptionFontTransparent.DesignValue, chkCaptionFontTransparent.Checked);

				oIIC.CaptionFontTransparent.DesignValue = chkCaptionFontTransparent.Checked;
				
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnCaptionFontTransparent_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.CaptionFontTransparent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// The timestamp position uses the CaptionPositions enum, the same one used for the caption
		/// position.
		/// </summary>
		private void cbTimestampPosition_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.TimestampPosition, oIIC.TimestampPosition.DesignValue, cbTimestampPosition.EditValue);

				// The cast depends on the combo having been filled with CaptionPositions in
				// Initialize.
				oIIC.TimestampPosition.DesignValue = (ITInputImageCapture.CaptionPositions)cbTimestampPosition.EditValue;

				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnTimestampPosition_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.TimestampPosition, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// Changing the format also changes whether the custom format box can be edited, so this
		/// handler updates the UI as well as the element.
		/// </summary>
		private void cbTimestampFormat_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.TimestampFormat, oIIC.TimestampFormat.DesignValue, cbTimestampFormat.EditValue);

				oIIC.TimestampFormat.DesignValue = (ITInputImageCapture.TimestampFormats)cbTimestampFormat.EditValue;
				// Set straight after the new value is stored, so picking Custom enables the box at
				// once and any other format disables it, without waiting for UpdateStatus.
				txtTimestampCustomFormat.Enabled = oIIC.TimestampFormat.DesignValue == ITInputImageCapture.TimestampFormats.Custom;

				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnTimestampFormat_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.TimestampFormat, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// The custom format text is stored even while another format is selected; picking Custom
		/// does not clear or reset it.
		/// </summary>
		private void txtTimestampCustomFormat_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.TimestampFormatCustom, oIIC.TimestampFormatCustom.DesignValue, txtTimestampCustomFormat.Text);
				oIIC.TimestampFormatCustom.DesignValue = txtTimestampCustomFormat.Text;
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnTimestampCustomFormat_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.TimestampFormatCustom, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// Mirrors the caption font height handler, but for the timestamp.
		/// </summary>
		private void spinTimestampFontHeight_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.TimestampFontHeight, oIIC.TimestampFontHeight.DesignValue, spinTimestampFontHeight.Value);
				// As with the caption height, the decimal holds a whole number, so the cast keeps
				// it unchanged.
				oIIC.TimestampFontHeight.DesignValue = (int)spinTimestampFontHeight.Value;
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnTimestampFontHeight_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.TimestampFontHeight, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// Writes the check state to TimestampFontBlack, which is separate from the caption's
		/// black-text setting.
		/// </summary>
		private void chkTimestampFontBlack_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.TimestampFontBlack, oIIC.TimestampFontBlack.DesignValue, chkTimestampFontBlack.Checked);
				oIIC.TimestampFontBlack.DesignValue = chkTimestampFontBlack.Checked;
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		private void fnTimestampFontBlack_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.TimestampFontBlack, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}

		/// <summary>
		/// Same pattern as the other check handlers, applied to the timestamp's
		/// transparent-background property.
		/// </summary>
		private void chkTimestampFontTransparent_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading) return;

			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
			{
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.RecordUndoProperty(oIIC.TimestampFontTransparent, oIIC.TimestampFontTransparent.DesignValue, chkTimestampFontTransparent.Checked);

				oIIC.TimestampFontTransparent.DesignValue = chkTimestampFontTransparent.Checked;

				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.SetChangeFlag();
			}
		}

		/// <summary>
		/// Like every function button, it passes its own property and the same script language to
		/// the main form's script editor.
		/// </summary>
		private void fnTimestampFontTransparent_Click(object sender, EventArgs e)
		{
			ITInputImageCapture oIIC = _Element as ITInputImageCapture;
			if (oIIC != null)
				if (GlobalCore.MainForm != null)
					GlobalCore.MainForm.AddScriptEditorForm(oIIC.TimestampFontTransparent, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
		}
	}
}
