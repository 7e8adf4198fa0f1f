// Stand-in for the DevExpress WinForms suite (DevExpress.XtraBars.Docking): dock panels are WinForms panels docked
// to a side of the form with a splitter, a caption bar and a close button; a container panel shows its panels as
// tabs (Tabbed) or one above the other; auto-hidden panels slide out from their side strip; floating panels live
// in a tool window. Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Docking
{
    /// <summary>
    /// Imitates the DevExpress docking classes with plain WinForms panels. A DockPanel sets the
    /// base Dock and a Splitter for its side, hosts itself in a tool window when floating, and lays
    /// out its child panels either as tabs or in a stacked row. AutoHideContainer moves a panel
    /// onto the form and back. DockManager collects the panels, shows the visible floating ones at
    /// EndInit, and keeps a few values per named panel in the registry.
    /// </summary>
    public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }
    public enum DockVisibility { Visible, Hidden, AutoHide }

    public class DockPanelOptions
    {
        internal event EventHandler Changed;
        private bool showCloseButton = true;
        public bool ShowCloseButton { get { return showCloseButton; } set { showCloseButton = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// Only ShowCloseButton changes anything here: no auto-hide or maximize button is ever
        /// drawn, so ShowAutoHideButton and ShowMaximizeButton are stored but ignored, unlike
        /// DevExpress, which shows those caption buttons when they are true.
        /// </summary>
        public bool ShowAutoHideButton { get; set; } = true;
        public bool ShowMaximizeButton { get; set; } = true;
    }

    /// <summary>
    /// Neither ImageIndex nor Image is drawn anywhere in this stub, whereas DevExpress shows a
    /// panel's image in its caption and tab.
    /// </summary>
    public class DockPanelImageOptions
    {
        public int ImageIndex { get; set; } = -1;
        public Image Image { get; set; }
    }

    /// <summary>The client area of a dock panel.</summary>
    public class ControlContainer : Panel
    {
        public ControlContainer() { Dock = DockStyle.Fill; }
    }

    /// <summary>A dockable panel. A panel whose children are dock panels is a container: it shows them as tabs
    /// (Tabbed) or one above the other.</summary>
    public class DockPanel : Panel
    {
        private const int CaptionHeight = 20, TabHeight = 22;
        private DockingStyle dockingStyle = DockingStyle.Left;
        private DockVisibility visibility = DockVisibility.Visible;
        private bool tabbed;
        private DockPanel activeChild;
        private Splitter splitter;
        private Form floatForm;
        private DockManager manager;

        public DockPanel()
        {
            DoubleBuffered = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            Options.Changed += (s, e) => Invalidate();
            UpdatePadding();
        }

        public AppearanceObject Appearance { get; }
        public DockPanelOptions Options { get; } = new DockPanelOptions();
        public DockPanelImageOptions ImageOptions { get; } = new DockPanelImageOptions();
        public Guid ID { get; set; } = Guid.NewGuid();
        public Size OriginalSize { get; set; }
        public Size FloatSize { get; set; } = new Size(250, 300);
        public Point FloatLocation { get; set; }
        public bool FloatVertical { get; set; }
        public DockingStyle SavedDock { get; set; }
        public int SavedIndex { get; set; }

        internal DockPanel ParentPanel => Parent as DockPanel;
        private IEnumerable<DockPanel> ChildPanels => Controls.OfType<DockPanel>();
        private bool IsContainer => ChildPanels.Any();
        public int Count => ChildPanels.Count();
        public DockPanel this[int index] => ChildPanels.ElementAt(index);

        /// <summary>The side the panel docks to; Float puts it in a tool window.</summary>
        public new DockingStyle Dock
        {
            get { return dockingStyle; }
            set { dockingStyle = value; ApplyDock(); }
        }

        public bool Tabbed { get { return tabbed; } set { tabbed = value; UpdatePadding(); PerformLayout(); Invalidate(); } }

        public DockPanel ActiveChild
        {
            get { return activeChild ?? ChildPanels.FirstOrDefault(p => p.visibility == DockVisibility.Visible); }
            set { activeChild = value; ArrangeChildren(); }
        }

        public DockVisibility Visibility
        {
            get { return visibility; }
            set
            {
                if (visibility == value) return;
                visibility = value;
                ApplyVisibility();
            }
        }

        public void Show()
        {
            if (visibility == DockVisibility.AutoHide && Parent is AutoHideContainer ahc) { ahc.SlideOut(this); return; }
            if (visibility == DockVisibility.Visible) ApplyVisibility(); else Visibility = DockVisibility.Visible;
            if (ParentPanel != null) { ParentPanel.Show(); ParentPanel.ActiveChild = this; }
            floatForm?.Activate();
        }

        public void Hide() => Visibility = DockVisibility.Hidden;

        public void Close() => Hide();

        public void Register(DockManager dockManager) { manager = dockManager; dockManager?.AddPanel(this); }

        /// <summary>Puts this panel as a tab beside another (in the other's tabbed container).</summary>
        public void DockAsTab(DockPanel panel)
        {
            var container = panel.ParentPanel != null && panel.ParentPanel.Tabbed ? panel.ParentPanel : panel.Tabbed ? panel : null;
            if (container == null || container == this) return;
            Parent?.Controls.Remove(this);
            container.Controls.Add(this);
            Visibility = DockVisibility.Visible;
            container.ArrangeChildren();
        }

        internal void Attach(DockManager dockManager)
        {
            manager = dockManager;
            foreach (var child in ChildPanels) child.Attach(dockManager);
        }

        // ---- layout ----

        private void ApplyDock()
        {
            if (ParentPanel != null) { ParentPanel.ArrangeChildren(); return; }
            if (Parent is AutoHideContainer) return;
            switch (dockingStyle)
            {
                case DockingStyle.Left: base.Dock = DockStyle.Left; break;
                case DockingStyle.Right: base.Dock = DockStyle.Right; break;
                case DockingStyle.Top: base.Dock = DockStyle.Top; break;
                case DockingStyle.Bottom: base.Dock = DockStyle.Bottom; break;
                case DockingStyle.Fill: base.Dock = DockStyle.Fill; break;
                default: base.Dock = DockStyle.Fill; break;
            }
            PlaceSplitter();
        }

        private void ApplyVisibility()
        {
            bool show = visibility == DockVisibility.Visible;
            if (dockingStyle == DockingStyle.Float && ParentPanel == null && !(Parent is AutoHideContainer))
            {
                if (show) ShowFloating(); else floatForm?.Hide();
                return;
            }
            if (Parent is AutoHideContainer ahc) { ahc.Invalidate(); base.Visible = show; return; }
            if (ParentPanel != null)
            {
                if (show && ParentPanel.Tabbed) ParentPanel.activeChild = this;
                ParentPanel.ArrangeChildren();
                ParentPanel.UpdateContainerVisibility();
                return;
            }
            base.Visible = show;
            if (splitter != null) splitter.Visible = show;
        }

        /// <summary>A container with no visible panel left hides itself.</summary>
        private void UpdateContainerVisibility()
        {
            bool any = ChildPanels.Any(p => p.visibility == DockVisibility.Visible);
            if (any && visibility != DockVisibility.Visible) Visibility = DockVisibility.Visible;
            else if (!any && visibility == DockVisibility.Visible) Visibility = DockVisibility.Hidden;
        }

        private void ShowFloating()
        {
            if (floatForm == null)
            {
                var owner = manager?.Form?.FindForm() ?? Form.ActiveForm;
                floatForm = new Form { FormBorderStyle = FormBorderStyle.SizableToolWindow, ShowInTaskbar = false, Text = Text, ClientSize = FloatSize, StartPosition = FloatLocation.IsEmpty ? FormStartPosition.CenterParent : FormStartPosition.Manual, Location = FloatLocation, Owner = owner };
                floatForm.FormClosing += (s, e) => { if (e.CloseReason == CloseReason.UserClosing) { e.Cancel = true; Close(); } };
                base.Dock = DockStyle.Fill;
                floatForm.Controls.Add(this);
            }
            base.Visible = true;
            floatForm.Text = Text;
            floatForm.Show();
        }

        /// <summary>A splitter beside a panel docked to a side of the form, to resize it.</summary>
        private void PlaceSplitter()
        {
            var parent = Parent;
            bool wanted = parent != null && !(parent is DockPanel) && !(parent is AutoHideContainer) && !(parent is Form f && f == floatForm)
                && dockingStyle != DockingStyle.Fill && dockingStyle != DockingStyle.Float;
            if (!wanted) { if (splitter != null) { splitter.Parent?.Controls.Remove(splitter); splitter.Dispose(); splitter = null; } return; }
            if (splitter == null) splitter = new Splitter { Width = 4, Height = 4 };
            splitter.Dock = base.Dock;
            if (splitter.Parent != parent) { splitter.Parent?.Controls.Remove(splitter); parent.Controls.Add(splitter); }
            parent.Controls.SetChildIndex(splitter, parent.Controls.GetChildIndex(this));
            splitter.Visible = visibility == DockVisibility.Visible;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            UpdatePadding();
            if (Parent is DockPanel || Parent is AutoHideContainer) { base.Dock = DockStyle.None; PlaceSplitter(); }
            else if (Parent != null && Parent != floatForm) ApplyDock();
            if (Parent is AutoHideContainer && visibility == DockVisibility.AutoHide) base.Visible = false;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is DockPanel child)
            {
                if (manager != null) child.Attach(manager);
                UpdatePadding();
                ArrangeChildren();
            }
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (e.Control is DockPanel) { if (activeChild == e.Control) activeChild = null; UpdatePadding(); ArrangeChildren(); }
        }

        private void UpdatePadding()
        {
            bool inTabs = ParentPanel != null && ParentPanel.Tabbed;
            if (IsContainer) Padding = tabbed ? new Padding(0, CaptionHeight, 0, TabHeight) : Padding.Empty;
            else Padding = inTabs || Parent is Form && Parent == floatForm ? Padding.Empty : new Padding(0, CaptionHeight, 0, 0);
            Invalidate();
        }

        internal void ArrangeChildren()
        {
            if (!IsContainer) return;
            var active = ActiveChild;
            foreach (var child in ChildPanels)
            {
                child.UpdatePadding();
                bool show = child.visibility == DockVisibility.Visible && (!tabbed || child == active);
                if (child.Visible != show) child.SetShown(show);
            }
            PerformLayout();
            Invalidate();
        }

        private void SetShown(bool value) => base.Visible = value;

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!IsContainer) return;
            var area = DisplayRectangle;
            if (tabbed) { var a = ActiveChild; if (a != null) a.Bounds = area; return; }
            var shown = ChildPanels.Where(p => p.visibility == DockVisibility.Visible).ToList();
            if (shown.Count == 0) return;
            bool vertical = shown.All(p => p.dockingStyle == DockingStyle.Top || p.dockingStyle == DockingStyle.Bottom || p.dockingStyle == DockingStyle.Fill);
            int total = shown.Sum(p => Math.Max(1, vertical ? p.OriginalSize.Height : p.OriginalSize.Width));
            int pos = vertical ? area.Top : area.Left;
            for (int i = 0; i < shown.Count; i++)
            {
                int full = vertical ? area.Height : area.Width;
                int size = i == shown.Count - 1 ? (vertical ? area.Bottom : area.Right) - pos : full * Math.Max(1, vertical ? shown[i].OriginalSize.Height : shown[i].OriginalSize.Width) / total;
                shown[i].Bounds = vertical ? new Rectangle(area.Left, pos, area.Width, size - 2) : new Rectangle(pos, area.Top, size - 2, area.Height);
                pos += size;
            }
        }

        // ---- caption, close button, tabs ----

        private Rectangle CaptionRect => new Rectangle(0, 0, Width, CaptionHeight);
        private Rectangle CloseRect => new Rectangle(Width - CaptionHeight, 2, CaptionHeight - 4, CaptionHeight - 4);
        private DockPanel CaptionPanel => IsContainer ? (tabbed ? ActiveChild : null) : this;

        private List<KeyValuePair<DockPanel, Rectangle>> TabRects()
        {
            var result = new List<KeyValuePair<DockPanel, Rectangle>>();
            int x = 2;
            using (var g = CreateGraphics())
                foreach (var p in ChildPanels.Where(c => c.visibility == DockVisibility.Visible))
                {
                    int w = TextRenderer.MeasureText(g, p.Text, Font).Width + 12;
                    result.Add(new KeyValuePair<DockPanel, Rectangle>(p, new Rectangle(x, Height - TabHeight, w, TabHeight - 2)));
                    x += w + 2;
                }
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var captionPanel = CaptionPanel;
            if (Padding.Top > 0 && captionPanel != null)
            {
                e.Graphics.FillRectangle(SystemBrushes.InactiveCaption, CaptionRect);
                TextRenderer.DrawText(e.Graphics, captionPanel.Text, Font, new Rectangle(4, 0, Width - CaptionHeight - 4, CaptionHeight), SystemColors.InactiveCaptionText, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                if (captionPanel.Options.ShowCloseButton)
                    TextRenderer.DrawText(e.Graphics, "\u00D7", Font, CloseRect, SystemColors.InactiveCaptionText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            if (IsContainer && tabbed)
            {
                var active = ActiveChild;
                foreach (var t in TabRects())
                {
                    e.Graphics.FillRectangle(t.Key == active ? SystemBrushes.Window : SystemBrushes.Control, t.Value);
                    e.Graphics.DrawRectangle(SystemPens.ControlDark, t.Value);
                    TextRenderer.DrawText(e.Graphics, t.Key.Text, Font, t.Value, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            var captionPanel = CaptionPanel;
            if (Padding.Top > 0 && captionPanel != null && captionPanel.Options.ShowCloseButton && CloseRect.Contains(e.Location)) { captionPanel.Close(); return; }
            if (IsContainer && tabbed)
                foreach (var t in TabRects())
                    if (t.Value.Contains(e.Location)) { ActiveChild = t.Key; return; }
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); ParentPanel?.Invalidate(); if (floatForm != null) floatForm.Text = Text; }
        protected override void OnResize(EventArgs eventargs) { base.OnResize(eventargs); Invalidate(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing) { splitter?.Dispose(); if (floatForm != null && !floatForm.IsDisposed) { floatForm.Controls.Remove(this); floatForm.Dispose(); } }
            base.Dispose(disposing);
        }
    }

    /// <summary>The strip along a side of the form holding auto-hidden panels: a caption per panel; clicking it
    /// slides the panel out over the form, clicking again (or leaving it) puts it back.</summary>
    public class AutoHideContainer : Panel
    {
        private DockPanel shownPanel;

        public AutoHideContainer() { DoubleBuffered = true; }
        private IEnumerable<DockPanel> Panels => Controls.OfType<DockPanel>();

        private List<KeyValuePair<DockPanel, Rectangle>> Captions()
        {
            var result = new List<KeyValuePair<DockPanel, Rectangle>>();
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            int pos = 4;
            using (var g = CreateGraphics())
                foreach (var p in Panels.Concat(shownPanel != null ? new[] { shownPanel } : new DockPanel[0]))
                {
                    int len = TextRenderer.MeasureText(g, p.Text, Font).Width + 12;
                    result.Add(new KeyValuePair<DockPanel, Rectangle>(p, vertical ? new Rectangle(0, pos, Width, len) : new Rectangle(pos, 0, len, Height)));
                    pos += len + 4;
                }
            return result;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            bool vertical = Dock == DockStyle.Left || Dock == DockStyle.Right;
            foreach (var c in Captions())
            {
                e.Graphics.DrawRectangle(SystemPens.ControlDark, c.Value.X, c.Value.Y, c.Value.Width - 1, c.Value.Height - 1);
                var state = e.Graphics.Save();
                if (vertical)
                {
                    e.Graphics.TranslateTransform(c.Value.Right - 3, c.Value.Top + 6);
                    e.Graphics.RotateTransform(90);
                    TextRenderer.DrawText(e.Graphics, c.Key.Text, Font, Point.Empty, ForeColor);
                }
                else TextRenderer.DrawText(e.Graphics, c.Key.Text, Font, c.Value, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Graphics.Restore(state);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            foreach (var c in Captions())
                if (c.Value.Contains(e.Location)) { if (c.Key == shownPanel) SlideIn(); else SlideOut(c.Key); return; }
        }

        protected override void OnControlAdded(ControlEventArgs e) { base.OnControlAdded(e); Invalidate(); }
        protected override void OnControlRemoved(ControlEventArgs e) { base.OnControlRemoved(e); Invalidate(); }

        /// <summary>Shows an auto-hidden panel over the form beside this strip.</summary>
        internal void SlideOut(DockPanel panel)
        {
            if (shownPanel != null) SlideIn();
            var host = Parent;
            if (host == null) return;
            shownPanel = panel;
            Controls.Remove(panel);
            int w = Math.Max(panel.OriginalSize.Width, 120), h = Math.Max(panel.OriginalSize.Height, 120);
            Rectangle r;
            switch (Dock)
            {
                case DockStyle.Left: r = new Rectangle(Right, Top, w, Height); break;
                case DockStyle.Top: r = new Rectangle(Left, Bottom, Width, h); break;
                case DockStyle.Bottom: r = new Rectangle(Left, Top - h, Width, h); break;
                default: r = new Rectangle(Left - w, Top, w, Height); break;
            }
            host.Controls.Add(panel);
            panel.Bounds = r;
            panel.Visible = true;
            panel.BringToFront();
            panel.Leave += Panel_Leave;
            Invalidate();
        }

        private void Panel_Leave(object sender, EventArgs e) => SlideIn();

        /// <summary>Puts the slid-out panel back into the strip.</summary>
        internal void SlideIn()
        {
            var panel = shownPanel;
            if (panel == null) return;
            shownPanel = null;
            panel.Leave -= Panel_Leave;
            panel.Parent?.Controls.Remove(panel);
            panel.Visible = false;
            Controls.Add(panel);
            Invalidate();
        }
    }

    public class DockPanelCollection : List<DockPanel>
    {
        private readonly DockManager owner;
        internal DockPanelCollection(DockManager owner) { this.owner = owner; }
        public void AddRange(DockPanel[] panels) { foreach (var p in panels) { Add(p); owner?.AddPanel(p); } }
    }

    public class AutoHideContainerCollection : List<AutoHideContainer>
    {
        public void AddRange(AutoHideContainer[] containers) => base.AddRange(containers);
    }

    /// <summary>Keeps the dock panels of a form; floating panels that are visible are shown when it is initialized.</summary>
    public class DockManager : Component, ISupportInitialize
    {
        private int initCount;

        public DockManager() { RootPanels = new DockPanelCollection(this); }
        public DockManager(IContainer container) : this() { container?.Add(this); }

        public Control Form { get; set; }
        public DockPanelCollection RootPanels { get; }
        public List<DockPanel> Panels { get; } = new List<DockPanel>();
        public AutoHideContainerCollection AutoHideContainers { get; } = new AutoHideContainerCollection();
        /// <summary>
        /// TopZIndexControls is only held in this stub and has no effect on z-order, unlike
        /// DevExpress, which keeps the listed controls above the dock panels.
        /// </summary>
        public TopZIndexControlCollection TopZIndexControls { get; } = new TopZIndexControlCollection();
        /// <summary>
        /// Images, Controller and MenuManager are only stored here; no panel drawing or menu reads
        /// them, unlike DevExpress, where they supply panel images, appearance settings and menus.
        /// </summary>
        public object Images { get; set; }
        public BarAndDockingController Controller { get; set; }
        public object MenuManager { get; set; }
        public string LayoutVersion { get; set; } = "";

        public event LayoutUpgradeEventHandler LayoutUpgrade;
        internal void RaiseLayoutUpgrade(LayoutUpgradeEventArgs e) => LayoutUpgrade?.Invoke(this, e);

        internal void AddPanel(DockPanel panel)
        {
            if (!Panels.Contains(panel)) Panels.Add(panel);
            panel.Attach(this);
        }

        private IEnumerable<DockPanel> AllPanels()
        {
            var result = new List<DockPanel>();
            Action<DockPanel> add = null;
            add = p => { if (result.Contains(p)) return; result.Add(p); foreach (var c in p.Controls.OfType<DockPanel>()) add(c); };
            foreach (var p in RootPanels) add(p);
            foreach (var c in AutoHideContainers) foreach (var p in c.Controls.OfType<DockPanel>()) add(p);
            foreach (var p in Panels) add(p);
            return result.Where(p => !string.IsNullOrEmpty(p.Name));
        }

        /// <summary>Saves each panel's visibility, size and active tab (and the layout version) under a registry key.</summary>
        public void SaveLayoutToRegistry(string path)
        {
            var values = new Dictionary<string, string>();
            foreach (var p in AllPanels())
            {
                values[p.Name + ".Visibility"] = p.Visibility.ToString();
                values[p.Name + ".Size"] = p.Width + "," + p.Height;
                if (p.ActiveChild != null && p.Tabbed) values[p.Name + ".ActiveChild"] = p.ActiveChild.Name ?? "";
            }
            RegistryLayout.Save(path, LayoutVersion, values);
        }

        /// <summary>Reads back what SaveLayoutToRegistry saved; a layout of another version raises LayoutUpgrade afterwards.</summary>
        public void RestoreLayoutFromRegistry(string path)
        {
            var values = RegistryLayout.Load(path, out string version);
            // Nothing saved yet counts as a layout of no version: the form's own layout stays, and the upgrade handler runs.
            if (values == null) { if (LayoutVersion != "") RaiseLayoutUpgrade(new LayoutUpgradeEventArgs("")); return; }
            // Only the size, visibility and active tab of panels matched by Name are applied here,
            // and auto-hide state is neither set nor cleared. DevExpress instead restores the
            // whole saved docking layout, including where each panel is docked, floating or
            // auto-hidden.
            var panels = AllPanels().ToList();
            foreach (var p in panels)
            {
                if (values.TryGetValue(p.Name + ".Size", out var size))
                {
                    var parts = size.Split(',');
                    if (parts.Length == 2 && int.TryParse(parts[0], out int w) && int.TryParse(parts[1], out int h) && p.ParentPanel == null && w > 0 && h > 0)
                    {
                        if (p.Dock == DockingStyle.Left || p.Dock == DockingStyle.Right) p.Width = w;
                        else if (p.Dock == DockingStyle.Top || p.Dock == DockingStyle.Bottom) p.Height = h;
                    }
                }
                if (values.TryGetValue(p.Name + ".Visibility", out var vis) && Enum.TryParse(vis, out DockVisibility v) && v != DockVisibility.AutoHide && p.Visibility != DockVisibility.AutoHide)
                    p.Visibility = v;
                if (values.TryGetValue(p.Name + ".ActiveChild", out var active))
                {
                    var child = p.Controls.OfType<DockPanel>().FirstOrDefault(c => c.Name == active);
                    if (child != null) p.ActiveChild = child;
                }
            }
            if (version != LayoutVersion) RaiseLayoutUpgrade(new LayoutUpgradeEventArgs(version));
        }

        public void BeginInit() { initCount++; }
        public void EndInit()
        {
            if (initCount > 0 && --initCount > 0) return;
            foreach (var c in AutoHideContainers) foreach (var p in c.Controls.OfType<DockPanel>()) AddPanel(p);
            var floating = RootPanels.Where(p => p.Dock == DockingStyle.Float && p.Visibility == DockVisibility.Visible).ToList();
            var form = Form?.FindForm();
            if (form != null && !form.Visible) form.Shown += (s, e) => { foreach (var p in floating) if (p.Visibility == DockVisibility.Visible) p.Show(); };
            else foreach (var p in floating) p.Show();
        }
    }

    public class TopZIndexControlCollection : List<string>
    {
        public void AddRange(string[] names) => base.AddRange(names);
    }
}
