// Stand-in for the DevExpress WinForms suite (DevExpress.XtraTab): a tab control over System.Windows.Forms.TabControl
// whose pages can be hidden (PageVisible) and moved, raising SelectedPageChanged. Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public class XtraTabPage : TabPage
    {
        private bool pageVisible = true;
        public XtraTabPage() { Appearance = new AppearanceObject(); }
        public XtraTabPage(string text) : this() { Text = text; }
        internal XtraTabControl Owner { get; set; }
        public XtraTabControl TabControl => Owner;
        public AppearanceObject Appearance { get; }
        /// <summary>
        /// The image is only stored and no tab header draws it, unlike DevExpress, which shows a
        /// page's Image in its tab header.
        /// </summary>
        public Image Image { get; set; }
        /// <summary>False hides the page's tab; the page keeps its place among the pages.</summary>
        public bool PageVisible { get { return pageVisible; } set { if (pageVisible == value) return; pageVisible = value; Owner?.SyncPages(); } }
        public string Tooltip { get { return ToolTipText; } set { ToolTipText = value; } }
    }

    /// <summary>All pages of an XtraTabControl in order, hidden ones included.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>
    {
        private readonly XtraTabControl owner;
        private readonly List<XtraTabPage> pages = new List<XtraTabPage>();
        internal XtraTabPageCollection(XtraTabControl owner) { this.owner = owner; }
        internal List<XtraTabPage> List => pages;

        public int Count => pages.Count;
        public XtraTabPage this[int index] => pages[index];
        public XtraTabPage Add() => Add("");
        public XtraTabPage Add(string text) { var p = new XtraTabPage(text); Add(p); return p; }
        public void Add(XtraTabPage page) { Insert(pages.Count, page); }
        public void AddRange(XtraTabPage[] newPages) { foreach (var p in newPages) Insert(pages.Count, p, false); owner.SyncPages(); }
        public void Insert(int index, XtraTabPage page) => Insert(index, page, true);
        private void Insert(int index, XtraTabPage page, bool sync)
        {
            if (page == null || pages.Contains(page)) return;
            page.Owner = owner;
            pages.Insert(Math.Max(0, Math.Min(index, pages.Count)), page);
            if (sync) owner.SyncPages();
        }
        public void Remove(XtraTabPage page)
        {
            if (page == null || !pages.Remove(page)) return;
            page.Owner = null;
            owner.SyncPages();
        }
        public void RemoveAt(int index) => Remove(pages[index]);
        public void Clear() { foreach (var p in pages) p.Owner = null; pages.Clear(); owner.SyncPages(); }
        public int IndexOf(XtraTabPage page) => pages.IndexOf(page);
        public bool Contains(XtraTabPage page) => pages.Contains(page);
        /// <summary>Moves a page to a new position.</summary>
        public void Move(int newIndex, XtraTabPage page)
        {
            if (!pages.Remove(page)) return;
            pages.Insert(Math.Max(0, Math.Min(newIndex, pages.Count)), page);
            owner.SyncPages();
        }
        public IEnumerator<XtraTabPage> GetEnumerator() => pages.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => pages.GetEnumerator();
    }

    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        public XtraTabPage PrevPage { get; }
        public XtraTabPage Page { get; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private bool syncing;
        private XtraTabPage lastSelected;

        public XtraTabControl()
        {
            TabPages = new XtraTabPageCollection(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }

        public new XtraTabPageCollection TabPages { get; }
        public new AppearanceObject Appearance { get; }
        /// <summary>
        /// The value is only stored and the headers stay where the WinForms TabControl puts them,
        /// unlike DevExpress, which moves the tab headers to the chosen side.
        /// </summary>
        public TabHeaderLocation HeaderLocation { get; set; }
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage; }
            set { if (value != null && value.PageVisible && TabPages.Contains(value)) SelectedTab = value; }
        }

        /// <summary>Shows the visible pages, in order, as the WinForms tab pages.</summary>
        internal void SyncPages()
        {
            var wanted = TabPages.List.Where(p => p.PageVisible).ToList();
            if (wanted.SequenceEqual(base.TabPages.Cast<TabPage>())) return;
            var selected = SelectedTabPage;
            syncing = true;
            try
            {
                SuspendLayout();
                // Mono: removing the page that holds the focus selects the next control, whose Enter reads a stale SelectedTab.
                if (ContainsFocus) Focus();
                base.TabPages.Clear();
                foreach (var p in wanted) base.TabPages.Add(p);
                if (selected != null && wanted.Contains(selected)) SelectedTab = selected;
                ResumeLayout();
            }
            finally { syncing = false; }
            RaiseIfChanged();
        }

        private void RaiseIfChanged()
        {
            var page = SelectedTabPage;
            if (page == lastSelected) return;
            var prev = lastSelected;
            lastSelected = page;
            SelectedPageChanged?.Invoke(this, new TabPageChangedEventArgs(prev, page));
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!syncing) RaiseIfChanged();
        }

        /// <summary>The page whose tab header is at a point (client coordinates).</summary>
        public ViewInfo.XtraTabHitInfo CalcHitInfo(Point point)
        {
            for (int i = 0; i < base.TabPages.Count; i++)
                if (GetTabRect(i).Contains(point)) return new ViewInfo.XtraTabHitInfo(base.TabPages[i] as XtraTabPage);
            return new ViewInfo.XtraTabHitInfo(null);
        }

        public void BeginInit() { }
        public void EndInit() { SyncPages(); }
    }
}

namespace DevExpress.XtraTab.ViewInfo
{
    public class XtraTabHitInfo
    {
        public XtraTabHitInfo(XtraTabPage page) { Page = page; }
        public XtraTabPage Page { get; }
    }
}
