/*
 * Edits the design-time properties of an input combobox element and writes each change straight
 * back to the element's DesignValue properties. The Load handler binds the script buttons, hands
 * the element, parent form and shared tooltip controller to each child tab control, then fills
 * every editor through UpdateStatus. While it runs, _bFormLoading is true, so the change handlers
 * skip the element and the undo history. Each user edit records an undo entry with the old and new
 * value, assigns the new value and raises the main form's change flag. The database field list is
 * filled on a thread pool thread, and every control update is sent back to the UI thread with
 * Invoke.
 */
using System;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraLayout;
using DevExpress.XtraTab;

using NorsaTec;

using ZalnoLor;

using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;

using ValsaRio.Properties;

namespace ValsaRio.ucPromptLayout.InputCombobox
{
  public partial class ucInputComboboxProperties : ucPromptPropertiesBase
  {
    public ucInputComboboxProperties(ITElement Element, ITPrompt Prompt, frmPromptLayout ParentForm) : base(Element, Prompt, ParentForm)
    {
      this.InitializeComponent();

      // Uses the designed size (411 by 361) as the minimum scroll area, so the scrollable host
      // shows scrollbars instead of clipping the tabs when the panel is made smaller.
      this.xtraScrollableControlCombobox.AutoScrollMinSize = this.xtraScrollableControlCombobox.Size;
    }

    /// <summary>
    /// Runs once when the panel is first shown, after the constructor has stored the element,
    /// prompt and parent form in the base class.
    /// </summary>
    private void ucInputComboboxProperties_Load(object sender, EventArgs e)
    {
      try {
        // Raised before any editor is filled, so that setting Checked, Value or Text below does
        // not fire the handlers into writing values or undo entries back.
        this._bFormLoading = true;

        ITInputCombobox obj = this._Element as ITInputCombobox;
        if (obj != null) {
          // Binds each script button to its property, which later supplies the button's tooltip in
          // tooltipCtrl_BeforeShow.
          this.fnAllowBlank.SetProperty(obj.AllowBlank);
          this.fnDisabled.SetProperty(obj.ElementDisabled);
          this.fnHidden.SetProperty(obj.ElementHidden);
          this.fnTabstop.SetProperty(obj.TabStop);
        }

        // Every child tab gets the same tooltip controller, so BeforeShow in this class decides
        // the tooltips for their script buttons as well.
        this.ucElementPosition.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
        this.ucElementFont.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
        this.ucInputComboboxInput.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
        // The barcode tab is given the element's symbology configuration rather than the element
        // itself.
        this.ucElementCustomSymbology.Initialize(obj.SymbologyConfig, this._ParentForm, this.tooltipCtrl);
        this.ucInputComboboxData.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
        this.ucInputComboboxFilters.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
        this.ucInputComboboxAppearance.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);
        this.ucInputComboboxAction.Initialize(this._Element, this._ParentForm, this.tooltipCtrl);

        this.UpdateStatus();

        // Starts the field list loading without waiting for it, so the flag is cleared below while
        // columns may still be arriving.
        this.FillFieldLists();

        this._bFormLoading = false;
      }
      catch(Exception Ex) {
        ErrorLogging.LogException(Ex);
      }
    }

