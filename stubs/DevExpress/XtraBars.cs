// Stand-in for the DevExpress WinForms suite (DevExpress.XtraBars, .Helpers, .Customization): bar items are shown
// as System.Windows.Forms tool-strip and menu items that raise ItemClick; bars are ToolStrips in their dock
// controls; popup menus are context menus built when they open. Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Item links in link collections become WinForms tool-strip items through BarStrip.Fill, and
    /// each BarItem keeps the items it made, so a change of caption, image, state or tooltip is
    /// applied to them again through Refresh. A bar rebuilds its ToolStrip whenever its link
    /// collection raises Changed, but only after BarManager.LayoutBars has made that strip.
    /// LayoutBars waits until every BeginInit has been matched by EndInit, and it needs a
    /// registered dock control on the bar's side. Sub-items, galleries and popup menus rebuild
    /// their drop-downs each time they open, so links added later still show.
    /// </summary>
    public enum BarItemVisibility { Always, Never, OnlyInCustomizing, OnlyInRuntime }
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarStaticItemSize { None, Content, Spring }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }
    [Flags] public enum BarCanDockStyle { None = 0, Floating = 1, Left = 2, Top = 4, Right = 8, Bottom = 16, Standalone = 32, All = 63 }
    public enum BarItemEventFireMode { Default, Immediate, Postponed }

    /// <summary>Where an item link is shown, which decides the kind of WinForms item made for it.</summary>
    internal enum BarPlace { Menu, Toolbar, Ribbon, Status }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItemImageOptions
    {
        private readonly BarItem owner;
        private Image image, largeImage;
        internal BarItemImageOptions(BarItem owner) { this.owner = owner; }
        public Image Image { get { return image; } set { image = value; owner.Refresh(); } }
        public Image LargeImage { get { return largeImage; } set { largeImage = value; owner.Refresh(); } }
    }

    /// <summary>A command shown wherever it has a link (bar, menu, ribbon group, status bar); clicking any of its
    /// WinForms items raises ItemClick.</summary>
    public class BarItem : Component
    {
        private string caption = "";
        private bool enabled = true;
        private BarItemVisibility visibility;
        private string hint;
        private SuperToolTip superTip;
        private readonly List<ToolStripItem> shown = new List<ToolStripItem>();

        public BarItem() { ImageOptions = new BarItemImageOptions(this); }
        public BarItem(BarManager manager, string caption) : this() { this.caption = caption ?? ""; manager?.Items.Add(this); }

        public string Caption { get { return caption; } set { caption = value ?? ""; Refresh(); } }
        public int Id { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refresh(); } }
        public string Hint { get { return hint; } set { hint = value; Refresh(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; Refresh(); } }
        public string Description { get; set; }
        public BarItemImageOptions ImageOptions { get; }
        public Image Glyph { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public Image LargeGlyph { get { return ImageOptions.LargeImage; } set { ImageOptions.LargeImage = value; } }
        public BarItemLinkAlignment Alignment { get; set; }
        public Ribbon.RibbonItemStyles RibbonStyle { get; set; } = Ribbon.RibbonItemStyles.All;
        public Guid CategoryGuid { get; set; }
        public BarManagerCategory Category { get; set; }
        public BarManager Manager { get; internal set; }
        internal BarItemLinkCollection Links { get; } = new BarItemLinkCollection(null);

        public event ItemClickEventHandler ItemClick;

        protected internal virtual void OnClick(BarItemLink link)
        {
            var e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }

        /// <summary>The WinForms items that show this item's link at a place.</summary>
        internal virtual IEnumerable<ToolStripItem> CreateItems(BarItemLink link, BarPlace place)
        {
            ToolStripItem item;
            if (place == BarPlace.Menu) item = new ToolStripMenuItem();
            else if (place == BarPlace.Status) item = new ToolStripStatusLabel { IsLink = false };
            else item = new ToolStripButton();
            item.Click += (s, e) => OnClick(link);
            yield return Track(item, link, place);
        }

        internal ToolStripItem Track(ToolStripItem item, BarItemLink link, BarPlace place)
        {
            item.Tag = new ItemInfo(link, place);
            item.MouseEnter += (s, e) => item.ToolTipText = superTip != null ? superTip.ToString() : hint;
            shown.Add(item);
            item.Disposed += (s, e) => shown.Remove(item);
            Apply(item);
            return item;
        }

        internal class ItemInfo
        {
            public ItemInfo(BarItemLink link, BarPlace place) { Link = link; Place = place; }
            public BarItemLink Link { get; }
            public BarPlace Place { get; }
        }

        /// <summary>Shows the current caption, image, state and tooltip on every WinForms item of this item.</summary>
        protected internal void Refresh() { foreach (var i in shown.ToArray()) Apply(i); }

        protected virtual void Apply(ToolStripItem item)
        {
            var info = (ItemInfo)item.Tag;
            bool large = info.Place == BarPlace.Ribbon && (RibbonStyle & Ribbon.RibbonItemStyles.Large) != 0 && RibbonStyle != Ribbon.RibbonItemStyles.All;
            item.Image = large ? (LargeGlyph ?? Glyph) : (Glyph ?? (info.Place == BarPlace.Menu ? null : LargeGlyph));
            item.Text = caption.Length > 0 || item.Image == null ? caption : superTip?.Items.OfType<ToolTipTitleItem>().Select(t => t.Text).FirstOrDefault() ?? hint;
            item.Enabled = enabled;
            item.Available = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing && (info.Link?.Visible ?? true);
            item.ToolTipText = superTip != null ? superTip.ToString() : hint;
            item.Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (info.Place == BarPlace.Ribbon)
            {
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                item.TextImageRelation = large ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                if (large) item.ImageScaling = ToolStripItemImageScaling.None;
            }
            else if (info.Place == BarPlace.Toolbar)
                item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
        }
    }

    public class BarButtonItem : BarItem
    {
        public BarButtonItem() { }
        public BarButtonItem(BarManager manager, string caption) : base(manager, caption) { }
    }

    public class BarCheckItem : BarItem
    {
        private bool isChecked;
        public BarCheckItem() { }

        public event ItemClickEventHandler CheckedChanged;
        public bool Checked
        {
            get { return isChecked; }
            set { if (isChecked == value) return; isChecked = value; Refresh(); CheckedChanged?.Invoke(this, new ItemClickEventArgs(this, null)); }
        }

        protected internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        protected override void Apply(ToolStripItem item)
        {
            base.Apply(item);
            if (item is ToolStripMenuItem mi) mi.Checked = isChecked;
            else if (item is ToolStripButton b) b.Checked = isChecked;
        }
    }

    /// <summary>A caption shown as a label.</summary>
    public class BarStaticItem : BarItem
    {
        public StringAlignment TextAlignment { get; set; } = StringAlignment.Near;
        public BarStaticItemSize AutoSize { get; set; } = BarStaticItemSize.Content;
        public int Width { get; set; }

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, BarPlace place)
        {
            ToolStripItem label = place == BarPlace.Status ? new ToolStripStatusLabel { Spring = AutoSize == BarStaticItemSize.Spring } : (ToolStripItem)new ToolStripLabel();
            label.Click += (s, e) => OnClick(link);
            if (AutoSize == BarStaticItemSize.None && Width > 0) { label.AutoSize = false; label.Width = Width; }
            label.TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            yield return Track(label, link, place);
        }
    }

    /// <summary>An editor (made from its repository item) hosted in the bar; its value is EditValue.</summary>
    public class BarEditItem : BarItem
    {
        private object editValue;
        public RepositoryItem Edit { get; set; }
        public int Width { get; set; }
        public int EditWidth { get; set; }
        public BarItemEventFireMode ItemClickFireMode { get; set; }
        public event EventHandler EditValueChanged;

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (var editor in editors) editor.EditValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        private readonly List<BaseEdit> editors = new List<BaseEdit>();

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, BarPlace place)
        {
            var editor = (Edit ?? new RepositoryItemTextEdit()).CreateEditor();
            editor.Width = EditWidth > 0 ? EditWidth : Width > 0 ? Width : 100;
            editor.EditValue = editValue;
            editor.EditValueChanged += (s, e) => { if (!applying) EditValue = editor.EditValue; };
            editors.Add(editor);
            var host = new ToolStripControlHost(editor) { AutoSize = false, Width = editor.Width, Height = 20 };
            host.Disposed += (s, e) => editors.Remove(editor);
            if (editor is PopupContainerEdit popupEdit) host.Paint += (s, e) => popupEdit.QueryDisplayText();
            if (!string.IsNullOrEmpty(Caption))
            {
                var label = new ToolStripLabel(Caption) { Alignment = Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left };
                if (Alignment != BarItemLinkAlignment.Right) yield return label;
                yield return Track(host, link, place);
                if (Alignment == BarItemLinkAlignment.Right) yield return label;
            }
            else yield return Track(host, link, place);
        }

        // The caption set by the base (and the text put back) pass through the hosted editor: no value change.
        private bool applying;
        protected override void Apply(ToolStripItem item)
        {
            var text = item.Text;
            applying = true;
            base.Apply(item);
            item.Text = text;
            applying = false;
        }
    }

    /// <summary>A sub-menu of item links, filled when it opens.</summary>
    public class BarSubItem : BarItem
    {
        public BarSubItem() { ItemLinks = new BarItemLinkCollection(null); }
        public BarSubItem(BarManager manager, string caption) : base(manager, caption) { ItemLinks = new BarItemLinkCollection(null); }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        public event EventHandler Popup;

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, BarPlace place)
        {
            ToolStripDropDownItem item = place == BarPlace.Menu ? new ToolStripMenuItem() : new ToolStripDropDownButton();
            BarStrip.Fill(item.DropDownItems, ItemLinks, BarPlace.Menu);
            item.DropDownOpening += (s, e) => { Popup?.Invoke(this, EventArgs.Empty); BarStrip.Fill(item.DropDownItems, ItemLinks, BarPlace.Menu); };
            yield return Track(item, link, place);
        }
    }

    /// <summary>Item links shown side by side as one group.</summary>
    public class BarButtonGroup : BarItem
    {
        public BarButtonGroup() { ItemLinks = new BarItemLinkCollection(null); }
        public BarItemLinkCollection ItemLinks { get; }

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, BarPlace place)
        {
            foreach (BarItemLink l in ItemLinks)
                foreach (var i in l.Item.CreateItems(l, place))
                {
                    if (Alignment == BarItemLinkAlignment.Right) i.Alignment = ToolStripItemAlignment.Right;
                    yield return i;
                }
        }
    }

    /// <summary>A gallery in a ribbon: a drop-down of its groups' items; choosing one raises Gallery.ItemClick.</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        public RibbonGalleryBarItem() { Gallery = new Ribbon.RibbonGallery(); }
        public Ribbon.RibbonGallery Gallery { get; }

        internal override IEnumerable<ToolStripItem> CreateItems(BarItemLink link, BarPlace place)
        {
            ToolStripDropDownItem item = place == BarPlace.Menu ? new ToolStripMenuItem() : new ToolStripDropDownButton();
            item.DropDownOpening += (s, e) => FillGallery(item);
            FillGallery(item);
            yield return Track(item, link, place);
        }

        private void FillGallery(ToolStripDropDownItem item)
        {
            item.DropDownItems.Clear();
            foreach (Ribbon.GalleryItemGroup group in Gallery.Groups)
            {
                if (item.DropDownItems.Count > 0) item.DropDownItems.Add(new ToolStripSeparator());
                foreach (Ribbon.GalleryItem gi in group.Items)
                {
                    var mi = new ToolStripMenuItem(gi.Caption, gi.Image) { Checked = gi.Checked };
                    mi.Click += (s, e) => Gallery.RaiseItemClick(this, gi);
                    item.DropDownItems.Add(mi);
                }
            }
        }
    }

    public class BarItemLink
    {
        internal BarItemLink(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; set; }
        public bool Visible { get; set; } = true;
        public string Caption => Item.Caption;
        public BarItemLinkCollection Links { get; internal set; }
    }

    public class BarItemLinkCollection : IEnumerable
    {
        private readonly List<BarItemLink> links = new List<BarItemLink>();
        internal event EventHandler Changed;
        internal BarItemLinkCollection(object owner) { }

        public int Count => links.Count;
        public BarItemLink this[int index] => links[index];
        public BarItemLink Add(BarItem item) => Add(item, false);
        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup) { Links = this };
            links.Add(link);
            item.Links.links.Add(link);
            OnChanged();
            return link;
        }
        public BarItemLink Insert(int index, BarItem item)
        {
            var link = new BarItemLink(item, false) { Links = this };
            links.Insert(index, link);
            OnChanged();
            return link;
        }
        public void Remove(BarItemLink link)
        {
            if (link != null && links.Remove(link)) { link.Item.Links.links.Remove(link); OnChanged(); }
        }
        public void RemoveAt(int index) => Remove(links[index]);
        public void Clear() { foreach (var l in links) l.Item.Links.links.Remove(l); links.Clear(); OnChanged(); }
        public bool Contains(BarItemLink link) => links.Contains(link);
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
        public IEnumerator GetEnumerator() => links.GetEnumerator();
    }

    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false) { }
        public LinkPersistInfo(BarItem item, bool beginGroup) { Item = item; BeginGroup = beginGroup; }
        public BarItem Item { get; }
        public bool BeginGroup { get; }
    }

    /// <summary>Adds designer link lists to a link collection.</summary>
    public class LinksInfo
    {
        private readonly BarItemLinkCollection links;
        internal LinksInfo(BarItemLinkCollection links) { this.links = links; }
        public void AddRange(LinkPersistInfo[] infos) { foreach (var i in infos) links.Add(i.Item, i.BeginGroup); }
        public void Add(LinkPersistInfo info) => links.Add(info.Item, info.BeginGroup);
    }

    /// <summary>Builds WinForms items for a link collection.</summary>
    internal static class BarStrip
    {
        public static void Fill(ToolStripItemCollection target, BarItemLinkCollection links, BarPlace place)
        {
            foreach (var old in target.Cast<ToolStripItem>().ToArray()) { target.Remove(old); old.Dispose(); }
            foreach (BarItemLink link in links)
            {
                if (link.BeginGroup && target.Count > 0)
                    target.Add(place == BarPlace.Status ? new ToolStripStatusLabel("|") { ForeColor = SystemColors.GrayText } : new ToolStripSeparator());
                foreach (var item in link.Item.CreateItems(link, place)) target.Add(item);
            }
        }
    }

    public class BarManagerCategory
    {
        public BarManagerCategory() { }
        public BarManagerCategory(string name, Guid guid) { Name = name; Guid = guid; }
        public string Name { get; set; }
        public Guid Guid { get; set; }
    }

    public class BarOptions
    {
        public bool AllowQuickCustomization { get; set; } = true;
        public bool AllowRename { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; } = true;
        public bool UseWholeRow { get; set; }
    }

    /// <summary>A toolbar: a ToolStrip in the manager's dock control of its side.</summary>
    public class Bar
    {
        private string text = "";
        public Bar() { ItemLinks = new BarItemLinkCollection(this); ItemLinks.Changed += (s, e) => Rebuild(); }

        public string BarName { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; if (Strip != null) Strip.Text = text; } }
        /// <summary>
        /// CanDockStyle, DockCol and DockRow are only stored in this stub, and so is every option
        /// in OptionsBar except DrawDragBorder. A bar's place comes only from its side and the
        /// order its strip reaches the dock control, and its grip does not let it be moved. In
        /// DevExpress, by contrast, bars are placed by row and column and the user can move them
        /// within the allowed dock styles.
        /// </summary>
        public BarCanDockStyle CanDockStyle { get; set; } = BarCanDockStyle.All;
        public int DockCol { get; set; }
        public int DockRow { get; set; }
        public BarDockStyle DockStyle { get; set; } = BarDockStyle.Top;
        public BarOptions OptionsBar { get; } = new BarOptions();
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);
        internal BarManager Manager { get; set; }
        internal ToolStrip Strip { get; set; }

        internal void Rebuild()
        {
            if (Strip == null) return;
            BarStrip.Fill(Strip.Items, ItemLinks, Manager?.StatusBar == this ? BarPlace.Status : Manager?.MainMenu == this ? BarPlace.Menu : BarPlace.Toolbar);
        }
    }

    public class BarsCollection : List<Bar>
    {
        private readonly BarManager owner;
        internal BarsCollection(BarManager owner) { this.owner = owner; }
        public new void Add(Bar bar) { base.Add(bar); bar.Manager = owner; owner.LayoutBars(); }
        public new void AddRange(IEnumerable<Bar> bars) { foreach (var b in bars) { base.Add(b); b.Manager = owner; } owner.LayoutBars(); }
    }

    public class BarManagerItems : List<BarItem>
    {
        private readonly BarManager owner;
        internal BarManagerItems(BarManager owner) { this.owner = owner; }
        public new void Add(BarItem item) { if (!Contains(item)) base.Add(item); item.Manager = owner; }
        public void AddRange(BarItem[] items) { foreach (var i in items) Add(i); }
        public new void Remove(BarItem item) { if (item != null && base.Remove(item) && item.Manager == owner) item.Manager = null; }
    }

    public class BarAndDockingController : Component, ISupportInitialize
    {
        public BarAndDockingController() { }
        public BarAndDockingController(IContainer container) { container?.Add(this); }
        public BarPropertiesBar PropertiesBar { get; } = new BarPropertiesBar();
        public BarPropertiesDocking PropertiesDocking { get; } = new BarPropertiesDocking();
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel => DevExpress.LookAndFeel.UserLookAndFeel.Default;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BarPropertiesBar
    {
        public bool AllowLinkLighting { get; set; } = true;
    }

    public class BarPropertiesDocking
    {
        public Docking2010.Views.DockingViewStyle ViewStyle { get; set; }
    }

    /// <summary>Keeps the items, bars and dock controls of a form or user control.</summary>
    public class BarManager : Component, ISupportInitialize
    {
        private int initCount;
        private Control form;

        public BarManager() { Bars = new BarsCollection(this); Items = new BarManagerItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }

        public BarsCollection Bars { get; }
        public BarManagerItems Items { get; }
        public List<BarDockControl> DockControls { get; } = new List<BarDockControl>();
        public List<BarManagerCategory> Categories { get; } = new List<BarManagerCategory>();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public int MaxItemId { get; set; }
        public BarAndDockingController Controller { get; set; }
        public Bar MainMenu { get; set; }
        public Bar StatusBar { get; set; }
        public Control Form { get { return form; } set { form = value; LayoutBars(); } }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) => ItemClick?.Invoke(this, e);

        /// <summary>Puts each bar's ToolStrip into the dock control of its side.</summary>
        internal void LayoutBars()
        {
            if (initCount > 0) return;
            foreach (var bar in Bars)
            {
                var dock = DockControls.FirstOrDefault(d => d.Dock == ToDock(bar.DockStyle));
                if (dock == null) continue;
                if (bar.Strip == null)
                {
                    bar.Strip = bar == StatusBar ? new StatusStrip() : bar == MainMenu ? new MenuStrip() : new ToolStrip();
                    bar.Strip.Text = bar.Text;
                    bar.Strip.GripStyle = bar.OptionsBar.DrawDragBorder ? ToolStripGripStyle.Visible : ToolStripGripStyle.Hidden;
                    bar.Strip.Dock = ToDock(bar.DockStyle);
                    if (bar.Strip.Dock == DockStyle.Left || bar.Strip.Dock == DockStyle.Right) bar.Strip.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
                    bar.Rebuild();
                }
                if (bar.Strip.Parent != dock) dock.AddBar(bar.Strip);
            }
        }

        /// <summary>
        /// None and Standalone both fall to the top dock control here. In DevExpress, a None bar
        /// floats and a Standalone bar sits in its own StandaloneBarDockControl. In this stub,
        /// StandaloneBarDockControl adds nothing to BarDockControl.
        /// </summary>
        private static DockStyle ToDock(BarDockStyle s)
        {
            switch (s)
            {
                case BarDockStyle.Left: return DockStyle.Left;
                case BarDockStyle.Right: return DockStyle.Right;
                case BarDockStyle.Bottom: return DockStyle.Bottom;
                default: return DockStyle.Top;
            }
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) LayoutBars(); }
    }

    /// <summary>The strip along one side of a form that holds that side's bars; empty, it takes no room.</summary>
    public class BarDockControl : Panel
    {
        private BarManager manager;
        public BarDockControl() { }
        public BarManager Manager
        {
            get { return manager; }
            set { manager = value; if (value != null && !value.DockControls.Contains(this)) value.DockControls.Add(this); }
        }

        internal void AddBar(ToolStrip strip)
        {
            Controls.Add(strip);
            FitToBars();
            strip.SizeChanged += (s, e) => FitToBars();
        }

        private void FitToBars()
        {
            int extent = 0;
            foreach (Control c in Controls)
                extent += Dock == DockStyle.Left || Dock == DockStyle.Right ? c.Width : c.Height;
            if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = extent; else Height = extent;
        }

        protected override void OnDockChanged(EventArgs e) { base.OnDockChanged(e); manager?.LayoutBars(); }
        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (Controls.Count == 0) { if (Dock == DockStyle.Left || Dock == DockStyle.Right) Width = 0; else Height = 0; }
        }
    }

    public class StandaloneBarDockControl : BarDockControl { }

    /// <summary>A context menu of item links, built after BeforePopup each time it opens.</summary>
    public class PopupMenu : Component, ISupportInitialize
    {
        private ContextMenuStrip menu;

        public void BeginInit() { }
        public void EndInit() { }

        public PopupMenu() { ItemLinks = new BarItemLinkCollection(this); }
        public PopupMenu(IContainer container) : this() { container?.Add(this); }

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public BarItemLinkCollection ItemLinks { get; }
        public LinksInfo LinksPersistInfo => new LinksInfo(ItemLinks);

        public event CancelEventHandler BeforePopup;
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void ShowPopup(Point screenPoint)
        {
            var e = new CancelEventArgs();
            BeforePopup?.Invoke(this, e);
            if (e.Cancel) return;
            menu?.Dispose();
            menu = new ContextMenuStrip();
            BarStrip.Fill(menu.Items, ItemLinks, BarPlace.Menu);
            menu.Closed += (s, a) => CloseUp?.Invoke(this, EventArgs.Empty);
            Popup?.Invoke(this, EventArgs.Empty);
            menu.Show(screenPoint);
        }

        public void HidePopup() => menu?.Close();

        protected override void Dispose(bool disposing) { if (disposing) menu?.Dispose(); base.Dispose(disposing); }
    }

    /// <summary>A panel shown as a drop-down (by a DropDownButton or ShowPopup).</summary>
    public class PopupControlContainer : Panel, ISupportInitialize
    {
        private ToolStripDropDown dropDown;

        public void BeginInit() { }
        public void EndInit() { }
        private BorderStyles borderStyle;

        public PopupControlContainer() { Visible = false; }
        public PopupControlContainer(IContainer container) : this() { }
        public BarManager Manager { get; set; }
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public event EventHandler Popup;
        public event EventHandler CloseUp;

        public void ShowPopup(Point screenPoint)
        {
            if (dropDown != null && dropDown.Visible) return;
            Popup?.Invoke(this, EventArgs.Empty);
            if (dropDown != null) { dropDown.Show(screenPoint); return; } // one drop-down for the panel's life
            if (Parent != null) Parent.Disposed += (s, e) => dropDown.Dispose(); // the form no longer holds the panel
            Parent?.Controls.Remove(this);
            Location = Point.Empty; // Mono's ToolStripControlHost keeps the designer location: the panel showed clipped
            Visible = true;
            var host = new ToolStripControlHost(this) { AutoSize = false, Size = Size, Margin = Padding.Empty, Padding = Padding.Empty };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty };
            dropDown.Items.Add(host);
            dropDown.Closed += (s, e) => CloseUp?.Invoke(this, EventArgs.Empty);
            dropDown.Show(screenPoint);
        }

        public void HidePopup() => dropDown?.Close();
    }
}

