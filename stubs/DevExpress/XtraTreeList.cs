// Stand-in for the DevExpress WinForms suite (DevExpress.XtraTreeList and its Columns, Nodes, StyleFormatConditions):
// a tree of nodes holding one value per column, shown in a WinForms TreeView (each column's value drawn at that
// column's place under a header), with an optional filter row of text boxes, sorting by column, and in-place
// editing of editable columns that raises CellValueChanged. Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    public enum FilterMode { Default, Standard, Smart, ParentBranch, Extended, EntireBranch, Matches }
    public enum ShowFilterPanelMode { Default, ShowAlways, Never }

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) { Node = node; Column = column; Value = value; }
        public TreeListNode Node { get; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class TreeListOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool ExpandNodesOnIncrementalSearch { get; set; }
    }

    public class TreeListOptionsFilter
    {
        public FilterMode FilterMode { get; set; }
    }

    public class TreeListOptionsView
    {
        internal event EventHandler Changed;
        private bool showAutoFilterRow;
        public bool ShowAutoFilterRow { get { return showAutoFilterRow; } set { showAutoFilterRow = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
    }

    public class TreeListAppearances
    {
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
    }

    public class TreeList : Control, ISupportInitialize
    {
        private const int HeaderHeight = 20, FilterHeight = 22;
        private readonly TreeView view = new TreeView { Dock = DockStyle.Fill, HideSelection = false, DrawMode = TreeViewDrawMode.OwnerDrawText, FullRowSelect = true };
        private readonly Panel header = new Panel { Dock = DockStyle.Top, Height = HeaderHeight };
        private readonly Panel filterRow = new Panel { Dock = DockStyle.Top, Height = FilterHeight, Visible = false };
        private readonly Dictionary<TreeListColumn, TextBox> filterBoxes = new Dictionary<TreeListColumn, TextBox>();
        private int loadCount, nextId;
        private TreeListNode focused;
        private TextBox editor;

        public TreeList()
        {
            Nodes = new TreeListNodes(this, null);
            Columns = new TreeListColumnCollection(this);
            Size = new Size(200, 150);
            header.Paint += Header_Paint;
            view.DrawNode += View_DrawNode;
            view.AfterSelect += (s, e) => SetFocused(e.Node?.Tag as TreeListNode);
            view.AfterExpand += (s, e) => { if (e.Node.Tag is TreeListNode n) n.expanded = true; };
            view.AfterCollapse += (s, e) => { if (e.Node.Tag is TreeListNode n) n.expanded = false; };
            view.NodeMouseDoubleClick += (s, e) => BeginEdit(e.Node, e.X);
            view.KeyDown += (s, e) => { if (e.KeyCode == Keys.F2 && view.SelectedNode != null) BeginEdit(view.SelectedNode, -1); };
            view.DoubleClick += (s, e) => OnDoubleClick(e);
            view.Click += (s, e) => OnClick(e);
            view.MouseDown += (s, e) => OnMouseDown(e);
            view.MouseUp += (s, e) => OnMouseUp(e);
            view.KeyPress += (s, e) => OnKeyPress(e);
            OptionsView.Changed += (s, e) => LayoutFilterRow();
            Appearance.Row.Changed += (s, e) => { if (Appearance.Row.Font != null) view.Font = Appearance.Row.Font; };
            Controls.Add(view);
            Controls.Add(filterRow);
            Controls.Add(header);
        }

        public TreeListNodes Nodes { get; }
        public TreeListColumnCollection Columns { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsFilter OptionsFilter { get; } = new TreeListOptionsFilter();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListAppearances Appearance { get; } = new TreeListAppearances();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public ImageList StateImageList { get { return view.ImageList; } set { view.ImageList = value; } }

        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ColumnFilterChanged;

        public TreeListNode FocusedNode
        {
            get { return focused; }
            set { view.SelectedNode = value?.ViewNode; SetFocused(value); }
        }

        public int TopVisibleNodeIndex
        {
            // Both getter and setter work on TreeView indexes: the getter gives the top node's
            // place among its own siblings, and the setter picks only among top-level nodes.
            // DevExpress counts every visible row, expanded children included.
            get { return view.TopNode?.Index ?? 0; }
            set { if (view.Nodes.Count > 0) view.TopNode = view.Nodes[Math.Max(0, Math.Min(value, view.Nodes.Count - 1))]; }
        }

        private void SetFocused(TreeListNode node) => focused = node;

        /// <summary>Adds a node with one value per column (an object array) under a parent (null: at the top).</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            var node = new TreeListNode(this, nextId++, nodeData as object[] ?? new[] { nodeData });
            (parentNode?.Nodes ?? Nodes).Attach(node);
            Rebuild();
            return node;
        }

        private static IEnumerable<TreeListNode> AllNodes(TreeListNodes nodes) => nodes.SelectMany(n => new[] { n }.Concat(AllNodes(n.Nodes)));

        public void BeginUnboundLoad() { loadCount++; }
        public void EndUnboundLoad() { if (loadCount > 0) loadCount--; Rebuild(); }
        public void ExpandAll() { foreach (var n in AllNodes(Nodes)) n.expanded = true; view.ExpandAll(); }

        internal void OnNodeValueChanged(TreeListNode node) { if (loadCount == 0) view.Invalidate(); }
        internal void OnNodesChanged() => Rebuild();

        /// <summary>Shows the nodes that pass the filter, sorted by the first sorted column.</summary>
        internal void Rebuild()
        {
            if (loadCount > 0) return;
            var keep = focused;
            view.BeginUpdate();
            view.Nodes.Clear();
            AddViewNodes(view.Nodes, Nodes, false);
            view.EndUpdate();
            if (keep != null && keep.ViewNode != null && keep.ViewNode.TreeView == view) view.SelectedNode = keep.ViewNode;
            header.Invalidate();
        }

        private void AddViewNodes(TreeNodeCollection target, TreeListNodes source, bool parentMatched)
        {
            IEnumerable<TreeListNode> nodes = source;
            // Sorting uses only the first column that has a SortOrder, and it compares display
            // text in the current culture. Ascending, "10" therefore comes before "9". DevExpress
            // can sort by several columns and compares the values themselves.
            var sortColumn = Columns.FirstOrDefault(c => c.SortOrder != SortOrder.None);
            if (sortColumn != null)
                nodes = sortColumn.SortOrder == SortOrder.Ascending
                    ? nodes.OrderBy(n => Convert.ToString(n.GetValue(sortColumn)), StringComparer.CurrentCultureIgnoreCase)
                    : nodes.OrderByDescending(n => Convert.ToString(n.GetValue(sortColumn)), StringComparer.CurrentCultureIgnoreCase);
            foreach (var node in nodes)
            {
                bool matches = Matches(node);
                bool showAll = parentMatched && OptionsFilter.FilterMode == FilterMode.Extended;
                if (!matches && !showAll && !AnyDescendantMatches(node)) { node.ViewNode = null; continue; }
                var tn = new TreeNode(node.GetDisplayText(0)) { Tag = node, ImageIndex = node.StateImageIndex, SelectedImageIndex = node.StateImageIndex };
                node.ViewNode = tn;
                target.Add(tn);
                AddViewNodes(tn.Nodes, node.Nodes, matches || showAll);
                if (node.expanded || (IsFiltered && tn.Nodes.Count > 0)) tn.Expand();
            }
        }

        private bool IsFiltered => OptionsView.ShowAutoFilterRow && filterBoxes.Values.Any(b => b.Text.Length > 0);

        private bool Matches(TreeListNode node)
        {
            if (!IsFiltered) return true;
            foreach (var kv in filterBoxes)
            {
                if (kv.Value.Text.Length == 0) continue;
                string value = node.GetDisplayText(kv.Key);
                // Only Equals, Like and BeginsWith get their own test. EndsWith, DoesNotContain
                // and DoesNotEqual fall to the substring test. In DevExpress, EndsWith matches the
                // end of the text, and the two negative conditions keep the rows that do not
                // match.
                bool ok = kv.Key.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Equals
                    ? string.Equals(value, kv.Value.Text, StringComparison.CurrentCultureIgnoreCase)
                    : kv.Key.OptionsFilter.AutoFilterCondition == AutoFilterCondition.Like || kv.Key.OptionsFilter.AutoFilterCondition == AutoFilterCondition.BeginsWith
                        ? value.StartsWith(kv.Value.Text, StringComparison.CurrentCultureIgnoreCase)
                        : value.IndexOf(kv.Value.Text, StringComparison.CurrentCultureIgnoreCase) >= 0;
                if (!ok) return false;
            }
            return true;
        }

        private bool AnyDescendantMatches(TreeListNode node) => node.Nodes.Any(c => Matches(c) || AnyDescendantMatches(c));

        // ---- columns: header, cell drawing, filter row ----

        private List<KeyValuePair<TreeListColumn, Rectangle>> ColumnRects()
        {
            var result = new List<KeyValuePair<TreeListColumn, Rectangle>>();
            int x = 0;
            foreach (var c in Columns.VisibleColumns)
            {
                result.Add(new KeyValuePair<TreeListColumn, Rectangle>(c, new Rectangle(x, 0, c.Width, HeaderHeight)));
                x += c.Width;
            }
            return result;
        }

        private void Header_Paint(object sender, PaintEventArgs e)
        {
            var font = Appearance.HeaderPanel.Font ?? Font;
            e.Graphics.FillRectangle(SystemBrushes.Control, header.ClientRectangle);
            foreach (var c in ColumnRects())
            {
                var r = c.Value;
                e.Graphics.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
                string text = c.Key.Caption + (c.Key.SortOrder == SortOrder.Ascending ? " \u25B4" : c.Key.SortOrder == SortOrder.Descending ? " \u25BE" : "");
                TextRenderer.DrawText(e.Graphics, text, c.Key.AppearanceHeader.Font ?? font, r, SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }

        private void View_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            if (!(e.Node.Tag is TreeListNode node) || e.Bounds.Width <= 0) { e.DrawDefault = true; return; }
            bool selected = (e.State & TreeNodeStates.Selected) != 0;
            var fore = selected ? SystemColors.HighlightText : view.ForeColor;
            var rects = ColumnRects();
            for (int i = 0; i < rects.Count; i++)
            {
                var col = rects[i];
                int left = i == 0 ? e.Bounds.Left : col.Value.Left;
                int right = col.Value.Right;
                if (right <= left) continue;
                var r = new Rectangle(left, e.Bounds.Top, right - left, e.Bounds.Height);
                if (selected) e.Graphics.FillRectangle(SystemBrushes.Highlight, r);
                TextRenderer.DrawText(e.Graphics, node.GetDisplayText(col.Key), view.Font, r, fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
            }
        }

        private void LayoutFilterRow()
        {
            filterRow.Visible = OptionsView.ShowAutoFilterRow;
            foreach (var box in filterBoxes.Values) box.Dispose();
            filterBoxes.Clear();
            if (!OptionsView.ShowAutoFilterRow) return;
            foreach (var c in ColumnRects())
            {
                var box = new TextBox { Bounds = new Rectangle(c.Value.X, 0, c.Value.Width, FilterHeight) };
                box.TextChanged += (s, e) => { Rebuild(); ColumnFilterChanged?.Invoke(this, EventArgs.Empty); };
                filterBoxes[c.Key] = box;
                filterRow.Controls.Add(box);
            }
        }

        internal void OnColumnsChanged() { LayoutFilterRow(); header.Invalidate(); Rebuild(); }

        // ---- editing ----

        /// <summary>Edits the value of the first editable column of a node in a text box over its cell.</summary>
        private void BeginEdit(TreeNode tn, int x)
        {
            if (!OptionsBehavior.Editable || !(tn?.Tag is TreeListNode node)) return;
            var rects = ColumnRects();
            var target = rects.FirstOrDefault(r => r.Key.Editable && x >= r.Value.Left && x < r.Value.Right);
            if (target.Key == null) target = rects.FirstOrDefault(r => r.Key.Editable);
            if (target.Key == null) return;
            var column = target.Key;
            int left = rects.IndexOf(target) == 0 ? tn.Bounds.Left : target.Value.Left;
            editor?.Dispose();
            editor = new TextBox { Text = node.GetDisplayText(column), Bounds = new Rectangle(left, tn.Bounds.Top, target.Value.Right - left, tn.Bounds.Height + 4) };
            bool done = false;
            Action<bool> finish = commit =>
            {
                if (done) return;
                done = true;
                var box = editor;
                editor = null;
                if (commit && box.Text != node.GetDisplayText(column))
                {
                    node.SetValue(column, box.Text);
                    CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, box.Text));
                }
                box.Dispose();
                view.Focus();
            };
            editor.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) { e.SuppressKeyPress = true; finish(true); } else if (e.KeyCode == Keys.Escape) { e.SuppressKeyPress = true; finish(false); } };
            editor.LostFocus += (s, e) => finish(true);
            view.Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        public void BeginInit() { BeginUnboundLoad(); }
        public void EndInit() { LayoutFilterRow(); EndUnboundLoad(); }
    }
}

