// Stand-in for the DevExpress WinForms suite (DevExpress.XtraNavBar): a navigation bar of groups, each a caption
// button that opens or closes its list of item links; clicking a link raises the item's LinkClicked. Only what
// the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevExpress.XtraNavBar
{
    /// <summary>
    /// Imitates the navigation bar with plain WinForms buttons: Rebuild redraws the groups'
    /// captions and visible links whenever groups are added or a group it has shown changes, but
    /// waits while BeginInit calls are open; clicking a link raises the item's LinkClicked and then
    /// the control's.
    /// </summary>
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        public NavBarItemLink Link { get; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarItemImageOptions
    {
        public Image SmallImage { get; set; }
        public Image LargeImage { get; set; }
    }

    public class NavBarItem : Component
    {
        public NavBarItem() { }
        public NavBarItem(string caption) { Caption = caption; }
        public string Caption { get; set; } = "";
        public string Name { get; set; }
        public string Hint { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
        public NavBarItemImageOptions ImageOptions { get; } = new NavBarItemImageOptions();
        public Image SmallImage { get { return ImageOptions.SmallImage; } set { ImageOptions.SmallImage = value; } }
        public event NavBarLinkEventHandler LinkClicked;
        internal void RaiseClicked(NavBarItemLink link) => LinkClicked?.Invoke(this, new NavBarLinkEventArgs(link));
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        public NavBarItem Item { get; }
        public string Caption => Item.Caption;
        public NavBarGroup Group { get; internal set; }
        public bool Visible => Item.Visible;
    }

    public class NavLinkCollection : List<NavBarItemLink>
    {
        private readonly NavBarGroup group;
        internal NavLinkCollection(NavBarGroup group) { this.group = group; }
        public new NavBarItemLink Add(NavBarItemLink link) { link.Group = group; base.Add(link); group.OnChanged(); return link; }
        public NavBarItemLink Add(NavBarItem item) => Add(new NavBarItemLink(item));
        public void AddRange(NavBarItemLink[] links) { foreach (var l in links) { l.Group = group; base.Add(l); } group.OnChanged(); }
    }

    public class NavBarGroup : Component
    {
        private bool expanded;
        internal event EventHandler Changed;
        public NavBarGroup() { ItemLinks = new NavLinkCollection(this); }
        public NavBarGroup(string caption) : this() { Caption = caption; }
        public string Caption { get; set; } = "";
        public string Name { get; set; }
        public bool Visible { get; set; } = true;
        public bool Expanded { get { return expanded; } set { expanded = value; OnChanged(); } }
        public NavLinkCollection ItemLinks { get; }
        internal void OnChanged() => Changed?.Invoke(this, EventArgs.Empty);
    }

    public class NavBarGroupCollection : List<NavBarGroup>
    {
        private readonly NavBarControl owner;
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }
        public new void Add(NavBarGroup group) { base.Add(group); owner.Rebuild(); }
        public void AddRange(NavBarGroup[] groups) { base.AddRange(groups); owner.Rebuild(); }
    }

    public class NavBarItemCollection : List<NavBarItem>
    {
        public void AddRange(NavBarItem[] items) => base.AddRange(items);
    }

    public class OptionsNavPane
    {
        /// <summary>
        /// Only stored: this stub never reads it, whereas the DevExpress control uses it as the
        /// width of its expanded navigation pane.
        /// </summary>
        public int ExpandedWidth { get; set; }
    }

    /// <summary>The groups one under the other: a caption button per group, then its links (when expanded).</summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        private int initCount;
        public NavBarControl() { AutoScroll = true; Groups = new NavBarGroupCollection(this); BackColor = SystemColors.Window; }
        public NavBarGroupCollection Groups { get; }
        public NavBarItemCollection Items { get; } = new NavBarItemCollection();
        public NavBarGroup ActiveGroup { get; set; }
        public OptionsNavPane OptionsNavPane { get; } = new OptionsNavPane();
        /// <summary>
        /// Only stored: buttons show their item's own SmallImage, not an image from this
        /// collection.
        /// </summary>
        public object SmallImages { get; set; }
        public event NavBarLinkEventHandler LinkClicked;

        internal void Rebuild()
        {
            if (initCount > 0) return;
            SuspendLayout();
            Controls.Clear();
            var rows = new List<Control>();
            foreach (var group in Groups.Where(g => g.Visible))
            {
                var g = group;
                g.Changed -= Group_Changed;
                g.Changed += Group_Changed;
                var head = new Button { Text = (g.Expanded ? "\u25BE " : "\u25B8 ") + g.Caption, Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, FlatStyle = FlatStyle.Flat, BackColor = SystemColors.Control };
                head.Click += (s, e) => { ActiveGroup = g; g.Expanded = !g.Expanded; };
                rows.Add(head);
                if (!g.Expanded) continue;
                foreach (var link in g.ItemLinks.Where(l => l.Visible))
                {
                    var l = link;
                    var b = new Button { Text = l.Caption, Image = l.Item.SmallImage, Dock = DockStyle.Top, Height = 22, TextAlign = ContentAlignment.MiddleLeft, ImageAlign = ContentAlignment.MiddleLeft, TextImageRelation = TextImageRelation.ImageBeforeText, FlatStyle = FlatStyle.Flat, Enabled = l.Item.Enabled, Padding = new Padding(8, 0, 0, 0) };
                    b.FlatAppearance.BorderSize = 0;
                    b.Click += (s, e) => { l.Item.RaiseClicked(l); LinkClicked?.Invoke(this, new NavBarLinkEventArgs(l)); };
                    rows.Add(b);
                }
            }
            for (int i = rows.Count - 1; i >= 0; i--) Controls.Add(rows[i]);
            ResumeLayout();
        }

        private void Group_Changed(object sender, EventArgs e) => Rebuild();

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) Rebuild(); }
    }
}
