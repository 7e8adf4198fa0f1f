// Stand-in for the DevExpress WinForms suite (DevExpress.XtraBars.Docking2010 and its Views): a document manager
// shows an MDI parent's child forms as tabs (TabbedView), or a form's content as a start screen of tiles that open
// documents made on demand through QueryControl (WindowsUIView); flyouts are small modal dialogs. Only what the
// project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace DevExpress.XtraBars.Docking2010
{
    using DevExpress.XtraBars.Docking2010.Views;

    /// <summary>Puts its view in charge of an MDI parent (MdiParent) or of a container control (ContainerControl).</summary>
    public class DocumentManager : Component, ISupportInitialize
    {
        private BaseView view;
        private Form mdiParent;
        private Control containerControl;
        private int initCount;

        public DocumentManager() { }
        public DocumentManager(IContainer container) { container?.Add(this); }

        public BaseView View { get { return view; } set { view = value; if (view != null) view.Manager = this; Attach(); } }
        public ViewCollection ViewCollection { get; } = new ViewCollection();
        public Form MdiParent { get { return mdiParent; } set { mdiParent = value; Attach(); } }
        public Control ContainerControl { get { return containerControl; } set { containerControl = value; Attach(); } }
        public object MenuManager { get; set; }
        public BarAndDockingController BarAndDockingController { get; set; }
        public DefaultBoolean ShowThumbnailsInTaskBar { get; set; }

        private void Attach()
        {
            if (initCount > 0 || view == null) return;
            if (mdiParent != null) view.AttachTo(mdiParent);
            else if (containerControl != null) view.AttachTo(containerControl);
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) Attach(); }
    }

    /// <summary>The control a view puts a document's control in.</summary>
    public class DocumentContainer : Panel
    {
        internal DocumentContainer(DocumentManager manager, BaseDocument document) { Manager = manager; Document = document; Dock = DockStyle.Fill; }
        public DocumentManager Manager { get; }
        public BaseDocument Document { get; }
    }

    public class ViewCollection : List<BaseView>
    {
        public void AddRange(BaseView[] views) => base.AddRange(views);
    }
}

namespace DevExpress.XtraBars.Docking2010.Views
{
    public enum DockingViewStyle { Default, Classic, Light }

    /// <summary>
    /// These three flags are only stored here and no view in this stub reads them, whereas
    /// DevExpress uses them to decide whether a document may be closed, floated or pinned.
    /// </summary>
    public class DocumentProperties
    {
        public DefaultBoolean AllowClose { get; set; }
        public DefaultBoolean AllowFloat { get; set; }
        public DefaultBoolean ShowPinButton { get; set; }
    }

    /// <summary>A document of a view: a control (or form) with a caption.</summary>
    public class BaseDocument : Component, ISupportInitialize
    {
        public BaseDocument() { }
        public BaseDocument(IContainer container) { container?.Add(this); }
        public string Caption { get; set; } = "";
        public string ControlName { get; set; }
        public string ControlTypeName { get; set; }
        public Control Control { get; set; }
        public Form Form => Control as Form;
        public object Tag { get; set; }
        public DocumentProperties Properties { get; } = new DocumentProperties();
        public bool IsVisible => Control != null && Control.Visible;
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class BaseDocumentCollection : List<BaseDocument>
    {
        public void AddRange(BaseDocument[] documents) => base.AddRange(documents);
    }

