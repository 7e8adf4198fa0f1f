/*
 * Shows and edits the design-time properties of an input listbox element in a tabbed panel. On
 * Load the control hands the element, parent form and shared tooltip controller to one child
 * editor per tab, copies the element's values into its own controls through UpdateStatus, and
 * starts a background read of database column names. While `_bFormLoading` is set, the change
 * handlers return at once; afterwards most of them record an undo step, write the property's
 * DesignValue and set the main form's change flag. The column list is filled on a thread-pool
 * thread whose combo updates are marshalled back to the UI thread, and the refresh button stays
 * disabled until that work ends.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DevExpress.XtraBars;

using NorsaTec;

namespace ValsaRio.ucPromptLayout.InputListbox {
	/// <summary>
	/// Relies on the base class for the shared fields `_Element`, `_ParentForm`, `_Layout` and
	/// `_bFormLoading`. Every handler casts `_Element` to ITInputListbox and does nothing when the
	/// cast fails.
	/// </summary>
	public class ucInputListboxProperties : ValsaRio.ucPromptLayout.ucPromptPropertiesBase {
		#region Designer fields
		/// <summary>
		/// Owns ilFunction and tooltipCtrl, and is disposed in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.XtraScrollableControl xtraScrollableControlListbox;
		private DevExpress.XtraTab.XtraTabControl xtraTabControl;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageBasic;
		private DevExpress.XtraTab.XtraTabPage xtraTabPagePosition;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		/// <summary>
		/// The script buttons fnDisabled, fnHidden, fnAllowBlank and fnTabstop get their icon index
		/// from GlobalCore.GetFunctionButtonImageIndex for the matching property each time
		/// UpdateStatus runs.
		/// </summary>
		private PropertyScriptToolTipButton fnDisabled;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.CheckEdit chkDisabled;
		private PropertyScriptToolTipButton fnHidden;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.CheckEdit chkHidden;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.SimpleButton btnChangePromptName;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.TextEdit tbElementName;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageInput;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageData;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageFont;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageAppearance;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageAction;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private PropertyScriptToolTipButton fnAllowBlank;
		private DevExpress.XtraEditors.CheckEdit chkAllowBlank;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.SpinEdit spinResponseLength;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.CheckEdit chkDoNotFillUntilRefresh;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.CheckEdit chkDoNotStore;
		/// <summary>
		/// Holds the two icons that all four script buttons share.
		/// </summary>
		private System.Windows.Forms.ImageList ilFunction;
		/// <summary>
		/// Passed to every child editor's Initialize, so one controller and its BeforeShow handler
		/// serve the whole panel.
		/// </summary>
		private DevExpress.Utils.ToolTipController tooltipCtrl;
		private ucElementPosition ucElementPosition;
		private ucElementFont ucElementFont;
		private ucInputListboxInput ucInputListboxInput;
		private ucInputListboxData ucInputListboxData;
		private ucInputListboxAppearance ucInputListboxAppearance;
		private ucInputListboxAction ucInputListboxAction;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageFilters;
		private ucInputListboxFilters ucInputListboxFilters;
		private DevExpress.XtraEditors.SimpleButton btnRefreshFields;
		/// <summary>
		/// tbFieldHeader and cbFieldHeader sit at the same position. UpdateStatus shows at most one
		/// of them, and both write Element.DBField.
		/// </summary>
		private DevExpress.XtraEditors.TextEdit tbFieldHeader;
		private DevExpress.XtraEditors.ComboBoxEdit cbFieldHeader;
		private DevExpress.XtraEditors.LabelControl lbFieldHeader;
		private DevExpress.XtraTab.XtraTabPage xtraTabPageBarcodes;
		private ucElementCustomSymbology ucElementCustomSymbology;
		private PropertyScriptToolTipButton fnTabstop;
		private DevExpress.XtraEditors.LabelControl labelControl20;
		private DevExpress.XtraEditors.CheckEdit chkTabstop;
		#endregion

		#region Constructor
		/// <summary>
		/// The base constructor receives the element, prompt and parent form before the designer
		/// controls are built.
		/// </summary>
		public ucInputListboxProperties(EvneNex.Elements.ITElement Element, EvneNex.Prompts.ITPrompt Prompt, ValsaRio.frmPromptLayout ParentForm) : 
			base(Element, Prompt, ParentForm) { 
			InitializeComponent();

			// Copies the designer size (468x369) as the minimum scroll size, so scrollbars appear
			// once the host makes the panel smaller than that.
			this.xtraScrollableControlListbox.AutoScrollMinSize = this.xtraScrollableControlListbox.Size;
		}
		#endregion

		#region The UI's Load and Update process
		private void ucInputListboxProperties_Load(System.Object sender, System.EventArgs e) {
			try {
				// Without this flag, filling the check boxes and spin edit below would fire their
				// change handlers, which would record undo steps and mark the program changed.
				_bFormLoading = true;

				EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
				if (Element != null) {
					// Hands each script button the element property it stands for.
					this.fnAllowBlank.SetProperty(Element.AllowBlank);
					this.fnDisabled.SetProperty(Element.ElementDisabled);
					this.fnHidden.SetProperty(Element.ElementHidden);
					this.fnTabstop.SetProperty(Element.TabStop);
				}

				// Every child editor receives the same element, form and tooltip controller,
				// except the symbology editor, which receives only the element's SymbologyConfig.
				this.ucElementPosition.Initialize(_Element, _ParentForm, this.tooltipCtrl);
				this.ucElementFont.Initialize(_Element, _ParentForm, this.tooltipCtrl);
				this.ucInputListboxInput.Initialize(_Element, _ParentForm, this.tooltipCtrl);
                this.ucElementCustomSymbology.Initialize(Element.SymbologyConfig, _ParentForm, this.tooltipCtrl);
				this.ucInputListboxData.Initialize(_Element, _ParentForm, this.tooltipCtrl);
				this.ucInputListboxFilters.Initialize(_Element, _ParentForm, this.tooltipCtrl);
				this.ucInputListboxAppearance.Initialize(_Element, _ParentForm, this.tooltipCtrl);
				this.ucInputListboxAction.Initialize(_Element, _ParentForm, this.tooltipCtrl);

				// Runs before FillFieldLists, so DBField is already in the combo text when the
				// worker rebuilds the item list.
				this.UpdateStatus();

				FillFieldLists();

				// The flag is cleared only here. An exception earlier in Load is logged and leaves
				// the flag set, so the change handlers keep returning early.
				_bFormLoading = false;
			}
			catch(Exception ex) {
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Rereads every value from the element and pushes it into this panel and its child
		/// editors. It does not raise `_bFormLoading` itself, so outside Load any control whose
		/// value changes fires its handler, which writes that same value back and sets the change
		/// flag.
		/// </summary>
		public override void UpdateStatus() {
			try {
				EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
				if (Element != null) {
					this.tbElementName.Text = Element.ElementName.DesignValue;

					// Field header choice: a Database download shows the column combo and the
					// refresh button. A TextFile download with CommaDelimitedWithHeader shows a
					// free text box. Any other text file format hides all four controls. A
					// download type that is neither leaves their visibility as it was.
					if (GlobalCore.Program.DownloadType.DesignValue == EvneNex.ITGlobalEnums.DownloadType.Database) {
						this.lbFieldHeader.Text = Properties.Resources.ConfigureReceive_DatabaseField;
						this.lbFieldHeader.Visible = true;
						this.cbFieldHeader.Visible = true;
						this.tbFieldHeader.Visible = false;
						this.btnRefreshFields.Visible = true;

						this.cbFieldHeader.Text = Element.DBField.DesignValue;
					}
					else if (GlobalCore.Program.DownloadType.DesignValue == EvneNex.ITGlobalEnums.DownloadType.TextFile) {
						if (GlobalCore.Program.TextFileFormat.DesignValue == EvneNex.ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader) {
							this.lbFieldHeader.Text = Properties.Resources.ConfigureReceive_FieldHeader;
							this.lbFieldHeader.Visible = true;
							this.cbFieldHeader.Visible = false;
							this.tbFieldHeader.Visible = true;
							this.btnRefreshFields.Visible = false;

							this.tbFieldHeader.Text = Element.DBField.DesignValue;
						}
						else {
							this.lbFieldHeader.Visible = false;
							this.cbFieldHeader.Visible = false;
							this.tbFieldHeader.Visible = false;
							this.btnRefreshFields.Visible = false;
						}
					}

					// Refreshes the icon on each script button from its property.
					this.fnAllowBlank.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.AllowBlank);
					this.fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.ElementDisabled);
					this.fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.ElementHidden);
					this.fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(Element.TabStop);

					// The spin edit accepts whole numbers from 0 to 999, so ResponseLen is shown
					// within that range.
					this.spinResponseLength.Value = Element.ResponseLen.DesignValue;			
					this.chkAllowBlank.Checked = Element.AllowBlank.DesignValue;
					this.chkHidden.Checked = Element.ElementHidden.DesignValue;
					this.chkDisabled.Checked = Element.ElementDisabled.DesignValue;
					this.chkTabstop.Checked = Element.TabStop.DesignValue;
					this.chkDoNotStore.Checked = Element.DoNotStore.DesignValue;
					this.chkDoNotFillUntilRefresh.Checked = Element.DoNotFillUntilRefresh.DesignValue;
	
					// The Filters tab is hidden only for the Static and SQLQuery data sources. For
					// example, a Static source sets PageVisible to false, and any other source
					// shows the tab.
					bool showFiltersTab = true;
					if (Element.DataSource.DesignValue == EvneNex.Elements.ITInput.DataSources.Static || 
						Element.DataSource.DesignValue == EvneNex.Elements.ITInput.DataSources.SQLQuery) {
						showFiltersTab = false;
					}
					this.xtraTabPageFilters.PageVisible = showFiltersTab;
				}

				// The data, filters, appearance, action, input and symbology editors refresh
				// through UpdateStatus. Position and font refresh through SelectedLayoutChanged,
				// because they read the current layout.
				this.ucInputListboxData.UpdateStatus();
				this.ucInputListboxFilters.UpdateStatus();
				this.ucInputListboxAppearance.UpdateStatus();
				this.ucInputListboxAction.UpdateStatus();
				this.ucInputListboxInput.UpdateStatus();
                this.ucElementCustomSymbology.UpdateStatus();
				this.ucElementPosition.SelectedLayoutChanged();
				this.ucElementFont.SelectedLayoutChanged();

				// With bReadOnly false, all eight editing controls listed below are enabled. This
				// one value switches all of them together.
				bool bReadOnly = false;
				this.btnChangePromptName.Enabled = !bReadOnly;
				this.spinResponseLength.Enabled = !bReadOnly;
				this.chkAllowBlank.Enabled = !bReadOnly;
				this.chkHidden.Enabled = !bReadOnly;
				this.chkDisabled.Enabled = !bReadOnly;
				this.chkTabstop.Enabled = !bReadOnly;
				this.chkDoNotStore.Enabled = !bReadOnly;
				this.chkDoNotFillUntilRefresh.Enabled = !bReadOnly;
			}
			catch(Exception ex) {
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}

		/// <summary>
		/// Fetches the layout now selected on the parent form into `_Layout`, then lets the
		/// position and font editors re-read their layout-dependent values.
		/// </summary>
		public override void SelectedLayoutChanged() {
			if (_ParentForm != null) {
				_Layout = _ParentForm.GetCurrentlySelectedLayout(); 
				if (_Layout != null) {
				}
			}

			this.ucElementPosition.SelectedLayoutChanged();
			this.ucElementFont.SelectedLayoutChanged();
		}

		/// <summary>
		/// Only the position editor is told to re-read the layout here. The font editor is left as
		/// it was.
		/// </summary>
		public override void SignalLayoutRefresh() {
			this.ucElementPosition.SelectedLayoutChanged();
		}

		/// <summary>
		/// Returns the caption of the selected tab, or "" when no tab is selected or reading it
		/// fails. SetCurrentlySelectedTab takes that caption back to restore the same tab.
		/// </summary>
		public override string GetCurrentlySelectedTab() {
			string strCurrentTab = "";
			try {
				if (xtraTabControl.SelectedTabPage != null) {
					strCurrentTab = xtraTabControl.SelectedTabPage.Text;
				}
			}
			catch(Exception ex) {
				NorsaTec.ErrorLogging.LogException(ex);
			}	
			return strCurrentTab;
		}

		/// <summary>
		/// Matches captions case-insensitively, so "filters" selects the "Filters" page. A name
		/// that matches no page leaves the selection unchanged.
		/// </summary>
		public override void SetCurrentlySelectedTab(string strTabName) {
			try {
				foreach (DevExpress.XtraTab.XtraTabPage TabPage in xtraTabControl.TabPages) {
					if (string.Compare(TabPage.Text, strTabName, true) == 0) {
						xtraTabControl.SelectedTabPage = TabPage;
						break;
					}
				}
			}
			catch(Exception ex) {
				NorsaTec.ErrorLogging.LogException(ex);
			}
		}
		#endregion

		#region Tooltip Logic
		/// <summary>
		/// Only the script buttons are handled here. A button with no tooltip suppresses the popup,
		/// and other controls, such as the rename button with its plain ToolTip text, keep their
		/// default behaviour.
		/// </summary>
		private void tooltipCtrl_BeforeShow(object sender, DevExpress.Utils.ToolTipControllerShowEventArgs e) {
			PropertyScriptToolTipButton button = e.SelectedObject as PropertyScriptToolTipButton;
			if (button != null) {
				DevExpress.Utils.SuperToolTip tip = button.GetToolTip();
				if (tip == null) {
					e.Show = false;
				}
				else {
					e.SuperTip = tip;
				}
			}
		}
		#endregion

		#region Logic for Input Listbox Element Name
		/// <summary>
		/// The name text box is read-only, so this dialog is the only way to rename the element
		/// here. The box and the change flag are refreshed only when the dialog returns OK.
		/// </summary>
		private void btnChangePromptName_Click(object sender, EventArgs e) {
			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				frmRenameElement frmRenameElement = new frmRenameElement(Element);
				if (frmRenameElement.ShowDialog() == System.Windows.Forms.DialogResult.OK) {
					tbElementName.Text = Element.ElementName.DesignValue;
					if (GlobalCore.MainForm != null) {
						GlobalCore.MainForm.SetChangeFlag();
					}
				}
			}
		}
		#endregion

		#region Logic for ResponseLength / AllowBlank / Hidden / Disabled / DoNotStore / DoNotFillUntilRefresh
		/// <summary>
		/// The undo step is recorded before the assignment, because only then does
		/// ResponseLen.DesignValue still hold the old value. The checkbox handlers below follow the
		/// same order. The spin value is a decimal and is cast to int, which is exact because
		/// whole-number entry is enforced.
		/// </summary>
		private void spinResponseLength_EditValueChanged(object sender, EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(Element.ResponseLen, Element.ResponseLen.DesignValue, (int)spinResponseLength.Value);
				}

				Element.ResponseLen.DesignValue = (int)this.spinResponseLength.Value;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// AllowBlank follows the same order: undo with the old value, then the assignment, then
		/// the change flag.
		/// </summary>
		private void chkAllowBlank_CheckedChanged(object sender, System.EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(Element.AllowBlank, Element.AllowBlank.DesignValue, this.chkAllowBlank.Checked);
				}

				Element.AllowBlank.DesignValue = this.chkAllowBlank.Checked;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// Opens the main form's script editor on the AllowBlank property. Script buttons are not
		/// blocked by `_bFormLoading`, because they are clicked only by the user.
		/// </summary>
		private void fnAllowBlank_Click(object sender, System.EventArgs e) {
			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.AddScriptEditorForm(Element.AllowBlank, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}

		/// <summary>
		/// Hidden follows the same undo, assign and flag order.
		/// </summary>
		private void chkHidden_CheckedChanged(object sender, System.EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(Element.ElementHidden, Element.ElementHidden.DesignValue, this.chkHidden.Checked);
				}

				Element.ElementHidden.DesignValue = this.chkHidden.Checked;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// Opens the script editor on ElementHidden.
		/// </summary>
		private void fnHidden_Click(object sender, System.EventArgs e) {
			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.AddScriptEditorForm(Element.ElementHidden, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}

		/// <summary>
		/// Disabled follows the same undo, assign and flag order.
		/// </summary>
		private void chkDisabled_CheckedChanged(object sender, System.EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(Element.ElementDisabled, Element.ElementDisabled.DesignValue, this.chkDisabled.Checked);
				}

				Element.ElementDisabled.DesignValue = this.chkDisabled.Checked;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// Opens the script editor on ElementDisabled.
		/// </summary>
		private void fnDisabled_Click(object sender, System.EventArgs e) {
			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.AddScriptEditorForm(Element.ElementDisabled, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}
				
		/// <summary>
		/// DoNotStore follows the same undo, assign and flag order.
		/// </summary>
		private void chkDoNotStore_CheckedChanged(object sender, System.EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(Element.DoNotStore, Element.DoNotStore.DesignValue, this.chkDoNotStore.Checked);
				}

				Element.DoNotStore.DesignValue = this.chkDoNotStore.Checked;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// DoNotFillUntilRefresh follows the same undo, assign and flag order.
		/// </summary>
		private void chkDoNotFillUntilRefresh_CheckedChanged(object sender, System.EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(Element.DoNotFillUntilRefresh, Element.DoNotFillUntilRefresh.DesignValue, this.chkDoNotFillUntilRefresh.Checked);
				}

				Element.DoNotFillUntilRefresh.DesignValue = this.chkDoNotFillUntilRefresh.Checked;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}
		#endregion

		#region Get the list of fields from the specified database table
		/// <summary>
		/// Disabling the button before queueing means no second refresh can be started until
		/// FinishFieldCombos re-enables it at the end of the worker.
		/// </summary>
		private void FillFieldLists() {
			this.btnRefreshFields.Enabled = false;
			System.Threading.ThreadPool.QueueUserWorkItem(FillFieldListsWorker);
		}

		/// <summary>
		/// Runs on a thread-pool thread, so every combo change goes through the Invoke helpers
		/// below. For any download type other than Database, it only re-enables the refresh button.
		/// </summary>
		private void FillFieldListsWorker(object oParam) {
			try {
				if (GlobalCore.Program.DownloadType.DesignValue == EvneNex.ITGlobalEnums.DownloadType.Database) {
					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

					// After the list is cleared, an empty entry is added first, so a blank choice
					// sits at the top even when no columns are read.
					ClearFieldCombos();
					AddFieldCombos("");

					// Builds the connection string in three steps: it starts from the program's
					// DatabaseName, passes that as the fallback to the MasterConnection lookup,
					// then passes the result as the fallback to the Download lookup, and finally
					// decodes it. If neither lookup supplies a value, the database name is
					// decoded.
					string sConnection = ZalnoLor.OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
					sConnection = ZalnoLor.OverrideINI.GetOverrideINIParameter("Program", "Download", sConnection, GlobalCore.Program.sProgramFullPath);
					sConnection = ZalnoLor.ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, sConnection);

					// An empty decoded string skips the database read, leaving the combo with only
					// the blank entry.
					if (sConnection.Length > 0) {
						using (ZalnoLor.DataCore.ITConnection Connection = new ZalnoLor.DataCore.ITConnection(sConnection)) {
							Connection.Open();

							// Only the third restriction is set, to the program's table name, so
							// GetSchema returns the columns of that table. The null slots do not
							// restrict the result.
							var Restriction = new string[4] { null, null, GlobalCore.Program.TableName.DesignValue, null };
							DataTable ColumnTable = Connection.GetSchema("Columns", Restriction);
							foreach (DataRow Row in ColumnTable.Rows) {
								// Each column name is added with its own synchronous Invoke, in
								// the order of the schema rows.
								AddFieldCombos(NorsaTec.GlobalHelpers.SafeString(Row["column_name"]));
							}
						}
					}

					System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
				}
			}
			catch {
				System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
			}

			// Always reached, so the refresh button gets reenabled
			FinishFieldCombos();
		}

		/// <summary>
		/// The three helpers share one pattern: off the UI thread they re-invoke themselves through
		/// Invoke, which waits for the UI thread, and then return.
		/// </summary>
		private delegate void ClearFieldCombosDelegate();
		private void ClearFieldCombos() {
			if (this.InvokeRequired) {
				this.Invoke(new ClearFieldCombosDelegate(ClearFieldCombos));
				return;
			}

			cbFieldHeader.Properties.Items.Clear();
		}

		private delegate void AddFieldCombosDelegate(string strItem);
		private void AddFieldCombos(string strItem) {
			if (this.InvokeRequired) {
				this.Invoke(new AddFieldCombosDelegate(AddFieldCombos), strItem);
				return;
			}

			cbFieldHeader.Properties.Items.Add(strItem);
		}

		private delegate void FinishFieldCombosDelegate();
		private void FinishFieldCombos() {
			// Checked before Invoke, because the worker can finish after the panel has been
			// disposed, and Invoke on a disposed control throws.
			if (this.IsDisposed || this.Disposing) {
				// Nothing to do in this case
				return;
			}
			if (this.InvokeRequired) {
				this.Invoke(new FinishFieldCombosDelegate(FinishFieldCombos));
				return;
			}

			this.btnRefreshFields.Enabled = true;
		}
		#endregion

		#region Event hooks for the Database Field and Field Header events
		/// <summary>
		/// Rebuilds the column list, with the same button lock as during Load.
		/// </summary>
		private void btnRefreshFields_Click(System.Object sender, System.EventArgs e) {
			FillFieldLists();
		}

		/// <summary>
		/// Used for CommaDelimitedWithHeader text files. It records undo before DBField is
		/// overwritten, as the checkbox handlers do.
		/// </summary>
		private void tbFieldHeader_EditValueChanged(object sender, EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(Element.DBField, Element.DBField.DesignValue, this.tbFieldHeader.Text);
				}

				Element.DBField.DesignValue = this.tbFieldHeader.Text;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// The combo's text editor is disabled, so DBField can only take one of the listed column
		/// names or the blank entry.
		/// </summary>
		private void cbFieldHeader_EditValueChanged(object sender, EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				Element.DBField.DesignValue = this.cbFieldHeader.Text;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}
		#endregion

		#region Logic for Input Listbox Button Tabstop
		/// <summary>
		/// TabStop follows the same undo, assign and flag order.
		/// </summary>
		private void chkTabstop_CheckedChanged(object sender, System.EventArgs e) {
			if (_bFormLoading) { return; }

			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.RecordUndoProperty(Element.TabStop, Element.TabStop.DesignValue, this.chkTabstop.Checked);
				}

				Element.TabStop.DesignValue = this.chkTabstop.Checked;
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.SetChangeFlag();
				}
			}
		}

		/// <summary>
		/// Opens the script editor on the TabStop property.
		/// </summary>
		private void fnTabstop_Click(object sender, System.EventArgs e) {
			EvneNex.Elements.ITInputListbox Element = _Element as EvneNex.Elements.ITInputListbox;
			if (Element != null) {
				if (GlobalCore.MainForm != null) {
					GlobalCore.MainForm.AddScriptEditorForm(Element.TabStop, EvneNex.ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
				}
			}
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Disposes the container that owns the image list and the tooltip controller, then lets
		/// the base class dispose the control tree.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The order in the tab AddRange call is the order the tabs appear in, and Basic is
		/// selected first. The field header text box and combo are placed at the same location, so
		/// their visibility decides which one the user sees.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ucInputListboxProperties));
			this.xtraScrollableControlListbox = new DevExpress.XtraEditors.XtraScrollableControl();
			this.xtraTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.xtraTabPageBasic = new DevExpress.XtraTab.XtraTabPage();
			this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
			this.fnAllowBlank = new PropertyScriptToolTipButton();
			this.ilFunction = new System.Windows.Forms.ImageList(this.components);
			this.chkAllowBlank = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
			this.spinResponseLength = new DevExpress.XtraEditors.SpinEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
			this.fnTabstop = new PropertyScriptToolTipButton();
			this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
			this.chkTabstop = new DevExpress.XtraEditors.CheckEdit();
			this.btnRefreshFields = new DevExpress.XtraEditors.SimpleButton();
			this.tbFieldHeader = new DevExpress.XtraEditors.TextEdit();
			this.cbFieldHeader = new DevExpress.XtraEditors.ComboBoxEdit();
			this.lbFieldHeader = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.chkDoNotFillUntilRefresh = new DevExpress.XtraEditors.CheckEdit();
			this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
			this.chkDoNotStore = new DevExpress.XtraEditors.CheckEdit();
			this.fnDisabled = new PropertyScriptToolTipButton();
			this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
			this.chkDisabled = new DevExpress.XtraEditors.CheckEdit();
			this.fnHidden = new PropertyScriptToolTipButton();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.chkHidden = new DevExpress.XtraEditors.CheckEdit();
			this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
			this.btnChangePromptName = new DevExpress.XtraEditors.SimpleButton();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.tbElementName = new DevExpress.XtraEditors.TextEdit();
			this.xtraTabPagePosition = new DevExpress.XtraTab.XtraTabPage();
			this.ucElementPosition = new ucElementPosition();
			this.xtraTabPageInput = new DevExpress.XtraTab.XtraTabPage();
			this.ucInputListboxInput = new ucInputListboxInput();
			this.xtraTabPageBarcodes = new DevExpress.XtraTab.XtraTabPage();
			this.ucElementCustomSymbology = new ucElementCustomSymbology();
			this.xtraTabPageData = new DevExpress.XtraTab.XtraTabPage();
			this.ucInputListboxData = new ucInputListboxData();
			this.xtraTabPageFilters = new DevExpress.XtraTab.XtraTabPage();
			this.ucInputListboxFilters = new ucInputListboxFilters();
			this.xtraTabPageFont = new DevExpress.XtraTab.XtraTabPage();
			this.ucElementFont = new ucElementFont();
			this.xtraTabPageAppearance = new DevExpress.XtraTab.XtraTabPage();
			this.ucInputListboxAppearance = new ucInputListboxAppearance();
			this.xtraTabPageAction = new DevExpress.XtraTab.XtraTabPage();
			this.ucInputListboxAction = new ucInputListboxAction();
			this.tooltipCtrl = new DevExpress.Utils.ToolTipController(this.components);
			this.xtraScrollableControlListbox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).BeginInit();
			this.xtraTabControl.SuspendLayout();
			this.xtraTabPageBasic.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
			this.groupControl3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
			this.groupControl2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoNotFillUntilRefresh.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
			this.groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).BeginInit();
			this.xtraTabPagePosition.SuspendLayout();
			this.xtraTabPageInput.SuspendLayout();
			this.xtraTabPageBarcodes.SuspendLayout();
			this.xtraTabPageData.SuspendLayout();
			this.xtraTabPageFilters.SuspendLayout();
			this.xtraTabPageFont.SuspendLayout();
			this.xtraTabPageAppearance.SuspendLayout();
			this.xtraTabPageAction.SuspendLayout();
			this.SuspendLayout();
			// 
			// xtraScrollableControlListbox
			// 
			this.xtraScrollableControlListbox.Controls.Add(this.xtraTabControl);
			this.xtraScrollableControlListbox.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraScrollableControlListbox.Location = new System.Drawing.Point(0, 0);
			this.xtraScrollableControlListbox.Name = "xtraScrollableControlListbox";
			this.xtraScrollableControlListbox.Size = new System.Drawing.Size(468, 369);
			this.xtraScrollableControlListbox.TabIndex = 0;
			// 
			// xtraTabControl
			// 
			this.xtraTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.xtraTabControl.Location = new System.Drawing.Point(0, 0);
			this.xtraTabControl.Name = "xtraTabControl";
			this.xtraTabControl.SelectedTabPage = this.xtraTabPageBasic;
			this.xtraTabControl.Size = new System.Drawing.Size(468, 369);
			this.xtraTabControl.TabIndex = 0;
			this.xtraTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
				this.xtraTabPageBasic,
				this.xtraTabPagePosition,
				this.xtraTabPageInput,
				this.xtraTabPageBarcodes,
				this.xtraTabPageData,
				this.xtraTabPageFilters,
				this.xtraTabPageFont,
				this.xtraTabPageAppearance,
				this.xtraTabPageAction});
			// 
			// xtraTabPageBasic
			// 
			this.xtraTabPageBasic.Controls.Add(this.groupControl3);
			this.xtraTabPageBasic.Controls.Add(this.groupControl2);
			this.xtraTabPageBasic.Controls.Add(this.groupControl1);
			this.xtraTabPageBasic.Name = "xtraTabPageBasic";
			this.xtraTabPageBasic.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPageBasic.Text = "Basic";
			// 
			// groupControl3
			// 
			this.groupControl3.Controls.Add(this.fnAllowBlank);
			this.groupControl3.Controls.Add(this.chkAllowBlank);
			this.groupControl3.Controls.Add(this.labelControl6);
			this.groupControl3.Controls.Add(this.spinResponseLength);
			this.groupControl3.Controls.Add(this.labelControl2);
			this.groupControl3.Location = new System.Drawing.Point(3, 65);
			this.groupControl3.Name = "groupControl3";
			this.groupControl3.Size = new System.Drawing.Size(369, 89);
			this.groupControl3.TabIndex = 8;
			this.groupControl3.Text = "Response";
			// 
			// fnAllowBlank
			// 
			this.fnAllowBlank.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.fnAllowBlank.ImageIndex = 0;
			this.fnAllowBlank.ImageList = this.ilFunction;
			this.fnAllowBlank.Location = new System.Drawing.Point(340, 55);
			this.fnAllowBlank.Name = "fnAllowBlank";
			this.fnAllowBlank.Size = new System.Drawing.Size(22, 20);
			this.fnAllowBlank.TabIndex = 32;
			this.fnAllowBlank.TabStop = false;
			this.fnAllowBlank.Click += new System.EventHandler(this.fnAllowBlank_Click);
			// 
			// ilFunction
			// 
			this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
			this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
			this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
			this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
			// 
			// chkAllowBlank
			// 
			this.chkAllowBlank.Location = new System.Drawing.Point(131, 56);
			this.chkAllowBlank.Name = "chkAllowBlank";
			this.chkAllowBlank.Properties.Caption = "";
			this.chkAllowBlank.Size = new System.Drawing.Size(20, 19);
			this.chkAllowBlank.TabIndex = 31;
			this.chkAllowBlank.CheckedChanged += new System.EventHandler(this.chkAllowBlank_CheckedChanged);
			// 
			// labelControl6
			// 
			this.labelControl6.Location = new System.Drawing.Point(15, 58);
			this.labelControl6.Name = "labelControl6";
			this.labelControl6.Size = new System.Drawing.Size(57, 13);
			this.labelControl6.TabIndex = 30;
			this.labelControl6.Text = "Allow Blank:";
			// 
			// spinResponseLength
			// 
			this.spinResponseLength.EditValue = new decimal(new int[] {
				0,
				0,
				0,
				0});
			this.spinResponseLength.Location = new System.Drawing.Point(133, 30);
			this.spinResponseLength.Name = "spinResponseLength";
			this.spinResponseLength.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.spinResponseLength.Properties.IsFloatValue = false;
			this.spinResponseLength.Properties.Mask.EditMask = "N00";
			this.spinResponseLength.Properties.MaxValue = new decimal(new int[] {
				999,
				0,
				0,
				0});
			this.spinResponseLength.Size = new System.Drawing.Size(54, 20);
			this.spinResponseLength.TabIndex = 26;
			this.spinResponseLength.EditValueChanged += new System.EventHandler(this.spinResponseLength_EditValueChanged);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(15, 33);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(87, 13);
			this.labelControl2.TabIndex = 24;
			this.labelControl2.Text = "Response Length:";
			// 
			// groupControl2
			// 
			this.groupControl2.Controls.Add(this.fnTabstop);
			this.groupControl2.Controls.Add(this.labelControl20);
			this.groupControl2.Controls.Add(this.chkTabstop);
			this.groupControl2.Controls.Add(this.btnRefreshFields);
			this.groupControl2.Controls.Add(this.tbFieldHeader);
			this.groupControl2.Controls.Add(this.cbFieldHeader);
			this.groupControl2.Controls.Add(this.lbFieldHeader);
			this.groupControl2.Controls.Add(this.labelControl3);
			this.groupControl2.Controls.Add(this.chkDoNotFillUntilRefresh);
			this.groupControl2.Controls.Add(this.labelControl7);
			this.groupControl2.Controls.Add(this.chkDoNotStore);
			this.groupControl2.Controls.Add(this.fnDisabled);
			this.groupControl2.Controls.Add(this.labelControl5);
			this.groupControl2.Controls.Add(this.chkDisabled);
			this.groupControl2.Controls.Add(this.fnHidden);
			this.groupControl2.Controls.Add(this.labelControl4);
			this.groupControl2.Controls.Add(this.chkHidden);
			this.groupControl2.Location = new System.Drawing.Point(3, 160);
			this.groupControl2.Name = "groupControl2";
			this.groupControl2.Size = new System.Drawing.Size(369, 178);
			this.groupControl2.TabIndex = 6;
			this.groupControl2.Text = "Button Properties";
			// 
			// fnTabstop
			// 
			this.fnTabstop.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.fnTabstop.ImageIndex = 0;
			this.fnTabstop.ImageList = this.ilFunction;
			this.fnTabstop.Location = new System.Drawing.Point(342, 75);
			this.fnTabstop.Name = "fnTabstop";
			this.fnTabstop.Size = new System.Drawing.Size(22, 20);
			this.fnTabstop.TabIndex = 45;
			this.fnTabstop.TabStop = false;
			this.fnTabstop.Click += new System.EventHandler(this.fnTabstop_Click);
			// 
			// labelControl20
			// 
			this.labelControl20.Location = new System.Drawing.Point(15, 76);
			this.labelControl20.Name = "labelControl20";
			this.labelControl20.Size = new System.Drawing.Size(43, 13);
			this.labelControl20.TabIndex = 44;
			this.labelControl20.Text = "Tabstop:";
			// 
			// chkTabstop
			// 
			this.chkTabstop.Location = new System.Drawing.Point(131, 74);
			this.chkTabstop.Name = "chkTabstop";
			this.chkTabstop.Properties.Caption = "";
			this.chkTabstop.Size = new System.Drawing.Size(20, 19);
			this.chkTabstop.TabIndex = 43;
			this.chkTabstop.CheckedChanged += new System.EventHandler(this.chkTabstop_CheckedChanged);
			// 
			// btnRefreshFields
			// 
			this.btnRefreshFields.Image = global::ValsaRio.Properties.Resources.Refresh_16;
			this.btnRefreshFields.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
			this.btnRefreshFields.Location = new System.Drawing.Point(297, 149);
			this.btnRefreshFields.Name = "btnRefreshFields";
			this.btnRefreshFields.Size = new System.Drawing.Size(20, 20);
			this.btnRefreshFields.TabIndex = 42;
			this.btnRefreshFields.Click += new System.EventHandler(this.btnRefreshFields_Click);
			// 
			// tbFieldHeader
			// 
			this.tbFieldHeader.Location = new System.Drawing.Point(133, 149);
			this.tbFieldHeader.Name = "tbFieldHeader";
			this.tbFieldHeader.Size = new System.Drawing.Size(158, 20);
			this.tbFieldHeader.TabIndex = 41;
			this.tbFieldHeader.EditValueChanged += new System.EventHandler(this.tbFieldHeader_EditValueChanged);
			// 
			// cbFieldHeader
			// 
			this.cbFieldHeader.Location = new System.Drawing.Point(133, 149);
			this.cbFieldHeader.Name = "cbFieldHeader";
			this.cbFieldHeader.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.cbFieldHeader.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			this.cbFieldHeader.Size = new System.Drawing.Size(158, 20);
			this.cbFieldHeader.TabIndex = 40;
			this.cbFieldHeader.EditValueChanged += new System.EventHandler(this.cbFieldHeader_EditValueChanged);
			// 
			// lbFieldHeader
			// 
			this.lbFieldHeader.Location = new System.Drawing.Point(15, 152);
			this.lbFieldHeader.Name = "lbFieldHeader";
			this.lbFieldHeader.Size = new System.Drawing.Size(75, 13);
			this.lbFieldHeader.TabIndex = 39;
			this.lbFieldHeader.Text = "Database Field:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(15, 127);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(110, 13);
			this.labelControl3.TabIndex = 35;
			this.labelControl3.Text = "Do not fill until refresh:";
			// 
			// chkDoNotFillUntilRefresh
			// 
			this.chkDoNotFillUntilRefresh.Location = new System.Drawing.Point(131, 124);
			this.chkDoNotFillUntilRefresh.Name = "chkDoNotFillUntilRefresh";
			this.chkDoNotFillUntilRefresh.Properties.Caption = "";
			this.chkDoNotFillUntilRefresh.Size = new System.Drawing.Size(20, 19);
			this.chkDoNotFillUntilRefresh.TabIndex = 34;
			this.chkDoNotFillUntilRefresh.CheckedChanged += new System.EventHandler(this.chkDoNotFillUntilRefresh_CheckedChanged);
			// 
			// labelControl7
			// 
			this.labelControl7.Location = new System.Drawing.Point(15, 102);
			this.labelControl7.Name = "labelControl7";
			this.labelControl7.Size = new System.Drawing.Size(64, 13);
			this.labelControl7.TabIndex = 33;
			this.labelControl7.Text = "Do not store:";
			// 
			// chkDoNotStore
			// 
			this.chkDoNotStore.Location = new System.Drawing.Point(131, 99);
			this.chkDoNotStore.Name = "chkDoNotStore";
			this.chkDoNotStore.Properties.Caption = "";
			this.chkDoNotStore.Size = new System.Drawing.Size(20, 19);
			this.chkDoNotStore.TabIndex = 32;
			this.chkDoNotStore.CheckedChanged += new System.EventHandler(this.chkDoNotStore_CheckedChanged);
			// 
			// fnDisabled
			// 
			this.fnDisabled.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.fnDisabled.ImageIndex = 0;
			this.fnDisabled.ImageList = this.ilFunction;
			this.fnDisabled.Location = new System.Drawing.Point(342, 51);
			this.fnDisabled.Name = "fnDisabled";
			this.fnDisabled.Size = new System.Drawing.Size(22, 20);
			this.fnDisabled.TabIndex = 27;
			this.fnDisabled.TabStop = false;
			this.fnDisabled.Click += new System.EventHandler(this.fnDisabled_Click);
			// 
			// labelControl5
			// 
			this.labelControl5.Location = new System.Drawing.Point(15, 52);
			this.labelControl5.Name = "labelControl5";
			this.labelControl5.Size = new System.Drawing.Size(44, 13);
			this.labelControl5.TabIndex = 26;
			this.labelControl5.Text = "Disabled:";
			// 
			// chkDisabled
			// 
			this.chkDisabled.Location = new System.Drawing.Point(131, 49);
			this.chkDisabled.Name = "chkDisabled";
			this.chkDisabled.Properties.Caption = "";
			this.chkDisabled.Size = new System.Drawing.Size(20, 19);
			this.chkDisabled.TabIndex = 25;
			this.chkDisabled.CheckedChanged += new System.EventHandler(this.chkDisabled_CheckedChanged);
			// 
			// fnHidden
			// 
			this.fnHidden.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.fnHidden.ImageIndex = 0;
			this.fnHidden.ImageList = this.ilFunction;
			this.fnHidden.Location = new System.Drawing.Point(342, 26);
			this.fnHidden.Name = "fnHidden";
			this.fnHidden.Size = new System.Drawing.Size(22, 20);
			this.fnHidden.TabIndex = 24;
			this.fnHidden.TabStop = false;
			this.fnHidden.Click += new System.EventHandler(this.fnHidden_Click);
			// 
			// labelControl4
			// 
			this.labelControl4.Location = new System.Drawing.Point(15, 27);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(37, 13);
			this.labelControl4.TabIndex = 23;
			this.labelControl4.Text = "Hidden:";
			// 
			// chkHidden
			// 
			this.chkHidden.Location = new System.Drawing.Point(131, 24);
			this.chkHidden.Name = "chkHidden";
			this.chkHidden.Properties.Caption = "";
			this.chkHidden.Size = new System.Drawing.Size(20, 19);
			this.chkHidden.TabIndex = 22;
			this.chkHidden.CheckedChanged += new System.EventHandler(this.chkHidden_CheckedChanged);
			// 
			// groupControl1
			// 
			this.groupControl1.Controls.Add(this.btnChangePromptName);
			this.groupControl1.Controls.Add(this.labelControl1);
			this.groupControl1.Controls.Add(this.tbElementName);
			this.groupControl1.Location = new System.Drawing.Point(3, 3);
			this.groupControl1.Name = "groupControl1";
			this.groupControl1.Size = new System.Drawing.Size(369, 56);
			this.groupControl1.TabIndex = 5;
			this.groupControl1.Text = "Name";
			// 
			// btnChangePromptName
			// 
			this.btnChangePromptName.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.HotFlat;
			this.btnChangePromptName.Image = global::ValsaRio.Properties.Resources.Rename_16;
			this.btnChangePromptName.Location = new System.Drawing.Point(342, 28);
			this.btnChangePromptName.Name = "btnChangePromptName";
			this.btnChangePromptName.Size = new System.Drawing.Size(20, 16);
			this.btnChangePromptName.TabIndex = 2;
			this.btnChangePromptName.Text = ">";
			this.btnChangePromptName.ToolTip = "Click to rename the prompt";
			this.btnChangePromptName.Click += new System.EventHandler(this.btnChangePromptName_Click);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(15, 31);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(72, 13);
			this.labelControl1.TabIndex = 1;
			this.labelControl1.Text = "Element Name:";
			// 
			// tbElementName
			// 
			this.tbElementName.Location = new System.Drawing.Point(102, 28);
			this.tbElementName.Name = "tbElementName";
			this.tbElementName.Properties.MaxLength = 100;
			this.tbElementName.Properties.ReadOnly = true;
			this.tbElementName.Size = new System.Drawing.Size(234, 20);
			this.tbElementName.TabIndex = 0;
			// 
			// xtraTabPagePosition
			// 
			this.xtraTabPagePosition.Controls.Add(this.ucElementPosition);
			this.xtraTabPagePosition.Name = "xtraTabPagePosition";
			this.xtraTabPagePosition.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPagePosition.Text = "Position";
			// 
			// ucElementPosition
			// 
			this.ucElementPosition.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucElementPosition.Location = new System.Drawing.Point(0, 0);
			this.ucElementPosition.Name = "ucElementPosition";
			this.ucElementPosition.Size = new System.Drawing.Size(462, 341);
			this.ucElementPosition.TabIndex = 0;
			// 
			// xtraTabPageInput
			// 
			this.xtraTabPageInput.Controls.Add(this.ucInputListboxInput);
			this.xtraTabPageInput.Name = "xtraTabPageInput";
			this.xtraTabPageInput.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPageInput.Text = "Input";
			// 
			// ucInputListboxInput
			// 
			this.ucInputListboxInput.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucInputListboxInput.Location = new System.Drawing.Point(0, 0);
			this.ucInputListboxInput.Name = "ucInputListboxInput";
			this.ucInputListboxInput.Size = new System.Drawing.Size(462, 341);
			this.ucInputListboxInput.TabIndex = 0;
			// 
			// xtraTabPageBarcodes
			// 
			this.xtraTabPageBarcodes.Controls.Add(this.ucElementCustomSymbology);
			this.xtraTabPageBarcodes.Name = "xtraTabPageBarcodes";
			this.xtraTabPageBarcodes.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPageBarcodes.Text = "Barcodes";
			// 
			// ucElementCustomSymbology
			// 
			this.ucElementCustomSymbology.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucElementCustomSymbology.Location = new System.Drawing.Point(0, 0);
			this.ucElementCustomSymbology.Name = "ucElementCustomSymbology";
			this.ucElementCustomSymbology.Size = new System.Drawing.Size(462, 341);
			this.ucElementCustomSymbology.TabIndex = 0;
			// 
			// xtraTabPageData
			// 
			this.xtraTabPageData.Controls.Add(this.ucInputListboxData);
			this.xtraTabPageData.Name = "xtraTabPageData";
			this.xtraTabPageData.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPageData.Text = "Data";
			// 
			// ucInputListboxData
			// 
			this.ucInputListboxData.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucInputListboxData.Location = new System.Drawing.Point(0, 0);
			this.ucInputListboxData.Name = "ucInputListboxData";
			this.ucInputListboxData.Size = new System.Drawing.Size(462, 341);
			this.ucInputListboxData.TabIndex = 0;
			// 
			// xtraTabPageFilters
			// 
			this.xtraTabPageFilters.Controls.Add(this.ucInputListboxFilters);
			this.xtraTabPageFilters.Name = "xtraTabPageFilters";
			this.xtraTabPageFilters.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPageFilters.Text = "Filters";
			// 
			// ucInputListboxFilters
			// 
			this.ucInputListboxFilters.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucInputListboxFilters.Location = new System.Drawing.Point(0, 0);
			this.ucInputListboxFilters.Name = "ucInputListboxFilters";
			this.ucInputListboxFilters.Size = new System.Drawing.Size(462, 341);
			this.ucInputListboxFilters.TabIndex = 0;
			// 
			// xtraTabPageFont
			// 
			this.xtraTabPageFont.Controls.Add(this.ucElementFont);
			this.xtraTabPageFont.Name = "xtraTabPageFont";
			this.xtraTabPageFont.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPageFont.Text = "Font";
			// 
			// ucElementFont
			// 
			this.ucElementFont.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucElementFont.Location = new System.Drawing.Point(0, 0);
			this.ucElementFont.Name = "ucElementFont";
			this.ucElementFont.Size = new System.Drawing.Size(462, 341);
			this.ucElementFont.TabIndex = 0;
			// 
			// xtraTabPageAppearance
			// 
			this.xtraTabPageAppearance.Controls.Add(this.ucInputListboxAppearance);
			this.xtraTabPageAppearance.Name = "xtraTabPageAppearance";
			this.xtraTabPageAppearance.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPageAppearance.Text = "Appearance";
			// 
			// ucInputListboxAppearance
			// 
			this.ucInputListboxAppearance.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucInputListboxAppearance.Location = new System.Drawing.Point(0, 0);
			this.ucInputListboxAppearance.Name = "ucInputListboxAppearance";
			this.ucInputListboxAppearance.Size = new System.Drawing.Size(462, 341);
			this.ucInputListboxAppearance.TabIndex = 0;
			// 
			// xtraTabPageAction
			// 
			this.xtraTabPageAction.Controls.Add(this.ucInputListboxAction);
			this.xtraTabPageAction.Name = "xtraTabPageAction";
			this.xtraTabPageAction.Size = new System.Drawing.Size(462, 341);
			this.xtraTabPageAction.Text = "Action";
			// 
			// ucInputListboxAction
			// 
			this.ucInputListboxAction.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ucInputListboxAction.Location = new System.Drawing.Point(0, 0);
			this.ucInputListboxAction.Name = "ucInputListboxAction";
			this.ucInputListboxAction.Size = new System.Drawing.Size(462, 341);
			this.ucInputListboxAction.TabIndex = 0;
			// 
			// tooltipCtrl
			// 
			this.tooltipCtrl.BeforeShow += new DevExpress.Utils.ToolTipControllerBeforeShowEventHandler(this.tooltipCtrl_BeforeShow);
			// 
			// ucInputListboxProperties
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.xtraScrollableControlListbox);
			this.Name = "ucInputListboxProperties";
			this.Size = new System.Drawing.Size(468, 369);
			this.Load += new System.EventHandler(this.ucInputListboxProperties_Load);
			this.xtraScrollableControlListbox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.xtraTabControl)).EndInit();
			this.xtraTabControl.ResumeLayout(false);
			this.xtraTabPageBasic.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
			this.groupControl3.ResumeLayout(false);
			this.groupControl3.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkAllowBlank.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.spinResponseLength.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
			this.groupControl2.ResumeLayout(false);
			this.groupControl2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.chkTabstop.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbFieldHeader.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.cbFieldHeader.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoNotFillUntilRefresh.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDoNotStore.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkDisabled.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.chkHidden.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
			this.groupControl1.ResumeLayout(false);
			this.groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbElementName.Properties)).EndInit();
			this.xtraTabPagePosition.ResumeLayout(false);
			this.xtraTabPageInput.ResumeLayout(false);
			this.xtraTabPageBarcodes.ResumeLayout(false);
			this.xtraTabPageData.ResumeLayout(false);
			this.xtraTabPageFilters.ResumeLayout(false);
			this.xtraTabPageFont.ResumeLayout(false);
			this.xtraTabPageAppearance.ResumeLayout(false);
			this.xtraTabPageAction.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
