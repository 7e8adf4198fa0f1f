// Stand-in for the DevExpress WinForms suite (DevExpress.XtraBars.Ribbon): the ribbon is a panel with an
// application ("File") button and quick-access items above a tab control of pages, each page a row of groups
// (ToolStrips of item links); the status bar is a StatusStrip; the backstage view is a panel over the form with
// its commands on the left; galleries are lists of items. Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum RibbonControlStyle { Default, Office2007, Office2010, Office2013, Office2019, OfficeUniversal, MacOffice, TabletOffice }
    [Flags] public enum RibbonItemStyles { Default = 0, Large = 1, SmallWithText = 2, SmallWithoutText = 4, All = 7 }
    public enum RibbonPageCategoryAlignment { Default, Left, Right }

    public class RibbonForm : XtraForm
    {
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        private string text = "";
        private bool visible = true;
        internal event EventHandler Changed;

        public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this); ItemLinks.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty); }
        public RibbonPageGroup(string text) : this() { this.text = text; }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// The flag is only stored and RibbonGroupBox draws no caption button, whereas DevExpress
        /// shows a small button in the group's caption when it is true.
        /// </summary>
        public bool ShowCaptionButton { get; set; } = true;
        public BarItemLinkCollection ItemLinks { get; }
        public RibbonPage Page { get; internal set; }
    }

    public class RibbonPageGroupCollection : List<RibbonPageGroup>
    {
        private readonly RibbonPage owner;
        internal RibbonPageGroupCollection(RibbonPage owner) { this.owner = owner; }
        public new void Add(RibbonPageGroup group) { base.Add(group); group.Page = owner; owner.OnChanged(); }
        public void AddRange(RibbonPageGroup[] groups) { foreach (var g in groups) { base.Add(g); g.Page = owner; } owner.OnChanged(); }
        public new void Remove(RibbonPageGroup group) { base.Remove(group); owner.OnChanged(); }
    }

    public class RibbonPage : Component
    {
        private string text = "";
        private bool visible = true;
        internal event EventHandler Changed;

        public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
        public RibbonPage(string text) : this() { this.text = text; }
        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public RibbonPageGroupCollection Groups { get; }
        public object Tag { get; set; }
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class RibbonPageCollection : List<RibbonPage>
    {
        private readonly RibbonControl owner;
        internal RibbonPageCollection(RibbonControl owner) { this.owner = owner; }
        public new void Add(RibbonPage page) { base.Add(page); owner.RebuildPages(); }
        public void AddRange(RibbonPage[] pages) { base.AddRange(pages); owner.RebuildPages(); }
        public new void Remove(RibbonPage page) { base.Remove(page); owner.RebuildPages(); }
    }

    /// <summary>The ribbon: application button and quick-access items, then a tab per page with its groups.</summary>
    public class RibbonControl : Control, ISupportInitialize
    {
        private readonly ToolStrip topStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden };
        private readonly TabControl tabs = new TabControl { Dock = DockStyle.Fill };
        private readonly ToolStripButton appButton = new ToolStripButton("File") { Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold) };
        private readonly Dictionary<RibbonPage, TabPage> pageTabs = new Dictionary<RibbonPage, TabPage>();
        private int initCount;

        public RibbonControl()
        {
            Dock = DockStyle.Top;
            Height = 143;
            Pages = new RibbonPageCollection(this);
            Items = new RibbonBarItems(this);
            QuickToolbarItemLinks = new BarItemLinkCollection(this);
            QuickToolbarItemLinks.Changed += (s, e) => RebuildTop();
            ExpandCollapseItem = new BarButtonItem { Caption = "Minimize the Ribbon", Visibility = BarItemVisibility.Never };
            ExpandCollapseItem.ItemClick += (s, e) => Minimized = !Minimized;
            SearchEditItem = new BarEditItem { Visibility = BarItemVisibility.Never };
            appButton.Click += (s, e) => ShowApplicationButtonContentControl();
            Controls.Add(tabs);
            Controls.Add(topStrip);
            RebuildTop();
        }

        public RibbonPageCollection Pages { get; }
        public RibbonBarItems Items { get; }
        public BarItemLinkCollection QuickToolbarItemLinks { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public BarButtonItem ExpandCollapseItem { get; }
        public BarEditItem SearchEditItem { get; }
        public object ApplicationButtonDropDownControl { get; set; }
        public string ApplicationButtonText { get { return appButton.Text; } set { appButton.Text = string.IsNullOrEmpty(value) ? "File" : value; } }
        public BarAndDockingController Controller { get; set; }
        public int MaxItemId { get; set; }
        /// <summary>
        /// Stored only: this stub has no page categories, so the alignment has nothing to act on.
        /// </summary>
        public RibbonPageCategoryAlignment PageCategoryAlignment { get; set; }
        /// <summary>
        /// Stored only: the ribbon keeps the same panel, strip and tab look for every style,
        /// whereas DevExpress changes the ribbon's appearance and layout with it.
        /// </summary>
        public RibbonControlStyle RibbonStyle { get; set; }
        public RibbonStatusBar StatusBar { get; set; }

        private bool Minimized
        {
            get { return !tabs.Visible; }
            set { tabs.Visible = !value; Height = value ? topStrip.Height + 24 : 143; }
        }

        private RibbonPage SelectedPage
        {
            get { return pageTabs.FirstOrDefault(p => p.Value == tabs.SelectedTab).Key; }
            set { if (value != null && pageTabs.TryGetValue(value, out var tab) && tabs.TabPages.Contains(tab)) tabs.SelectedTab = tab; }
        }

        /// <summary>Opens the backstage view (or popup menu) of the application button.</summary>
        private void ShowApplicationButtonContentControl()
        {
            if (ApplicationButtonDropDownControl is BackstageViewControl backstage) backstage.ShowView(FindForm());
            else if (ApplicationButtonDropDownControl is PopupMenu menu) menu.ShowPopup(PointToScreen(new Point(0, topStrip.Height)));
        }

        public void HideApplicationButtonContentControl()
        {
            if (ApplicationButtonDropDownControl is BackstageViewControl backstage) backstage.HideView();
            else if (ApplicationButtonDropDownControl is PopupMenu menu) menu.HidePopup();
        }

        private void RebuildTop()
        {
            BarStrip.Fill(topStrip.Items, QuickToolbarItemLinks, BarPlace.Toolbar);
            topStrip.Items.Insert(0, appButton);
            if (topStrip.Items.Count > 1) topStrip.Items.Insert(1, new ToolStripSeparator());
        }

        /// <summary>Makes one tab per visible page, holding a strip per visible group.</summary>
        internal void RebuildPages()
        {
            if (initCount > 0) return;
            var selected = SelectedPage;
            tabs.SuspendLayout();
            tabs.TabPages.Clear();
            foreach (var page in Pages)
            {
                if (!pageTabs.TryGetValue(page, out var tab))
                {
                    tab = new TabPage();
                    pageTabs[page] = tab;
                    var p = page;
                    page.Changed += (s, e) => { if (initCount == 0) { RebuildGroups(p); RebuildPages(); } };
                    RebuildGroups(page);
                }
                tab.Text = page.Text;
                if (page.Visible) tabs.TabPages.Add(tab);
            }
            if (selected != null) SelectedPage = selected;
            tabs.ResumeLayout();
        }

        private void RebuildGroups(RibbonPage page)
        {
            var tab = pageTabs[page];
            foreach (Control c in tab.Controls.Cast<Control>().ToArray()) c.Dispose();
            var row = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoScroll = true, Padding = Padding.Empty };
            foreach (var group in page.Groups) row.Controls.Add(new RibbonGroupBox(group));
            tab.Controls.Add(row);
        }

        public void BeginInit() { initCount++; }
        public void EndInit()
        {
            if (initCount > 0 && --initCount == 0)
            {
                foreach (var page in Pages) if (pageTabs.ContainsKey(page)) RebuildGroups(page);
                RebuildPages();
            }
        }
    }

    /// <summary>A ribbon group: its links on a ToolStrip, its caption underneath.</summary>
    internal class RibbonGroupBox : Panel
    {
        private readonly RibbonPageGroup group;
        private readonly ToolStrip strip = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden, AutoSize = false, ImageScalingSize = new Size(32, 32), CanOverflow = true }; // Mono lays items out wider than measured: the last one goes to the overflow button, not out of reach
        private readonly Label caption = new Label { Dock = DockStyle.Bottom, Height = 16, TextAlign = ContentAlignment.MiddleCenter, ForeColor = SystemColors.GrayText };

        private List<BarItemLink> shownLinks = new List<BarItemLink>();

        public RibbonGroupBox(RibbonPageGroup group)
        {
            this.group = group;
            Margin = new Padding(0, 0, 2, 0);
            Height = 86;
            Controls.Add(strip);
            Controls.Add(caption);
            group.Changed += Group_Changed;
            Rebuild();
        }

        private void Group_Changed(object sender, EventArgs e) => Rebuild();

        protected override void Dispose(bool disposing)
        {
            if (disposing) group.Changed -= Group_Changed;
            base.Dispose(disposing);
        }

        /// <summary>Shows the group's caption and visibility; its items are made again only when its links changed.</summary>
        public void Rebuild()
        {
            Visible = group.Visible;
            caption.Text = group.Text;
            var links = group.ItemLinks.Cast<BarItemLink>().ToList();
            if (links.SequenceEqual(shownLinks) && strip.Items.Count > 0) return;
            shownLinks = links;
            BarStrip.Fill(strip.Items, group.ItemLinks, BarPlace.Ribbon);
            int width = 8;
            foreach (ToolStripItem i in strip.Items) width += i.Available ? i.GetPreferredSize(Size.Empty).Width + i.Margin.Horizontal : 0;
            Width = Math.Max(width, TextRenderer.MeasureText(group.Text, caption.Font).Width + 10);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 4, Width - 1, Height - 4);
        }
    }

    public class RibbonBarItems : List<BarItem>
    {
        private readonly RibbonControl owner;
        internal RibbonBarItems(RibbonControl owner) { this.owner = owner; }
        public new void Add(BarItem item) { if (!Contains(item)) base.Add(item); }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
    }

    /// <summary>The ribbon form's status bar: a StatusStrip of item links.</summary>
    public class RibbonStatusBar : StatusStrip
    {
        public RibbonStatusBar()
        {
            Dock = DockStyle.Bottom;
            ItemLinks = new BarItemLinkCollection(this);
            ItemLinks.Changed += (s, e) => BarStrip.Fill(Items, ItemLinks, BarPlace.Status);
        }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
    }

    // ---- Galleries ----

    public class GalleryItem
    {
        public GalleryItem() { }
        public GalleryItem(Image image, string caption, string description) { Image = image; Caption = caption; Description = description; }
        public string Caption { get; set; } = "";
        public string Description { get; set; }
        public Image Image { get; set; }
        public object Tag { get; set; }
        public object Value { get; set; }
        public bool Checked { get; set; }
        public string Hint { get; set; }
    }

    public class GalleryItemCollection : List<GalleryItem>
    {
        public void AddRange(GalleryItem[] items) => base.AddRange(items);
    }

    public class GalleryItemGroup
    {
        public string Caption { get; set; } = "";
        public GalleryItemCollection Items { get; } = new GalleryItemCollection();
        public bool Visible { get; set; } = true;
    }

    public class GalleryItemGroupCollection : List<GalleryItemGroup>
    {
        public void AddRange(GalleryItemGroup[] groups) => base.AddRange(groups);
    }

    public class GalleryItemClickEventArgs : EventArgs
    {
        public GalleryItemClickEventArgs(BaseGallery gallery, GalleryItem item) { Gallery = gallery; Item = item; }
        public BaseGallery Gallery { get; }
        public GalleryItem Item { get; }
    }

    public delegate void GalleryItemClickEventHandler(object sender, GalleryItemClickEventArgs e);

    public class BaseGallery
    {
        internal event EventHandler Changed;
        public GalleryItemGroupCollection Groups { get; } = new GalleryItemGroupCollection();
        public bool ShowItemText { get; set; }
        public event GalleryItemClickEventHandler ItemClick;
        internal void RaiseItemClick(object sender, GalleryItem item) => ItemClick?.Invoke(sender, new GalleryItemClickEventArgs(this, item));
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class RibbonGallery : BaseGallery { }
    public class GalleryControlGallery : BaseGallery { }

    /// <summary>A gallery on a form: its items as buttons under their group captions.</summary>
    public class GalleryControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };

        public GalleryControl()
        {
            Gallery = new GalleryControlGallery();
            Gallery.Changed += (s, e) => Rebuild();
            Controls.Add(panel);
        }
        public GalleryControlGallery Gallery { get; }
        public int DesignGalleryGroupIndex { get; set; }
        public int DesignGalleryItemIndex { get; set; }

        private void Rebuild()
        {
            panel.SuspendLayout();
            panel.Controls.Clear();
            foreach (var group in Gallery.Groups.Where(g => g.Visible))
            {
                {
                    var l = new Label { Text = group.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold) };
                    panel.Controls.Add(l);
                    panel.SetFlowBreak(l, true);
                }
                foreach (var item in group.Items)
                {
                    var gi = item;
                    var b = new CheckBox { Appearance = Appearance.Button, Text = Gallery.ShowItemText ? gi.Caption : "", Image = gi.Image, Checked = gi.Checked, AutoSize = true, AutoCheck = false, TextImageRelation = TextImageRelation.ImageAboveText };
                    b.Click += (s, e) => { Gallery.RaiseItemClick(this, gi); Rebuild(); };
                    panel.Controls.Add(b);
                }
                if (panel.Controls.Count > 0) panel.SetFlowBreak(panel.Controls[panel.Controls.Count - 1], true);
            }
            panel.ResumeLayout();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // The client is hidden and the items appear as buttons in this control's own panel,
            // whereas in DevExpress the gallery's items are shown inside the client.
            if (e.Control is GalleryControlClient client) { client.GalleryControl = this; client.Visible = false; }
        }

        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
    }

    /// <summary>The client area of a GalleryControl (the gallery draws its items itself here).</summary>
    public class GalleryControlClient : Control
    {
        public GalleryControl GalleryControl { get; set; }
    }

    // ---- Backstage view ----

    public class BackstageViewItemEventArgs : EventArgs
    {
        public BackstageViewItemEventArgs(BackstageViewItemBase item) { Item = item; }
        public BackstageViewItemBase Item { get; }
    }

    public delegate void BackstageViewItemEventHandler(object sender, BackstageViewItemEventArgs e);

    public class BackstageViewItemImageOptions
    {
        public ImageOptionsState ItemNormal { get; } = new ImageOptionsState();
        public Image Image { get { return ItemNormal.Image; } set { ItemNormal.Image = value; } }
    }

    public class ImageOptionsState
    {
        public Image Image { get; set; }
    }

    public abstract class BackstageViewItemBase : Component
    {
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public abstract class BackstageViewItem : BackstageViewItemBase
    {
        public string Caption { get; set; } = "";
        public BackstageViewItemImageOptions ImageOptions { get; } = new BackstageViewItemImageOptions();
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
    }

    public class BackstageViewButtonItem : BackstageViewItem
    {
        public event BackstageViewItemEventHandler ItemClick;
        internal void RaiseItemClick() => ItemClick?.Invoke(this, new BackstageViewItemEventArgs(this));
    }

    public class BackstageViewTabItem : BackstageViewItem
    {
        public BackstageViewClientControl ContentControl { get; set; }
        public bool Selected { get; set; }
    }

    public class BackstageViewItemSeparator : BackstageViewItemBase { }

    public class BackstageViewItemCollection : List<BackstageViewItemBase>
    {
        private readonly BackstageViewControl owner;
        internal BackstageViewItemCollection(BackstageViewControl owner) { this.owner = owner; }
        public new void Add(BackstageViewItemBase item) { base.Add(item); owner.RebuildCommands(); }
        public void AddRange(BackstageViewItemBase[] items) { base.AddRange(items); owner.RebuildCommands(); }
    }

    /// <summary>The content of a backstage tab.</summary>
    public class BackstageViewClientControl : Panel { }

    /// <summary>The application menu shown over the form: commands and tabs on the left, the selected tab's content
    /// on the right. A button command closes it and raises its ItemClick.</summary>
    public class BackstageViewControl : Control, ISupportInitialize
    {
        private readonly FlowLayoutPanel commands = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 132, FlowDirection = FlowDirection.TopDown, WrapContents = false, BackColor = SystemColors.ControlDark };
        private BackstageViewTabItem selectedTab;

        public BackstageViewControl()
        {
            Items = new BackstageViewItemCollection(this);
            Visible = false;
            Controls.Add(commands);
        }

        public BackstageViewItemCollection Items { get; }
        public Control OwnerControl { get; set; }
        public BarAndDockingController Controller { get; set; }
        public event EventHandler Showing;

        public BackstageViewTabItem SelectedTab
        {
            get { return selectedTab; }
            set
            {
                selectedTab = value;
                foreach (var tab in Items.OfType<BackstageViewTabItem>())
                {
                    bool sel = tab == value;
                    tab.Selected = sel;
                    if (tab.ContentControl != null) { tab.ContentControl.Dock = DockStyle.Fill; tab.ContentControl.Visible = sel; if (sel) tab.ContentControl.BringToFront(); }
                }
            }
        }

        public int SelectedTabIndex
        {
            get { return Items.IndexOf(selectedTab); }
            set { SelectedTab = value >= 0 && value < Items.Count ? Items[value] as BackstageViewTabItem : null; }
        }

        internal void ShowView(Form form)
        {
            if (form != null && Parent != form) form.Controls.Add(this);
            Showing?.Invoke(this, EventArgs.Empty);
            RebuildCommands();
            if (selectedTab == null) SelectedTab = Items.OfType<BackstageViewTabItem>().FirstOrDefault(t => t.Selected) ?? Items.OfType<BackstageViewTabItem>().FirstOrDefault();
            else SelectedTab = selectedTab;
            Dock = DockStyle.Fill;
            Visible = true;
            BringToFront();
        }

        internal void HideView()
        {
            Visible = false;
        }

        internal void RebuildCommands()
        {
            commands.SuspendLayout();
            commands.Controls.Clear();
            var back = new Button { Text = "\u2190", Width = 120, Height = 30, FlatStyle = FlatStyle.Flat };
            back.Click += (s, e) => HideView();
            commands.Controls.Add(back);
            foreach (var item in Items.Where(i => i.Visible))
            {
                if (item is BackstageViewItemSeparator) { commands.Controls.Add(new Label { Height = 2, Width = 120, BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D }); continue; }
                var vi = (BackstageViewItem)item;
                var b = new Button { Text = vi.Caption, Image = vi.ImageOptions.Image, Width = 120, Height = 30, Enabled = vi.Enabled, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText };
                if (vi is BackstageViewTabItem tab) b.Click += (s, e) => SelectedTab = tab;
                else if (vi is BackstageViewButtonItem button) b.Click += (s, e) => { HideView(); button.RaiseItemClick(); };
                commands.Controls.Add(b);
            }
            commands.ResumeLayout();
        }

        public void BeginInit() { }
        public void EndInit() { RebuildCommands(); }
    }

    // ---- Recent items (backstage "Open Recent") ----

    public class RecentItemEventArgs : EventArgs
    {
        public RecentItemEventArgs(RecentItemBase item) { Item = item; }
        public RecentItemBase Item { get; }
    }

    public delegate void RecentItemEventHandler(object sender, RecentItemEventArgs e);

    public abstract class RecentItemBase : Component
    {
        public BackstageViewItemImageOptions ImageOptions { get; } = new BackstageViewItemImageOptions();
        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public object Tag { get; set; }
        public event RecentItemEventHandler ItemClick;
        internal void RaiseItemClick() => ItemClick?.Invoke(this, new RecentItemEventArgs(this));
    }

    public class RecentTabItem : RecentItemBase
    {
        public RecentPanelBase TabPanel { get; set; }
    }

    public class RecentPinItem : RecentItemBase
    {
        private bool pinChecked;
        public string Description { get; set; } = "";
        public Image Glyph { get; set; }
        public bool PinButtonChecked
        {
            get { return pinChecked; }
            set { if (pinChecked == value) return; pinChecked = value; PinButtonCheckedChanged?.Invoke(this, new RecentItemEventArgs(this)); }
        }
        public event RecentItemEventHandler PinButtonCheckedChanged;
    }

    public class RecentItemCollection : List<RecentItemBase>
    {
        internal event EventHandler Changed;
        public new void Add(RecentItemBase item) { base.Add(item); Changed?.Invoke(this, EventArgs.Empty); }
        public void AddRange(RecentItemBase[] items) { base.AddRange(items); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Clear() { base.Clear(); Changed?.Invoke(this, EventArgs.Empty); }
        public new void Remove(RecentItemBase item) { base.Remove(item); Changed?.Invoke(this, EventArgs.Empty); }
    }

    public class RecentPanelImageOptions
    {
        public Image Image { get; set; }
    }

    public abstract class RecentPanelBase : Component
    {
        protected RecentPanelBase() { Items.Changed += (s, e) => Changed?.Invoke(this, EventArgs.Empty); }
        internal event EventHandler Changed;
        public string Name { get; set; }
        public string Caption { get; set; } = "";
        public RecentPanelImageOptions ImageOptions { get; } = new RecentPanelImageOptions();
        public RecentItemCollection Items { get; } = new RecentItemCollection();
        public RecentItemBase SelectedItem { get; set; }
    }

    public class RecentStackPanel : RecentPanelBase { }

    /// <summary>Tabs of recent items (the main panel's tab items) beside the selected tab's list of pinnable items.</summary>
    public class RecentItemControl : Control, ISupportInitialize
    {
        private readonly Label title = new Label { Dock = DockStyle.Top, Height = 32, Font = new Font(SystemFonts.DefaultFont.FontFamily, 14f) };
        private readonly FlowLayoutPanel tabStrip = new FlowLayoutPanel { Dock = DockStyle.Left, Width = 140, FlowDirection = FlowDirection.TopDown, WrapContents = false };
        private readonly FlowLayoutPanel list = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };
        private RecentPanelBase mainPanel;
        private RecentTabItem selectedTab;
        private readonly HashSet<RecentPanelBase> watched = new HashSet<RecentPanelBase>();

        public RecentItemControl()
        {
            Controls.Add(list);
            Controls.Add(tabStrip);
            Controls.Add(title);
        }

        public string Title { get { return title.Text; } set { title.Text = value; } }
        public RecentPanelBase DefaultContentPanel { get; set; }
        public RecentPanelBase MainPanel { get { return mainPanel; } set { mainPanel = value; Watch(value); Rebuild(); } }
        public RecentTabItem SelectedTab { get { return selectedTab; } set { selectedTab = value; Rebuild(); } }
        public event RecentItemEventHandler ItemClick;

        private void Watch(RecentPanelBase panel)
        {
            if (panel != null && watched.Add(panel)) panel.Changed += (s, e) => Rebuild();
        }

        private void Rebuild()
        {
            tabStrip.Controls.Clear();
            if (mainPanel != null)
                foreach (var item in mainPanel.Items)
                {
                    var b = new Button { Text = item.Caption, Width = 130, Height = 30, FlatStyle = FlatStyle.Flat, TextAlign = ContentAlignment.MiddleLeft };
                    if (item is RecentTabItem tab)
                    {
                        Watch(tab.TabPanel);
                        if (tab == selectedTab) b.BackColor = SystemColors.Highlight;
                        if (tab.TabPanel != null && string.IsNullOrEmpty(b.Text)) b.Text = tab.TabPanel.Caption;
                        b.Click += (s, e) => { SelectedTab = tab; tab.RaiseItemClick(); };
                    }
                    else b.Click += (s, e) => { item.RaiseItemClick(); ItemClick?.Invoke(this, new RecentItemEventArgs(item)); };
                    tabStrip.Controls.Add(b);
                }
            list.SuspendLayout();
            list.Controls.Clear();
            var panel = selectedTab?.TabPanel ?? DefaultContentPanel;
            if (panel != null)
            {
                list.Controls.Add(new Label { Text = panel.Caption, AutoSize = true, Font = new Font(Font, FontStyle.Bold), Margin = new Padding(3, 3, 3, 8) });
                foreach (var item in panel.Items) list.Controls.Add(CreateRow(item));
            }
            list.ResumeLayout();
        }

        private Control CreateRow(RecentItemBase item)
        {
            var row = new Panel { Width = 420, Height = 38 };
            var pin = item as RecentPinItem;
            var link = new LinkLabel { Text = item.Caption, Location = new Point(24, 2), AutoSize = true };
            link.LinkClicked += (s, e) => { item.RaiseItemClick(); ItemClick?.Invoke(this, new RecentItemEventArgs(item)); };
            row.Controls.Add(link);
            if (pin != null)
            {
                if (pin.Glyph != null) row.Controls.Add(new PictureBox { Image = pin.Glyph, SizeMode = PictureBoxSizeMode.Zoom, Bounds = new Rectangle(2, 2, 18, 18) });
                row.Controls.Add(new Label { Text = pin.Description, Location = new Point(24, 20), AutoSize = true, ForeColor = SystemColors.GrayText });
                var box = new CheckBox { Text = "Pin", Checked = pin.PinButtonChecked, Location = new Point(360, 8), AutoSize = true };
                box.CheckedChanged += (s, e) => pin.PinButtonChecked = box.Checked;
                row.Controls.Add(box);
            }
            return row;
        }

        public void BeginInit() { }
        public void EndInit() { Rebuild(); }
    }
}