    public class QueryControlEventArgs : EventArgs
    {
        public QueryControlEventArgs(BaseDocument document) { Document = document; }
        public BaseDocument Document { get; }
        public Control Control { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void QueryControlEventHandler(object sender, QueryControlEventArgs e);

    public abstract class BaseView : Component, ISupportInitialize
    {
        protected BaseView() { }
        protected BaseView(IContainer container) { container?.Add(this); }

        public DocumentManager Manager { get; internal set; }
        public BaseDocumentCollection Documents { get; } = new BaseDocumentCollection();
        /// <summary>Documents in their own windows (none here: documents stay in the view).</summary>
        public BaseDocumentCollection FloatDocuments { get; } = new BaseDocumentCollection();
        public BaseDocument ActiveDocument { get; protected set; }
        public OptionsLayoutBase OptionsLayout { get; } = new OptionsLayoutBase();
        public string Caption { get; set; }
        public event QueryControlEventHandler QueryControl;

        internal abstract void AttachTo(Control host);

        /// <summary>Makes a document's control through QueryControl when it has none yet.</summary>
        protected Control EnsureControl(BaseDocument document)
        {
            if (document.Control != null) return document.Control;
            var e = new QueryControlEventArgs(document);
            QueryControl?.Invoke(this, e);
            document.Control = e.Control;
            return e.Control;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.Tabbed
{
    public class Document : BaseDocument
    {
        public Document() { }
        public Document(IContainer container) : base(container) { }
    }

    /// <summary>Shows the MDI children of its form maximized, with a tab per child above them.</summary>
    public class TabbedView : BaseView
    {
        private Form parent;
        private ToolStrip tabStrip;

        public TabbedView() { }
        public TabbedView(IContainer container) : base(container) { }

        internal override void AttachTo(Control host)
        {
            if (parent != null || !(host is Form form)) return;
            parent = form;
            parent.IsMdiContainer = true;
            tabStrip = new ToolStrip { Dock = DockStyle.Top, GripStyle = ToolStripGripStyle.Hidden, Visible = false };
            parent.Controls.Add(tabStrip);
            parent.MdiChildActivate += (s, e) => Refresh();
            parent.Shown += (s, e) => PutStripAboveClient();
        }

        /// <summary>Docks the tab strip just above the MDI client area.</summary>
        private void PutStripAboveClient()
        {
            var client = parent.Controls.OfType<MdiClient>().FirstOrDefault();
            if (client == null) return;
            parent.Controls.SetChildIndex(tabStrip, 0);
            parent.Controls.SetChildIndex(client, 0);
        }

        private void Refresh()
        {
            PutStripAboveClient();
            var active = parent.ActiveMdiChild;
            tabStrip.Items.Clear();
            Documents.RemoveAll(d => d.Form != null && (d.Form.IsDisposed || d.Form.MdiParent != parent));
            foreach (var child in parent.MdiChildren)
            {
                var doc = Documents.FirstOrDefault(d => d.Control == child);
                if (doc == null) { doc = new Document { Control = child, Caption = child.Text }; Documents.Add(doc); child.TextChanged += (s, e) => Refresh(); child.FormClosed += (s, e) => BeginRefresh(); }
                var form = child;
                var tab = new ToolStripButton(form.Text) { Checked = form == active, CheckOnClick = false };
                tab.Click += (s, e) => form.Activate();
                tabStrip.Items.Add(tab);
            }
            if (active != null)
            {
                // The close button is added for whichever child is active, without looking at that
                // document's Properties.AllowClose, which DevExpress honors.
                var close = new ToolStripButton("\u00D7") { Alignment = ToolStripItemAlignment.Right, ToolTipText = "Close" };
                close.Click += (s, e) => active.Close();
                tabStrip.Items.Add(close);
                if (active.WindowState != FormWindowState.Maximized) active.WindowState = FormWindowState.Maximized;
            }
            ActiveDocument = Documents.FirstOrDefault(d => d.Control == active);
            tabStrip.Visible = parent.MdiChildren.Length > 0;
        }

        private void BeginRefresh() { if (parent.IsHandleCreated) parent.BeginInvoke(Refresh); }
    }
}

namespace DevExpress.XtraBars.Docking2010.Views.WindowsUI
{
    public interface IContentContainer
    {
        string Caption { get; set; }
        string Name { get; set; }
    }

    public class Document : BaseDocument
    {
        public Document() { }
        public Document(IContainer container) : base(container) { }
    }

    public class TileAppearances
    {
        public AppearanceObject Normal { get; } = new AppearanceObject();
    }

    public class TileProperties
    {
        public TileItemSize ItemSize { get; set; } = TileItemSize.Medium;
        public TileItemContentAlignment BackgroundImageAlignment { get; set; }
    }

    public class TileClickEventArgs : EventArgs
    {
        public TileClickEventArgs(BaseTile tile) { Tile = tile; }
        public BaseTile Tile { get; }
        public bool Handled { get; set; }
    }

    public delegate void TileClickEventHandler(object sender, TileClickEventArgs e);

    public abstract class BaseTile : Component, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private bool visible = true;
        internal event EventHandler Changed;
        protected BaseTile() { }
        protected BaseTile(IContainer container) { container?.Add(this); }
        public string Name { get; set; }
        public string Group { get; set; } = "";
        public BaseDocument Document { get; set; }
        public bool Visible { get { return visible; } set { visible = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public object Tag { get; set; }
        public event TileClickEventHandler Click;
        internal bool RaiseClick()
        {
            var e = new TileClickEventArgs(this);
            Click?.Invoke(this, e);
            return e.Handled;
        }
    }

    public class Tile : BaseTile
    {
        public Tile() { Elements = new TileItemElementCollection(); }
        public Tile(IContainer container) : base(container) { Elements = new TileItemElementCollection(); }
        public TileAppearances Appearances { get; } = new TileAppearances();
        public TileItemElementCollection Elements { get; }
        public TileProperties Properties { get; } = new TileProperties();
    }

    public class TileContainerProperties
    {
        public int ItemSize { get; set; } = 120;
        public Padding Padding { get; set; }
        public DefaultBoolean ShowGroupText { get; set; }
    }

    public class BaseTileCollection : List<BaseTile>
    {
        public void AddRange(BaseTile[] tiles) => base.AddRange(tiles);
    }

    /// <summary>The start screen: tiles in groups, in the order of their IDs (0 unless set, as GetID's default).</summary>
    public class TileContainer : Component, IContentContainer, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
        private readonly Dictionary<BaseTile, int> ids = new Dictionary<BaseTile, int>();
        public TileContainer() { }
        public TileContainer(IContainer container) { container?.Add(this); }
        public string Caption { get; set; } = "";
        public string Subtitle { get; set; } = "";
        public string Name { get; set; }
        public BaseTileCollection Items { get; } = new BaseTileCollection();
        public TileContainerProperties Properties { get; } = new TileContainerProperties();
        public void SetID(BaseTile tile, int id) => ids[tile] = id;
        internal IEnumerable<BaseTile> OrderedTiles => Items.OrderBy(t => ids.TryGetValue(t, out var id) ? id : 0);
    }

    public class FlyoutCommand
    {
        public FlyoutCommand(string text, DialogResult result) { Text = text; Result = result; }
        public string Text { get; }
        public DialogResult Result { get; }
        public static FlyoutCommand OK { get; } = new FlyoutCommand("OK", DialogResult.OK);
        public static FlyoutCommand Cancel { get; } = new FlyoutCommand("Cancel", DialogResult.Cancel);
        public static FlyoutCommand Yes { get; } = new FlyoutCommand("Yes", DialogResult.Yes);
        public static FlyoutCommand No { get; } = new FlyoutCommand("No", DialogResult.No);
    }

    public class FlyoutAction
    {
        public string Caption { get; set; } = "";
        public string Description { get; set; } = "";
        public Image Image { get; set; }
        public List<FlyoutCommand> Commands { get; } = new List<FlyoutCommand>();
    }

    public class Flyout : Component, IContentContainer, ISupportInitialize
    {
        public Flyout() { }
        public Flyout(IContainer container) { container?.Add(this); }
        public string Caption { get; set; } = "";
        public string Name { get; set; }
        public FlyoutAction Action { get; set; }
        public BaseDocument Document { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class ContentContainerCollection : List<IContentContainer>
    {
        public void AddRange(IContentContainer[] containers) => base.AddRange(containers);
    }

    public class NavigationEventArgs : EventArgs
    {
        public NavigationEventArgs(IContentContainer source, IContentContainer target, BaseDocument document)
        { Source = source; Target = target; Document = document; }
        public IContentContainer Source { get; }
        public IContentContainer Target { get; }
        public BaseDocument Document { get; }
        public object Parameter { get; set; }
    }

    public delegate void NavigationEventHandler(object sender, NavigationEventArgs e);

    /// <summary>Fills its container with the first tile container's tiles; a tile with a document opens that
    /// document's control (made through QueryControl) with a back button above it.</summary>
    public class WindowsUIView : BaseView
    {
        private Panel root;
        private Label title, subtitle;
        private Button back;
        private FlowLayoutPanel tilesPanel;
        private Panel documentPanel;

        public WindowsUIView() { }
        public WindowsUIView(IContainer container) : base(container) { }

        public ContentContainerCollection ContentContainers { get; } = new ContentContainerCollection();
        public BaseTileCollection Tiles { get; } = new BaseTileCollection();
        public DefaultBoolean AllowResetLayout { get; set; }
        public DefaultBoolean UseSplashScreen { get; set; }
        private IContentContainer ActiveContentContainer { get; set; }
        public event NavigationEventHandler NavigatedTo;
        public event NavigationEventHandler NavigatedFrom;

        private TileContainer Home => ContentContainers.OfType<TileContainer>().FirstOrDefault();

        internal override void AttachTo(Control host)
        {
            if (root != null) return;
            root = new Panel { Dock = DockStyle.Fill };
            var header = new Panel { Dock = DockStyle.Top, Height = 56 };
            back = new Button { Text = "\u2190", Location = new Point(8, 12), Size = new Size(36, 32), Visible = false };
            back.Click += (s, e) => GoHome();
            title = new Label { Location = new Point(52, 6), AutoSize = true, Font = new Font(SystemFonts.DefaultFont.FontFamily, 16f) };
            subtitle = new Label { Location = new Point(54, 36), AutoSize = true, ForeColor = SystemColors.GrayText };
            header.Controls.AddRange(new Control[] { back, title, subtitle });
            tilesPanel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true, Padding = new Padding(12) };
            documentPanel = new Panel { Dock = DockStyle.Fill, Visible = false };
            root.Controls.Add(tilesPanel);
            root.Controls.Add(documentPanel);
            root.Controls.Add(header);
            host.Controls.Add(root);
            root.BringToFront();
            foreach (var t in Tiles) t.Changed += (s, e) => BuildTiles();
            root.HandleCreated += (s, e) => GoHome();
        }

        private void BuildTiles()
        {
            if (tilesPanel == null) return;
            var home = Home;
            tilesPanel.SuspendLayout();
            tilesPanel.Controls.Clear();
            string group = null;
            int size = home?.Properties.ItemSize ?? 120;
            foreach (var tile in (home != null ? home.OrderedTiles : Tiles).Where(t => t.Visible))
            {
                if (home != null && home.Properties.ShowGroupText == DefaultBoolean.True && tile.Group != group)
                {
                    group = tile.Group;
                    if (tilesPanel.Controls.Count > 0) tilesPanel.SetFlowBreak(tilesPanel.Controls[tilesPanel.Controls.Count - 1], true);
                    var l = new Label { Text = group, AutoSize = true, Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold), Margin = new Padding(3, 12, 3, 3) };
                    tilesPanel.Controls.Add(l);
                    tilesPanel.SetFlowBreak(l, true);
                }
                tilesPanel.Controls.Add(CreateTileButton(tile, size));
            }
            tilesPanel.ResumeLayout();
        }

        private Control CreateTileButton(BaseTile tile, int size)
        {
            var t = tile as Tile;
            var b = new Button { FlatStyle = FlatStyle.Flat, Margin = new Padding(4), TextAlign = ContentAlignment.BottomLeft, ImageAlign = ContentAlignment.MiddleCenter };
            bool wide = t != null && (t.Properties.ItemSize == TileItemSize.Wide || t.Properties.ItemSize == TileItemSize.Large);
            b.Size = new Size(wide ? size * 2 + 8 : size, t != null && t.Properties.ItemSize == TileItemSize.Small ? size / 2 : size);
            if (t != null)
            {
                var a = t.Appearances.Normal;
                if (!a.BackColor.IsEmpty) { b.BackColor = a.BackColor; b.ForeColor = Color.White; }
                if (!a.BorderColor.IsEmpty) b.FlatAppearance.BorderColor = a.BorderColor;
                b.Text = string.Join(Environment.NewLine, t.Elements.Where(el => !string.IsNullOrEmpty(el.Text)).Select(el => el.Text));
                b.Image = t.Elements.Select(el => el.Image).FirstOrDefault(i => i != null);
            }
            b.Click += (s, e) => ActivateTile(tile);
            return b;
        }

        /// <summary>Clicks a tile: raises its Click (and TileClick); unless handled, opens its document.</summary>
        public void ActivateTile(BaseTile tile)
        {
            if (tile == null) return;
            // Only the tile's own Click is raised here; this stub's view has no TileClick event,
            // while the DevExpress WindowsUIView also raises its own TileClick for the clicked
            // tile.
            if (!tile.RaiseClick() && tile.Document != null) ShowDocument(tile.Document);
        }

        private void ShowDocument(BaseDocument document)
        {
            var control = EnsureControl(document);
            if (control == null) return;
            var from = ActiveDocument;
            if (from != null) NavigatedFrom?.Invoke(this, new NavigationEventArgs(ActiveContentContainer, null, from));
            documentPanel.Controls.Clear();
            documentPanel.Visible = true;
            control.Dock = DockStyle.Fill;
            var container = control.Parent as DocumentContainer ?? new DocumentContainer(Manager, document);
            documentPanel.Controls.Add(container);
            if (control.Parent != container) container.Controls.Add(control);
            tilesPanel.Visible = false;
            back.Visible = true;
            title.Text = document.Caption;
            subtitle.Text = "";
            ActiveDocument = document;
            NavigatedTo?.Invoke(this, new NavigationEventArgs(Home, null, document));
        }

        private void GoHome()
        {
            var from = ActiveDocument;
            if (from != null) NavigatedFrom?.Invoke(this, new NavigationEventArgs(null, Home, from));
            ActiveDocument = null;
            documentPanel.Controls.Clear();
            documentPanel.Visible = false;
            BuildTiles();
            tilesPanel.Visible = true;
            back.Visible = false;
            ActiveContentContainer = Home;
            title.Text = Home?.Caption ?? Caption ?? "";
            subtitle.Text = Home?.Subtitle ?? "";
            if (from != null) NavigatedTo?.Invoke(this, new NavigationEventArgs(null, Home, null));
        }

        /// <summary>Shows a flyout's action as a modal dialog with a button per command (sized to its document's control,
        /// when it has one); returns the command's result.</summary>
        public DialogResult ShowFlyoutDialog(Flyout flyout)
        {
            var action = flyout?.Action;
            using (var dlg = new Form { Text = action?.Caption ?? flyout?.Caption ?? "", FormBorderStyle = FormBorderStyle.FixedDialog, StartPosition = FormStartPosition.CenterParent, MinimizeBox = false, MaximizeBox = false, ShowInTaskbar = false, ClientSize = new Size(420, 150) })
            {
                var text = new Label { Text = action?.Description ?? "", Dock = DockStyle.Fill, Padding = new Padding(12), Font = new Font(SystemFonts.DefaultFont.FontFamily, 10f) };
                var buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 40, Padding = new Padding(6) };
                foreach (var cmd in (action?.Commands ?? new List<FlyoutCommand>()).AsEnumerable().Reverse())
                    buttons.Controls.Add(new Button { Text = cmd.Text, DialogResult = cmd.Result });
                dlg.Controls.Add(text);
                dlg.Controls.Add(buttons);
                if (flyout?.Document != null) { var c = EnsureControl(flyout.Document); if (c != null) { dlg.ClientSize = new Size(c.Width, c.Height + buttons.Height); c.Dock = DockStyle.Fill; dlg.Controls.Add(c); c.BringToFront(); } }
                return dlg.ShowDialog(root?.FindForm());
            }
        }

        /// <summary>Saves the layout (its version; the tiles keep the order of their IDs) under the key.</summary>
        public void SaveLayoutToRegistry(string path)
        {
            // Only the layout version goes in, with an empty set of values, so tile order, groups
            // and sizes are not written out as the DevExpress view writes its layout.
            RegistryLayout.Save(path + "\\WindowsUIViewData", OptionsLayout.LayoutVersion, new Dictionary<string, string>());
        }

        /// <summary>Reads a saved layout back; one of another version is left alone.</summary>
        public void RestoreLayoutFromRegistry(string path)
        {
            // The version read back is discarded and nothing is applied to the view, unlike
            // DevExpress, which restores the saved layout when its version matches.
            RegistryLayout.Load(path + "\\WindowsUIViewData", out string version);
        }
    }
}
