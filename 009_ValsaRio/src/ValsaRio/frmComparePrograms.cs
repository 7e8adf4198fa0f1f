/*
 * Compares the currently loaded program (GlobalCore.Program) with a second program file named by
 * path, one grid row per compared setting. UpdateStatus reloads the second file, has
 * clsComparePrograms.ComparePrograms fill a fresh DataTable and binds it to the grid. It runs on
 * activation, on first show and on Refresh, but only while this form is the main form's active MDI
 * child. Cell styling marks differing values and scripts, and a double-click opens a script or
 * value comparison for the focused row. Both export buttons write the grid to a file, put both
 * paths in the header and the export time in the footer, then open the file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;

using NorsaTec;
using EvneNex;

namespace ValsaRio
{
    public partial class frmComparePrograms : ProgramDesignerMDIForm
    {
        /// <summary>
        /// Path of the program compared against the loaded one. It is set once in the constructor
        /// and used for reloading, the label, the detail dialogs and the export header.
        /// </summary>
        private string _SecondProgramFullPath;

        public frmComparePrograms(string SecondProgramFullPath)
        {
            // Load, Shown and Activated are only wired here and fire later, so the path assigned
            // next is already in place when they run.
            InitializeComponent();
            _SecondProgramFullPath = SecondProgramFullPath;
        }

        private void frmComparePrograms_Load(object sender, EventArgs e)
        {
            lbProgram1.Text = GlobalCore.Program.sProgramFullPath;
            lbProgram2.Text = _SecondProgramFullPath;
        }

        /// <summary>
        /// Re-running the comparison on every activation means returning to this child re-reads the
        /// second file from disk.
        /// </summary>
        private void frmComparePrograms_Activated(Object sender, System.EventArgs e)
        {
            UpdateStatus();
        }

        private void frmComparePrograms_Shown(object sender, EventArgs e)
        {
            UpdateStatus();
        }

        private void btnRefresh_Click(Object sender, System.EventArgs e)
        {
            UpdateStatus();
        }

        public override void UpdateStatus()
        {
            try
            {
                // A refresh skipped here is not queued; it happens on the next activation or
                // Refresh click.
                if (GlobalCore.MainForm.ActiveMdiChild != this)
                {
                    // Do nothing if there's another child in focus
                    return;
                }

                ITProgramCore scomparepgm1 = new ITProgramCore();
                // The second program is re-read from disk on every call, while the first side is
                // always the in-memory GlobalCore.Program.
                scomparepgm1.Load(_SecondProgramFullPath, false);

                // Column names must match the grid columns' FieldName values. fldLanguage1 and
                // fldLanguage2 have no grid column; the double-click handler reads them.
                DataTable CompareData = new DataTable("Data");

                CompareData.Columns.Add("fldPrompt", typeof(string));
                CompareData.Columns.Add("fldElement", typeof(string));
                CompareData.Columns.Add("fldSetting", typeof(string));
                CompareData.Columns.Add("fldValue1", typeof(string));
                CompareData.Columns.Add("fldValue2", typeof(string));
                CompareData.Columns.Add("fldScript1", typeof(string));
                CompareData.Columns.Add("fldScript2", typeof(string));
                CompareData.Columns.Add("fldLanguage1", typeof(int));
                CompareData.Columns.Add("fldLanguage2", typeof(int));

                clsComparePrograms.ComparePrograms(GlobalCore.Program, scomparepgm1, CompareData);

                // Binding a new table replaces the previous rows entirely. If anything above
                // throws, the grid keeps its old data and the error is only logged.
                gcGrid.DataSource = CompareData;
            }
            catch (Exception er)
            {
                ErrorLogging.LogException(er);
            }
        }

        /// <summary>
        /// Runs for every painted cell. The two sides of a row are compared as strings. For
        /// example, Value 1 "10" and Value 2 "12" paint colValue1 light salmon and colValue2
        /// yellow, while equal scripts leave both script cells unstyled.
        /// </summary>
        private void gvData_RowCellStyle(object sender, RowCellStyleEventArgs e)
        {
            try
            {
                DataRow dr = gvData.GetDataRow(e.RowHandle);
                // Rows that have no DataRow behind them are left with the default style.
                if (dr != null)
                {
                    if (GlobalHelpers.SafeString(dr["fldValue1"]) != GlobalHelpers.SafeString(dr["fldValue2"]))
                    {
                        // Value has been changed
                        if (e.Column.Name == "colValue1")
                        {
                            e.Appearance.BackColor = Color.LightSalmon;
                            e.Appearance.ForeColor = Color.Black;
                        }
                        else if (e.Column.Name == "colValue2")
                        {
                            e.Appearance.BackColor = Color.Yellow;
                            e.Appearance.ForeColor = Color.Black;
                        }
                    }

                    if (GlobalHelpers.SafeString(dr["fldScript1"]) != GlobalHelpers.SafeString(dr["fldScript2"]))
                    {
                        // Script has been changed
                        if (e.Column.Name == "colScript1")
                        {
                            e.Appearance.BackColor = Color.LightSalmon;
                            e.Appearance.ForeColor = Color.Black;
                        }
                        else if (e.Column.Name == "colScript2")
                        {
                            e.Appearance.BackColor = Color.Yellow;
                            e.Appearance.ForeColor = Color.Black;
                        }
                    }
                }
            }
            catch (Exception er)
            {
                ErrorLogging.LogException(er);
            }
        }

        /// <summary>
        /// Acts on the focused row, not on the clicked column. Differing scripts open a script
        /// comparison that also receives each side's language. Otherwise a modal value dialog
        /// opens, even when the values are equal too.
        /// </summary>
        private void gvData_DoubleClick(object sender, EventArgs e)
        {
            DataRow dr = gvData.GetFocusedDataRow();
            if (dr != null)
            {
                if (GlobalHelpers.SafeString(dr["fldScript1"]) != GlobalHelpers.SafeString(dr["fldScript2"]))
                {
                    GlobalCore.MainForm.AddCompareScriptForm(GlobalHelpers.SafeString(dr["fldSetting"]),
                                                  GlobalCore.Program.sProgramFullPath,
                                                  _SecondProgramFullPath,
                                                  GlobalHelpers.SafeString(dr["fldScript1"]), GlobalHelpers.SafeInt(dr["fldLanguage1"]),
                                                  GlobalHelpers.SafeString(dr["fldScript2"]), GlobalHelpers.SafeInt(dr["fldLanguage2"]));
                }
                else
                {
                    using (frmCompareProgramsValue fcpv = new frmCompareProgramsValue(GlobalHelpers.SafeString(dr["fldSetting"]),
                                                                                      GlobalCore.Program.sProgramFullPath,
                                                                                      GlobalHelpers.SafeString(dr["fldValue1"]),
                                                                                      _SecondProgramFullPath,
                                                                                      GlobalHelpers.SafeString(dr["fldValue2"])))
                    {
                        fcpv.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// The header, footer and AutoWidth are set on the view's print options and stay set
        /// afterwards, so each export sets all three again.
        /// </summary>
        private void btnExportPDF_Click(object sender, EventArgs e)
        {
            using (DevExpress.XtraEditors.XtraSaveFileDialog saveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog())
            {
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.Filter = Properties.Resources.PDFExport_Filter;
                saveFileDialog.OverwritePrompt = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    gvData.OptionsPrint.RtfReportHeader = GlobalCore.Program.sProgramFullPath + "\r\n" + _SecondProgramFullPath;
                    gvData.OptionsPrint.RtfReportFooter = DateTime.Now.ToString();
                    // AutoWidth true shrinks the columns to fit the PDF page width.
                    gvData.OptionsPrint.AutoWidth = true;
                    gvData.ExportToPdf(saveFileDialog.FileName);

                    // Starting a process with only a document path opens the exported file in
                    // whatever program the system associates with it.
                    System.Diagnostics.Process pcs = new System.Diagnostics.Process();
                    pcs.StartInfo.FileName = saveFileDialog.FileName;
                    pcs.Start();
                }
            }
        }

        private void btnExportHTML_Click(object sender, EventArgs e)
        {
            using (DevExpress.XtraEditors.XtraSaveFileDialog saveFileDialog = new DevExpress.XtraEditors.XtraSaveFileDialog())
            {
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.Filter = Properties.Resources.HTMLExport_Filter;
                saveFileDialog.OverwritePrompt = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    gvData.OptionsPrint.RtfReportHeader = GlobalCore.Program.sProgramFullPath + "\r\n" + _SecondProgramFullPath;
                    gvData.OptionsPrint.RtfReportFooter = DateTime.Now.ToString();
                    // AutoWidth goes back to false, the designer setting, so a preceding PDF
                    // export's true does not carry over.
                    gvData.OptionsPrint.AutoWidth = false;
                    gvData.ExportToHtml(saveFileDialog.FileName, new DevExpress.XtraPrinting.HtmlExportOptions() { TableLayout = false });

                    System.Diagnostics.Process pcs = new System.Diagnostics.Process();
                    pcs.StartInfo.FileName = saveFileDialog.FileName;
                    pcs.Start();
                }
            }
        }
    }
}