namespace DevExpress.XtraTreeList.Columns
{
    public enum AutoFilterCondition { Default, Like, Equals, Contains, BeginsWith, EndsWith, DoesNotContain, DoesNotEqual }

    public class TreeListOptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Nothing reads AllowSort, and clicking a header never sorts, so only setting SortOrder in
        /// code sorts. In DevExpress, a header click sorts the column when AllowSort is on.
        /// </summary>
        public bool AllowSort { get; set; } = true;
    }

    public class TreeListOptionsColumnFilter
    {
        public AutoFilterCondition AutoFilterCondition { get; set; }
    }

    public class TreeListColumn
    {
        private int width = 75, visibleIndex = -1;
        private bool visible;
        private SortOrder sortOrder;
        internal TreeListColumnCollection Collection { get; set; }

        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public bool Visible { get { return visible; } set { visible = value; if (value && visibleIndex < 0) visibleIndex = int.MaxValue / 2; if (!value) visibleIndex = -1; Changed(); } }
        public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; visible = value >= 0; Changed(); } }
        public int Width { get { return width; } set { width = Math.Max(value, MinWidth); Changed(); } }
        public int MinWidth { get; set; } = 20;
        public SortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; Changed(); } }
        /// <summary>
        /// The repository item is only stored, and editing always uses a plain TextBox (see
        /// BeginEdit). DevExpress edits the cell with this item's editor.
        /// </summary>
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public TreeListOptionsColumnFilter OptionsFilter { get; } = new TreeListOptionsColumnFilter();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        /// <summary>The column's position among all columns (the index of its value in a node).</summary>
        internal int AbsoluteIndex => Collection?.IndexOf(this) ?? -1;
        internal bool Editable => visible && OptionsColumn.AllowEdit && !OptionsColumn.ReadOnly;
        private void Changed() => Collection?.Owner.OnColumnsChanged();
    }

    public class TreeListColumnCollection : IEnumerable<TreeListColumn>
    {
        private readonly List<TreeListColumn> columns = new List<TreeListColumn>();
        internal TreeListColumnCollection(TreeList owner) { Owner = owner; }
        internal TreeList Owner { get; }
        public int Count => columns.Count;
        public TreeListColumn this[int index] => columns[index];
        internal TreeListColumn this[string fieldName] => columns.FirstOrDefault(c => c.FieldName == fieldName);
        public void AddRange(TreeListColumn[] newColumns) { foreach (var c in newColumns) { c.Collection = this; columns.Add(c); } Owner.OnColumnsChanged(); }
        public int IndexOf(TreeListColumn column) => columns.IndexOf(column);
        internal IEnumerable<TreeListColumn> VisibleColumns => columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);
        public IEnumerator<TreeListColumn> GetEnumerator() => columns.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => columns.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private object[] values;
        private int stateImageIndex = -1;
        internal bool expanded;

        internal TreeListNode(TreeList owner, int id, object[] values)
        {
            TreeList = owner;
            Id = id;
            this.values = values ?? new object[0];
            Nodes = new TreeListNodes(owner, this);
        }

        public TreeList TreeList { get; }
        public int Id { get; }
        public TreeListNodes Nodes { get; }
        internal TreeListNode ParentNode { get; set; }
        internal TreeListNodes Owner { get; set; }
        internal TreeNode ViewNode { get; set; }
        public object Tag { get; set; }
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public int StateImageIndex { get { return stateImageIndex; } set { stateImageIndex = value; if (ViewNode != null) { ViewNode.ImageIndex = value; ViewNode.SelectedImageIndex = value; } } }
        /// <summary>
        /// ImageIndex here reads and writes the same value as StateImageIndex. In DevExpress, a
        /// node's ImageIndex and StateImageIndex choose separate images.
        /// </summary>
        public int ImageIndex { get { return StateImageIndex; } set { StateImageIndex = value; } }
        public bool Checked { get; set; }

        public bool Expanded
        {
            get { return ViewNode?.IsExpanded ?? expanded; }
            set { expanded = value; if (ViewNode != null) { if (value) ViewNode.Expand(); else ViewNode.Collapse(); } }
        }

        public void Expand() => Expanded = true;

        public bool Selected
        {
            get { return TreeList.FocusedNode == this; }
            set { if (value) TreeList.FocusedNode = this; }
        }

        public TreeListNode NextNode
        {
            get
            {
                int i = Owner?.IndexOf(this) ?? -1;
                return i < 0 || i + 1 >= Owner.Count ? null : Owner[i + 1];
            }
        }

        public object GetValue(int columnIndex) => columnIndex >= 0 && columnIndex < values.Length ? values[columnIndex] : null;
        public object GetValue(TreeListColumn column) => column == null ? null : GetValue(column.AbsoluteIndex);
        public object GetValue(string fieldName) => GetValue(TreeList.Columns[fieldName]);
        public void SetValue(int columnIndex, object value)
        {
            if (columnIndex < 0) return;
            if (columnIndex >= values.Length) Array.Resize(ref values, columnIndex + 1);
            values[columnIndex] = value;
            if (columnIndex == 0 && ViewNode != null) ViewNode.Text = Convert.ToString(value);
            TreeList.OnNodeValueChanged(this);
        }
        public void SetValue(TreeListColumn column, object value) { if (column != null) SetValue(column.AbsoluteIndex, value); }
        public object this[int columnIndex] { get { return GetValue(columnIndex); } set { SetValue(columnIndex, value); } }
        public object this[TreeListColumn column] { get { return GetValue(column); } set { SetValue(column, value); } }
        public string GetDisplayText(int columnIndex) => Convert.ToString(GetValue(columnIndex)) ?? "";
        public string GetDisplayText(TreeListColumn column) => column == null ? "" : GetDisplayText(column.AbsoluteIndex);
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> nodes = new List<TreeListNode>();
        private readonly TreeList owner;
        private readonly TreeListNode parent;
        internal TreeListNodes(TreeList owner, TreeListNode parent) { this.owner = owner; this.parent = parent; }

        public int Count => nodes.Count;
        public TreeListNode this[int index] => nodes[index];
        public void Clear() { nodes.Clear(); owner.OnNodesChanged(); }
        public int IndexOf(TreeListNode node) => nodes.IndexOf(node);
        internal void Attach(TreeListNode node) { node.ParentNode = parent; node.Owner = this; nodes.Add(node); }
        public IEnumerator<TreeListNode> GetEnumerator() => nodes.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => nodes.GetEnumerator();
    }
}

namespace DevExpress.XtraTreeList.StyleFormatConditions
{
    /// <summary>Kept for the namespace (no format condition is used).</summary>
    internal static class NamespaceDoc { }
}