namespace DevExpress.XtraBars.Helpers
{
    using DevExpress.XtraBars.Ribbon;

    /// <summary>Fills a gallery with the skin names; choosing one makes it the current skin.</summary>
    public static class SkinHelper
    {
        /// <summary>
        /// The two flags are ignored in this stub, which puts every skin name into one group
        /// captioned "Skins". DevExpress instead sorts its skins into several captioned groups.
        /// </summary>
        public static void InitSkinGallery(RibbonGalleryBarItem item, bool useDefaultCustomization) => Fill(item.Gallery);
        /// <summary>
        /// The flags are ignored here as in the overload above, so showGroupCaption does not hide
        /// the single "Skins" caption.
        /// </summary>
        public static void InitSkinGallery(GalleryControl gallery, bool useDefaultCustomization, bool showGroupCaption) => Fill(gallery.Gallery);

        private static void Fill(BaseGallery gallery)
        {
            gallery.Groups.Clear();
            var group = new GalleryItemGroup { Caption = "Skins" };
            foreach (var skin in DevExpress.Skins.SkinManager.Default.Skins)
                group.Items.Add(new GalleryItem { Caption = skin.SkinName, Tag = skin.SkinName, Checked = skin.SkinName == DevExpress.LookAndFeel.UserLookAndFeel.Default.SkinName });
            gallery.Groups.Add(group);
            gallery.ItemClick += (s, e) =>
            {
                if (!(e.Item.Tag is string name)) return;
                DevExpress.LookAndFeel.UserLookAndFeel.Default.SetSkinStyle(name);
                foreach (GalleryItemGroup g in gallery.Groups) foreach (GalleryItem i in g.Items) i.Checked = i == e.Item;
            };
            gallery.OnChanged();
        }
    }
}

namespace DevExpress.XtraBars.Customization
{
    /// <summary>Kept for the namespace (bar customization is not offered).</summary>
    internal static class NamespaceDoc { }
}
