/*
 * Edits the program's validation file definitions in an MDI child form, with a list of every
 * definition above and a detail panel for the selected one below. Selecting a list item copies its
 * values into the detail controls. Each control's change handler then writes its value straight
 * back to the ITValidationFile held in the item's Tag and calls SetChanged, so there is no
 * separate save step. The chosen data source type decides which controls show and how sample data
 * is previewed: file-based types read the first lines of a file, while DataSource and AssemblyCall
 * query a generated .dbval database that Generate can rebuild. SaveFields rebuilds the field list
 * from the field grid after every edit, move or delete, and definitions can be exported to or
 * imported from archive files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using NorsaTec;
using ZalnoLor;
using NorsaTec.SqliteCore;
using NorsaTec.SQLiteImport;
using EvneNex;
using EvneNex.RemoteScripts;
using EvneNex.ValidationFiles;
using EvneNex.Archiver;
using System.Windows.Forms.VisualStyles;
using ValsaRio.Properties;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;

namespace ValsaRio
{
    /// <summary>
    /// One form instance works on GlobalCore.Program.listValFiles directly. The selected
    /// ListViewItem's Tag is the only link between the list and the detail controls, so every
    /// handler that changes data first looks up that Tag and does nothing when no item is selected.
    /// </summary>
    public class frmValidationFiles : ProgramDesignerMDIForm
    {
        /// <summary>
        /// Root element name written by Export Definition. Import Definition requires the first
        /// element of a chosen archive to have this exact name before it reads anything, so export
        /// and import must keep using the same value.
        /// </summary>
        private const string _ValFileExportNode = "ValidationFile";

        /// <summary>
        /// Sub-item indexes of a list row, in the order FillValFileList adds them. Handlers cast
        /// these values to int to update one cell in place, so this order must match the column
        /// order in the list view.
        /// </summary>
        private enum ListViewColumns
        {
            Filename,
            Autogenerate,
            FileFormat,
        };

        public frmValidationFiles()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Starts with the detail panel disabled and the type-specific buttons hidden, because
        /// nothing is selected yet. The first selection, through the combo change it raises,
        /// decides which buttons become visible.
        /// </summary>
        private void frmValidationFiles_Load(object sender, EventArgs e)
        {
            btnDelete.Enabled = false;
            btnExportDefinition.Enabled = false;
            btnGenerate.Visible = false;

            grpDetails.Enabled = false;
            btnEditQuery.Visible = false;
            btnDelimiters.Visible = false;
            lbDelimiters.Text = "";
            chkServerBasedLookups.Visible = false;

            // The list is filled before the format combo gets its items. No item is selected at
            // this point, so the selection handler has nothing to copy yet.
            FillValFileList();

            // AddEnum adds one item for every value of ValFileTypes. The loop then takes out the
            // XML entry so it can't be picked here. The break is required, because RemoveAt shifts
            // the later items down and the loop index would no longer match them.
            cbFileFormat.Properties.Items.AddEnum(typeof(ITValidationFile.ValFileTypes));
            for (int i = 0; i < cbFileFormat.Properties.Items.Count; i++)
                if ((ITValidationFile.ValFileTypes)cbFileFormat.Properties.Items[i].Value == ITValidationFile.ValFileTypes.XML)
                {
                    cbFileFormat.Properties.Items.RemoveAt(i);
                    break;
                }
        }

        /// <summary>
        /// When this form gains focus, the main form is told that no script editor or report editor
        /// is active. The two null checks let the form run without a main form.
        /// </summary>
        private void frmValidationFiles_Enter(object sender, EventArgs e)
        {
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetActiveScriptEditor(null);
            if (GlobalCore.MainForm != null)
                GlobalCore.MainForm.SetActiveReportEditor(null);
        }

        public override void SaveChanges()
        {
            // No controls with changable data
            SetChanged(false);
        }

        /// <summary>
        /// Before the base status update, the File Name override button's image is refreshed from
        /// the selected file's override script. That way the button reflects edits made in the
        /// script editor that btnFileNameOverride opens. Any failure is logged, and the base call
        /// still runs.
        /// </summary>
        public override void UpdateStatus()
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null)
                        btnFileNameOverride.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(val.FileNameOverrideScript);
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }

            // Pass on to the rest of the world
            base.UpdateStatus();
        }

        /// <summary>
        /// Rebuilds every list row from listValFiles, so earlier ListViewItems and the current
        /// selection are lost. Callers that need a selection afterwards must find the row again by
        /// its Tag. Sorting is ascending on the item text, which is the file or table name in the
        /// first column.
        /// </summary>
        private void FillValFileList()
        {
            lvFiles.BeginUpdate();
            lvFiles.Items.Clear();

            foreach (ITValidationFile val in GlobalCore.Program.listValFiles)
            {
                // The three cells are added in ListViewColumns order: name, load-program option
                // text and the format's enum description.
                ListViewItem item = new ListViewItem(val.FileName.DesignValue);
                item.SubItems.Add(LoadProgramOptionText(val));
                item.SubItems.Add(GlobalHelpers.GetEnumDescription(val.FileType.DesignValue));
                item.Tag = val;
                lvFiles.Items.Add(item);
            }

            lvFiles.Sorting = SortOrder.Ascending;
            lvFiles.Sort();
            lvFiles.EndUpdate();
        }

        /// <summary>
        /// Returns the text for the Load Program column, checked in a fixed order:
        /// SendWithProgramLoad wins over ServerLookups. For example, a file with both flags true
        /// shows the Send text, and the Remote text appears only when Send is false and
        /// ServerLookups is true.
        /// </summary>
        private string LoadProgramOptionText(ITValidationFile val)
        {
            string strRet = "";
            if (val.SendWithProgramLoad.DesignValue)
                strRet = Resources.ValFileLoadProgram_Send;
            else if (val.ServerLookups.DesignValue)
                strRet = Resources.ValFileLoadProgram_Remote;
            else
                strRet = Resources.ValFileLoadProgram_NoSend;
            return strRet;
        }

        /// <summary>
        /// Copies the selected definition into the detail controls, or clears them when nothing is
        /// selected. _bFormLoading stays true while the controls are filled and is reset afterwards
        /// even when an exception was logged, because the catch does not rethrow.
        /// </summary>
        private void lvFiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            _bFormLoading = true;
            try
            {
                if (lvFiles.SelectedItems.Count>0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val!=null)
                    {
                        // Setting these controls raises their own change handlers, which write the
                        // same values back into val. Setting cbFileFormat.EditValue is also what
                        // switches the panel's layout to the file's type.
                        tbFileName.Text = val.FileName.DesignValue;
                        // The same FileName value goes into both boxes. tbFileName and tbTableName
                        // share one position on the panel, and the type layout shows only one of
                        // them.
                        tbTableName.Text = val.FileName.DesignValue;
                        cbFileFormat.EditValue = val.FileType.DesignValue;
                        chkSendWithLoadProgram.Checked = val.SendWithProgramLoad.DesignValue;
                        chkManualGeneration.Checked = val.ManualGeneration.DesignValue;
                        chkServerBasedLookups.Checked = val.ServerLookups.DesignValue;
                        tbAssembly.Text = val.AssemblyFile.DesignValue;
                        cbAssemblyMethod.EditValue = val.AssemblyMethod.DesignValue;
                        // Server-based lookups only matter when the file is not sent with the load
                        // program, so the option is hidden whenever that box is checked.
                        chkServerBasedLookups.Visible = (!chkSendWithLoadProgram.Checked);
                        ShowDelimiters(val);
                        FillFieldList(val);
                        // FillSampleData runs after tbFileName has been set, because the
                        // file-based preview reads its path from that text box and not from val.
                        FillSampleData(val);

                        // Did the user assign a script to override the filename?
                        btnFileNameOverride.ImageIndex = GlobalCore.GetFunctionButtonImageIndex(val.FileNameOverrideScript);
                    }
                    btnDelete.Enabled = true;
                    btnExportDefinition.Enabled = true;
                    grpDetails.Enabled = true;
                }
                else
                {
                    // No selection resets every detail control to an empty state and disables the
                    // panel and the delete and export buttons. btnDelete_Click calls this handler
                    // with null arguments to reach this branch after a list rebuild.
                    tbFileName.Text = "";
                    tbTableName.Text = "";
                    cbFileFormat.SelectedIndex = -1;
                    chkSendWithLoadProgram.Checked = true;
                    chkServerBasedLookups.Checked = false;
                    ShowDelimiters(null);
                    dgvFields.Rows.Clear();
                    meSampleData.Text = "";

                    btnDelete.Enabled = false;
                    btnExportDefinition.Enabled = false;
                    grpDetails.Enabled = false;
                    btnEditQuery.Visible = false;
                    btnDelimiters.Visible = false;
                    tbAssembly.Text = "";
                    cbAssemblyMethod.SelectedIndex = -1;
                    btnFileNameOverride.ImageIndex = 0;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
            _bFormLoading = false;
        }

        /// <summary>
        /// Adds a new definition from the Add dialog. Names must be unique: GetValidationFileByName
        /// returning null means the name is free, and any other result shows the duplicate message
        /// and adds nothing.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            using (frmValidationFileAdd frm = new frmValidationFileAdd())
            {
                if (frm.ShowDialog()==DialogResult.OK)
                {
                    // check against duplicates, do not allow
                    if (GlobalCore.Program.listValFiles.GetValidationFileByName(frm.FileName) == null)
                    {
                        ITValidationFile val = new ITValidationFile();
                        val.FileName.DesignValue = frm.FileName;
                        val.FileType.DesignValue = frm.FileType;
                        GlobalCore.Program.listValFiles.Add(val);

                        // The refill throws away the old rows, so the new one is found again by
                        // comparing Tags. Selecting it raises the selection handler, which loads
                        // the new definition into the detail panel.
                        FillValFileList();
                        foreach (ListViewItem item in lvFiles.Items)
                        {
                            if (item.Tag.Equals(val))
                            {
                                item.Selected = true;
                                item.EnsureVisible();
                                lvFiles.Focus();
                                break;
                            }
                        }

                        // Record the time of the change
                        SetChanged(true);

                        // Update the status so that RTE's and Scripts are updated
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.UpdateChildStatus();
                    }
                    else
                    {
                        XtraMessageBox.Show(Resources.ValFileDuplicate, Resources.ValFileDuplicate_Caption);
                    }
                }
            }
        }

        /// <summary>
        /// Removes the selected definition after a Yes/No confirmation. The list is then rebuilt
        /// with nothing selected, and the selection handler is called directly so the detail panel
        /// clears and the delete and export buttons are disabled.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null)
                        if (XtraMessageBox.Show(Resources.ValFileDelete_Confirm, Resources.ValFileDelete_ConfirmTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            GlobalCore.Program.listValFiles.Remove(val);
                            SetChanged(true);

                            FillValFileList();
                            lvFiles_SelectedIndexChanged(null, null);
                        }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Builds the delimiter summary label from the definition's values. For example,
        /// FieldDelimiter Other with custom value "|", the text qualifier and a header line give
        /// "Field Delimiter: Other (|), Text Qualifier: &lt;qualifier&gt;, First Line is Header".
        /// The custom value in parentheses appears only for the Other choice. A null definition
        /// clears the label.
        /// </summary>
        private void ShowDelimiters(ITValidationFile val)
        {
            if (val!=null)
            {
                lbDelimiters.Text = "Field Delimiter: " + val.FieldDelimiter.DesignValue.ToString();
                if (val.FieldDelimiter.DesignValue == EvneNex.ITGlobalEnums.FieldDelimiters.Other)
                    lbDelimiters.Text = lbDelimiters.Text + " (" + val.FieldDelimiterOther.DesignValue + ")";
                lbDelimiters.Text = lbDelimiters.Text + ", Text Qualifier: " + val.TextQualifier.DesignValue.ToString();
                if (val.TextQualifier.DesignValue == EvneNex.ITGlobalEnums.TextQualifiers.Other)
                    lbDelimiters.Text = lbDelimiters.Text + " (" + val.TextQualifierOther.DesignValue + ")";
                if (val.FirstLineIsHeader.DesignValue)
                    lbDelimiters.Text = lbDelimiters.Text + ", First Line is Header";
                else
                    lbDelimiters.Text = lbDelimiters.Text + ", No Header";
            }
            else
            {
                lbDelimiters.Text = "";
            }
        }

        /// <summary>
        /// Opens the delimiter dialog on the selected definition. Only when it returns OK is the
        /// summary rebuilt from val, the change recorded and the main form told to refresh its
        /// children.
        /// </summary>
        private void btnDelimiters_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null)
                    {
                        frmValidationFilesDelimiters frm = new frmValidationFilesDelimiters();
                        frm.ValFile = val;
                        if (frm.ShowDialog() == DialogResult.OK)
                        {
                            ShowDelimiters(val);

                            // Record the time of the change
                            SetChanged(true);

                            // Update the status so that RTE's and Scripts are updated
                            if (GlobalCore.MainForm != null)
                                GlobalCore.MainForm.UpdateChildStatus();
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
        /// Fires on user changes and also when the selection handler sets EditValue. It first
        /// stores the new type in the selected definition and updates that row's Data Source cell
        /// and the sample preview. It then switches the panel layout. DataSource and AssemblyCall
        /// show the table name, query, generate button, a sample-data grid and a read-only field
        /// grid with a Binary column. Every other type shows the file name, a text preview and an
        /// editable field grid with move and delete buttons.
        /// </summary>
        private void cbFileFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // A null EditValue happens when nothing is selected (SelectedIndex -1); in that
                // case nothing is written and the layout is left as it was.
                if (cbFileFormat.EditValue!=null)
                {
                    if (lvFiles.SelectedItems.Count>0)
                    {
                        ListViewItem item = lvFiles.SelectedItems[0];
                        ITValidationFile val = item.Tag as ITValidationFile;
                        if (val!=null)
                        {
                            val.FileType.DesignValue = (ITValidationFile.ValFileTypes)cbFileFormat.EditValue;
                            item.SubItems[(int)ListViewColumns.FileFormat].Text = GlobalHelpers.GetEnumDescription(val.FileType.DesignValue);
                            FillSampleData(val);
                            SetChanged(true);
                        }
                    }

                    if ((ITValidationFile.ValFileTypes)cbFileFormat.EditValue == ITValidationFile.ValFileTypes.DataSource)
                    {
                        tbFileName.Visible = false;
                        tbTableName.Visible = true;
                        btnEditQuery.Visible = true;
                        dgvSampleData.Visible = true;
                        meSampleData.Visible = false;
                        btnGenerate.Visible = true;
                        dgvFields.ReadOnly = true;
                        btnMoveFieldDown.Visible = false;
                        btnMoveFieldUp.Visible = false;
                        btnDeleteField.Visible = false;
                        lbAssembly.Visible = false;
                        tbAssembly.Visible = false;
                        lbMethod.Visible = false;
                        cbAssemblyMethod.Visible = false;
                        dgvFields.Columns["colBinary"].Visible = true;
                    }
                    else if ((ITValidationFile.ValFileTypes)cbFileFormat.EditValue == ITValidationFile.ValFileTypes.AssemblyCall)
                    {
                        tbFileName.Visible = false;
                        tbTableName.Visible = true;
                        btnEditQuery.Visible = true;
                        dgvSampleData.Visible = true;
                        meSampleData.Visible = false;
                        btnGenerate.Visible = true;
                        dgvFields.ReadOnly = true;
                        btnMoveFieldDown.Visible = false;
                        btnMoveFieldUp.Visible = false;
                        btnDeleteField.Visible = false;
                        lbAssembly.Visible = false;
                        tbAssembly.Visible = false;
                        lbMethod.Visible = false;
                        cbAssemblyMethod.Visible = false;
                        dgvFields.Columns["colBinary"].Visible = true;
                        lbAssembly.Visible = true;
                        tbAssembly.Visible = true;
                        lbMethod.Visible = true;
                        cbAssemblyMethod.Visible = true;
                    }
                    else
                    {
                        tbFileName.Visible = true;
                        tbTableName.Visible = false;

                        btnEditQuery.Visible = false;
                        dgvSampleData.Visible = false;
                        meSampleData.Visible = true;
                        btnGenerate.Visible = false;
                        dgvFields.ReadOnly = false;
                        btnMoveFieldDown.Visible = true;
                        btnMoveFieldUp.Visible = true;
                        btnDeleteField.Visible = true;
                        lbAssembly.Visible = false;
                        tbAssembly.Visible = false;
                        lbMethod.Visible = false;
                        cbAssemblyMethod.Visible = false;
                        dgvFields.Columns["colBinary"].Visible = false;
                    }
                    // These two checks are separate from the layout block above. Delimiter
                    // controls appear only for Delimited, and the Start and Length columns only
                    // for FixedWidth; for example, a Delimited file hides Start and Length but
                    // shows the Delimiters button.
                    if ((ITValidationFile.ValFileTypes)cbFileFormat.EditValue == ITValidationFile.ValFileTypes.Delimited)
                    {
                        btnDelimiters.Visible = true;
                        lbDelimiters.Visible = true;
                    }
                    else
                    {
                        btnDelimiters.Visible = false;
                        lbDelimiters.Visible = false;
                    }

                    if ((ITValidationFile.ValFileTypes)cbFileFormat.EditValue == ITValidationFile.ValFileTypes.FixedWidth)
                    {
                        dgvFields.Columns["colFieldStart"].Visible = true;
                        dgvFields.Columns["colFieldLength"].Visible = true;
                    }
                    else
                    {
                        dgvFields.Columns["colFieldStart"].Visible = false;
                        dgvFields.Columns["colFieldLength"].Visible = false;
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Refills the field grid from the definition's field list, one row per field in list
        /// order. The Binary checkbox is true only for fields typed Binary. The guard flag is set
        /// before the rows are added and is cleared in finally, so it is reset even when filling
        /// fails.
        /// </summary>
        private void FillFieldList(ITValidationFile val)
        {
            try
            {
                dgvFields.SuspendLayout();
                _bFieldsCellChanging = true; // Mono raises CellValueChanged for the rows added here: not an edit
                dgvFields.Rows.Clear();

                foreach (ITValidationFileField f in val.listFields)
                {
                    bool bBinary = (f.FieldType.DesignValue == ITValidationFileField.ValidationFieldType.Binary);
                    dgvFields.Rows.Add(new object[] { f.FieldName.DesignValue, f.FieldStart.DesignValue, f.FieldLength.DesignValue, bBinary });
                }
                dgvFields.ResumeLayout();
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            finally { _bFieldsCellChanging = false; }
        }

        /// <summary>
        /// Fills the sample preview for the definition's type. Delimited and FixedWidth files show
        /// up to 50 lines of the file in the text box. DataSource and AssemblyCall show up to 25
        /// rows from the generated database in the grid. The text box is cleared first, so a
        /// missing file leaves it empty.
        /// </summary>
        private void FillSampleData(ITValidationFile val)
        {
            try
            {
                meSampleData.Text = "";
                if (val.FileType.DesignValue == ITValidationFile.ValFileTypes.Delimited || val.FileType.DesignValue == ITValidationFile.ValFileTypes.FixedWidth)
                {
                    StringBuilder sb = new StringBuilder();

                    //no need for a character count if delimited
                    if (val.FileType.DesignValue == ITValidationFile.ValFileTypes.FixedWidth)
                    {
                        // The FixedWidth preview starts with a three-line column ruler in front of
                        // the data. The first line holds nine spaces and then a digit, nine times,
                        // so "1" falls at column 10, "2" at column 20, and so on up to "9" at
                        // column 90. The second line is the units digit of 1 to 99
                        // ("1234567890123..."), and the third line is 99 '=' signs.
                        for (int i = 1; i < 10; i++)
                        {
                            sb.Append("         ");
                            sb.Append(i);
                        }
                        sb.Append("\r\n");

                        for (int i = 1; i < 100; i++)
                            sb.Append(i % 10);
                        sb.Append("\r\n");
                        for (int i = 1; i < 100; i++)
                            sb.Append("=");
                        sb.Append("\r\n");
                    }
                    // The path comes from the text box and is resolved through the program's ITB
                    // path conversion before the existence check. When the file doesn't exist, the
                    // ruler built so far is thrown away and the text box stays empty.
                    string sFile = GlobalCore.Program.ConvertPathToITBPath(tbFileName.Text, false);
                    if (System.IO.File.Exists(sFile))
                    {
                        try
                        {
                            using (System.IO.StreamReader sr = new System.IO.StreamReader(sFile))
                            {
                                try
                                {
                                    // At most 50 lines are read. ReadLine returns null at end of
                                    // file, so a shorter file simply stops early. A read error is
                                    // logged and the lines read before it are still shown.
                                    for (int i = 0; i < 50; i++)
                                    {
                                        string s = sr.ReadLine();
                                        if (s == null)
                                            break;
                                        sb.Append(s);
                                        sb.Append("\r\n");
                                    }
                                }
                                catch (Exception exc)
                                {
                                    ErrorLogging.LogException(exc);
                                }
                            }
                        }
                        catch
                        { }

                        meSampleData.Text = sb.ToString();
                    }
                }
                else if (val.FileType.DesignValue == ITValidationFile.ValFileTypes.DataSource || val.FileType.DesignValue == ITValidationFile.ValFileTypes.AssemblyCall)
                {
                    string strFilePath = System.IO.Path.Combine(GlobalCore.Program.GetITBDirectory(), val.FileName.DesignValue + ".dbval");
                    string sConnect = SLConnection.CreateDBConnectionString(strFilePath);
                    dgvSampleData.DataSource = null;
                    try
                    {
                        if (System.IO.File.Exists(strFilePath))
                        {
                            using (SLConnection con = new SLConnection(sConnect))
                            {
                                con.Open();
                                StringBuilder sbSql = new StringBuilder(256);
                                sbSql.Append("SELECT * FROM [");
                                // The table name goes inside square brackets, and each ']' is
                                // doubled so the name can't end the bracket. For example, the name
                                // a]b gives "SELECT * FROM [a]]b] LIMIT 25".
                                sbSql.Append(GlobalHelpers.SafeString(val.FileName.DesignValue).Replace("]", "]]"));
                                sbSql.Append("] ");
                                sbSql.Append("LIMIT 25");

                                SLCommand com = new SLCommand(sbSql.ToString(), con);
                                DataTable table = new DataTable(val.FileName.DesignValue);
                                SLDataAdapter da = new SLDataAdapter(com);
                                da.Fill(table);

                                // The grid is bound only after a successful fill. The grid's
                                // DataSource was set to null beforehand, so a missing file or any
                                // failure here (swallowed by the empty catch) leaves the grid
                                // empty.
                                dgvSampleData.DataSource = table;
                            }
                        }
                    }
                    catch
                    { }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Removes the selected grid rows and then rebuilds the definition's field list from what
        /// remains in the grid. With MultiSelect off, this is at most one row.
        /// </summary>
        private void btnDeleteField_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridViewSelectedRowCollection dgvc = dgvFields.SelectedRows;
                if (dgvc.Count > 0)
                {
                    dgvFields.SuspendLayout();
                    for (int i = 0; i < dgvc.Count; i++)
                        dgvFields.Rows.Remove(dgvc[i]);
                    dgvFields.ResumeLayout();

                    SaveFields();
                    SetChanged(true);
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.UpdateChildStatus();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Moves the single selected field up by removing its row and inserting it at the index
        /// above. For example, the row at index 2 goes to index 1. Row 0 can't move, which matches
        /// the button's enabled state in dgvFields_SelectionChanged.
        /// </summary>
        private void btnMoveFieldUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvFields.SelectedRows.Count == 1)
                {
                    DataGridViewRow dgvr = dgvFields.SelectedRows[0];
                    int i = dgvr.Index;
                    if (i > 0)
                    {
                        dgvFields.SuspendLayout();
                        dgvFields.Rows.Remove(dgvr);
                        dgvFields.Rows.Insert(i - 1, dgvr);
                        dgvFields.ResumeLayout();

                        //Force the selection change
                        foreach (DataGridViewRow row in dgvFields.Rows)
                        {
                            row.Selected = false;
                            foreach (DataGridViewCell cell in row.Cells)
                                cell.Selected = false;
                        }
                        dgvFields.Rows[i - 1].Selected = true;

                        // The field list is rebuilt from the grid's new row order, so the order
                        // shown is the order stored.
                        SaveFields();
                        SetChanged(true);
                        if (GlobalCore.MainForm !=null)
                            GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Moves the single selected field down one place. The limit Count - 2 leaves out the last
        /// row, which is the grid's new-row placeholder when that row is shown. For example, with
        /// three fields plus the placeholder (Count 4), only rows 0 and 1 can move down.
        /// </summary>
        private void btnMoveFieldDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (dgvFields.SelectedRows.Count == 1)
                {
                    DataGridViewRow dgvr = dgvFields.SelectedRows[0];
                    int i = dgvr.Index;
                    if (i < dgvFields.Rows.Count - 2)
                    {
                        dgvFields.SuspendLayout();
                        dgvFields.Rows.Remove(dgvr);
                        if (i < dgvFields.Rows.Count)
                            dgvFields.Rows.Insert(i + 1, dgvr);
                        else
                            dgvFields.Rows.Add(dgvr);
                        dgvFields.ResumeLayout();

                        //Force the selection change
                        foreach (DataGridViewRow row in dgvFields.Rows)
                        {
                            row.Selected = false;
                            foreach (DataGridViewCell cell in row.Cells)
                                cell.Selected = false;
                        }
                        dgvFields.Rows[i + 1].Selected = true;

                        SaveFields();
                        SetChanged(true);
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// In DataSource mode, keyboard deletes in the field grid are always cancelled, because
        /// those fields come from generation. Other types ask for confirmation, and any answer but
        /// Yes cancels the delete.
        /// </summary>
        private void dgvFields_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if ((ITValidationFile.ValFileTypes)cbFileFormat.EditValue == ITValidationFile.ValFileTypes.DataSource)
                e.Cancel = true;
            else
                if (XtraMessageBox.Show(Resources.ValFileField_AskDelete, Resources.ValFileField_AskDeleteTitle, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                    e.Cancel = true;
        }

        /// <summary>
        /// Runs after a confirmed user delete, so the field list is rebuilt without the removed
        /// row.
        /// </summary>
        private void dgvFields_UserDeletedRow(object sender, DataGridViewRowEventArgs e)
        {
            // Save field and record the time of the change
            SaveFields();
            SetChanged(true);
        }

        /// <summary>
        /// Guard shared by FillFieldList and dgvFields_CellValueChanged. While it is true,
        /// CellValueChanged returns at once, so filled rows and the handler's own corrections don't
        /// count as user edits or start another save.
        /// </summary>
        private bool _bFieldsCellChanging;

        private void dgvFields_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            // The cells set here raise this event again; on Mono a typed new row holds none of them until it is
            // committed (the row read here is a copy), so it never settled: not re-entered.
            if (_bFieldsCellChanging) return;
            try
            {
                // A negative RowIndex means a header cell, which holds no field data.
                if (e.RowIndex>=0)
                {
                    _bFieldsCellChanging = true;
                    //Verify starting position and length (a cell is set only to a new value: setting it raises this event again)
                    if (GlobalHelpers.SafeString(dgvFields.Rows[e.RowIndex].Cells["colFieldStart"].Value).Length==0)
                        dgvFields.Rows[e.RowIndex].Cells["colFieldStart"].Value = "1";
                    else if (GlobalHelpers.SafeString(dgvFields.Rows[e.RowIndex].Cells["colFieldStart"].Value) != GlobalHelpers.SafeInt(dgvFields.Rows[e.RowIndex].Cells["colFieldStart"].Value).ToString())
                        dgvFields.Rows[e.RowIndex].Cells["colFieldStart"].Value = GlobalHelpers.SafeInt(dgvFields.Rows[e.RowIndex].Cells["colFieldStart"].Value).ToString();
                    if (GlobalHelpers.SafeString(dgvFields.Rows[e.RowIndex].Cells["colFieldLength"].Value).Length == 0)
                        dgvFields.Rows[e.RowIndex].Cells["colFieldLength"].Value = "10";
                    else if (GlobalHelpers.SafeString(dgvFields.Rows[e.RowIndex].Cells["colFieldLength"].Value) != GlobalHelpers.SafeInt(dgvFields.Rows[e.RowIndex].Cells["colFieldLength"].Value).ToString())
                        dgvFields.Rows[e.RowIndex].Cells["colFieldLength"].Value = GlobalHelpers.SafeInt(dgvFields.Rows[e.RowIndex].Cells["colFieldLength"].Value).ToString();

                    // The field list is rebuilt now and once more through BeginInvoke after this
                    // event has returned, so the second pass sees the row after the grid has
                    // committed it.
                    SaveFields();
                    BeginInvoke(new MethodInvoker(SaveFields)); // again once a typed new row is committed (Mono)
                    SetChanged(true);
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.UpdateChildStatus();
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            finally { _bFieldsCellChanging = false; }
        }

        /// <summary>
        /// Keeps the field buttons in step with the selection. Up needs index &gt; 0, Down needs
        /// index &lt; Count - 2 (the same limits as the move handlers), and Delete needs any
        /// selected row.
        /// </summary>
        private void dgvFields_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dgvFields.SelectedRows.Count==0)
                {
                    btnMoveFieldUp.Enabled = false;
                    btnMoveFieldDown.Enabled = false;
                    btnDeleteField.Enabled = false;
                }
                else
                {
                    btnMoveFieldUp.Enabled = (dgvFields.SelectedRows[0].Index > 0);
                    btnMoveFieldDown.Enabled = (dgvFields.SelectedRows[0].Index < dgvFields.Rows.Count - 2);
                    btnDeleteField.Enabled = true;
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Replaces the selected definition's field list with one field per grid row that has a
        /// non-blank name after trimming. The placeholder row and rows with an empty name are
        /// skipped. Start and Length go through SafeInt. Only DataSource keeps the Binary checkbox;
        /// every other type, AssemblyCall included, stores Text.
        /// </summary>
        private void SaveFields()
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val!=null)
                    {
                        // The list is cleared before the rows are read. If an exception stops the
                        // loop, only the rows read so far remain in the list.
                        val.listFields.Clear();

                        foreach (DataGridViewRow row in dgvFields.Rows)
                        {
                            string sField = GlobalHelpers.SafeString(row.Cells["colFieldName"].Value).Trim();
                            if (sField.Length>0)
                            {
                                ITValidationFileField f = new ITValidationFileField();
                                f.FieldName.DesignValue = sField;
                                f.FieldStart.DesignValue = GlobalHelpers.SafeInt(row.Cells["colFieldStart"].Value);
                                f.FieldLength.DesignValue = GlobalHelpers.SafeInt(row.Cells["colFieldLength"].Value);
                                
                                if (val.FileType.DesignValue == ITValidationFile.ValFileTypes.DataSource)
                                    f.FieldType.DesignValue = GlobalHelpers.SafeBool(row.Cells["colBinary"].Value) ? ITValidationFileField.ValidationFieldType.Binary : ITValidationFileField.ValidationFieldType.Text;
                                else
                                    f.FieldType.DesignValue = ITValidationFileField.ValidationFieldType.Text;

                                val.listFields.Add(f);
                            }
                        }

                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Writes the selected definition to an archive file: CreateArchive names the root element,
        /// the definition saves itself inside it, and SaveArchive writes the file. Cancelling the
        /// dialog writes nothing.
        /// </summary>
        private void btnExportDefinition_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count>0)
                {
                    ITValidationFile valFile = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (valFile != null)
                    {
                        XtraSaveFileDialog dlgSave = new XtraSaveFileDialog();
                        dlgSave.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Details;
                        dlgSave.CheckPathExists = true;
                        dlgSave.DefaultExt = Resources.ValFileExport_DefExt;
                        dlgSave.Filter = Resources.ValFileExport_Filter;
                        dlgSave.OverwritePrompt = true;
                        if (dlgSave.ShowDialog() == DialogResult.OK)
                        {
                            ArchiverSave archiveSave = new ArchiverSave();
                            archiveSave.CreateArchive(dlgSave.FileName, _ValFileExportNode, false, false);
                            valFile.Save(archiveSave);
                            archiveSave.SaveArchive();
                        }
                        dlgSave.Dispose();
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Reads a definition exported by btnExportDefinition_Click and adds it to the program
        /// list. The archive's first element must be the export root and its next element the
        /// validation file node, or nothing is loaded. No duplicate-name check is made here, unlike
        /// Add.
        /// </summary>
        private void btnImportDefinition_Click(object sender, EventArgs e)
        {
            try
            {
                XtraOpenFileDialog dlgOpen = new XtraOpenFileDialog();
                dlgOpen.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Details;	    
                dlgOpen.AddExtension = true;
                dlgOpen.CheckFileExists = true;
                dlgOpen.CheckPathExists = true;
                dlgOpen.DefaultExt = Resources.ValFileExport_DefExt;
                dlgOpen.Filter = Resources.ValFileExport_Filter;
                dlgOpen.Multiselect = false;
                if (dlgOpen.ShowDialog() == DialogResult.OK)
                {
                    ArchiverLoad archiveLoad = new ArchiverLoad();
                    if (archiveLoad.OpenArchive(dlgOpen.FileName))
                    {
                        bool bFileLoaded = false;
                        ITValidationFile val = new ITValidationFile();
                        if (archiveLoad.GetNextElement(true) == _ValFileExportNode)
                            if (archiveLoad.GetNextElement(true) == ITValidationFile.sValidationFileNode)
                            {
                                val.Load(archiveLoad);
                                bFileLoaded = true;
                            }
                        // The archive is closed whether or not the definition loaded, and the list
                        // changes only after a successful load.
                        archiveLoad.CloseArchive();
                        if (bFileLoaded)
                        {
                            GlobalCore.Program.listValFiles.Add(val);

                            FillValFileList();
                            SetChanged(true);
                            if (GlobalCore.MainForm != null)
                                GlobalCore.MainForm.UpdateChildStatus();
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Starts the file picker at the current path. Setting tbFileName.Text raises
        /// tbFileName_EditValueChanged, which stores the path in the definition and refreshes the
        /// preview.
        /// </summary>
        private void tbFileName_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            XtraOpenFileDialog dlgOpen = new XtraOpenFileDialog();
            dlgOpen.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Details;
            dlgOpen.AddExtension = true;
            dlgOpen.CheckFileExists = true;
            dlgOpen.CheckPathExists = true;
            dlgOpen.DefaultExt = Resources.ValFile_DefaultExt;
            dlgOpen.Filter = Resources.ValFile_Filter;
            dlgOpen.Multiselect = false;
            dlgOpen.FileName = tbFileName.Text;
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                tbFileName.Text = dlgOpen.FileName;
                SetChanged(true);
            }
        }

        /// <summary>
        /// Stores the text as the definition's FileName, renames the list row to match and reloads
        /// the sample preview. It fires for every edit, so the preview is reloaded on each
        /// keystroke.
        /// </summary>
        private void tbFileName_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ListViewItem item = lvFiles.SelectedItems[0];
                    ITValidationFile val = item.Tag as ITValidationFile;
                    if (val != null)
                    {
                        val.FileName.DesignValue = tbFileName.Text;
                        item.Text = tbFileName.Text;
                        FillSampleData(val);
                        SetChanged(true);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Regenerates the data for a DataSource or AssemblyCall definition and then reloads the
        /// preview and field grid. Errors are shown to the user in a message box here, not logged.
        /// </summary>
        private void btnGenerate_Click(object sender, EventArgs e)
        {
            int iRecs = 0;
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null)
                    {
                        ITValidationFile.ValFileTypes eFileType = val.FileType.DesignValue;
                        int iFileType = (int)val.FileType.DesignValue;
                        // An override INI keyed by the file name (without path) can change the
                        // type used for generation. The current type's number is the default, so
                        // with no override, SafeInt of that default gives back the same type.
                        string sOverrideValue = OverrideINI.GetOverrideINIParameter(System.IO.Path.GetFileName(val.FileName.DesignValue), "FileType", iFileType.ToString(), GlobalCore.Program.sProgramFullPath);
                        try { eFileType = (ITValidationFile.ValFileTypes)GlobalHelpers.SafeInt(sOverrideValue); }
                        catch { }
                        if (eFileType == ITValidationFile.ValFileTypes.DataSource)
                        {
                            ITValidationMatchList lstMatches = new ITValidationMatchList();
                            Dictionary<string, string> bracketParams = new Dictionary<string, string>();
                            // ParseBracketParameters receives these delimiter sets: a '{' '}' pair
                            // and the single characters ':', '?' and '@'. The parameters found are
                            // then put to the user, and cancelling that prompt skips generation.
                            List<char[]> listDelimiters = new List<char[]>();
                            listDelimiters.Add(new char[] { '{', '}' });
                            listDelimiters.Add(new char[] { ':' });
                            listDelimiters.Add(new char[] { '?' });
                            listDelimiters.Add(new char[] { '@' });
                            frmValidationFileBracketParams.ParseBracketParameters(val.SQLQuery.DesignValue, bracketParams, listDelimiters);
                            if (frmValidationFileBracketParams.QueryForBracketParameters(val.SQLQuery.DesignValue, bracketParams))
                            {
                                if (bracketParams.Count>0)
                                    foreach (KeyValuePair<string, string> kvp in bracketParams)
                                        lstMatches.Add(new ITValidationMatchParam(kvp.Key, kvp.Value));

                                // The connection string is resolved in stages. The program-wide
                                // MasterConnection is the default, a DataSource entry under the
                                // file's own name replaces it when present, and the result is then
                                // decrypted and decoded before use.
                                string sConnection = OverrideINI.GetOverrideINIParameter("Program", "MasterConnection", "", GlobalCore.Program.sProgramFullPath);
                                sConnection = OverrideINI.GetOverrideINIParameter(val.FileName.DesignValue, "DataSource", sConnection, GlobalCore.Program.sProgramFullPath );
                                sConnection = ValidationFiles.DecryptDecodeConnectionString(GlobalCore.Program, sConnection);
                                SQLiteImportOleDB importOleDB = new SQLiteImportOleDB();
                                importOleDB.ImportFromOleDB(GlobalCore.Program, val, "", sConnection, lstMatches, true, out iRecs);
                                FillSampleData(val);
                                FillFieldList(val);
                            }
                        }
                        else if (eFileType == ITValidationFile.ValFileTypes.AssemblyCall)
                        {
                            ITValidationMatchList lstMatches = new ITValidationMatchList();
                            Dictionary<string, string> bracketParams = new Dictionary<string, string>();
                            // AssemblyCall passes true to the prompt and uses no delimiter
                            // parsing. Parameters with a blank or whitespace key are dropped.
                            if (frmValidationFileBracketParams.QueryForBracketParameters(val.SQLQuery.DesignValue, bracketParams, true))
                            {
                                if (bracketParams.Count > 0)
                                    foreach (KeyValuePair<string, string> kvp in bracketParams)
                                        if (!String.IsNullOrWhiteSpace(kvp.Key))
                                            lstMatches.Add(new ITValidationMatchParam(kvp.Key, kvp.Value));

                                SQLiteImportAssembly importAssembly = new SQLiteImportAssembly();
                                // The assembly path is resolved in order. The file's AssemblyFile
                                // INI entry comes first. A value without a backslash is treated as
                                // a name and looked up under its own Path entry. If still empty,
                                // the Path entry under the design assembly's bare file name is
                                // tried, and finally the design value itself.
                                string sAssemblyFile = OverrideINI.GetOverrideINIParameter(val.FileName.DesignValue, "AssemblyFile", "", GlobalCore.Program.sProgramFullPath);
                                if (!sAssemblyFile.Contains(@"\"))
                                    sAssemblyFile = OverrideINI.GetOverrideINIParameter(sAssemblyFile, "Path", sAssemblyFile, GlobalCore.Program.sProgramFullPath);
                                if (sAssemblyFile == "")
                                    sAssemblyFile = OverrideINI.GetOverrideINIParameter(System.IO.Path.GetFileName(val.AssemblyFile.DesignValue), "Path", "", GlobalCore.Program.sProgramFullPath);
                                if (sAssemblyFile == "")
                                    sAssemblyFile = val.AssemblyFile.DesignValue;
                                // The method name can be overridden by the file's AssemblyMethod
                                // INI entry and otherwise stays the design value.
                                string sAssemblyMethod = OverrideINI.GetOverrideINIParameter(val.FileName.DesignValue, "AssemblyMethod", val.AssemblyMethod.DesignValue, GlobalCore.Program.sProgramFullPath);
                                importAssembly.ImportFromAssembly(GlobalCore.Program, val, "", sAssemblyFile, sAssemblyMethod, lstMatches, true, out iRecs);
                                FillSampleData(val);
                                FillFieldList(val);
                            }
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                XtraMessageBox.Show(exc.Message, Resources.GenerateFileError_Title, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Table-name twin of tbFileName_EditValueChanged, used by the DataSource and AssemblyCall
        /// layouts. It writes the same FileName property, which also names the .dbval file and the
        /// table the preview queries.
        /// </summary>
        private void tbTableName_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ListViewItem item = lvFiles.SelectedItems[0];
                    ITValidationFile val = item.Tag as ITValidationFile;
                    if (val != null)
                    {
                        val.FileName.DesignValue = tbTableName.Text;
                        item.Text = tbTableName.Text;
                        FillSampleData(val);
                        SetChanged(true);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Stretches the name column to take up the width the other two columns leave, less a fixed
        /// 32 pixels.
        /// </summary>
        private void lvFiles_Resize(object sender, EventArgs e)
        {
            lvFiles.Columns[0].Width = lvFiles.ClientSize.Width - lvFiles.Columns[1].Width - lvFiles.Columns[2].Width - 32;
        }

        /// <summary>
        /// Opens the query editor only for DataSource definitions. A double-click on the list
        /// routes here as well, so a double-click on any other type does nothing.
        /// </summary>
        private void btnEditQuery_Click(object sender, EventArgs e)
        {
            try
            {
                if ((ITValidationFile.ValFileTypes)cbFileFormat.EditValue == ITValidationFile.ValFileTypes.DataSource)
                {
                    if (lvFiles.SelectedItems.Count>0)
                    {
                        ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                        if (val != null && GlobalCore.MainForm !=null)
                            GlobalCore.MainForm.AddValidationFileQueryForm(val);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Opens the index editor for the selected definition in the main form, whatever its type.
        /// </summary>
        private void btnIndexes_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null && GlobalCore.MainForm != null)
                        GlobalCore.MainForm.AddValidationFileIndexForm(val);
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Stores the flag, refreshes the row's Load Program text and shows server-based lookups
        /// only when the file is not sent. Hiding that option doesn't clear ServerLookups; the Send
        /// text simply takes precedence in LoadProgramOptionText.
        /// </summary>
        private void chkSendWithLoadProgram_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ListViewItem item = lvFiles.SelectedItems[0];
                    ITValidationFile val = item.Tag as ITValidationFile;
                    if (val != null)
                    {
                        val.SendWithProgramLoad.DesignValue = chkSendWithLoadProgram.Checked;
                        item.SubItems[(int)ListViewColumns.Autogenerate].Text = LoadProgramOptionText(val);
                        chkServerBasedLookups.Visible = (!chkSendWithLoadProgram.Checked);
                        SetChanged(true);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Stores the manual-generation flag only; nothing else on the form depends on it.
        /// </summary>
        private void chkManualGeneration_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null)
                    {
                        val.ManualGeneration.DesignValue = chkManualGeneration.Checked;
                        SetChanged(true);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Stores the flag and refreshes the row's Load Program text, which shows Remote only while
        /// Send is off.
        /// </summary>
        private void chkServerBasedLookups_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ListViewItem item = lvFiles.SelectedItems[0];
                    ITValidationFile val = item.Tag as ITValidationFile;
                    if (val != null)
                    {
                        val.ServerLookups.DesignValue = chkServerBasedLookups.Checked;
                        item.SubItems[(int)ListViewColumns.Autogenerate].Text = LoadProgramOptionText(val);
                        SetChanged(true);
                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        private void lvFiles_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            btnEditQuery_Click(null, null);
        }

        /// <summary>
        /// Handling DataError with an empty body keeps DataGridView from showing its default error
        /// dialog when a sample value can't be displayed.
        /// </summary>
        private void dgvSampleData_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }

        /// <summary>
        /// Wraps the definition's FileNameOverrideScript in a remote script and opens it in the
        /// main form's script editor. UpdateStatus later picks the button image from that script's
        /// state.
        /// </summary>
        private void btnFileNameOverride_Click(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null)
                    {
                        ITRemoteScript script = new ITRemoteScript(val.FileNameOverrideScript, Resources.ValFileNameOverride_Script);
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.AddRemoteScriptEditorForm(script, ITRemoteScript.RemoteScriptTypes.ValFileNameOverrideScript);

                    }
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }


        /// <summary>
        /// Picks an assembly file. Setting tbAssembly.Text raises tbAssembly_EditValueChanged,
        /// which stores the path and reloads the method list.
        /// </summary>
        private void tbAssembly_ButtonClick(object sender, DevExpress.XtraEditors.Controls.ButtonPressedEventArgs e)
        {
            XtraOpenFileDialog dlgOpen = new XtraOpenFileDialog();
            dlgOpen.DefaultViewMode = DevExpress.Dialogs.Core.View.ViewMode.Details;
            dlgOpen.AddExtension = true;
            dlgOpen.CheckFileExists = true;
            dlgOpen.CheckPathExists = true;
            dlgOpen.DefaultExt = Resources.Assembly_DefaultExt;
            dlgOpen.Filter = Resources.Assembly_Filter;
            dlgOpen.Multiselect = false;
            dlgOpen.FileName = tbAssembly.Text;
            if (dlgOpen.ShowDialog() == DialogResult.OK)
            {
                tbAssembly.Text = dlgOpen.FileName;
                SetChanged(true);
            }
        }

        /// <summary>
        /// Stores the path when a definition is selected. LoadAssembly runs even with no selection,
        /// so the method list always follows the text box.
        /// </summary>
        private void tbAssembly_EditValueChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null)
                        val.AssemblyFile.DesignValue = tbAssembly.Text;
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
            LoadAssembly();
        }

        /// <summary>
        /// Fills the method combo with the method names found in the assembly named in the text
        /// box. A bare name (no backslash) is first looked up in the override INI's Path entry, and
        /// the result is resolved as an ITB path. A missing file or any error leaves the combo with
        /// no items, because it is always cleared and refilled at the end.
        /// </summary>
        private void LoadAssembly()
        {
            List<string> methodList = new List<string>();
            try
            {
                string filename = tbAssembly.Text;

                //if the filename doesnt appear to be a path then
                //check to see if we override the filename
                if (!filename.Contains(@"\"))
                    filename = OverrideINI.GetOverrideINIParameter(filename, @"Path", filename, GlobalCore.Program.sProgramFullPath);
                filename = GlobalCore.Program.ConvertPathToITBPath(filename, false);

                string methodName = cbAssemblyMethod.Text;
                cbAssemblyMethod.Text = methodName;

                if (System.IO.File.Exists(filename))
                {
                    // The assembly is loaded in a separate AppDomain that is unloaded afterwards,
                    // because .NET Framework can't unload an assembly from the domain that loaded
                    // it. This stops the inspected file from staying loaded in the designer's own
                    // domain.
                    AppDomain remoteDomain = RemoteProxy.CreateDomain(System.IO.Path.GetDirectoryName(filename));
                    RemoteProxy remoteProxy = (RemoteProxy)remoteDomain.CreateInstanceAndUnwrap(
                                        typeof(RemoteProxy).Assembly.FullName,
                                        typeof(RemoteProxy).FullName);

                    // Three search paths are added for the inspected assembly's dependencies: this
                    // application's folder, the assembly's own folder and the runtime directory.
                    remoteProxy.AddPath(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().Location));
                    remoteProxy.AddPath(System.IO.Path.GetDirectoryName(filename));
                    remoteProxy.AddPath(RuntimeEnvironment.GetRuntimeDirectory());
                    methodList = remoteProxy.LoadGetMethods(filename);

                    System.AppDomain.Unload(remoteDomain);
                }
            }
            catch (System.Reflection.ReflectionTypeLoadException reflectionException)
            {
                // A type-load failure is logged with each loader exception's message and its
                // fusion log when one is present, which shows which dependency couldn't be
                // resolved.
                StringBuilder strBuild = new StringBuilder();
                foreach (Exception e in reflectionException.LoaderExceptions)
                {
                    strBuild.AppendLine(e.Message);
                    if (e is System.IO.FileNotFoundException)
                    {
                        var fileNotFoundException = e as System.IO.FileNotFoundException;
                        if (!string.IsNullOrEmpty(fileNotFoundException.FusionLog))
                        {
                            strBuild.AppendLine("Fusion Log:");
                            strBuild.AppendLine(fileNotFoundException.FusionLog);
                        }
                    }
                    strBuild.AppendLine();
                }
                ErrorLogging.LogException(strBuild.ToString(), reflectionException);

            }
            catch (Exception excException)
            {
                ErrorLogging.LogException(excException);
            }

            cbAssemblyMethod.Properties.Items.Clear();
            foreach (string method in methodList)
                cbAssemblyMethod.Properties.Items.Add(method);
        }

        /// <summary>
        /// Stores the chosen method name. SafeString of a null EditValue is passed straight to the
        /// definition.
        /// </summary>
        private void cbAssemblyMethod_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lvFiles.SelectedItems.Count > 0)
                {
                    ITValidationFile val = lvFiles.SelectedItems[0].Tag as ITValidationFile;
                    if (val != null)
                        val.AssemblyMethod.DesignValue = GlobalHelpers.SafeString(cbAssemblyMethod.EditValue);
                }
            }
            catch (Exception exc)
            {
                ErrorLogging.LogException(exc);
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmValidationFiles));
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.btnExportDefinition = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportDefinition = new DevExpress.XtraEditors.SimpleButton();
            this.btnDelete = new DevExpress.XtraEditors.SimpleButton();
            this.btnAdd = new DevExpress.XtraEditors.SimpleButton();
            this.lvFiles = new System.Windows.Forms.ListView();
            this.colFileName = new System.Windows.Forms.ColumnHeader();
            this.colGeneration = new System.Windows.Forms.ColumnHeader();
            this.colFormat = new System.Windows.Forms.ColumnHeader();
            this.grpDetails = new DevExpress.XtraEditors.GroupControl();
            this.chkManualGeneration = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.lbMethod = new DevExpress.XtraEditors.LabelControl();
            this.cbAssemblyMethod = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lbAssembly = new DevExpress.XtraEditors.LabelControl();
            this.tbAssembly = new DevExpress.XtraEditors.ButtonEdit();
            this.btnFileNameOverride = new DevExpress.XtraEditors.SimpleButton();
            this.ilFunction = new System.Windows.Forms.ImageList(this.components);
            this.chkServerBasedLookups = new DevExpress.XtraEditors.CheckEdit();
            this.chkSendWithLoadProgram = new DevExpress.XtraEditors.CheckEdit();
            this.btnGenerate = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnIndexes = new DevExpress.XtraEditors.SimpleButton();
            this.dgvSampleData = new System.Windows.Forms.DataGridView();
            this.btnEditQuery = new DevExpress.XtraEditors.SimpleButton();
            this.tbTableName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.meSampleData = new DevExpress.XtraEditors.MemoEdit();
            this.dgvFields = new System.Windows.Forms.DataGridView();
            this.colFieldName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFieldStart = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colFieldLength = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBinary = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.btnMoveFieldDown = new DevExpress.XtraEditors.SimpleButton();
            this.btnMoveFieldUp = new DevExpress.XtraEditors.SimpleButton();
            this.btnDeleteField = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.lbDelimiters = new DevExpress.XtraEditors.LabelControl();
            this.btnDelimiters = new DevExpress.XtraEditors.SimpleButton();
            this.cbFileFormat = new DevExpress.XtraEditors.ImageComboBoxEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.tbFileName = new DevExpress.XtraEditors.ButtonEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grpDetails)).BeginInit();
            this.grpDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualGeneration.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAssemblyMethod.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAssembly.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkServerBasedLookups.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendWithLoadProgram.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSampleData)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTableName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.meSampleData.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFields)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileFormat.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Horizontal = false;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            this.splitContainerControl1.Panel1.Controls.Add(this.groupControl1);
            this.splitContainerControl1.Panel1.Text = "Panel1";
            this.splitContainerControl1.Panel2.Controls.Add(this.grpDetails);
            this.splitContainerControl1.Panel2.Text = "Panel2";
            this.splitContainerControl1.Size = new System.Drawing.Size(621, 568);
            this.splitContainerControl1.SplitterPosition = 260;
            this.splitContainerControl1.TabIndex = 0;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.btnExportDefinition);
            this.groupControl1.Controls.Add(this.btnImportDefinition);
            this.groupControl1.Controls.Add(this.btnDelete);
            this.groupControl1.Controls.Add(this.btnAdd);
            this.groupControl1.Controls.Add(this.lvFiles);
            this.groupControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupControl1.Location = new System.Drawing.Point(0, 0);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(621, 250);
            this.groupControl1.TabIndex = 0;
            this.groupControl1.Text = "Validation Files";
            // 
            // btnExportDefinition
            // 
            this.btnExportDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExportDefinition.ImageOptions.Image = global::ValsaRio.Properties.Resources.Export_16;
            this.btnExportDefinition.Location = new System.Drawing.Point(152, 222);
            this.btnExportDefinition.Name = "btnExportDefinition";
            this.btnExportDefinition.Size = new System.Drawing.Size(132, 23);
            this.btnExportDefinition.TabIndex = 6;
            this.btnExportDefinition.Text = "Export Definition...";
            this.btnExportDefinition.Click += new System.EventHandler(this.btnExportDefinition_Click);
            // 
            // btnImportDefinition
            // 
            this.btnImportDefinition.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnImportDefinition.ImageOptions.Image = global::ValsaRio.Properties.Resources.Import_16;
            this.btnImportDefinition.Location = new System.Drawing.Point(12, 222);
            this.btnImportDefinition.Name = "btnImportDefinition";
            this.btnImportDefinition.Size = new System.Drawing.Size(134, 23);
            this.btnImportDefinition.TabIndex = 5;
            this.btnImportDefinition.Text = "Import Definition...";
            this.btnImportDefinition.Click += new System.EventHandler(this.btnImportDefinition_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDelete.ImageOptions.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDelete.Location = new System.Drawing.Point(534, 53);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "Delete";
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAdd.ImageOptions.Image = global::ValsaRio.Properties.Resources.Add_16;
            this.btnAdd.Location = new System.Drawing.Point(534, 24);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 1;
            this.btnAdd.Text = "Add";
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lvFiles
            // 
            this.lvFiles.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lvFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colFileName,
            this.colGeneration,
            this.colFormat});
            this.lvFiles.FullRowSelect = true;
            this.lvFiles.HideSelection = false;
            this.lvFiles.Location = new System.Drawing.Point(12, 24);
            this.lvFiles.MultiSelect = false;
            this.lvFiles.Name = "lvFiles";
            this.lvFiles.Size = new System.Drawing.Size(516, 192);
            this.lvFiles.TabIndex = 0;
            this.lvFiles.UseCompatibleStateImageBehavior = false;
            this.lvFiles.View = System.Windows.Forms.View.Details;
            this.lvFiles.SelectedIndexChanged += new System.EventHandler(this.lvFiles_SelectedIndexChanged);
            this.lvFiles.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lvFiles_MouseDoubleClick);
            this.lvFiles.Resize += new System.EventHandler(this.lvFiles_Resize);
            // 
            // colFileName
            // 
            this.colFileName.Text = "File/Table Name";
            this.colFileName.Width = 170;
            // 
            // colGeneration
            // 
            this.colGeneration.Text = "Load Program";
            this.colGeneration.Width = 125;
            // 
            // colFormat
            // 
            this.colFormat.Text = "Data Source";
            this.colFormat.Width = 125;
            // 
            // grpDetails
            // 
            this.grpDetails.Controls.Add(this.chkManualGeneration);
            this.grpDetails.Controls.Add(this.labelControl6);
            this.grpDetails.Controls.Add(this.lbMethod);
            this.grpDetails.Controls.Add(this.cbAssemblyMethod);
            this.grpDetails.Controls.Add(this.lbAssembly);
            this.grpDetails.Controls.Add(this.tbAssembly);
            this.grpDetails.Controls.Add(this.btnFileNameOverride);
            this.grpDetails.Controls.Add(this.chkServerBasedLookups);
            this.grpDetails.Controls.Add(this.chkSendWithLoadProgram);
            this.grpDetails.Controls.Add(this.btnGenerate);
            this.grpDetails.Controls.Add(this.labelControl2);
            this.grpDetails.Controls.Add(this.btnIndexes);
            this.grpDetails.Controls.Add(this.dgvSampleData);
            this.grpDetails.Controls.Add(this.btnEditQuery);
            this.grpDetails.Controls.Add(this.tbTableName);
            this.grpDetails.Controls.Add(this.labelControl5);
            this.grpDetails.Controls.Add(this.meSampleData);
            this.grpDetails.Controls.Add(this.dgvFields);
            this.grpDetails.Controls.Add(this.btnMoveFieldDown);
            this.grpDetails.Controls.Add(this.btnMoveFieldUp);
            this.grpDetails.Controls.Add(this.btnDeleteField);
            this.grpDetails.Controls.Add(this.labelControl4);
            this.grpDetails.Controls.Add(this.lbDelimiters);
            this.grpDetails.Controls.Add(this.btnDelimiters);
            this.grpDetails.Controls.Add(this.cbFileFormat);
            this.grpDetails.Controls.Add(this.labelControl3);
            this.grpDetails.Controls.Add(this.tbFileName);
            this.grpDetails.Controls.Add(this.labelControl1);
            this.grpDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grpDetails.Location = new System.Drawing.Point(0, 0);
            this.grpDetails.Name = "grpDetails";
            this.grpDetails.Size = new System.Drawing.Size(621, 308);
            this.grpDetails.TabIndex = 0;
            this.grpDetails.Text = "Validation File Details";
            // 
            // chkManualGeneration
            // 
            this.chkManualGeneration.Location = new System.Drawing.Point(110, 111);
            this.chkManualGeneration.Name = "chkManualGeneration";
            this.chkManualGeneration.Properties.Caption = "Do not generate from CreateValidationRemote (Manual Generation)";
            this.chkManualGeneration.Size = new System.Drawing.Size(365, 20);
            this.chkManualGeneration.TabIndex = 64;
            this.chkManualGeneration.CheckedChanged += new System.EventHandler(this.chkManualGeneration_CheckedChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(25, 114);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(58, 13);
            this.labelControl6.TabIndex = 63;
            this.labelControl6.Text = "Conversion:";
            // 
            // lbMethod
            // 
            this.lbMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbMethod.Location = new System.Drawing.Point(435, 63);
            this.lbMethod.Name = "lbMethod";
            this.lbMethod.Size = new System.Drawing.Size(40, 13);
            this.lbMethod.TabIndex = 62;
            this.lbMethod.Text = "Method:";
            // 
            // cbAssemblyMethod
            // 
            this.cbAssemblyMethod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbAssemblyMethod.Location = new System.Drawing.Point(481, 60);
            this.cbAssemblyMethod.Name = "cbAssemblyMethod";
            this.cbAssemblyMethod.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbAssemblyMethod.Size = new System.Drawing.Size(133, 20);
            this.cbAssemblyMethod.TabIndex = 61;
            this.cbAssemblyMethod.SelectedIndexChanged += new System.EventHandler(this.cbAssemblyMethod_SelectedIndexChanged);
            // 
            // lbAssembly
            // 
            this.lbAssembly.Location = new System.Drawing.Point(291, 63);
            this.lbAssembly.Name = "lbAssembly";
            this.lbAssembly.Size = new System.Drawing.Size(49, 13);
            this.lbAssembly.TabIndex = 60;
            this.lbAssembly.Text = "Assembly:";
            // 
            // tbAssembly
            // 
            this.tbAssembly.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAssembly.Location = new System.Drawing.Point(347, 60);
            this.tbAssembly.Name = "tbAssembly";
            this.tbAssembly.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbAssembly.Size = new System.Drawing.Size(74, 20);
            this.tbAssembly.TabIndex = 59;
            this.tbAssembly.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbAssembly_ButtonClick);
            this.tbAssembly.EditValueChanged += new System.EventHandler(this.tbAssembly_EditValueChanged);
            // 
            // btnFileNameOverride
            // 
            this.btnFileNameOverride.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnFileNameOverride.ImageOptions.ImageIndex = 0;
            this.btnFileNameOverride.ImageOptions.ImageList = this.ilFunction;
            this.btnFileNameOverride.Location = new System.Drawing.Point(534, 29);
            this.btnFileNameOverride.Name = "btnFileNameOverride";
            this.btnFileNameOverride.Size = new System.Drawing.Size(80, 30);
            this.btnFileNameOverride.TabIndex = 58;
            this.btnFileNameOverride.Text = "File Name";
            this.btnFileNameOverride.Click += new System.EventHandler(this.btnFileNameOverride_Click);
            // 
            // ilFunction
            // 
            this.ilFunction.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("ilFunction.ImageStream")));
            this.ilFunction.TransparentColor = System.Drawing.Color.Transparent;
            this.ilFunction.Images.SetKeyName(0, "FunctionButton_16.png");
            this.ilFunction.Images.SetKeyName(1, "FunctionChecked_16.png");
            // 
            // chkServerBasedLookups
            // 
            this.chkServerBasedLookups.Location = new System.Drawing.Point(373, 86);
            this.chkServerBasedLookups.Name = "chkServerBasedLookups";
            this.chkServerBasedLookups.Properties.Caption = "Server-based lookups";
            this.chkServerBasedLookups.Size = new System.Drawing.Size(132, 20);
            this.chkServerBasedLookups.TabIndex = 57;
            this.chkServerBasedLookups.CheckedChanged += new System.EventHandler(this.chkServerBasedLookups_CheckedChanged);
            // 
            // chkSendWithLoadProgram
            // 
            this.chkSendWithLoadProgram.Location = new System.Drawing.Point(110, 86);
            this.chkSendWithLoadProgram.Name = "chkSendWithLoadProgram";
            this.chkSendWithLoadProgram.Properties.Caption = "Include this file when loading the program";
            this.chkSendWithLoadProgram.Size = new System.Drawing.Size(237, 20);
            this.chkSendWithLoadProgram.TabIndex = 56;
            this.chkSendWithLoadProgram.CheckedChanged += new System.EventHandler(this.chkSendWithLoadProgram_CheckedChanged);
            // 
            // btnGenerate
            // 
            this.btnGenerate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnGenerate.ImageOptions.Image = global::ValsaRio.Properties.Resources.Gears_16;
            this.btnGenerate.Location = new System.Drawing.Point(512, 141);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(102, 23);
            this.btnGenerate.TabIndex = 4;
            this.btnGenerate.Text = "Generate File";
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(25, 89);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(70, 13);
            this.labelControl2.TabIndex = 55;
            this.labelControl2.Text = "Load Program:";
            // 
            // btnIndexes
            // 
            this.btnIndexes.Location = new System.Drawing.Point(290, 141);
            this.btnIndexes.Name = "btnIndexes";
            this.btnIndexes.Size = new System.Drawing.Size(75, 23);
            this.btnIndexes.TabIndex = 54;
            this.btnIndexes.Text = "Indexes";
            this.btnIndexes.Click += new System.EventHandler(this.btnIndexes_Click);
            // 
            // dgvSampleData
            // 
            this.dgvSampleData.AllowUserToAddRows = false;
            this.dgvSampleData.AllowUserToDeleteRows = false;
            this.dgvSampleData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSampleData.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSampleData.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSampleData.Location = new System.Drawing.Point(435, 166);
            this.dgvSampleData.MultiSelect = false;
            this.dgvSampleData.Name = "dgvSampleData";
            this.dgvSampleData.ReadOnly = true;
            this.dgvSampleData.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSampleData.ShowEditingIcon = false;
            this.dgvSampleData.Size = new System.Drawing.Size(179, 135);
            this.dgvSampleData.TabIndex = 52;
            this.dgvSampleData.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dgvSampleData_DataError);
            // 
            // btnEditQuery
            // 
            this.btnEditQuery.Location = new System.Drawing.Point(209, 141);
            this.btnEditQuery.Name = "btnEditQuery";
            this.btnEditQuery.Size = new System.Drawing.Size(75, 23);
            this.btnEditQuery.TabIndex = 51;
            this.btnEditQuery.Text = "Edit Query";
            this.btnEditQuery.Click += new System.EventHandler(this.btnEditQuery_Click);
            // 
            // tbTableName
            // 
            this.tbTableName.Location = new System.Drawing.Point(112, 34);
            this.tbTableName.Name = "tbTableName";
            this.tbTableName.Size = new System.Drawing.Size(172, 20);
            this.tbTableName.TabIndex = 50;
            this.tbTableName.EditValueChanged += new System.EventHandler(this.tbTableName_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(435, 147);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(64, 13);
            this.labelControl5.TabIndex = 49;
            this.labelControl5.Text = "Sample Data:";
            // 
            // meSampleData
            // 
            this.meSampleData.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.meSampleData.Location = new System.Drawing.Point(435, 164);
            this.meSampleData.Name = "meSampleData";
            this.meSampleData.Properties.Appearance.Font = new System.Drawing.Font("Courier New", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.meSampleData.Properties.Appearance.Options.UseFont = true;
            this.meSampleData.Properties.ReadOnly = true;
            this.meSampleData.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.meSampleData.Properties.WordWrap = false;
            this.meSampleData.Size = new System.Drawing.Size(179, 137);
            this.meSampleData.TabIndex = 48;
            // 
            // dgvFields
            // 
            this.dgvFields.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvFields.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFields.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colFieldName,
            this.colFieldStart,
            this.colFieldLength,
            this.colBinary});
            this.dgvFields.Location = new System.Drawing.Point(25, 166);
            this.dgvFields.MultiSelect = false;
            this.dgvFields.Name = "dgvFields";
            this.dgvFields.Size = new System.Drawing.Size(340, 135);
            this.dgvFields.TabIndex = 47;
            this.dgvFields.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFields_CellValueChanged);
            this.dgvFields.SelectionChanged += new System.EventHandler(this.dgvFields_SelectionChanged);
            this.dgvFields.UserDeletedRow += new System.Windows.Forms.DataGridViewRowEventHandler(this.dgvFields_UserDeletedRow);
            this.dgvFields.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvFields_UserDeletingRow);
            // 
            // colFieldName
            // 
            this.colFieldName.HeaderText = "Field Name";
            this.colFieldName.Name = "colFieldName";
            this.colFieldName.Width = 105;
            // 
            // colFieldStart
            // 
            this.colFieldStart.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFieldStart.HeaderText = "Start";
            this.colFieldStart.Name = "colFieldStart";
            this.colFieldStart.Width = 56;
            // 
            // colFieldLength
            // 
            this.colFieldLength.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.colFieldLength.HeaderText = "Length";
            this.colFieldLength.Name = "colFieldLength";
            this.colFieldLength.Width = 65;
            // 
            // colBinary
            // 
            this.colBinary.HeaderText = "Binary";
            this.colBinary.Name = "colBinary";
            this.colBinary.Width = 50;
            // 
            // btnMoveFieldDown
            // 
            this.btnMoveFieldDown.ImageOptions.Image = global::ValsaRio.Properties.Resources.MoveDown_16;
            this.btnMoveFieldDown.Location = new System.Drawing.Point(375, 195);
            this.btnMoveFieldDown.Name = "btnMoveFieldDown";
            this.btnMoveFieldDown.Size = new System.Drawing.Size(54, 23);
            this.btnMoveFieldDown.TabIndex = 46;
            this.btnMoveFieldDown.Text = "Dn";
            this.btnMoveFieldDown.Click += new System.EventHandler(this.btnMoveFieldDown_Click);
            // 
            // btnMoveFieldUp
            // 
            this.btnMoveFieldUp.ImageOptions.Image = global::ValsaRio.Properties.Resources.MoveUp_16;
            this.btnMoveFieldUp.Location = new System.Drawing.Point(375, 166);
            this.btnMoveFieldUp.Name = "btnMoveFieldUp";
            this.btnMoveFieldUp.Size = new System.Drawing.Size(54, 23);
            this.btnMoveFieldUp.TabIndex = 45;
            this.btnMoveFieldUp.Text = "Up";
            this.btnMoveFieldUp.Click += new System.EventHandler(this.btnMoveFieldUp_Click);
            // 
            // btnDeleteField
            // 
            this.btnDeleteField.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnDeleteField.ImageOptions.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDeleteField.Location = new System.Drawing.Point(375, 278);
            this.btnDeleteField.Name = "btnDeleteField";
            this.btnDeleteField.Size = new System.Drawing.Size(54, 23);
            this.btnDeleteField.TabIndex = 44;
            this.btnDeleteField.Text = "Del";
            this.btnDeleteField.Click += new System.EventHandler(this.btnDeleteField_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(25, 147);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(31, 13);
            this.labelControl4.TabIndex = 42;
            this.labelControl4.Text = "Fields:";
            // 
            // lbDelimiters
            // 
            this.lbDelimiters.Location = new System.Drawing.Point(375, 63);
            this.lbDelimiters.Name = "lbDelimiters";
            this.lbDelimiters.Size = new System.Drawing.Size(46, 13);
            this.lbDelimiters.TabIndex = 40;
            this.lbDelimiters.Text = "Delimiters";
            // 
            // btnDelimiters
            // 
            this.btnDelimiters.Location = new System.Drawing.Point(290, 60);
            this.btnDelimiters.Name = "btnDelimiters";
            this.btnDelimiters.Size = new System.Drawing.Size(75, 20);
            this.btnDelimiters.TabIndex = 39;
            this.btnDelimiters.Text = "Delimiters";
            this.btnDelimiters.Click += new System.EventHandler(this.btnDelimiters_Click);
            // 
            // cbFileFormat
            // 
            this.cbFileFormat.Location = new System.Drawing.Point(112, 60);
            this.cbFileFormat.Name = "cbFileFormat";
            this.cbFileFormat.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbFileFormat.Size = new System.Drawing.Size(172, 20);
            this.cbFileFormat.TabIndex = 37;
            this.cbFileFormat.SelectedIndexChanged += new System.EventHandler(this.cbFileFormat_SelectedIndexChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(25, 63);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(63, 13);
            this.labelControl3.TabIndex = 3;
            this.labelControl3.Text = "Data Source:";
            // 
            // tbFileName
            // 
            this.tbFileName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFileName.Location = new System.Drawing.Point(112, 34);
            this.tbFileName.Name = "tbFileName";
            this.tbFileName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.tbFileName.Size = new System.Drawing.Size(416, 20);
            this.tbFileName.TabIndex = 1;
            this.tbFileName.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.tbFileName_ButtonClick);
            this.tbFileName.EditValueChanged += new System.EventHandler(this.tbFileName_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(25, 37);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(46, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Filename:";
            // 
            // frmValidationFiles
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(621, 568);
            this.Controls.Add(this.splitContainerControl1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("frmValidationFiles.IconOptions.Icon")));
            this.Name = "frmValidationFiles";
            this.Text = "Validation Files";
            this.Load += new System.EventHandler(this.frmValidationFiles_Load);
            this.Enter += new System.EventHandler(this.frmValidationFiles_Enter);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grpDetails)).EndInit();
            this.grpDetails.ResumeLayout(false);
            this.grpDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chkManualGeneration.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbAssemblyMethod.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbAssembly.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkServerBasedLookups.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSendWithLoadProgram.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSampleData)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbTableName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.meSampleData.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFields)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbFileFormat.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbFileName.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Container for components that need disposing, such as the ilFunction image list; Dispose
        /// releases it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl grpDetails;
        private DevExpress.XtraEditors.SimpleButton btnAdd;
        /// <summary>
        /// One row per validation file, with the ITValidationFile in each row's Tag. MultiSelect is
        /// off, so SelectedItems[0] is the only selection the handlers read.
        /// </summary>
        private System.Windows.Forms.ListView lvFiles;
        private DevExpress.XtraEditors.SimpleButton btnDelete;
        private DevExpress.XtraEditors.SimpleButton btnExportDefinition;
        private DevExpress.XtraEditors.SimpleButton btnImportDefinition;
        private DevExpress.XtraEditors.SimpleButton btnGenerate;
        private System.Windows.Forms.ColumnHeader colFileName;
        private System.Windows.Forms.ColumnHeader colGeneration;
        private System.Windows.Forms.ColumnHeader colFormat;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        /// <summary>
        /// File path box for file-based types. It shares its position with tbTableName, and
        /// cbFileFormat_SelectedIndexChanged shows exactly one of the two.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit tbFileName;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        /// <summary>
        /// Lists ValFileTypes without XML. Its change handler drives both the stored type and the
        /// panel layout.
        /// </summary>
        private DevExpress.XtraEditors.ImageComboBoxEdit cbFileFormat;
        private DevExpress.XtraEditors.SimpleButton btnDelimiters;
        private DevExpress.XtraEditors.LabelControl lbDelimiters;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.SimpleButton btnMoveFieldDown;
        private DevExpress.XtraEditors.SimpleButton btnMoveFieldUp;
        private DevExpress.XtraEditors.SimpleButton btnDeleteField;
        /// <summary>
        /// Editable field grid for file-based types and read-only for generated ones. Its columns
        /// are read by name (colFieldName, colFieldStart, colFieldLength, colBinary) in SaveFields
        /// and the layout code, so renaming a column breaks those lookups.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvFields;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        /// <summary>
        /// Read-only, non-wrapping preview in a monospaced font, so the FixedWidth ruler lines up
        /// with the file's columns.
        /// </summary>
        private DevExpress.XtraEditors.MemoEdit meSampleData;
        /// <summary>
        /// Table name box for DataSource and AssemblyCall; it edits the same FileName as
        /// tbFileName.
        /// </summary>
        private DevExpress.XtraEditors.TextEdit tbTableName;
        private DevExpress.XtraEditors.SimpleButton btnEditQuery;
        /// <summary>
        /// Read-only grid bound to the DataTable from the .dbval query; its DataSource is set to
        /// null before every refresh.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSampleData;
        private DevExpress.XtraEditors.SimpleButton btnIndexes;
        private DevExpress.XtraEditors.CheckEdit chkServerBasedLookups;
        private DevExpress.XtraEditors.CheckEdit chkSendWithLoadProgram;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFieldName;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFieldStart;
        private System.Windows.Forms.DataGridViewTextBoxColumn colFieldLength;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colBinary;
        /// <summary>
        /// Holds two images, FunctionButton at index 0 and FunctionChecked at index 1. The override
        /// button's ImageIndex selects between them, and index 0 is used when nothing is selected.
        /// </summary>
        private System.Windows.Forms.ImageList ilFunction;
        private DevExpress.XtraEditors.SimpleButton btnFileNameOverride;
        private DevExpress.XtraEditors.LabelControl lbMethod;
        /// <summary>
        /// Free-text combo whose items are refilled by LoadAssembly; the chosen entry is stored as
        /// AssemblyMethod.
        /// </summary>
        private DevExpress.XtraEditors.ComboBoxEdit cbAssemblyMethod;
        private DevExpress.XtraEditors.LabelControl lbAssembly;
        /// <summary>
        /// Assembly path box shown only for AssemblyCall; each edit reloads the method combo.
        /// </summary>
        private DevExpress.XtraEditors.ButtonEdit tbAssembly;
        private DevExpress.XtraEditors.CheckEdit chkManualGeneration;
        private DevExpress.XtraEditors.LabelControl labelControl6;
    }
}
