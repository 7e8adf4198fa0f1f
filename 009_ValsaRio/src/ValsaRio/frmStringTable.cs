/*
 * Shows the program's string table in an editable grid and lets the user add, rename and delete
 * language columns, edit rows, and move the table to and from CSV files. The Load handler binds
 * the grid to the DataTable returned by the program's string table, and every later handler reads
 * that same table back through gcStrings.DataSource. Each language popup resets its inputs when
 * opened, compares names case-insensitively, rebuilds the grid columns and asks the main form to
 * refresh its language list. Row edits push the current language's text for the row's key into
 * program elements. CSV export and import go through QualifyText and SplitRow, which share the
 * delimiter and qualifier constants.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using NorsaTec;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

using ValsaRio.Properties;

namespace ValsaRio
{
    /// <summary>
    /// SaveChanges overrides the base form's member, and SetChanged, which every editing path
    /// calls, is inherited from that base as well.
    /// </summary>
    public class frmStringTable : ProgramDesignerMDIForm
    {
        /// <summary>
        /// Owns the popup containers and the bar manager, and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private DropDownButton btnAddLanguage;
        private DropDownButton btnRenameLanguage;
        private DropDownButton btnDeleteLanguage;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        /// <summary>
        /// Its DataSource is the one table all handlers work on; each handler does nothing to the
        /// data when it is not a DataTable.
        /// </summary>
        private GridControl gcStrings;
        private GridView gvStrings;

        /// <summary>
        /// The three popups open from the drop-down buttons, and their Popup events reset the
        /// inputs before each use.
        /// </summary>
        private DevExpress.XtraBars.PopupControlContainer popupAddLanguage;
        private SimpleButton btnSaveNewLanguage;
        private DevExpress.XtraEditors.TextEdit tbNewLanguage;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.PopupControlContainer popupRenameLanguage;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ComboBoxEdit cbOldLanguageName;
        private SimpleButton btnSaveLanguageName;
        private DevExpress.XtraEditors.TextEdit tbNewLanguageName;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraBars.PopupControlContainer popupDeleteLanguage;
        private DevExpress.XtraEditors.ComboBoxEdit cbDeleteLanguage;
        private SimpleButton btnDeleteLanguageCommit;
        private DevExpress.XtraEditors.LabelControl labelControl5;

        /// <summary>
        /// Both constants are used by QualifyText and SplitRow, and SplitRow builds its regex from
        /// them, so changing them to regex-special characters changes that pattern.
        /// </summary>
        private const string _CSVDelimeter = ",";
        private const string _CSVQualifier = "\"";
        private SimpleButton btnImportFromCSV;
        private SimpleButton btnExportToCSV;

        public frmStringTable()
        {
            InitializeComponent();
        }

        private void frmStringTable_Load(object sender, EventArgs e)
        {
            // The bound table is changed directly by the grid and by the language and import
            // handlers below.
            gcStrings.DataSource = GlobalCore.Program.stringTable.GetDataTable();
        }

        /// <summary>
        /// Edits reach the bound table and program elements as they happen, so saving here only
        /// clears the changed flag.
        /// </summary>
        public override void SaveChanges ()
        {
            SetChanged(false);
        }

        private void popupAddLanguage_Popup(object sender, EventArgs e)
        {
            // Clears text left from the last use so the save button starts disabled until a name
            // is typed.
            tbNewLanguage.Text = "";
            btnSaveNewLanguage.Enabled = false;
        }

        private void tbNewLanguage_EditValueChanged(object sender, EventArgs e)
        {
            // Any non-empty text enables saving, including text made only of spaces.
            btnSaveNewLanguage.Enabled = (tbNewLanguage.Text.Length > 0);
        }

        private void btnSaveNewLanguage_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = gcStrings.DataSource as DataTable;
                if (dt != null)
                {
                    string newColumnName = tbNewLanguage.Text;
                    // The case-insensitive check runs over every column, including "Key" and
                    // "Default", so names such as "key" are rejected too.
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (string.Compare(dc.ColumnName, newColumnName, true) == 0)
                        {
                            XtraMessageBox.Show(this, Resources.StringTable_LanguageUsed, Resources.StringTable_LanguageUsedTitle);
                            return;
                        }
                    }
                    dt.Columns.Add(newColumnName);
                    // PopulateColumns regenerates the grid columns from the data source so the new
                    // column appears; each schema change below repeats it.
                    gvStrings.PopulateColumns();
                    SetChanged(true);
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RefreshLanguageList();
                }
                // On a duplicate name the early return leaves the popup open so the user can
                // correct the name.
                popupAddLanguage.HidePopup();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void popupRenameLanguage_Popup(object sender, EventArgs e)
        {
            try
            {
                // Resets the selection and the new name, then refills the list from the current
                // columns so that earlier renames and deletes show up.
                cbOldLanguageName.SelectedIndex = -1;
                tbNewLanguageName.Text = "";
                btnSaveLanguageName.Enabled = false;
                cbOldLanguageName.Properties.Items.Clear();
                DataTable dt = gcStrings.DataSource as DataTable;
                if (dt != null)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        // This exact-case test keeps the "Key" and "Default" columns out of the
                        // list, unlike the case-insensitive compares used elsewhere.
                        if (dc.ColumnName != "Default" && dc.ColumnName != "Key")
                        {
                            cbOldLanguageName.Properties.Items.Add(dc.ColumnName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void cbOldLanguageName_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Both the combo and the text box recompute the same condition, because either may be
            // the last one changed.
            btnSaveLanguageName.Enabled = ((tbNewLanguageName.Text.Length > 0) && (cbOldLanguageName.SelectedIndex >= 0));
        }

        private void tbNewLanguageName_EditValueChanged(object sender, EventArgs e)
        {
            btnSaveLanguageName.Enabled = ((tbNewLanguageName.Text.Length > 0) && (cbOldLanguageName.SelectedIndex >= 0));
        }

        private void btnSaveLanguageName_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = gcStrings.DataSource as DataTable;
                if (dt != null)
                {
                    string newColumnName = tbNewLanguageName.Text;
                    // The old column is included in this check, so a rename that only changes
                    // letter case, such as "french" to "French", matches it and is refused.
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (string.Compare(dc.ColumnName, newColumnName, true) == 0)
                        {
                            XtraMessageBox.Show(this, Resources.StringTable_LanguageUsed, Resources.StringTable_LanguageUsedTitle);
                            return;
                        }
                    }
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (string.Compare(dc.ColumnName, cbOldLanguageName.Text, true) == 0)
                        {
                            // Renaming the DataColumn keeps every row's value in that column.
                            dc.ColumnName = newColumnName;
                            break;
                        }
                    }
                    gvStrings.PopulateColumns();
                    SetChanged(true);
                    if (GlobalCore.MainForm != null)
                        GlobalCore.MainForm.RefreshLanguageList();
                }
                popupRenameLanguage.HidePopup();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void popupDeleteLanguage_Popup(object sender, EventArgs e)
        {
            try
            {
                // Same reset-and-refill as the rename popup, so only language columns can be
                // picked.
                cbDeleteLanguage.SelectedIndex = -1;
                btnDeleteLanguageCommit.Enabled = false;
                cbDeleteLanguage.Properties.Items.Clear();
                DataTable dt = gcStrings.DataSource as DataTable;
                if (dt != null)
                {
                    foreach (DataColumn dc in dt.Columns)
                    {
                        if (dc.ColumnName != "Default" && dc.ColumnName != "Key")
                        {
                            cbDeleteLanguage.Properties.Items.Add(dc.ColumnName);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void cbDeleteLanguage_SelectedIndexChanged(object sender, EventArgs e)
        {
            btnDeleteLanguageCommit.Enabled = cbDeleteLanguage.SelectedIndex >= 0;
        }

        private void btnDeleteLanguageCommit_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = gcStrings.DataSource as DataTable;
                if (dt != null)
                {
                    // Answering No skips the removal, but the popup is still hidden below.
                    if (XtraMessageBox.Show(this, Resources.StringTable_ConfirmDelete, Resources.StringTable_ConfirmDeleteTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
                    {
                        foreach (DataColumn dc in dt.Columns)
                        {
                            if (string.Compare(dc.ColumnName, cbDeleteLanguage.Text, true) == 0)
                            {
                                // The loop stops right after Remove so it does not keep
                                // enumerating the collection it just changed.
                                dt.Columns.Remove(dc);
                                break;
                            }
                        }
                        gvStrings.PopulateColumns();
                        SetChanged(true);
                        if (GlobalCore.MainForm != null)
                            GlobalCore.MainForm.RefreshLanguageList();
                    }
                }
                popupDeleteLanguage.HidePopup();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void gvStrings_RowUpdated(object sender, DevExpress.XtraGrid.Views.Base.RowObjectEventArgs e)
        {
            try
            {
                // When the handle has no DataRow, nothing is pushed to program elements and only
                // the changed flag is set.
                DataRow dr = gvStrings.GetDataRow(e.RowHandle);
                if (dr != null)
                {
                    // The first column is taken as the key, and the value comes from the column
                    // named by the current language; if no such column exists the indexer throws,
                    // the error is logged, and SetChanged is skipped.
                    string stringKey = NorsaTec.GlobalHelpers.SafeString(dr[0]);
                    string stringValue = NorsaTec.GlobalHelpers.SafeString(dr[GlobalCore.CurrentLanguage]);
                    GlobalCore.Program.UpdateElementPropertyFromStringTable(stringKey, stringValue);
                    if (GlobalCore.MainForm != null)
                    {
                        // Lets the main form refresh its child status after element properties
                        // change.
                        GlobalCore.MainForm.UpdateChildStatus();
                    }
                }
                SetChanged(true);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void gvStrings_RowDeleting(object sender, DevExpress.Data.RowDeletingEventArgs e)
        {
            // Deleting a row only marks the form changed; no program element is updated here.
            SetChanged(true);
        }

        private void btnExportToCSV_Click(object sender, EventArgs e)
        {
            try
            {
                using (XtraSaveFileDialog saveDialog = new XtraSaveFileDialog())
                {
                    saveDialog.CheckPathExists = true;
                    saveDialog.Filter = Resources.CSVImportExport_Filter;
                    saveDialog.OverwritePrompt = true;

                    if (saveDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The file is created before the DataSource check, so a non-DataTable
                        // source leaves an empty file.
                        using (StreamWriter writer = new StreamWriter(saveDialog.FileName))
                        {
                            DataTable dt = gcStrings.DataSource as DataTable;
                            if (dt != null)
                            {
                                bool first = true;
                                foreach (DataColumn dc in dt.Columns)
                                {
                                    if (!first)
                                    {
                                        writer.Write(_CSVDelimeter);
                                    }
                                    first = false;
                                    // Header names are written without QualifyText, while every
                                    // data cell below passes through it.
                                    writer.Write(dc.ColumnName);
                                }
                                writer.WriteLine();
                                foreach (DataRow dr in dt.Rows)
                                {
                                    first = true;
                                    for (int dci = 0; dci < dt.Columns.Count; dci++)
                                    {
                                        if (!first)
                                        {
                                            writer.Write(_CSVDelimeter);
                                        }
                                        first = false;
                                        // Cells are read by index in table column order; for
                                        // example, a cell a,b is written as "a,b".
                                        writer.Write(QualifyText(NorsaTec.GlobalHelpers.SafeString(dr[dci])));
                                    }
                                    writer.WriteLine();
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        private void btnImportFromCSV_Click(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = gcStrings.DataSource as DataTable;
                if (dt != null)
                {
                    using (XtraOpenFileDialog openDialog = new XtraOpenFileDialog())
                    {
                        openDialog.AddExtension = true;
                        // A path to a missing file passes the dialog, and the StreamReader then
                        // throws FileNotFoundException, which the catch below logs.
                        openDialog.CheckFileExists = false;
                        openDialog.CheckPathExists = true;
                        openDialog.Filter = Resources.CSVImportExport_Filter;
                        openDialog.Multiselect = false;

                        if (openDialog.ShowDialog() == DialogResult.OK)
                        {
                            using (StreamReader reader = new StreamReader(openDialog.FileName))
                            {
                                string line = null;

                                // Header
                                line = reader.ReadLine();
                                // The header cells name the target columns for updating existing
                                // rows; cell 0 is the key header and is never used as a column
                                // name. An empty file gives a null line, which makes the regex
                                // split throw, and the error is logged.
                                string[] keys = SplitRow(line);

                                if (keys.Length > 0)
                                {
                                    do
                                    {
                                        // The do-while reads until ReadLine returns null, and the
                                        // final null pass is skipped by the check below.
                                        line = reader.ReadLine();
                                        if (line != null)
                                        {
                                            string[] cells = SplitRow(line);
                                            if (cells.Length > 0)
                                            {
                                                // Single quotes are doubled to escape them inside
                                                // the DataTable filter literal: key O'Neil becomes
                                                // Key = 'O''Neil'. Only the first matching row is
                                                // updated.
                                                DataRow[] dr = dt.Select("Key = '" + cells[0].Replace("'", "''") + "'");
                                                if (dr.Length > 0)
                                                {
                                                    // Updates stop at the shorter of the header and the
                                                    // row: with a 4-cell header and a 3-cell row, only
                                                    // keys[1] and keys[2] are written. A header name
                                                    // that matches no column throws, which ends the
                                                    // import; rows already changed keep their changes,
                                                    // and SetChanged is not reached.
                                                    for (int i = 1; i < Math.Min(keys.Length, cells.Length); i++)
                                                    {
                                                        dr[0][keys[i]] = cells[i];
                                                    }
                                                }
                                                else
                                                {
                                                    // New rows are filled by position, not by header
                                                    // name, so the file's column order must match the
                                                    // table's, and a row with more cells than columns
                                                    // throws.
                                                    DataRow newrow = dt.NewRow();
                                                    for (int i = 0; i < cells.Length; i++)
                                                    {
                                                        newrow[i] = cells[i];
                                                    }
                                                    dt.Rows.Add(newrow);
                                                }
                                            }
                                        }
                                    }
                                    while (line != null);
                                }
                            }
                            // Reached after the reader closes, even when the file held only a
                            // header.
                            SetChanged(true);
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
        /// Produces one CSV cell: embedded quotes are doubled, and the text is wrapped in quotes
        /// when it contained a quote or a delimiter.
        /// </summary>
        private string QualifyText(string strSource)
        {
            bool needsQualifiers = false;
            string Result = strSource;

            try
            {
                if (strSource.Contains(_CSVQualifier))
                {
                    // For example, say "x" becomes say ""x"" here and "say ""x""" after wrapping.
                    strSource = strSource.Replace(_CSVQualifier, (_CSVQualifier + _CSVQualifier));
                    needsQualifiers = true;
                }

                if (strSource.Contains(_CSVDelimeter))
                {
                    needsQualifiers = true;
                }

                if (needsQualifiers)
                {
                    Result = _CSVQualifier + strSource + _CSVQualifier;
                }
            }
            catch { }
            // If an exception occurs, Result still holds the input as given.
            return Result;
        }

        /// <summary>
        /// Splits only on delimiters followed by an even number of qualifiers up to the end of the
        /// line, so commas inside quoted fields stay in the cell; then each cell is trimmed and
        /// unescaped.
        /// </summary>
        protected string[] SplitRow(string row)
        {
            // remove the "" outside of fields
            System.Text.RegularExpressions.Regex r =
                new System.Text.RegularExpressions.Regex(_CSVDelimeter +
                    "(?=(?:[^" + _CSVQualifier + "]*" + _CSVQualifier + "[^" + _CSVQualifier + "]*" + _CSVQualifier +
                    ")*(?![^" + _CSVQualifier + "]*" + _CSVQualifier + "))");
            // For example, k1,"a,b","x ""y"" z" splits into k1, "a,b" and "x ""y"" z".
            string[] items = r.Split(row);
            for (int i = 0; i <= items.Length - 1; i++)
            {
                // Trim strips surrounding whitespace and then every leading and trailing quote
                // character, so "x ""y"" z" becomes x ""y"" z and then x "y" z after the
                // replacement.
                items[i] = items[i].Trim().Trim(_CSVQualifier.ToCharArray());
                // replace doubled quotes with single quotes
                items[i] = items[i].Replace((_CSVQualifier + _CSVQualifier), _CSVQualifier);
            }
            return items;
        }

        /// <summary>Clean up any resources being used.</summary>
        protected override void Dispose(bool disposing)
        {
            // The container owns the popups and the bar manager, so disposing it releases them
            // with the form.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>Required method for Designer support - do not modify the contents of this method with the code editor.</summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmStringTable));
            this.btnAddLanguage = new DevExpress.XtraEditors.DropDownButton();
            this.popupAddLanguage = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.btnSaveNewLanguage = new DevExpress.XtraEditors.SimpleButton();
            this.tbNewLanguage = new DevExpress.XtraEditors.TextEdit();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnRenameLanguage = new DevExpress.XtraEditors.DropDownButton();
            this.popupRenameLanguage = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.cbOldLanguageName = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnSaveLanguageName = new DevExpress.XtraEditors.SimpleButton();
            this.tbNewLanguageName = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.btnDeleteLanguage = new DevExpress.XtraEditors.DropDownButton();
            this.popupDeleteLanguage = new DevExpress.XtraBars.PopupControlContainer(this.components);
            this.cbDeleteLanguage = new DevExpress.XtraEditors.ComboBoxEdit();
            this.btnDeleteLanguageCommit = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.gcStrings = new DevExpress.XtraGrid.GridControl();
            this.gvStrings = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.btnExportToCSV = new DevExpress.XtraEditors.SimpleButton();
            this.btnImportFromCSV = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.popupAddLanguage)).BeginInit();
            this.popupAddLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupRenameLanguage)).BeginInit();
            this.popupRenameLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOldLanguageName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewLanguageName.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDeleteLanguage)).BeginInit();
            this.popupDeleteLanguage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDeleteLanguage.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStrings)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStrings)).BeginInit();
            this.SuspendLayout();
            // 
            // btnAddLanguage
            // 
            this.btnAddLanguage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnAddLanguage.DropDownControl = this.popupAddLanguage;
            this.btnAddLanguage.Image = global::ValsaRio.Properties.Resources.Add_16;
            this.btnAddLanguage.Location = new System.Drawing.Point(12, 12);
            this.btnAddLanguage.Name = "btnAddLanguage";
            this.btnAddLanguage.Size = new System.Drawing.Size(135, 23);
            this.btnAddLanguage.TabIndex = 4;
            this.btnAddLanguage.Text = "Add Language";
            // 
            // popupAddLanguage
            // 
            this.popupAddLanguage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupAddLanguage.Controls.Add(this.btnSaveNewLanguage);
            this.popupAddLanguage.Controls.Add(this.tbNewLanguage);
            this.popupAddLanguage.Controls.Add(this.labelControl1);
            this.popupAddLanguage.Location = new System.Drawing.Point(29, 221);
            this.popupAddLanguage.Manager = this.barManager1;
            this.popupAddLanguage.Name = "popupAddLanguage";
            this.popupAddLanguage.Size = new System.Drawing.Size(165, 77);
            this.popupAddLanguage.TabIndex = 16;
            this.popupAddLanguage.Visible = false;
            this.popupAddLanguage.Popup += new System.EventHandler(this.popupAddLanguage_Popup);
            // 
            // btnSaveNewLanguage
            // 
            this.btnSaveNewLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveNewLanguage.Image = global::ValsaRio.Properties.Resources.Save_16;
            this.btnSaveNewLanguage.Location = new System.Drawing.Point(3, 48);
            this.btnSaveNewLanguage.Name = "btnSaveNewLanguage";
            this.btnSaveNewLanguage.Size = new System.Drawing.Size(159, 23);
            this.btnSaveNewLanguage.TabIndex = 2;
            this.btnSaveNewLanguage.Text = "Save New Language";
            this.btnSaveNewLanguage.Click += new System.EventHandler(this.btnSaveNewLanguage_Click);
            // 
            // tbNewLanguage
            // 
            this.tbNewLanguage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewLanguage.Location = new System.Drawing.Point(3, 22);
            this.tbNewLanguage.MenuManager = this.barManager1;
            this.tbNewLanguage.Name = "tbNewLanguage";
            this.tbNewLanguage.Size = new System.Drawing.Size(159, 20);
            this.tbNewLanguage.TabIndex = 1;
            this.tbNewLanguage.EditValueChanged += new System.EventHandler(this.tbNewLanguage_EditValueChanged);
            // 
            // barManager1
            // 
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.MaxItemId = 0;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(689, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 348);
            this.barDockControlBottom.Size = new System.Drawing.Size(689, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 348);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(689, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 348);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "New Language:";
            // 
            // btnRenameLanguage
            // 
            this.btnRenameLanguage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnRenameLanguage.DropDownControl = this.popupRenameLanguage;
            this.btnRenameLanguage.Image = global::ValsaRio.Properties.Resources.Edit_16;
            this.btnRenameLanguage.Location = new System.Drawing.Point(153, 12);
            this.btnRenameLanguage.Name = "btnRenameLanguage";
            this.btnRenameLanguage.Size = new System.Drawing.Size(135, 23);
            this.btnRenameLanguage.TabIndex = 5;
            this.btnRenameLanguage.Text = "Rename Language";
            // 
            // popupRenameLanguage
            // 
            this.popupRenameLanguage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupRenameLanguage.Controls.Add(this.labelControl3);
            this.popupRenameLanguage.Controls.Add(this.cbOldLanguageName);
            this.popupRenameLanguage.Controls.Add(this.btnSaveLanguageName);
            this.popupRenameLanguage.Controls.Add(this.tbNewLanguageName);
            this.popupRenameLanguage.Controls.Add(this.labelControl2);
            this.popupRenameLanguage.Location = new System.Drawing.Point(111, 94);
            this.popupRenameLanguage.Manager = this.barManager1;
            this.popupRenameLanguage.Name = "popupRenameLanguage";
            this.popupRenameLanguage.Size = new System.Drawing.Size(165, 121);
            this.popupRenameLanguage.TabIndex = 17;
            this.popupRenameLanguage.Visible = false;
            this.popupRenameLanguage.Popup += new System.EventHandler(this.popupRenameLanguage_Popup);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(3, 48);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(55, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "New Name:";
            // 
            // cbOldLanguageName
            // 
            this.cbOldLanguageName.Location = new System.Drawing.Point(3, 22);
            this.cbOldLanguageName.MenuManager = this.barManager1;
            this.cbOldLanguageName.Name = "cbOldLanguageName";
            this.cbOldLanguageName.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbOldLanguageName.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbOldLanguageName.Size = new System.Drawing.Size(159, 20);
            this.cbOldLanguageName.TabIndex = 3;
            this.cbOldLanguageName.SelectedIndexChanged += new System.EventHandler(this.cbOldLanguageName_SelectedIndexChanged);
            // 
            // btnSaveLanguageName
            // 
            this.btnSaveLanguageName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnSaveLanguageName.Image = global::ValsaRio.Properties.Resources.Save_16;
            this.btnSaveLanguageName.Location = new System.Drawing.Point(3, 93);
            this.btnSaveLanguageName.Name = "btnSaveLanguageName";
            this.btnSaveLanguageName.Size = new System.Drawing.Size(159, 23);
            this.btnSaveLanguageName.TabIndex = 2;
            this.btnSaveLanguageName.Text = "Save New Name";
            this.btnSaveLanguageName.Click += new System.EventHandler(this.btnSaveLanguageName_Click);
            // 
            // tbNewLanguageName
            // 
            this.tbNewLanguageName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNewLanguageName.Location = new System.Drawing.Point(3, 67);
            this.tbNewLanguageName.MenuManager = this.barManager1;
            this.tbNewLanguageName.Name = "tbNewLanguageName";
            this.tbNewLanguageName.Size = new System.Drawing.Size(159, 20);
            this.tbNewLanguageName.TabIndex = 1;
            this.tbNewLanguageName.EditValueChanged += new System.EventHandler(this.tbNewLanguageName_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(3, 3);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(93, 13);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Rename Language:";
            // 
            // btnDeleteLanguage
            // 
            this.btnDeleteLanguage.DropDownArrowStyle = DevExpress.XtraEditors.DropDownArrowStyle.Show;
            this.btnDeleteLanguage.DropDownControl = this.popupDeleteLanguage;
            this.btnDeleteLanguage.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDeleteLanguage.Location = new System.Drawing.Point(294, 12);
            this.btnDeleteLanguage.Name = "btnDeleteLanguage";
            this.btnDeleteLanguage.Size = new System.Drawing.Size(135, 23);
            this.btnDeleteLanguage.TabIndex = 6;
            this.btnDeleteLanguage.Text = "Delete Language";
            // 
            // popupDeleteLanguage
            // 
            this.popupDeleteLanguage.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.popupDeleteLanguage.Controls.Add(this.cbDeleteLanguage);
            this.popupDeleteLanguage.Controls.Add(this.btnDeleteLanguageCommit);
            this.popupDeleteLanguage.Controls.Add(this.labelControl5);
            this.popupDeleteLanguage.Location = new System.Drawing.Point(307, 94);
            this.popupDeleteLanguage.Manager = this.barManager1;
            this.popupDeleteLanguage.Name = "popupDeleteLanguage";
            this.popupDeleteLanguage.Size = new System.Drawing.Size(165, 77);
            this.popupDeleteLanguage.TabIndex = 18;
            this.popupDeleteLanguage.Visible = false;
            this.popupDeleteLanguage.Popup += new System.EventHandler(this.popupDeleteLanguage_Popup);
            // 
            // cbDeleteLanguage
            // 
            this.cbDeleteLanguage.Location = new System.Drawing.Point(3, 22);
            this.cbDeleteLanguage.MenuManager = this.barManager1;
            this.cbDeleteLanguage.Name = "cbDeleteLanguage";
            this.cbDeleteLanguage.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.cbDeleteLanguage.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.cbDeleteLanguage.Size = new System.Drawing.Size(159, 20);
            this.cbDeleteLanguage.TabIndex = 3;
            this.cbDeleteLanguage.SelectedIndexChanged += new System.EventHandler(this.cbDeleteLanguage_SelectedIndexChanged);
            // 
            // btnDeleteLanguageCommit
            // 
            this.btnDeleteLanguageCommit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btnDeleteLanguageCommit.Image = global::ValsaRio.Properties.Resources.Delete_16;
            this.btnDeleteLanguageCommit.Location = new System.Drawing.Point(3, 48);
            this.btnDeleteLanguageCommit.Name = "btnDeleteLanguageCommit";
            this.btnDeleteLanguageCommit.Size = new System.Drawing.Size(159, 23);
            this.btnDeleteLanguageCommit.TabIndex = 2;
            this.btnDeleteLanguageCommit.Text = "Delete Language";
            this.btnDeleteLanguageCommit.Click += new System.EventHandler(this.btnDeleteLanguageCommit_Click);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(3, 3);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(85, 13);
            this.labelControl5.TabIndex = 0;
            this.labelControl5.Text = "Delete Language:";
            // 
            // gcStrings
            // 
            this.gcStrings.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gcStrings.Location = new System.Drawing.Point(12, 41);
            this.gcStrings.MainView = this.gvStrings;
            this.gcStrings.MenuManager = this.barManager1;
            this.gcStrings.Name = "gcStrings";
            this.gcStrings.Size = new System.Drawing.Size(665, 295);
            this.gcStrings.TabIndex = 11;
            this.gcStrings.UseEmbeddedNavigator = true;
            this.gcStrings.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gvStrings});
            // 
            // gvStrings
            // 
            this.gvStrings.GridControl = this.gcStrings;
            this.gvStrings.Name = "gvStrings";
            this.gvStrings.OptionsCustomization.AllowColumnMoving = false;
            this.gvStrings.OptionsCustomization.AllowGroup = false;
            this.gvStrings.OptionsMenu.EnableColumnMenu = false;
            this.gvStrings.OptionsView.ShowAutoFilterRow = true;
            this.gvStrings.OptionsView.ShowGroupPanel = false;
            this.gvStrings.RowDeleting += new DevExpress.Data.RowDeletingEventHandler(this.gvStrings_RowDeleting);
            this.gvStrings.RowUpdated += new DevExpress.XtraGrid.Views.Base.RowObjectEventHandler(this.gvStrings_RowUpdated);
            // 
            // btnExportToCSV
            // 
            this.btnExportToCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExportToCSV.Image = ((System.Drawing.Image)(resources.GetObject("btnExportToCSV.Image")));
            this.btnExportToCSV.Location = new System.Drawing.Point(454, 12);
            this.btnExportToCSV.Name = "btnExportToCSV";
            this.btnExportToCSV.Size = new System.Drawing.Size(105, 23);
            this.btnExportToCSV.TabIndex = 23;
            this.btnExportToCSV.Text = "Export to CSV";
            this.btnExportToCSV.Click += new System.EventHandler(this.btnExportToCSV_Click);
            // 
            // btnImportFromCSV
            // 
            this.btnImportFromCSV.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnImportFromCSV.Image = ((System.Drawing.Image)(resources.GetObject("btnImportFromCSV.Image")));
            this.btnImportFromCSV.Location = new System.Drawing.Point(565, 12);
            this.btnImportFromCSV.Name = "btnImportFromCSV";
            this.btnImportFromCSV.Size = new System.Drawing.Size(112, 23);
            this.btnImportFromCSV.TabIndex = 24;
            this.btnImportFromCSV.Text = "Import from CSV";
            this.btnImportFromCSV.Click += new System.EventHandler(this.btnImportFromCSV_Click);
            // 
            // frmStringTable
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(689, 348);
            this.Controls.Add(this.btnImportFromCSV);
            this.Controls.Add(this.btnExportToCSV);
            this.Controls.Add(this.popupDeleteLanguage);
            this.Controls.Add(this.popupRenameLanguage);
            this.Controls.Add(this.popupAddLanguage);
            this.Controls.Add(this.gcStrings);
            this.Controls.Add(this.btnDeleteLanguage);
            this.Controls.Add(this.btnRenameLanguage);
            this.Controls.Add(this.btnAddLanguage);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmStringTable";
            this.Text = "String Table";
            this.Load += new System.EventHandler(this.frmStringTable_Load);
            ((System.ComponentModel.ISupportInitialize)(this.popupAddLanguage)).EndInit();
            this.popupAddLanguage.ResumeLayout(false);
            this.popupAddLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupRenameLanguage)).EndInit();
            this.popupRenameLanguage.ResumeLayout(false);
            this.popupRenameLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbOldLanguageName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbNewLanguageName.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.popupDeleteLanguage)).EndInit();
            this.popupDeleteLanguage.ResumeLayout(false);
            this.popupDeleteLanguage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cbDeleteLanguage.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gcStrings)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gvStrings)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
