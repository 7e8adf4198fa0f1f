/*
 * Edits the properties of a radio-button prompt element. It copies the element's values into the
 * editors and writes each user edit back to the element, recording an undo entry and marking the
 * file as changed. On load, _bFormLoading is set so the change handlers ignore values that the
 * code itself assigns. Load then fills the style list, hands the element to the three sub-panels
 * on the other tabs, calls UpdateStatus and starts filling the field list. The database field list
 * is built on a thread-pool worker, which passes each combo update back to the UI thread through
 * Invoke.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using NorsaTec;
using ZalnoLor;
using ZalnoLor.DataCore;
using EvneNex.Elements;
using EvneNex.Prompts;
using System;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace ValsaRio.ucPromptLayout.InputRadiobutton
{
	public partial class ucInputRadiobuttonProperties : ucPromptPropertiesBase
	{
		public ucInputRadiobuttonProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) : base(Element, Prompt, ParentForm)
		{
			// Initialize form components
			InitializeComponent();
			// The designed size becomes the minimum scroll area, so shrinking the panel below
			// 497x540 shows scroll bars instead of clipping the tabs.
			xtraScrollableControlProperties.AutoScrollMinSize = xtraScrollableControlProperties.Size;
		}

		private void ucInputRadiobuttonProperties_Load(object sender, EventArgs e)
		{
			try
			{
				// Set before any editor is filled, so that AddEnum and the assignments in
				// UpdateStatus do not reach the change handlers and write back to the element or
				// record undo steps.
				_bFormLoading = true;

				// Populate radiobutton styles
				cbRadiobuttonType.Properties.Items.AddEnum(typeof(ITInputRadiobutton.RadiobuttonStyles));

				// Add the latest values from the element
				if (_Element is ITInputRadiobutton radio)
				{
					// Binds each function button to the element property whose script the matching
					// fn*_Click handler opens in the script editor.
					fnDisabled.SetProperty(radio.ElementDisabled);
					fnHidden.SetProperty(radio.ElementHidden);
					fnTabstop.SetProperty(radio.TabStop);
				}

				// All three sub-panels share this panel's tooltip controller, so
				// tooltipCtrl_BeforeShow also handles function buttons placed on their tabs.
				ucInputRadiobuttonButtons.Initialize(_Element, _ParentForm, tooltipCtrl);
				ucInputRadiobuttonInput.Initialize(_Element, _ParentForm, tooltipCtrl);
				ucInputRadiobuttonAction.Initialize(_Element, _ParentForm, tooltipCtrl);

				// Set the initial status
				UpdateStatus();
				// Returns at once after queueing the worker, so the field combo may still be empty
				// when _bFormLoading is cleared below.
				FillFieldLists();

				_bFormLoading = false;
			}
			catch (Exception ex)
			{
				// Exceptions are logged and not rethrown, so a failed load still leaves the panel
				// on screen.
				ErrorLogging.LogException(ex);
			}
		}

		public override void UpdateStatus()
		{
			try
			{
				// If the element is not a radio button, only the three sub-panels are refreshed.
				if (_Element is ITInputRadiobutton radio)
				{
					// Set the element name
					tbElementName.Text = radio.ElementName.DesignValue;

					// cbFieldHeader and tbFieldHeader sit at the same spot (133,181), so at most
					// one of them is shown. Database download shows the combo and refresh button,
					// a comma-delimited text file with a header shows the free-text box, and any
					// other text format hides all field controls. Other download types leave
					// visibility as it was.
					if (GlobalCore.Program.DownloadType.DesignValue == EvneNex.ITGlobalEnums.DownloadType.Database)
					{
						lbFieldHeader.Text = Properties.Resources.ConfigureReceive_DatabaseField;
						lbFieldHeader.Visible = true;
						cbFieldHeader.Visible = true;
						tbFieldHeader.Visible = false;
						btnRefreshFields.Visible = true;
						cbFieldHeader.Text = radio.DBField.DesignValue;
					}
					else if (GlobalCore.Program.DownloadType.DesignValue == EvneNex.ITGlobalEnums.DownloadType.TextFile)
					{
						if (GlobalCore.Program.TextFileFormat.DesignValue == EvneNex.ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader)
						{
							lbFieldHeader.Text = Properties.Resources.ConfigureReceive_FieldHeader;
							lbFieldHeader.Visible = true;
							cbFieldHeader.Visible = false;
							tbFieldHeader.Visible = true;
							btnRefreshFields.Visible = false;
							tbFieldHeader.Text = radio.DBField.DesignValue;
						}
						else
						{
							lbFieldHeader.Visible = false;
							cbFieldHeader.Visible = false;
							tbFieldHeader.Visible = false;
							btnRefreshFields.Visible = false;
						}
					}

					// Picks each function button's image in ilFunction from the state of the
					// property that the button edits.
					fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(radio.ElementDisabled);
					fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(radio.ElementHidden);
					fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(radio.TabStop);

					// Copies the stored design values into the editors; the handlers further down
					// are the only path that writes them back.
					spinResponseLength.Value = radio.ResponseLen.DesignValue;
					cbRadiobuttonType.EditValue = radio.RadiobuttonStyle.DesignValue;

					chkHidden.Checked = radio.ElementHidden.DesignValue;
					chkDisabled.Checked = radio.ElementDisabled.DesignValue;
					chkDoNotStore.Checked = radio.DoNotStore.DesignValue;
					chkTabstop.Checked = radio.TabStop.DesignValue;
				}

				// Update references
				ucInputRadiobuttonButtons.UpdateStatus();
				ucInputRadiobuttonInput.UpdateStatus();
				ucInputRadiobuttonAction.UpdateStatus();

				// Enable controls
				var bReadOnly = false;
				// bReadOnly is false here, so every control listed is enabled; the field editors,
				// the type combo and the function buttons are not touched.
				btnChangePromptName.Enabled = !bReadOnly;
				spinResponseLength.Enabled = !bReadOnly;
				chkHidden.Enabled = !bReadOnly;
				chkDisabled.Enabled = !bReadOnly;
				chkDoNotStore.Enabled = !bReadOnly;
				chkTabstop.Enabled = !bReadOnly;
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		public override void SelectedLayoutChanged()
		{
			if (_ParentForm != null)
			{
				// Caches the parent form's selected layout; with no parent form, the previous
				// _Layout is kept.
				_Layout = _ParentForm.GetCurrentlySelectedLayout();
			}
		}

		public override void SignalLayoutRefresh()
		{
		}

		/// <summary>
		/// Returns the caption of the selected tab (Basic, Buttons, Input or Action), or an empty
		/// string if no tab is selected or an error occurs.
		/// </summary>
		public override string GetCurrentlySelectedTab()
		{
			var result = "";

			try
			{
				if (this.xtraTabControlProperties.SelectedTabPage != null)
				{
					result = this.xtraTabControlProperties.SelectedTabPage.Text;
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}

			return result;
		}

		public override void SetCurrentlySelectedTab(string strTabName)
		{
			try
			{
				foreach (XtraTabPage xtraPage in xtraTabControlProperties.TabPages)
				{
					// Matches captions without regard to case and stops at the first match, so
					// "buttons" selects the Buttons tab; an unknown name leaves the selection
					// unchanged.
					if (string.Compare(xtraPage.Text, strTabName, true) == 0)
					{
						xtraTabControlProperties.SelectedTabPage = xtraPage;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ErrorLogging.LogException(ex);
			}
		}

		private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e)
		{
			// Only function buttons get a custom tooltip; when the button supplies none, the
			// tooltip is suppressed entirely.
			if (e.SelectedObject is PropertyScriptToolTipButton btnFunction)
			{
				var tooltip = btnFunction.GetToolTip();
				if (tooltip == null)
				{
					e.Show = false;
					return;
				}

				e.SuperTip = tooltip;
			}
		}

		private void btnChangePromptName_Click(object sender, EventArgs e)
		{
			if (_Element is ITInputRadiobutton radio)
			{
				// Open the rename prompt form
				var frmRenameElement = new frmRenameElement(radio);
				// Only an OK result refreshes the name box and marks the file changed; no undo
				// entry is recorded here.
				if (frmRenameElement.ShowDialog() == DialogResult.OK)
				{
					// Update the name
					tbElementName.Text = radio.ElementName.DesignValue;

					// Set file dirty
					GlobalCore.MainForm?.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// Like the other handlers, it records undo with the old and new values before assigning,
		/// so the undo step holds the prior value. The spin editor allows whole numbers only (0 to
		/// 999), so the int cast loses nothing.
		/// </summary>
		private void spinResponseLength_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
			{
				return;
			}

			if (_Element is ITInputRadiobutton radio)
			{
				// Record undo
				GlobalCore.MainForm?.RecordUndoProperty(radio.ResponseLen, radio.ResponseLen.DesignValue, (int)spinResponseLength.Value);

				// Update the element
				radio.ResponseLen.DesignValue = (int)spinResponseLength.Value;

				// Set file dirty
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		private void chkHidden_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
			{
				return;
			}

			if (this._Element is ITInputRadiobutton radio)
			{
				// Record undo
				GlobalCore.MainForm?.RecordUndoProperty(radio.ElementHidden, radio.ElementHidden.DesignValue, chkHidden.Checked);

				// Update the element
				radio.ElementHidden.DesignValue = chkHidden.Checked;

				// Set file dirty
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// Opens the script editor on the Hidden property so the value can come from a script
		/// instead of the checkbox.
		/// </summary>
		private void fnHidden_Click(object sender, EventArgs e)
		{
			if (_Element is ITInputRadiobutton radio)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(radio.ElementHidden, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void chkDisabled_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
			{
				return;
			}

			if (this._Element is ITInputRadiobutton radio)
			{
				// Record undo
				GlobalCore.MainForm?.RecordUndoProperty(radio.ElementDisabled, radio.ElementDisabled.DesignValue, chkDisabled.Checked);

				// Update the element
				radio.ElementDisabled.DesignValue = chkDisabled.Checked;

				// Set file dirty
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		private void fnDisabled_Click(object sender, EventArgs e)
		{
			if (_Element is ITInputRadiobutton radio)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(radio.ElementDisabled, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
			{
				return;
			}

			if (this._Element is ITInputRadiobutton radio)
			{
				// Record undo
				GlobalCore.MainForm?.RecordUndoProperty(radio.DoNotStore, radio.DoNotStore.DesignValue, chkDoNotStore.Checked);

				// Update the element
				radio.DoNotStore.DesignValue = chkDoNotStore.Checked;

				// Set file dirty
				if (GlobalCore.MainForm != null)
				{
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// EditValue holds the enum value added by AddEnum, so the cast is direct. Unlike the other
		/// handlers, this one also refreshes the parent form so it reflects the new style.
		/// </summary>
		private void cbRadiobuttonType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
			{
				return;
			}

			if (_Element is ITInputRadiobutton radio)
			{
				// Record undo
				GlobalCore.MainForm?.RecordUndoProperty(radio.RadiobuttonStyle, radio.RadiobuttonStyle.DesignValue, (ITInputRadiobutton.RadiobuttonStyles)cbRadiobuttonType.EditValue);

				// Update the element
				radio.RadiobuttonStyle.DesignValue = (ITInputRadiobutton.RadiobuttonStyles)cbRadiobuttonType.EditValue;

				// Set file dirty
				GlobalCore.MainForm?.SetChangeFlag();

				// Update the status
				_ParentForm.UpdateStatus();
			}
		}

		#region Fields

		/// <summary>
		/// These delegates let the worker thread call the combo helpers back on the control's own
		/// thread through Invoke.
		/// </summary>
		private delegate void ClearFieldCombosDelegate();
		private delegate void AddFieldCombosDelegate(string strItem);
		private delegate void FinishFieldCombosDelegate();

		private void FillFieldLists()
		{
			// Disable the button
			btnRefreshFields.Enabled = false;

			// Queue the work
			ThreadPool.QueueUserWorkItem(FillFieldListsWorker);
		}

		/// <summary>
		/// Runs on a pool thread and does work only for database download. The connection string
		/// starts as the program's DatabaseName and may be replaced by the INI entries
		/// MasterConnection and then Download before it is decrypted. An empty result leaves only
		/// the blank item in the list.
		/// </summary>
		private void FillFieldListsWorker(object oParam)
		{
			try
			{
				if (GlobalCore.Program.DownloadType.DesignValue == EvneNex.ITGlobalEnums.DownloadType.Database)
				{
					Cursor.Current = Cursors.WaitCursor;

					ClearFieldCombos();
					// The blank first item allows the database field to be cleared.
					AddFieldCombos("");

					var sConnection = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
					sConnection = OverrideINI.GetOverrideINIParameter("Program", "Download", sConnection, GlobalCore.Program.sProgramFullPath);
					sConnection = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, sConnection);

					if (sConnection.Length > 0)
					{
						using (ITConnection conDatabase = new ITConnection(sConnection))
						{
							conDatabase.Open();
							// The "Columns" schema restriction array filters on its third slot,
							// the table name, so only that table's columns are returned.
							string[] restrictions = { null, null, GlobalCore.Program.TableName.DesignValue, null };
							DataTable columns = conDatabase.GetSchema("Columns", restrictions);
							foreach (DataRow column in columns.Rows)
							{
								AddFieldCombos(GlobalHelpers.SafeString(column["column_name"]));
							}
						}
					}

					Cursor.Current = Cursors.Default;
				}
			}
			catch
			{
				// Any failure is swallowed; FinishFieldCombos still runs so the refresh button is
				// enabled again.
				Cursor.Current = Cursors.Default;
			}

			FinishFieldCombos();
		}

		private void ClearFieldCombos()
		{
			// When called from the worker, Invoke blocks until this same method has run again on
			// the UI thread.
			if (InvokeRequired)
			{
				Invoke(new ClearFieldCombosDelegate(ClearFieldCombos));
			}
			else
			{
				cbFieldHeader.Properties.Items.Clear();
			}
		}

		private void AddFieldCombos(string strItem)
		{
			if (InvokeRequired)
			{
				Invoke(new AddFieldCombosDelegate(AddFieldCombos), strItem);
			}
			else
			{
				cbFieldHeader.Properties.Items.Add(strItem);
			}
		}

		private void FinishFieldCombos()
		{
			// Skips the call once the panel is disposed or disposing, because the worker can
			// finish after the panel has closed.
			if (!IsDisposed && !Disposing)
			{
				if (InvokeRequired)
				{
					Invoke(new FinishFieldCombosDelegate(FinishFieldCombos));
				}
				else
				{
					btnRefreshFields.Enabled = true;
				}
			}
		}

		private void btnRefreshFields_Click(object sender, EventArgs e)
		{
			FillFieldLists();
		}

		/// <summary>
		/// Used when the text file has a header row; the typed header name is stored in the same
		/// DBField property that the database combo uses.
		/// </summary>
		private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
			{
				return;
			}

			if (_Element is ITInputRadiobutton radio)
			{
				// Record undo
				GlobalCore.MainForm?.RecordUndoProperty(radio.DBField, radio.DBField.DesignValue, tbFieldHeader.Text);

				// Update the element
				radio.DBField.DesignValue = tbFieldHeader.Text;

				// Set file dirty
				GlobalCore.MainForm?.SetChangeFlag();
			}
		}

		private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
			{
				return;
			}

			// Writes the chosen column name and marks the file changed, without recording an undo
			// entry.
			if (_Element is ITInputRadiobutton radio)
			{
				radio.DBField.DesignValue = cbFieldHeader.Text;

				GlobalCore.MainForm?.SetChangeFlag();
			}
		}

		private void chkTabstop_CheckedChanged(object sender, EventArgs e)
		{
			if (_bFormLoading)
			{
				return;
			}

			// Same pattern as the other checkboxes: record undo, assign, then mark the file
			// changed.
			if (_Element is ITInputRadiobutton radio)
			{
				// Record undo
				GlobalCore.MainForm?.RecordUndoProperty(radio.TabStop, radio.TabStop.DesignValue, chkTabstop.Checked);

				// Update the element
				radio.TabStop.DesignValue = chkTabstop.Checked;

				// Set file dirty
				GlobalCore.MainForm?.SetChangeFlag();
			}
		}

		private void fnTabstop_Click(object sender, EventArgs e)
		{
			// Opens the script editor on the TabStop property, as fnHidden and fnDisabled do for
			// theirs.
			if (_Element is ITInputRadiobutton radio)
			{
				GlobalCore.MainForm?.AddScriptEditorForm(radio.TabStop, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
			}
		}

		#endregion
	}
}
