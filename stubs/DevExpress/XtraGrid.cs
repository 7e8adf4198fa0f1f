// Stand-in for the DevExpress WinForms suite (DevExpress.XtraGrid and its Views, Columns, Menu): the grid control
// is a DataGridView showing its DataSource; its main view (GridView or the card-style LayoutView, shown here as
// rows) sets up the columns from its GridColumns, reads rows by row handle (the row's index) and raises the
// focused-row, row-edit, delete and cell-style events. Layouts are saved to the registry; ExportToPdf hands the
// rows on to iTextSharp. Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class NavigatorButton
    {
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class NavigatorButtons
    {
        public NavigatorButton First { get; } = new NavigatorButton();
        public NavigatorButton Prev { get; } = new NavigatorButton();
        public NavigatorButton PrevPage { get; } = new NavigatorButton();
        public NavigatorButton Next { get; } = new NavigatorButton();
        public NavigatorButton NextPage { get; } = new NavigatorButton();
        public NavigatorButton Last { get; } = new NavigatorButton();
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
    }

    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
        public string TextStringFormat { get; set; } = "Record {0} of {1}";
    }

    public class GridViewCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) => base.AddRange(views);
    }

    /// <summary>A DataGridView driven by its main view.</summary>
    public class GridControl : DataGridView
    {
        internal const int NewItemRowHandle = int.MinValue + 1;
        private BaseView mainView;

        public GridControl()
        {
            AllowUserToResizeRows = false;
            RowHeadersWidth = 24;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            BackgroundColor = SystemColors.Window;
        }

        public BaseView MainView { get { return mainView; } set { mainView = value; value?.Attach(this); } }
        public BaseView FocusedView => mainView;
        public GridViewCollection ViewCollection { get; } = new GridViewCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        /// <summary>
        /// Only stored in this stub, which shows no navigator; DevExpress draws the embedded record
        /// navigator at the bottom of the grid when this is true.
        /// </summary>
        public bool UseEmbeddedNavigator { get; set; }
        public object MenuManager { get; set; }

        public new object DataSource
        {
            get { return base.DataSource; }
            set { base.DataSource = value; mainView?.OnDataSourceChanged(); }
        }

        /// <summary>Sets up the columns now rather than when first shown.</summary>
        public void ForceInitialize() => mainView?.SyncColumns();
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Always, Never }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        /// <summary>
        /// The previous handle is dropped here, unlike DevExpress, whose FocusedRowChangedEventArgs
        /// also exposes it as PrevFocusedRowHandle.
        /// </summary>
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle) { FocusedRowHandle = focusedRowHandle; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);

    public class ColumnViewOptionsBehavior
    {
        internal event EventHandler Changed;
        private bool editable = true, readOnly;
        private DefaultBoolean allowAddRows, allowDeleteRows;
        public bool Editable { get { return editable; } set { editable = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DefaultBoolean AllowAddRows { get { return allowAddRows; } set { allowAddRows = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public DefaultBoolean AllowDeleteRows { get { return allowDeleteRows; } set { allowDeleteRows = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class ColumnViewOptionsCustomization
    {
        /// <summary>
        /// Only AllowColumnMoving and AllowSort are applied by this stub; AllowFilter and
        /// AllowGroup are stored but change nothing, whereas DevExpress uses them to enable column
        /// filtering and grouping.
        /// </summary>
        public bool AllowFilter { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
    }

    public class ColumnViewOptionsSelection
    {
        internal event EventHandler Changed;
        private bool multiSelect;
        public bool MultiSelect { get { return multiSelect; } set { multiSelect = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    /// <summary>The part of a grid's view shared by its kinds.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        protected GridControl grid;
        public GridControl GridControl { get { return grid; } set { Attach(value); } }
        public string Name { get; set; }
        public event LayoutUpgradeEventHandler LayoutUpgrade;
        public event EventHandler Layout;
        public event EventHandler DoubleClick;
        public event EventHandler Click;
        protected void RaiseLayoutUpgrade(string previousVersion) => LayoutUpgrade?.Invoke(this, new LayoutUpgradeEventArgs(previousVersion));
        protected void RaiseLayout() => Layout?.Invoke(this, EventArgs.Empty);

        internal virtual void Attach(GridControl control)
        {
            if (grid == control || control == null) return;
            grid = control;
            if (control.MainView != this) control.MainView = this;
            control.DoubleClick += (s, e) => DoubleClick?.Invoke(this, e);
            control.Click += (s, e) => Click?.Invoke(this, e);
            OnAttached();
        }

        protected virtual void OnAttached() { }
        internal virtual void OnDataSourceChanged() { }
        internal virtual void SyncColumns() { }
        public void BeginInit() { }
        public virtual void EndInit() { SyncColumns(); }
    }

    /// <summary>A view with columns and rows; a row handle is the row's index in the grid.</summary>
    public abstract class ColumnView : BaseView
    {
        private int focusedRow = -1;
        private bool syncing;
        private readonly HashSet<int> dirtyRows = new HashSet<int>();
        private int newRowIndex = -1;

        protected ColumnView()
        {
            Columns = new GridColumnCollection(this);
            OptionsBehavior.Changed += (s, e) => ApplyOptions();
            OptionsSelection.Changed += (s, e) => ApplyOptions();
        }

        public GridColumnCollection Columns { get; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; } = new ColumnViewOptionsBehavior();
        public ColumnViewOptionsCustomization OptionsCustomization { get; } = new ColumnViewOptionsCustomization();
        public ColumnViewOptionsSelection OptionsSelection { get; } = new ColumnViewOptionsSelection();

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event Grid.InitNewRowEventHandler InitNewRow;
        public event RowObjectEventHandler RowUpdated;
        public event DevExpress.Data.RowDeletingEventHandler RowDeleting;

        /// <summary>The rows: the DataView when bound to a table (or view), else what the grid was given.</summary>
        public object DataSource
        {
            get
            {
                var ds = grid?.DataSource;
                if (ds is DataTable t) return t.DefaultView;
                if (ds is DataSet set && set.Tables.Count > 0) return set.Tables[0].DefaultView;
                return ds;
            }
        }

        protected override void OnAttached()
        {
            ApplyOptions();
            grid.CurrentCellChanged += (s, e) => UpdateFocusedRow();
            grid.DataBindingComplete += (s, e) => { if (!syncing) UpdateFocusedRow(); };
            grid.CellValueChanged += (s, e) => { if (e.RowIndex >= 0) dirtyRows.Add(e.RowIndex); };
            grid.UserAddedRow += (s, e) =>
            {
                newRowIndex = e.Row.Index - 1;
                InitNewRow?.Invoke(this, new Grid.InitNewRowEventArgs(GridControl.NewItemRowHandle));
            };
            grid.RowValidated += (s, e) =>
            {
                if (!dirtyRows.Remove(e.RowIndex)) return;
                int handle = e.RowIndex == newRowIndex ? GridControl.NewItemRowHandle : e.RowIndex;
                if (e.RowIndex == newRowIndex) newRowIndex = -1;
                object row = e.RowIndex < grid.Rows.Count ? grid.Rows[e.RowIndex].DataBoundItem : null;
                if (RowUpdated != null && grid.IsHandleCreated)
                    grid.BeginInvoke(() => RowUpdated?.Invoke(this, new RowObjectEventArgs(handle, row)));
                else RowUpdated?.Invoke(this, new RowObjectEventArgs(handle, row));
            };
            grid.UserDeletingRow += (s, e) =>
            {
                var args = new DevExpress.Data.RowDeletingEventArgs(e.Row.Index, e.Row.DataBoundItem);
                RowDeleting?.Invoke(this, args);
                e.Cancel = args.Cancel;
            };
            grid.CellContentClick += (s, e) =>
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && grid.Columns[e.ColumnIndex].Tag is GridColumn.ButtonColumnInfo info)
                    OnButtonCellClick(info.Item, info.Button, e.RowIndex);
            };
            grid.ColumnWidthChanged += (s, e) => { if (!syncing && e.Column.Tag is GridColumn gc) { gc.SetWidth(e.Column.Width); RaiseLayout(); } };
            grid.ColumnDisplayIndexChanged += (s, e) => { if (!syncing) RaiseLayout(); };
            SyncColumns();
        }

        private void UpdateFocusedRow()
        {
            int row = grid.CurrentCell?.RowIndex ?? (grid.Rows.Count > 0 && !grid.Rows[0].IsNewRow ? 0 : -1);
            if (row == focusedRow) return;
            int prev = focusedRow;
            focusedRow = row;
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, row));
        }

        protected virtual void ApplyOptions()
        {
            if (grid == null) return;
            bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
            grid.ReadOnly = !editable;
            grid.AllowUserToAddRows = editable && OptionsBehavior.AllowAddRows == DefaultBoolean.True;
            grid.AllowUserToDeleteRows = editable && OptionsBehavior.AllowDeleteRows == DefaultBoolean.True;
            grid.MultiSelect = OptionsSelection.MultiSelect;
            grid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
            SyncColumns();
        }

        internal override void OnDataSourceChanged()
        {
            dirtyRows.Clear();
            newRowIndex = -1;
            SyncColumns();
            focusedRow = -2;
            UpdateFocusedRow();
        }

        /// <summary>Makes the grid's columns from the view's columns (none: the grid makes one per data field).</summary>
        internal override void SyncColumns()
        {
            if (grid == null || syncing) return;
            syncing = true;
            try
            {
                if (Columns.Count == 0)
                {
                    // Only the view's own columns go; columns the grid made from its data stay.
                    foreach (var c in grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Tag != null).ToList()) grid.Columns.Remove(c);
                    grid.AutoGenerateColumns = true;
                    return;
                }
                grid.AutoGenerateColumns = false;
                grid.Columns.Clear();
                bool editable = OptionsBehavior.Editable && !OptionsBehavior.ReadOnly;
                foreach (var col in Columns.Where(IsShown).OrderBy(c => c.VisibleIndex < 0 ? int.MaxValue : c.VisibleIndex))
                    foreach (var dc in col.CreateGridColumns(editable))
                    {
                        if (!OptionsCustomization.AllowSort) dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                        grid.Columns.Add(dc);
                    }
            }
            finally { syncing = false; }
        }

        internal void OnColumnsChanged() => SyncColumns();

        /// <summary>Whether a column is shown (a grid view shows its visible columns).</summary>
        protected virtual bool IsShown(GridColumn column) => column.Visible;

        /// <summary>Raises a button column's ButtonClick on its repository item (the clicked row becomes the focused one).</summary>
        internal void OnButtonCellClick(RepositoryItemButtonEdit item, EditorButton button, int rowIndex)
        {
            FocusedRowHandle = rowIndex;
            item.RaiseButtonClick(grid, new ButtonPressedEventArgs(button));
        }

        /// <summary>Makes a column for each field of the bound data.</summary>
        public void PopulateColumns()
        {
            var fields = new List<string>();
            if (DataSource is DataView dv) foreach (DataColumn c in dv.Table.Columns) fields.Add(c.ColumnName);
            else if (grid != null) foreach (DataGridViewColumn c in grid.Columns) if (!string.IsNullOrEmpty(c.DataPropertyName)) fields.Add(c.DataPropertyName);
            Columns.BeginUpdate();
            Columns.Clear();
            int index = 0;
            foreach (var f in fields) Columns.Add(new GridColumn { FieldName = f, Caption = f, Name = "col" + f, Visible = true, VisibleIndex = index++ });
            Columns.EndUpdate();
        }

        public int FocusedRowHandle
        {
            get { return grid?.CurrentCell?.RowIndex ?? focusedRow; }
            set
            {
                // Handles outside the grid's rows, including GridControl.NewItemRowHandle, are
                // ignored here, whereas DevExpress can focus its new item row through that handle.
                if (grid == null || value < 0 || value >= grid.Rows.Count) return;
                var firstVisible = grid.Rows[value].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
                if (firstVisible != null) grid.CurrentCell = firstVisible;
            }
        }

        public int RowCount => grid == null ? 0 : grid.Rows.Count;
        public int DataRowCount => grid == null ? 0 : grid.Rows.Cast<DataGridViewRow>().Count(r => !r.IsNewRow);
        public int SelectedRowsCount => GetSelectedRows().Length;

        public int[] GetSelectedRows()
        {
            if (grid == null) return new int[0];
            var rows = grid.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index)
                .Concat(grid.SelectedCells.Cast<DataGridViewCell>().Select(c => c.RowIndex)).Distinct().OrderBy(i => i).ToArray();
            return rows.Length > 0 || FocusedRowHandle < 0 ? rows : new[] { FocusedRowHandle };
        }

        private object GetRow(int rowHandle) => IsRow(rowHandle) ? grid.Rows[rowHandle].DataBoundItem : null;
        public DataRow GetDataRow(int rowHandle) => (GetRow(rowHandle) as DataRowView)?.Row;
        public DataRow GetFocusedDataRow() => GetDataRow(FocusedRowHandle);
        private bool IsRow(int rowHandle) => grid != null && rowHandle >= 0 && rowHandle < grid.Rows.Count && !grid.Rows[rowHandle].IsNewRow;

        /// <summary>
        /// Internal in this stub and keyed only by field name, while DevExpress exposes
        /// GetRowCellValue publicly, with overloads that take a GridColumn or a field name.
        /// </summary>
        internal object GetRowCellValue(int rowHandle, string fieldName)
        {
            var row = GetRow(rowHandle);
            if (row is DataRowView drv) return drv.Row.Table.Columns.Contains(fieldName) ? drv[fieldName] : null;
            return row == null ? null : TypeDescriptor.GetProperties(row)[fieldName]?.GetValue(row);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            string fieldName = column?.FieldName;
            var row = GetRow(rowHandle);
            if (row is DataRowView drv) { drv[fieldName] = value ?? DBNull.Value; drv.EndEdit(); }
            else if (row != null) TypeDescriptor.GetProperties(row)[fieldName]?.SetValue(row, value);
            grid.InvalidateRow(rowHandle);
        }

        /// <summary>Saves the columns' widths and order (and the layout version) under a registry key.</summary>
        public void SaveLayoutToRegistry(string path) => SaveLayoutToRegistry(path, new OptionsLayoutGrid());
        /// <summary>
        /// DevExpress saves the whole view layout; this stub stores only each column's width,
        /// visible index and visibility, keyed by column Name or else FieldName, together with the
        /// layout version.
        /// </summary>
        public void SaveLayoutToRegistry(string path, OptionsLayoutBase options)
        {
            var values = new Dictionary<string, string>();
            foreach (var c in Columns)
            {
                string key = c.Name ?? c.FieldName;
                values[key + ".Width"] = c.Width.ToString();
                values[key + ".VisibleIndex"] = c.VisibleIndex.ToString();
                values[key + ".Visible"] = c.Visible.ToString();
            }
            RegistryLayout.Save(path, options?.LayoutVersion, values);
        }

        /// <summary>Reads back what SaveLayoutToRegistry saved; a layout of another version raises LayoutUpgrade.</summary>
        public void RestoreLayoutFromRegistry(string path) => RestoreLayoutFromRegistry(path, new OptionsLayoutGrid());
        public void RestoreLayoutFromRegistry(string path, OptionsLayoutBase options)
        {
            var values = RegistryLayout.Load(path, out string version);
            if (values == null) return;
            Columns.BeginUpdate();
            foreach (var c in Columns)
            {
                string key = c.Name ?? c.FieldName;
                if (values.TryGetValue(key + ".Width", out var w) && int.TryParse(w, out int width)) c.Width = width;
                if (values.TryGetValue(key + ".VisibleIndex", out var vi) && int.TryParse(vi, out int index)) c.VisibleIndex = index;
                if (values.TryGetValue(key + ".Visible", out var v) && bool.TryParse(v, out bool visible)) c.Visible = visible;
            }
            Columns.EndUpdate();
            if ((options?.LayoutVersion ?? "") != version) RaiseLayoutUpgrade(version);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    public class InitNewRowEventArgs : EventArgs
    {
        public InitNewRowEventArgs(int rowHandle) { RowHandle = rowHandle; }
        public int RowHandle { get; }
    }

    public delegate void InitNewRowEventHandler(object sender, InitNewRowEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, AppearanceObject appearance) { RowHandle = rowHandle; Column = column; Appearance = appearance; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }

    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class GridViewAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class GridOptionsView
    {
        internal event EventHandler Changed;
        private bool columnAutoWidth = true;
        /// <summary>
        /// ShowGroupPanel and ShowAutoFilterRow are only stored here; DevExpress shows the group
        /// panel above the column headers and the auto-filter row under them when these are true.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
        public bool ShowAutoFilterRow { get; set; }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { columnAutoWidth = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// Only stored; this stub builds no column or footer menus, so neither flag has any effect.
        /// </summary>
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class GridOptionsPrint
    {
        public bool AllowMultilineHeaders { get; set; }
        public bool AutoWidth { get; set; } = true;
        public string RtfPageFooter { get; set; } = "";
        public string RtfReportHeader { get; set; } = "";
        public string RtfReportFooter { get; set; } = "";
    }

    public class GridView : ColumnView
    {
        public GridView() { OptionsView.Changed += (s, e) => ApplyOptions(); Appearance.HeaderPanel.Changed += (s, e) => ApplyOptions(); Appearance.Row.Changed += (s, e) => ApplyOptions(); }
        public GridView(GridControl grid) : this() { GridControl = grid; }
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridOptionsPrint OptionsPrint { get; } = new GridOptionsPrint();
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        /// <summary>
        /// FocusRectStyle and both scroll visibilities are kept but never passed to the
        /// DataGridView, so they have no visual effect here, unlike in DevExpress.
        /// </summary>
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public ScrollVisibility VertScrollVisibility { get; set; }
        public event RowCellStyleEventHandler RowCellStyle;

        protected override void OnAttached()
        {
            base.OnAttached();
            grid.CellFormatting += (s, e) =>
            {
                if (RowCellStyle == null || e.RowIndex < 0 || !(grid.Columns[e.ColumnIndex].Tag is GridColumn gc)) return;
                var app = new AppearanceObject();
                RowCellStyle(this, new RowCellStyleEventArgs(e.RowIndex, gc, app));
                if (!app.BackColor.IsEmpty) e.CellStyle.BackColor = app.BackColor;
                if (!app.ForeColor.IsEmpty) e.CellStyle.ForeColor = app.ForeColor;
                if (app.Font != null) e.CellStyle.Font = app.Font;
            };
        }

        protected override void ApplyOptions()
        {
            base.ApplyOptions();
            if (grid == null) return;
            grid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (Appearance.HeaderPanel.Font != null) grid.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.Font;
            // Mono's DataGridView draws no cell text that is taller than its row: rows grow to the font.
            if (Appearance.Row.Font != null) { grid.DefaultCellStyle.Font = Appearance.Row.Font; grid.RowTemplate.Height = Math.Max(grid.RowTemplate.Height, Appearance.Row.Font.Height + 7); }
        }

        /// <summary>Sizes each column to its contents.</summary>
        public void BestFitColumns()
        {
            if (grid == null) return;
            grid.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.AllCells);
            foreach (DataGridViewColumn c in grid.Columns) if (c.Tag is GridColumn gc) gc.SetWidth(c.Width);
        }

        /// <summary>Writes the visible rows as an HTML table.</summary>
        public void ExportToHtml(string filePath) => ExportToHtml(filePath, null);
        /// <summary>
        /// The options argument is ignored in this stub, and the output is a plain table rather
        /// than the DevExpress HTML export of the printed view.
        /// </summary>
        public void ExportToHtml(string filePath, DevExpress.XtraPrinting.HtmlExportOptions options)
        {
            var cols = ExportColumns();
            var sb = new StringBuilder("<html><head><meta charset=\"utf-8\"/></head><body>\n");
            // The report header is written as escaped plain text, so any RTF markup in it shows up
            // as literal characters; DevExpress reads these Rtf properties as RTF. RtfPageFooter
            // is not used by either export.
            if (!string.IsNullOrEmpty(OptionsPrint.RtfReportHeader)) sb.Append("<p>").Append(Html(OptionsPrint.RtfReportHeader).Replace("\n", "<br/>")).Append("</p>\n");
            sb.Append("<table border=\"1\" cellspacing=\"0\" cellpadding=\"3\">\n<tr>");
            foreach (var c in cols) sb.Append("<th>").Append(Html(c.Caption)).Append("</th>");
            sb.Append("</tr>\n");
            for (int r = 0; r < DataRowCount; r++)
            {
                sb.Append("<tr>");
                foreach (var c in cols) sb.Append("<td>").Append(Html(CellText(r, c))).Append("</td>");
                sb.Append("</tr>\n");
            }
            sb.Append("</table>\n");
            if (!string.IsNullOrEmpty(OptionsPrint.RtfReportFooter)) sb.Append("<p>").Append(Html(OptionsPrint.RtfReportFooter)).Append("</p>\n");
            sb.Append("</body></html>\n");
            File.WriteAllText(filePath, sb.ToString(), Encoding.UTF8);
        }

        /// <summary>Writes the visible rows as a PDF table (through iTextSharp).</summary>
        public void ExportToPdf(string filePath)
        {
            var cols = ExportColumns();
            using (var stream = new FileStream(filePath, FileMode.Create, FileAccess.Write))
            {
                var doc = new iTextSharp.text.Document(iTextSharp.text.PageSize.A4.Rotate(), 24, 24, 24, 24);
                iTextSharp.text.pdf.PdfWriter.GetInstance(doc, stream);
                doc.Open();
                var font = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.HELVETICA, 8);
                var bold = iTextSharp.text.FontFactory.GetFont(iTextSharp.text.FontFactory.HELVETICA_BOLD, 8);
                // The RTF header and footer go into the PDF as plain paragraphs, and the export is
                // drawn by iTextSharp, not by the DevExpress printing system.
                if (!string.IsNullOrEmpty(OptionsPrint.RtfReportHeader)) doc.Add(new iTextSharp.text.Paragraph(OptionsPrint.RtfReportHeader, bold));
                if (cols.Count > 0)
                {
                    var table = new iTextSharp.text.pdf.PdfPTable(cols.Count) { WidthPercentage = 100, HeaderRows = 1 };
                    if (!OptionsPrint.AutoWidth) table.SetWidths(cols.Select(c => (float)Math.Max(10, c.Width)).ToArray());
                    foreach (var c in cols) table.AddCell(new iTextSharp.text.Phrase(c.Caption ?? "", bold));
                    for (int r = 0; r < DataRowCount; r++)
                        foreach (var c in cols) table.AddCell(new iTextSharp.text.Phrase(CellText(r, c), font));
                    doc.Add(table);
                }
                if (!string.IsNullOrEmpty(OptionsPrint.RtfReportFooter)) doc.Add(new iTextSharp.text.Paragraph(OptionsPrint.RtfReportFooter, font));
                doc.Close();
            }
        }

        private List<GridColumn> ExportColumns() =>
            (Columns.Count > 0 ? Columns.Where(c => c.Visible && !string.IsNullOrEmpty(c.FieldName)).OrderBy(c => c.VisibleIndex) :
             (grid?.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => new GridColumn { FieldName = c.DataPropertyName, Caption = c.HeaderText, Width = c.Width }) ?? new GridColumn[0])).ToList();

        private string CellText(int row, GridColumn c) => c.DisplayFormat.GetDisplayText(GetRowCellValue(row, c.FieldName));
        private static string Html(string s) => System.Net.WebUtility.HtmlEncode(s ?? "");
    }
}

namespace DevExpress.XtraGrid.Views.Layout
{
    public enum LayoutViewMode { SingleRecord, Row, Column, MultiRow, MultiColumn, Carousel }
    public enum LayoutCardArrangeRule { ShowWholeCards, AllowPartialCards }

    public class LayoutViewOptionsView
    {
        public LayoutCardArrangeRule CardArrangeRule { get; set; }
        public bool ShowCardExpandButton { get; set; } = true;
        public bool ShowHeaderPanel { get; set; } = true;
        public LayoutViewMode ViewMode { get; set; }
    }

    public class LayoutViewOptionsMultiRecordMode
    {
        public bool StretchCardToViewWidth { get; set; }
    }

    public class LayoutViewOptionsItemText
    {
        public int TextToControlDistance { get; set; }
    }

    /// <summary>The card of a layout view: its fields (kept; the stand-in shows records as rows).</summary>
    public class LayoutViewCard : DevExpress.XtraLayout.BaseLayoutItem
    {
        public string CustomizationFormText { get; set; }
        public GroupElementLocation HeaderButtonsLocation { get; set; }
        public List<DevExpress.XtraLayout.BaseLayoutItem> Items { get; } = new List<DevExpress.XtraLayout.BaseLayoutItem>();
        public LayoutViewOptionsItemText OptionsItemText { get; } = new LayoutViewOptionsItemText();
    }

    /// <summary>A field (caption and editor) on a layout view's card.</summary>
    public class LayoutViewField : DevExpress.XtraLayout.BaseLayoutItem
    {
        public int EditorPreferredWidth { get; set; }
        public Point Location { get; set; }
        public Size Size { get; set; }
        public Size TextSize { get; set; }
    }

    /// <summary>A card view of records, shown as grid rows (one column per field).</summary>
    public class LayoutView : ColumnView
    {
        public LayoutView() { }
        public LayoutView(GridControl grid) : this() { GridControl = grid; }
        public string CardCaptionFormat { get; set; }
        /// <summary>
        /// ViewMode, CardArrangeRule and the other card options, as well as TemplateCard, are only
        /// stored here; the stub always shows records as rows that fill the grid's width.
        /// </summary>
        public LayoutViewOptionsView OptionsView { get; } = new LayoutViewOptionsView();
        public LayoutViewOptionsMultiRecordMode OptionsMultiRecordMode { get; } = new LayoutViewOptionsMultiRecordMode();
        public LayoutViewCard TemplateCard { get; set; }

        protected override void ApplyOptions()
        {
            base.ApplyOptions();
            if (grid != null) grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>A card shows all its fields.</summary>
        protected override bool IsShown(GridColumn column) => true;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal event EventHandler Changed;
        private bool allowEdit = true, readOnly;
        public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// AllowFocus is only stored, and cells in such columns can still take focus here;
        /// DevExpress skips the column when moving focus.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class GridColumn
    {
        private int width = 75, visibleIndex = -1;
        private bool visible;
        private string caption, fieldName = "";
        private RepositoryItem columnEdit;

        public GridColumn()
        {
            OptionsColumn.Changed += (s, e) => OnChanged();
            AppearanceCell.Changed += (s, e) => OnChanged();
            AppearanceHeader.Changed += (s, e) => OnChanged();
        }

        internal GridColumnCollection Collection { get; set; }
        public Views.Base.ColumnView View => Collection?.View;
        public string Name { get; set; }
        public string Caption { get { return caption ?? fieldName; } set { caption = value; OnChanged(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; if (value && visibleIndex < 0) visibleIndex = int.MaxValue / 2; if (!value) visibleIndex = -1; OnChanged(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; OnChanged(); } }
        public int Width { get { return width; } set { width = value; OnChanged(); } }
        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; OnChanged(); } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public object Tag { get; set; }

        internal void SetWidth(int value) => width = value;
        private void OnChanged() => Collection?.OnChanged();

        /// <summary>The DataGridView column(s) showing this column: a text, check or combo column, or a button
        /// column per editor button.</summary>
        internal IEnumerable<DataGridViewColumn> CreateGridColumns(bool editable)
        {
            bool readOnly = !editable || !OptionsColumn.AllowEdit || OptionsColumn.ReadOnly;
            if (columnEdit is RepositoryItemButtonEdit be && !(be is RepositoryItemPopupBase))
            {
                if (be.TextEditStyle != TextEditStyles.HideTextEditor && !string.IsNullOrEmpty(fieldName))
                    yield return Configure(new DataGridViewTextBoxColumn(), readOnly || be.TextEditStyle == TextEditStyles.DisableTextEditor);
                foreach (EditorButton button in be.Buttons)
                {
                    if (!button.Visible) continue;
                    yield return new DataGridViewButtonColumn
                    {
                        Text = button.Caption.Length > 0 ? button.Caption : button.DisplayText, UseColumnTextForButtonValue = true,
                        HeaderText = button.Index == 0 ? Caption : "", Name = (Name ?? fieldName) + "_" + button.Index,
                        Width = Math.Max(24, TextRenderer.MeasureText(button.Caption, SystemFonts.DefaultFont).Width + 16),
                        Tag = new ButtonColumnInfo(this, be, button)
                    };
                }
                yield break;
            }
            DataGridViewColumn column;
            if (columnEdit is RepositoryItemCheckEdit) column = new DataGridViewCheckBoxColumn();
            else if (columnEdit is RepositoryItemComboBox combo && !(combo is RepositoryItemImageComboBox))
            {
                var cc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
                foreach (var i in combo.Items) cc.Items.Add(i);
                column = cc;
            }
            else column = new DataGridViewTextBoxColumn();
            if (columnEdit is RepositoryItemMemoEdit) column.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            if (columnEdit != null && string.IsNullOrEmpty(DisplayFormat.FormatString)) column.DefaultCellStyle.Format = columnEdit.DisplayFormat.FormatString;
            yield return Configure(column, readOnly);
        }

        internal class ButtonColumnInfo
        {
            public ButtonColumnInfo(GridColumn column, RepositoryItemButtonEdit item, EditorButton button) { Column = column; Item = item; Button = button; }
            public GridColumn Column { get; }
            public RepositoryItemButtonEdit Item { get; }
            public EditorButton Button { get; }
        }

        private DataGridViewColumn Configure(DataGridViewColumn column, bool readOnly)
        {
            column.DataPropertyName = fieldName;
            column.HeaderText = Caption;
            column.Name = Name ?? fieldName;
            column.Width = Math.Max(5, width);
            column.ReadOnly = readOnly;
            column.Tag = this;
            if (OptionsColumn.FixedWidth) column.Resizable = DataGridViewTriState.False;
            if (!string.IsNullOrEmpty(DisplayFormat.FormatString)) column.DefaultCellStyle.Format = DisplayFormat.FormatString;
            var h = AppearanceCell.TextOptions.HAlignment;
            if (h == HorzAlignment.Center) column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (h == HorzAlignment.Far) column.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            var hh = AppearanceHeader.TextOptions.HAlignment;
            if (hh == HorzAlignment.Center) column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
            else if (hh == HorzAlignment.Far) column.HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
            return column;
        }
    }

    public class LayoutViewColumn : GridColumn
    {
        public Views.Layout.LayoutViewField LayoutViewField { get; set; }
    }

    public class GridColumnCollection : IEnumerable<GridColumn>
    {
        private readonly List<GridColumn> columns = new List<GridColumn>();
        private int updateCount;
        internal GridColumnCollection(Views.Base.ColumnView view) { View = view; }
        internal Views.Base.ColumnView View { get; }

        public int Count => columns.Count;
        public GridColumn this[int index] => columns[index];
        public void Add(GridColumn column) { column.Collection = this; columns.Add(column); OnChanged(); }
        public void AddRange(GridColumn[] newColumns) { BeginUpdate(); foreach (var c in newColumns) Add(c); EndUpdate(); }
        public void Remove(GridColumn column) { if (columns.Remove(column)) { column.Collection = null; OnChanged(); } }
        public void Clear() { foreach (var c in columns) c.Collection = null; columns.Clear(); OnChanged(); }
        public int IndexOf(GridColumn column) => columns.IndexOf(column);
        internal void BeginUpdate() => updateCount++;
        internal void EndUpdate() { if (--updateCount == 0) OnChanged(); }
        internal void OnChanged() { if (updateCount == 0) View?.OnColumnsChanged(); }
        public IEnumerator<GridColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }
}

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>Kept for the namespace (the stand-in shows no column menu).</summary>
    internal static class NamespaceDoc { }
}