    /// <summary>
    /// Copies the element's design values into the Basic tab, then asks every child tab to refresh.
    /// It can be called again after the element changes elsewhere.
    /// </summary>
    public override void UpdateStatus()
    {
      bool bSuppressFiles;

      try {
        ITInputCombobox ctrl = this._Element as ITInputCombobox;

        if (ctrl != null) {
          // Basic

          this.tbElementName.Text = ctrl.ElementName.DesignValue;

          // The program's download type decides how the field is chosen. For a database it is a
          // drop-down list of columns with a refresh button. For a comma-delimited text file with
          // a header it is free text. For other text file formats the field row is hidden.
          if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database) {
            this.lbFieldHeader.Text = Resources.ConfigureReceive_DatabaseField;
            this.lbFieldHeader.Visible = true;
            this.cbFieldHeader.Visible = true;
            this.tbFieldHeader.Visible = false;
            this.btnRefreshFields.Visible = true;
            this.cbFieldHeader.Text = ctrl.DBField.DesignValue;
          }
          else if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.TextFile) {
            if (GlobalCore.Program.TextFileFormat.DesignValue == ITGlobalEnums.TextFileFormat.CommaDelimitedWithHeader) {
              this.lbFieldHeader.Text = Resources.ConfigureReceive_FieldHeader;
              this.lbFieldHeader.Visible = true;
              this.cbFieldHeader.Visible = false;
              this.tbFieldHeader.Visible = true;
              this.btnRefreshFields.Visible = false;
              this.tbFieldHeader.Text = ctrl.DBField.DesignValue;
            }
            else {
              this.lbFieldHeader.Visible = false;
              this.cbFieldHeader.Visible = false;
              this.tbFieldHeader.Visible = false;
              this.btnRefreshFields.Visible = false;
            }
          }

          // Each script button shows one of the two ilFunction images, picked from the state of
          // its property.
          this.fnAllowBlank.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ctrl.AllowBlank);
          this.fnDisabled.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ctrl.ElementDisabled);
          this.fnHidden.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ctrl.ElementHidden);
          this.fnTabstop.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(ctrl.TabStop);

          // The spin editor allows whole numbers from 0 up to its MaxValue of 999.
          this.spinResponseLength.Value = ctrl.ResponseLen.DesignValue;

          this.chkAllowBlank.Checked = ctrl.AllowBlank.DesignValue;
          this.chkHidden.Checked = ctrl.ElementHidden.DesignValue;
          this.chkTabstop.Checked = ctrl.TabStop.DesignValue;
          this.chkDisabled.Checked = ctrl.ElementDisabled.DesignValue;
          this.chkDoNotStore.Checked = ctrl.DoNotStore.DesignValue;
          this.chkDoNotFillUntilRefresh.Checked = ctrl.DoNotFillUntilRefresh.DesignValue;

          bool bShowFiltersTab = true;
          // The Filters tab is hidden for Static and SQLQuery data sources and shown for every
          // other source.
          if (ctrl.DataSource.DesignValue == ITInput.DataSources.Static || ctrl.DataSource.DesignValue == ITInput.DataSources.SQLQuery)
            bShowFiltersTab = false;
          this.xtraTabPageFilters.PageVisible = bShowFiltersTab;

        }
        // Input
        this.ucInputComboboxInput.UpdateStatus();

        // Barcodes
        this.ucElementCustomSymbology.UpdateStatus();

        // Data
        this.ucInputComboboxData.UpdateStatus();

        // Filters
        this.ucInputComboboxFilters.UpdateStatus();

        // Appearance
        this.ucInputComboboxAppearance.UpdateStatus();

        // Actions
        this.ucInputComboboxAction.UpdateStatus();

        // Position Properties
        this.ucElementPosition.SelectedLayoutChanged();

        // Font Properties
        this.ucElementFont.SelectedLayoutChanged();

        bSuppressFiles = false;
        this.btnChangePromptName.Enabled = !bSuppressFiles;
        this.spinResponseLength.Enabled = !bSuppressFiles;
        this.chkAllowBlank.Enabled = !bSuppressFiles;
        this.chkHidden.Enabled = !bSuppressFiles;
        this.chkTabstop.Enabled = !bSuppressFiles;
        this.chkDisabled.Enabled = !bSuppressFiles;
        this.chkDoNotStore.Enabled = !bSuppressFiles;
        this.chkDoNotFillUntilRefresh.Enabled = !bSuppressFiles;
      }
      catch(Exception Ex) {
        ErrorLogging.LogException(Ex);
      }
    }

    /// <summary>
    /// Remembers the layout selected on the parent form. Only the Position and Font tabs are told
    /// about the change.
    /// </summary>
    public override void SelectedLayoutChanged()
    {
      // Store the selected layout
      if (this._ParentForm != null) {
        this._Layout = this._ParentForm.GetCurrentlySelectedLayout();
      }
      // Notify other tabs
      this.ucElementPosition.SelectedLayoutChanged();
      this.ucElementFont.SelectedLayoutChanged();
    }

    /// <summary>
    /// Only the Position tab is refreshed here.
    /// </summary>
    public override void SignalLayoutRefresh()
    {
      this.ucElementPosition.SelectedLayoutChanged();
    }

    /// <summary>
    /// Returns the caption of the selected tab (for example "Basic"), or an empty string when no
    /// tab is selected. It is meant to be passed to SetCurrentlySelectedTab.
    /// </summary>
    public override String GetCurrentlySelectedTab()
    {
      String strTabName = "";

      try {
        if (this.xtraTabControl.SelectedTabPage != null) {
          strTabName = this.xtraTabControl.SelectedTabPage.Text;
        }
      }
      catch(Exception Ex) {
        ErrorLogging.LogException(Ex);
      }

      return strTabName;
    }

    /// <summary>
    /// Selects the first tab whose caption matches the given name, ignoring case. For example,
    /// "filters" selects the Filters tab. If no caption matches, the selection stays as it was.
    /// </summary>
    public override void SetCurrentlySelectedTab(String strTabName)
    {
      try {
        foreach(XtraTabPage Page in this.xtraTabControl.TabPages) {
          if (String.Compare(Page.Text, strTabName, true) == 0) {
            this.xtraTabControl.SelectedTabPage = Page;
            break;
          }
        }
      }
      catch(Exception Ex) {
        ErrorLogging.LogException(Ex);
      }
    }

    /// <summary>
    /// For a script button, shows the button's own super tooltip or suppresses the tooltip when it
    /// has none. Tooltips for any other object are left unchanged.
    /// </summary>
    private void tooltipCtrl_BeforeShow(object sender, ToolTipControllerShowEventArgs e)
    {
      PropertyScriptToolTipButton btn = e.SelectedObject as PropertyScriptToolTipButton;
      if (btn != null) {
        SuperToolTip toolTip = btn.GetToolTip();
        if (toolTip == null)
          e.Show = false;
        else
          e.SuperTip = toolTip;
      }
    }

    /// <summary>
    /// The name box is read-only, so renaming is done only through this dialog. On OK the new name
    /// is read back from the element.
    /// </summary>
    private void btnChangePromptName_Click(object sender, EventArgs e)
    {
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        frmRenameElement frm = new frmRenameElement(ctrl);
        if (frm.ShowDialog() == DialogResult.OK) {
          this.tbElementName.Text = ctrl.ElementName.DesignValue;

          if (GlobalCore.MainForm != null)
            GlobalCore.MainForm.SetChangeFlag();
        }
      }
    }

    /// <summary>
    /// The old value is read for the undo entry before DesignValue is overwritten. Swapping these
    /// steps would record the new value as the old one. The decimal is cast to int; the editor's
    /// mask and IsFloatValue setting keep it a whole number.
    /// </summary>
    private void spinResponseLength_EditValueChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.RecordUndoProperty(ctrl.ResponseLen, ctrl.ResponseLen.DesignValue, (int)this.spinResponseLength.Value);
        ctrl.ResponseLen.DesignValue = (int)this.spinResponseLength.Value;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    private void chkAllowBlank_CheckedChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.RecordUndoProperty(ctrl.AllowBlank, ctrl.AllowBlank.DesignValue, this.chkAllowBlank.Checked);
        ctrl.AllowBlank.DesignValue = this.chkAllowBlank.Checked;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    /// <summary>
    /// Opens a script editor for the AllowBlank property in the given script language instead of
    /// toggling its plain value.
    /// </summary>
    private void fnAllowBlank_Click(object sender, EventArgs e)
    {
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null)
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(ctrl.AllowBlank, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
    }

    private void chkHidden_CheckedChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.RecordUndoProperty(ctrl.ElementHidden, ctrl.ElementHidden.DesignValue, this.chkHidden.Checked);
        ctrl.ElementHidden.DesignValue = this.chkHidden.Checked;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    private void fnHidden_Click(object sender, EventArgs e)
    {
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null)
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(ctrl.ElementHidden, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
    }

    private void chkDisabled_CheckedChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.RecordUndoProperty(ctrl.ElementDisabled, ctrl.ElementDisabled.DesignValue, this.chkDisabled.Checked);
        ctrl.ElementDisabled.DesignValue = this.chkDisabled.Checked;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    private void fnDisabled_Click(object sender, EventArgs e)
    {
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null)
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.AddScriptEditorForm(ctrl.ElementDisabled, ITGlobalEnums.ScriptLanguage.DRAVEVEXScriptLanguage);
    }

    private void chkDoNotStore_CheckedChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.RecordUndoProperty(ctrl.DoNotStore, ctrl.DoNotStore.DesignValue, this.chkDoNotStore.Checked);
        ctrl.DoNotStore.DesignValue = this.chkDoNotStore.Checked;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    private void chkDoNotFillUntilRefresh_CheckedChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.RecordUndoProperty(ctrl.DoNotFillUntilRefresh, ctrl.DoNotFillUntilRefresh.DesignValue, this.chkDoNotFillUntilRefresh.Checked);
        ctrl.DoNotFillUntilRefresh.DesignValue = this.chkDoNotFillUntilRefresh.Checked;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    /// <summary>
    /// The refresh button is disabled first, so another load cannot be started until
    /// FinishFieldCombos enables it again.
    /// </summary>
    private void FillFieldLists()
    {
      this.btnRefreshFields.Enabled = false;
      ThreadPool.QueueUserWorkItem(this.FillFieldListsWorker);
    }

    /// <summary>
    /// Runs on a thread pool thread. For a database download it rebuilds the combobox from the
    /// column names of the program's table. FinishFieldCombos is reached on every path, so the
    /// refresh button is enabled again even when the download type is not Database or an error
    /// occurs.
    /// </summary>
    private void FillFieldListsWorker(object oParam)
    {
      try {
        if (GlobalCore.Program.DownloadType.DesignValue == ITGlobalEnums.DownloadType.Database) {
          Cursor.Current = Cursors.WaitCursor;

          // Invoke is synchronous, so the combobox is empty before the blank entry and the column
          // names are added, and they stay in that order.
          this.ClearFieldCombos();

          // Insert a blank string into the combo box first.
          this.AddFieldCombos("");

          // Now, let's get the underlying column names for the fields for the fill list.
          String connectionString = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", GlobalCore.Program.DatabaseName.DesignValue, GlobalCore.Program.sProgramFullPath);
          // The connection string starts as the program's database name. Two override lookups
          // ("MasterConnection", then "Download") may each replace it. The result is then
          // decrypted and decoded.
          connectionString = OverrideINI.GetOverrideINIParameter("Program", "Download", connectionString, GlobalCore.Program.sProgramFullPath);
          connectionString = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, connectionString);

          // An empty connection string skips the query and leaves just the blank entry in the
          // list.
          if (connectionString.Length > 0) {
            using (ZalnoLor.DataCore.ITConnection ADOConnection = new ZalnoLor.DataCore.ITConnection(connectionString)) {
              ADOConnection.Open();

              // Try to find the fields for the table.
              String[] restrictions = new String[4] {
                  null, // catalog
                  null, // owner
                  GlobalCore.Program.TableName.DesignValue, // table name
                  null // column name
                };

              // The four restriction slots of the "Columns" schema are catalog, owner, table and
              // column. Only the table name is filled in, so all columns of that table are
              // returned.
              DataTable tbColumns = ADOConnection.GetSchema("Columns", restrictions);
              foreach(DataRow Row in tbColumns.Rows) {
                this.AddFieldCombos(GlobalHelpers.SafeString(Row["column_name"]));
              }
            }
          }

          Cursor.Current = Cursors.Default;
        }
      }
      catch {
        // Any failure while connecting or reading the schema is swallowed, and only the cursor is
        // reset. The list keeps whatever entries were added before the failure.
        Cursor.Current = Cursors.Default;
      }

      this.FinishFieldCombos();
    }

    private delegate void ClearFieldCombosDelegate();
    /// <summary>
    /// Marshals itself onto the UI thread when called from the worker, because the combobox items
    /// may only be changed on the thread that owns the control.
    /// </summary>
    private void ClearFieldCombos()
    {
      if (this.InvokeRequired) {
        this.Invoke(new ClearFieldCombosDelegate(this.ClearFieldCombos));
        return;
      }
      else {
        this.cbFieldHeader.Properties.Items.Clear();
      }
    }

    private delegate void AddFieldCombosDelegate(String strItem);
    /// <summary>
    /// Called once for the blank entry and once per column. Each call waits for the UI thread to
    /// add the item.
    /// </summary>
    private void AddFieldCombos(String strItem)
    {
      if (this.InvokeRequired) {
        this.Invoke(new AddFieldCombosDelegate(this.AddFieldCombos), new object[1] { strItem });
        return;
      }
      else {
        this.cbFieldHeader.Properties.Items.Add(strItem);
      }
    }

    private delegate void FinishFieldCombosDelegate();
    private void FinishFieldCombos()
    {
      // Returns early when the panel is gone, since Invoke on a disposed control throws.
      if (this.IsDisposed || this.Disposing)
        return;

      if (this.InvokeRequired) {
        this.Invoke(new FinishFieldCombosDelegate(this.FinishFieldCombos));
        return;
      }
      else {
        this.btnRefreshFields.Enabled = true;
      }
    }

    private void btnRefreshFields_Click(object sender, EventArgs e)
    {
      this.FillFieldLists();
    }

    private void tbFieldHeader_EditValueChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.RecordUndoProperty(ctrl.DBField, ctrl.DBField.DesignValue, this.tbFieldHeader.Text);
        ctrl.DBField.DesignValue = this.tbFieldHeader.Text;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    /// <summary>
    /// Writes the chosen column name to the element's DBField. The combobox text cannot be typed
    /// in, so the value is either the blank entry or a listed column.
    /// </summary>
    private void cbFieldHeader_EditValueChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        ctrl.DBField.DesignValue = this.cbFieldHeader.Text;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    private void chkTabstop_CheckedChanged(object sender, EventArgs e)
    {
      if (this._bFormLoading)
        return;
      ITInputCombobox ctrl = this._Element as ITInputCombobox;
      if (ctrl != null) {
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.RecordUndoProperty(ctrl.TabStop, ctrl.TabStop.DesignValue, this.chkTabstop.Checked);
        ctrl.TabStop.DesignValue = this.chkTabstop.Checked;
        if (GlobalCore.MainForm != null)
          GlobalCore.MainForm.SetChangeFlag();
      }
    }

    private void fnTabstop_Click(object sender, EventArgs e)
    {
    }
  }
}
