// Stand-in for the DevExpress WinForms suite (DevExpress.Utils, DevExpress.Data): appearance objects, tooltips,
// image collections, layout options and small helpers, built on System.Windows.Forms. Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum WordWrap { Default, Wrap, NoWrap }
    public enum FormatType { None, Numeric, DateTime, Custom }
    public enum ToolTipAnchor { Default, Cursor, Object }
    public enum GroupElementLocation { Default, BeforeText, AfterText }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseTextOptions { get; set; }
        public bool UseImage { get; set; }
    }

    public class TextOptions
    {
        public HorzAlignment HAlignment { get; set; }
        public VertAlignment VAlignment { get; set; }
        public WordWrap WordWrap { get; set; }

        internal ContentAlignment ToContentAlignment()
        {
            int col = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int row = VAlignment == VertAlignment.Center || VAlignment == VertAlignment.Default ? 1 : VAlignment == VertAlignment.Bottom ? 2 : 0;
            return (ContentAlignment)(1 << (row * 4 + col));
        }
    }

    /// <summary>Font and colours of a part of a control; the owner applies them when they change.</summary>
    public class AppearanceObject
    {
        private Font font;
        private Color foreColor, backColor, borderColor;
        private Image image;
        public event EventHandler Changed;

        public AppearanceObject() { TextOptions = new TextOptions(); Options = new AppearanceOptions(); }
        public TextOptions TextOptions { get; }
        public AppearanceOptions Options { get; }
        public Font Font { get { return font; } set { font = value; Options.UseFont = value != null; OnChanged(); } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; Options.UseBorderColor = !value.IsEmpty; OnChanged(); } }
        public Image Image { get { return image; } set { image = value; Options.UseImage = value != null; OnChanged(); } }
        protected void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>Puts the set font and colours on a WinForms control.</summary>
        internal void ApplyTo(Control c)
        {
            if (c == null) return;
            if (font != null) c.Font = font;
            if (!foreColor.IsEmpty) c.ForeColor = foreColor;
            if (!backColor.IsEmpty) c.BackColor = backColor;
        }
    }

    public class SerializableAppearanceObject : AppearanceObject { }

    public class FormatInfo
    {
        public string FormatString { get; set; } = "";
        public FormatType FormatType { get; set; }

        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && value is IFormattable f)
                return f.ToString(FormatString, null);
            return value.ToString();
        }
    }

    public class KeyShortcut
    {
        public static readonly KeyShortcut Empty = new KeyShortcut(Keys.None);
        public KeyShortcut(Keys key) { Key = key; }
        public Keys Key { get; }
    }

    public static class AssemblyHelper
    {
        public static Assembly EntryAssembly => Assembly.GetEntryAssembly() ?? Assembly.GetCallingAssembly();
    }

    // ---- Tooltips ----

    public abstract class BaseToolTipItem
    {
        internal abstract string GetText();
    }

    public class ToolTipItem : BaseToolTipItem
    {
        public ToolTipItem() { Appearance = new AppearanceObject(); ImageOptions = new ToolTipItemImageOptions(); }
        public string Text { get; set; } = "";
        public int LeftIndent { get; set; }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public AppearanceObject Appearance { get; }
        public ToolTipItemImageOptions ImageOptions { get; }
        internal override string GetText() => Text;
    }

    public class ToolTipItemImageOptions
    {
        public Image Image { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class ToolTipSeparatorItem : BaseToolTipItem
    {
        internal override string GetText() => "";
    }

    public class ToolTipItemCollection : List<BaseToolTipItem>
    {
        public new BaseToolTipItem Add(BaseToolTipItem item) { base.Add(item); return item; }
    }

    public class SuperToolTip
    {
        public SuperToolTip() { Items = new ToolTipItemCollection(); }
        public ToolTipItemCollection Items { get; }

        /// <summary>The tooltip as plain text, one item a line.</summary>
        public override string ToString()
        {
            var sb = new StringBuilder();
            foreach (var item in Items)
            {
                if (sb.Length > 0) sb.AppendLine();
                sb.Append(item is ToolTipSeparatorItem ? "----" : item.GetText());
            }
            return sb.ToString();
        }
    }

    public class ToolTipControllerEventArgsBase : EventArgs
    {
        public object SelectedObject { get; set; }
    }

    public class ToolTipControllerShowEventArgs : ToolTipControllerEventArgsBase
    {
        public bool Show { get; set; } = true;
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public string Title { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>Shows the tooltips of the controls that name it, after asking its BeforeShow handlers.</summary>
    public class ToolTipController : Component
    {
        private static ToolTipController defaultController;
        private readonly ToolTip tip = new ToolTip();
        private readonly HashSet<Control> attached = new HashSet<Control>();

        public ToolTipController() { }
        public ToolTipController(IContainer container) { container?.Add(this); }

        internal static ToolTipController DefaultController => defaultController ?? (defaultController = new ToolTipController());
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;

        /// <summary>Called by a control whose ToolTipController, ToolTip or SuperTip was set.</summary>
        internal void Attach(Control c)
        {
            if (c == null || !attached.Add(c)) return;
            c.MouseHover += Control_MouseHover;
            c.MouseLeave += (s, e) => tip.Hide(c);
        }

        internal void Detach(Control c)
        {
            if (c == null || !attached.Remove(c)) return;
            c.MouseHover -= Control_MouseHover;
        }

        /// <summary>
        /// A WinForms ToolTip shows the tip as plain text near the cursor for five seconds. A
        /// SuperTip is flattened by its ToString to one line per item, with "----" for a separator.
        /// Its images, indents and appearance are not drawn, unlike DevExpress, which renders the
        /// items.
        /// </summary>
        private void Control_MouseHover(object sender, EventArgs e)
        {
            var c = (Control)sender;
            var args = new ToolTipControllerShowEventArgs
            {
                SelectedObject = c,
                SuperTip = ToolTipHelper.GetSuperTip(c),
                ToolTip = ToolTipHelper.GetToolTip(c)
            };
            BeforeShow?.Invoke(this, args);
            if (!args.Show) return;
            string text = args.SuperTip != null ? args.SuperTip.ToString() : args.ToolTip;
            if (string.IsNullOrEmpty(text)) return;
            var pos = c.PointToClient(Cursor.Position);
            tip.Show(text, c, pos.X + 12, pos.Y + 18, 5000);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) tip.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>Keeps the ToolTip, SuperTip and ToolTipController of any control (the DevExpress controls derive
    /// from different WinForms classes, so they share this table).</summary>
    internal static class ToolTipHelper
    {
        private class Info { public string ToolTip; public SuperToolTip SuperTip; public ToolTipController Controller; }
        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<Control, Info> table =
            new System.Runtime.CompilerServices.ConditionalWeakTable<Control, Info>();

        private static Info Get(Control c) => table.GetOrCreateValue(c);
        public static string GetToolTip(Control c) => Get(c).ToolTip;
        public static SuperToolTip GetSuperTip(Control c) => Get(c).SuperTip;
        public static ToolTipController GetController(Control c) => Get(c).Controller;

        public static void SetToolTip(Control c, string value) { Get(c).ToolTip = value; Attach(c); }
        public static void SetSuperTip(Control c, SuperToolTip value) { Get(c).SuperTip = value; Attach(c); }
        public static void SetController(Control c, ToolTipController value)
        {
            var info = Get(c);
            (info.Controller ?? ToolTipController.DefaultController).Detach(c);
            info.Controller = value;
            Attach(c);
        }

        private static void Attach(Control c) => (Get(c).Controller ?? ToolTipController.DefaultController).Attach(c);
    }

    // ---- Images ----

    /// <summary>The stream of images an ImageCollection is loaded from (a resource holding one image or a strip of
    /// square images side by side).</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        public ImageCollectionStreamer() { Images = new List<Image>(); }
        public ImageCollectionStreamer(Stream stream) : this()
        {
            using (var bmp = new Bitmap(stream))
            {
                int size = Math.Min(bmp.Width, bmp.Height);
                if (size > 0 && bmp.Width > bmp.Height && bmp.Width % size == 0)
                    for (int x = 0; x < bmp.Width; x += size)
                        Images.Add(bmp.Clone(new Rectangle(x, 0, size, size), bmp.PixelFormat));
                else
                    Images.Add(new Bitmap(bmp));
            }
        }
        internal List<Image> Images { get; }
    }

    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageList list = new ImageList { ColorDepth = ColorDepth.Depth32Bit };

        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public ImageList.ImageCollection Images => list.Images;
        public Size ImageSize { get { return list.ImageSize; } set { list.ImageSize = value; } }
        public Color TransparentColor { get { return list.TransparentColor; } set { list.TransparentColor = value; } }
        public ImageCollectionStreamer ImageStream
        {
            get { var s = new ImageCollectionStreamer(); foreach (Image i in list.Images) s.Images.Add(i); return s; }
            set { list.Images.Clear(); if (value != null) foreach (var i in value.Images) list.Images.Add(i); }
        }
        internal Image this[int index] => index >= 0 && index < list.Images.Count ? list.Images[index] : null;
        public void BeginInit() { }
        public void EndInit() { }
        protected override void Dispose(bool disposing) { if (disposing) list.Dispose(); base.Dispose(disposing); }

        /// <summary>An image by index from an ImageList or an ImageCollection (DevExpress image properties take either).</summary>
        internal static Image GetImage(object images, int index)
        {
            if (index < 0) return null;
            if (images is ImageList il) return index < il.Images.Count ? il.Images[index] : null;
            if (images is ImageCollection ic) return ic[index];
            return null;
        }
    }

    // ---- Layout options and events ----

    public class OptionsLayoutBase
    {
        public string LayoutVersion { get; set; } = "";
    }

    public class OptionsColumnLayout
    {
        public bool AddNewColumns { get; set; } = true;
        public bool RemoveOldColumns { get; set; } = true;
        public bool StoreAppearance { get; set; }
        public bool StoreAllOptions { get; set; }
    }

    public class OptionsLayoutGrid : OptionsLayoutBase
    {
        public OptionsColumnLayout Columns { get; } = new OptionsColumnLayout();
        public bool StoreAllOptions { get; set; }
        public bool StoreAppearance { get; set; }
        public bool StoreDataSettings { get; set; } = true;
        public bool StoreVisualOptions { get; set; } = true;
    }

    public class LayoutUpgradeEventArgs : EventArgs
    {
        public LayoutUpgradeEventArgs(string previousVersion) { PreviousVersion = previousVersion ?? ""; }
        public string PreviousVersion { get; }
    }

    public delegate void LayoutUpgradeEventHandler(object sender, LayoutUpgradeEventArgs e);

    /// <summary>Layouts saved under a registry key (HKCU), as name/value pairs with the layout version.</summary>
    internal static class RegistryLayout
    {
        public static void Save(string path, string version, IDictionary<string, string> values)
        {
            using (var key = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(StripHive(path)))
            {
                if (key == null) return;
                key.SetValue("#LayoutVersion", version ?? "");
                foreach (var kv in values) key.SetValue(kv.Key, kv.Value ?? "");
            }
        }

        /// <summary>The saved values, or null when nothing was saved under the key.</summary>
        public static Dictionary<string, string> Load(string path, out string version)
        {
            version = "";
            using (var key = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(StripHive(path)))
            {
                if (key == null) return null;
                var result = new Dictionary<string, string>();
                foreach (var name in key.GetValueNames())
                {
                    if (name == "#LayoutVersion") version = Convert.ToString(key.GetValue(name));
                    else result[name] = Convert.ToString(key.GetValue(name));
                }
                return result;
            }
        }

        private static string StripHive(string path)
        {
            foreach (var hive in new[] { "HKEY_CURRENT_USER\\", "HKCU\\" })
                if (path.StartsWith(hive, StringComparison.OrdinalIgnoreCase)) return path.Substring(hive.Length);
            return path;
        }
    }
}

namespace DevExpress.Utils.Svg
{
    /// <summary>A named set of colours for vector skins (kept, not drawn).</summary>
    public class SvgPalette
    {
        internal SvgPalette(string name) { Name = name; }
        public string Name { get; }
        public override string ToString() => Name ?? "";
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Kept for the namespace (no drawing helpers are used).</summary>
    internal static class NamespaceDoc { }
}

namespace DevExpress.Utils.Extensions
{
    /// <summary>Kept for the namespace (no extension methods are used).</summary>
    internal static class NamespaceDoc { }
}

namespace DevExpress.Data
{
    public class RowDeletingEventArgs : RowDeletedEventArgs
    {
        public RowDeletingEventArgs(int rowHandle, object row) : base(rowHandle, row) { }
        public bool Cancel { get; set; }
    }

    public delegate void RowDeletingEventHandler(object sender, RowDeletingEventArgs e);

    public class RowDeletedEventArgs : EventArgs
    {
        public RowDeletedEventArgs(int rowHandle, object row) { RowHandle = rowHandle; Row = row; }
        public int RowHandle { get; }
        public object Row { get; }
    }
}
