// Stand-in for the DevExpress WinForms suite (DevExpress.XtraEditors): forms, panels, labels, buttons, list boxes,
// dialogs and the message box, each a thin layer over its System.Windows.Forms counterpart. Only what the project
// calls. The value editors (TextEdit, ComboBoxEdit, ...) are in XtraEditors.Editors.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }
    public enum LabelAutoSizeMode { Default, Horizontal, Vertical, None }
    public enum DropDownArrowStyle { Default, Show, Hide, SplitButton }
    public enum TileItemSize { Default, Small, Medium, Wide, Large }
    public enum TileItemContentAlignment { Default, TopLeft, TopCenter, TopRight, MiddleLeft, MiddleCenter, MiddleRight, BottomLeft, BottomCenter, BottomRight, Manual }
    public enum TileControlImageToTextAlignment { Default, None, Left, Top, Right, Bottom }

    public class XtraForm : Form
    {
        public XtraForm() { IconOptions = new FormIconOptions(this); }
        public FormIconOptions IconOptions { get; }
        /// <summary>
        /// Every form here gets the one shared default object, so a change made through it reaches
        /// everything that reads that default. A DevExpress XtraForm has its own LookAndFeel, so a
        /// change made through it affects only that form.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel => DevExpress.LookAndFeel.UserLookAndFeel.Default;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class FormIconOptions
    {
        private readonly Form owner;
        internal FormIconOptions(Form owner) { this.owner = owner; }
        public Icon Icon { get { return owner.Icon; } set { owner.Icon = value; } }
        public Image Image { get; set; }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl() { }
        /// <summary>
        /// As with XtraForm, this gives the shared default object rather than a LookAndFeel of the
        /// control's own, as DevExpress provides.
        /// </summary>
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel => DevExpress.LookAndFeel.UserLookAndFeel.Default;
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    /// <summary>A panel that scrolls its content.</summary>
    public class XtraScrollableControl : Panel
    {
        public XtraScrollableControl()
        {
            AutoScroll = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public bool FireScrollEventOnMouseWheel { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;
        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public AppearanceObject Appearance { get; }
        public bool AlwaysScrollActiveControlIntoView { get; set; } = true;
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A panel shown as the drop-down of a PopupContainerEdit.</summary>
    public class PopupContainerControl : PanelControl
    {
        // Placed on its form at design time, shown only as a popup editor's drop-down.
        public PopupContainerControl() { Visible = false; }
        public PopupContainerEdit OwnerEdit { get; internal set; }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
        }
        public AppearanceObject Appearance { get; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        private LabelAutoSizeMode autoSizeMode;

        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get; }
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; FitHeight(); }
        }
        public string ToolTip { get { return ToolTipHelper.GetToolTip(this); } set { ToolTipHelper.SetToolTip(this, value); } }
        public SuperToolTip SuperTip { get { return ToolTipHelper.GetSuperTip(this); } set { ToolTipHelper.SetSuperTip(this, value); } }
        public ToolTipController ToolTipController { get { return ToolTipHelper.GetController(this); } set { ToolTipHelper.SetController(this, value); } }

        private void ApplyAppearance()
        {
            Appearance.ApplyTo(this);
            TextAlign = Appearance.TextOptions.ToContentAlignment();
            if (Appearance.TextOptions.HAlignment == HorzAlignment.Default && Appearance.TextOptions.VAlignment == VertAlignment.Default)
                TextAlign = ContentAlignment.TopLeft;
            FitHeight();
        }

        /// <summary>In Vertical mode the label keeps its width and grows down to show all its (wrapped) text.</summary>
        private void FitHeight()
        {
            if (autoSizeMode != LabelAutoSizeMode.Vertical || Width <= 0) return;
            var size = TextRenderer.MeasureText(Text ?? "", Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            Height = Math.Max(size.Height, Font.Height);
        }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); FitHeight(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); if (autoSizeMode == LabelAutoSizeMode.Vertical) FitHeight(); }
    }

    public class SimpleButtonImageOptions
    {
        private readonly Button owner;
        private ImageLocation location;
        internal SimpleButtonImageOptions(Button owner) { this.owner = owner; }
        public Image Image { get { return owner.Image; } set { owner.Image = value; } }
        public int ImageIndex { get { return owner.ImageIndex; } set { owner.ImageIndex = value; } }
        public ImageList ImageList { get { return owner.ImageList; } set { owner.ImageList = value; } }
        public Size SvgImageSize { get; set; }
        public ImageLocation Location
        {
            get { return location; }
            set
            {
                location = value;
                switch (value)
                {
                    case ImageLocation.MiddleLeft: owner.ImageAlign = ContentAlignment.MiddleLeft; owner.TextImageRelation = TextImageRelation.ImageBeforeText; break;
                    case ImageLocation.MiddleRight: owner.ImageAlign = ContentAlignment.MiddleRight; owner.TextImageRelation = TextImageRelation.TextBeforeImage; break;
                    case ImageLocation.TopCenter: owner.ImageAlign = ContentAlignment.TopCenter; owner.TextImageRelation = TextImageRelation.ImageAboveText; break;
                    case ImageLocation.BottomCenter: owner.ImageAlign = ContentAlignment.BottomCenter; owner.TextImageRelation = TextImageRelation.TextAboveImage; break;
                    case ImageLocation.MiddleCenter: owner.ImageAlign = ContentAlignment.MiddleCenter; owner.TextImageRelation = TextImageRelation.Overlay; break;
                    default: owner.ImageAlign = ContentAlignment.MiddleLeft; owner.TextImageRelation = TextImageRelation.ImageBeforeText; break;
                }
            }
        }
    }

    public class BaseButton : Button
    {
        public BaseButton()
        {
            ImageOptions = new SimpleButtonImageOptions(this);
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => Appearance.ApplyTo(this);
            TextImageRelation = TextImageRelation.ImageBeforeText;
        }
        public AppearanceObject Appearance { get; }
        public SimpleButtonImageOptions ImageOptions { get; }
        /// <summary>
        /// The value is only stored and does not change how the button is drawn in this stub. In
        /// DevExpress, ButtonStyle sets the button's border style.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        /// <summary>
        /// AllowFocus is only stored, so the button still takes focus when it is clicked or tabbed
        /// to. A DevExpress button whose AllowFocus is false does not take focus.
        /// </summary>
        public bool AllowFocus { get; set; } = true;
        public string ToolTip { get { return ToolTipHelper.GetToolTip(this); } set { ToolTipHelper.SetToolTip(this, value); } }
        public SuperToolTip SuperTip { get { return ToolTipHelper.GetSuperTip(this); } set { ToolTipHelper.SetSuperTip(this, value); } }
        public ToolTipController ToolTipController { get { return ToolTipHelper.GetController(this); } set { ToolTipHelper.SetController(this, value); } }

        /// <summary>Images are blank placeholders: an image button without text shows as much of its tooltip as fits.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Text.Length == 0 && Image != null && !string.IsNullOrEmpty(ToolTip))
                TextRenderer.DrawText(e.Graphics, ToolTip, Font, Rectangle.Inflate(ClientRectangle, -3, 0), Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
        }
    }

    public class SimpleButton : BaseButton
    {
        public ImageLocation ImageLocation { get { return ImageOptions.Location; } set { ImageOptions.Location = value; } }
    }

    /// <summary>A button that stays down when clicked, until clicked again.</summary>
    public class CheckButton : SimpleButton
    {
        private bool isChecked;
        public event EventHandler CheckedChanged;
        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                FlatStyle = value ? FlatStyle.Flat : FlatStyle.Standard;
                BackColor = value ? SystemColors.ControlDark : SystemColors.Control;
                UseVisualStyleBackColor = !value;
                CheckedChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        protected override void OnClick(EventArgs e) { Checked = !Checked; base.OnClick(e); }
    }

    /// <summary>A button that opens its drop-down control (a PopupMenu or PopupControlContainer) under itself.</summary>
    public class DropDownButton : SimpleButton
    {
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public object DropDownControl { get; set; }

        /// <summary>
        /// Any click here first raises Click and then opens the drop-down. A DevExpress
        /// DropDownButton, with its default settings, raises Click from its main part and opens the
        /// drop-down from the arrow part.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (DropDownControl != null) ShowDropDown();
        }

        private void ShowDropDown()
        {
            var pt = PointToScreen(new Point(0, Height));
            if (DropDownControl is DevExpress.XtraBars.PopupMenu menu) menu.ShowPopup(pt);
            else if (DropDownControl is DevExpress.XtraBars.PopupControlContainer pcc) pcc.ShowPopup(pt);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (DropDownArrowStyle == DropDownArrowStyle.Hide) return;
            int x = Width - 12, y = Height / 2 - 2;
            pevent.Graphics.FillPolygon(Enabled ? SystemBrushes.ControlText : SystemBrushes.GrayText,
                new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
        }
    }

    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        private bool horizontal = true;
        private int pendingPosition = -1;

        public SplitContainerControl()
        {
            Orientation = Orientation.Vertical;
            base.SplitterMoved += (s, e) => SplitterMoved?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>True when the panels stand side by side.</summary>
        public bool Horizontal { get { return horizontal; } set { horizontal = value; Orientation = value ? Orientation.Vertical : Orientation.Horizontal; } }
        public int SplitterPosition
        {
            get { return SplitterDistance; }
            set { pendingPosition = value; ApplyPosition(); }
        }
        public new event EventHandler SplitterMoved;
        public AppearanceObject Appearance { get; } = new AppearanceObject();

        private void ApplyPosition()
        {
            if (pendingPosition < 0) return;
            int extent = Orientation == Orientation.Vertical ? Width : Height;
            if (pendingPosition + SplitterWidth >= extent) return; // applied once the control is large enough
            try { SplitterDistance = pendingPosition; pendingPosition = -1; }
            catch (ArgumentException) { }
            catch (InvalidOperationException) { }
        }

        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); ApplyPosition(); }
        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ApplyPosition(); }
    }

    public class ListBoxControl : ListBox, ISupportInitialize
    {
        private System.Windows.Forms.SortOrder sortOrder;
        public ListBoxControl() { IntegralHeight = false; Appearance = new AppearanceObject(); Appearance.Changed += (s, e) => Appearance.ApplyTo(this); }
        public AppearanceObject Appearance { get; }
        public System.Windows.Forms.SortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; Sorted = value != System.Windows.Forms.SortOrder.None; } }
        /// <summary>
        /// BorderStyle is only stored, and the list box keeps the border of the standard ListBox.
        /// In DevExpress, this property changes the control's border.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>A list box whose items carry an image from its ImageList.</summary>
    public class ImageListBoxControl : ListBoxControl
    {
        public ImageListBoxControl()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            ItemHeight = 18;
            Items = new ImageListBoxItemCollection(this);
        }
        public object ImageList { get; set; }
        public new ImageListBoxItemCollection Items { get; }
        internal ObjectCollection BaseItems => base.Items;

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                var item = base.Items[e.Index];
                int imageIndex = (item as ImageListBoxItem)?.ImageIndex ?? -1;
                var img = ImageCollection.GetImage(ImageList, imageIndex);
                int x = e.Bounds.X + 2;
                if (img != null) { e.Graphics.DrawImage(img, x, e.Bounds.Y + (e.Bounds.Height - 16) / 2, 16, 16); x += 20; }
                TextRenderer.DrawText(e.Graphics, GetItemText(item), e.Font, new Rectangle(x, e.Bounds.Y, e.Bounds.Width - x, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
        }
    }

    public class ImageListBoxItemCollection : IEnumerable
    {
        private readonly ImageListBoxControl owner;
        internal ImageListBoxItemCollection(ImageListBoxControl owner) { this.owner = owner; }
        public int Count => owner.BaseItems.Count;
        public object this[int index] { get { return owner.BaseItems[index]; } set { owner.BaseItems[index] = value; } }
        public int Add(object value) => owner.BaseItems.Add(value is ImageListBoxItem ? value : new ImageListBoxItem(value));
        public int Add(object value, int imageIndex) => owner.BaseItems.Add(new ImageListBoxItem(value, imageIndex));
        public void Clear() => owner.BaseItems.Clear();
        public void Remove(object value) => owner.BaseItems.Remove(value);
        public void RemoveAt(int index) => owner.BaseItems.RemoveAt(index);
        public IEnumerator GetEnumerator() => owner.BaseItems.GetEnumerator();
    }

    public class VScrollBar : System.Windows.Forms.VScrollBar
    {
        public bool ScrollBarAutoSize { get; set; }
    }

    /// <summary>A text-and-image element of a tile.</summary>
    public class TileItemElement
    {
        public string Text { get; set; } = "";
        public Image Image { get; set; }
        public TileItemContentAlignment ImageAlignment { get; set; }
        public TileItemContentAlignment TextAlignment { get; set; }
        public int ImageToTextIndent { get; set; }
        public Point ImageLocation { get; set; }
        public TileControlImageToTextAlignment ImageToTextAlignment { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
    }

    public class TileItemElementCollection : List<TileItemElement>
    {
        internal event EventHandler Changed;
        public new void Add(TileItemElement element) { base.Add(element); Changed?.Invoke(this, EventArgs.Empty); }
    }

    // ---- Message box and dialogs ----

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text) => MessageBox.Show(text);
        public static DialogResult Show(string text, string caption) => MessageBox.Show(text, caption);
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) => Answer(buttons, MessageBox.Show(text, caption, buttons));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Answer(buttons, MessageBox.Show(text, caption, buttons, icon));
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => Answer(buttons, MessageBox.Show(text, caption, buttons, icon, defaultButton));
        public static DialogResult Show(IWin32Window owner, string text) => MessageBox.Show(owner, text);
        public static DialogResult Show(IWin32Window owner, string text, string caption) => MessageBox.Show(owner, text, caption);
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) => Answer(buttons, MessageBox.Show(owner, text, caption, buttons));
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) => Answer(buttons, MessageBox.Show(owner, text, caption, buttons, icon));
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) => Answer(buttons, MessageBox.Show(owner, text, caption, buttons, icon, defaultButton));

        /// <summary>A Yes/No box has no Cancel: closed without a choice (Escape), it answers No.</summary>
        private static DialogResult Answer(MessageBoxButtons buttons, DialogResult result) => buttons == MessageBoxButtons.YesNo && result != DialogResult.Yes ? DialogResult.No : result;
    }

    /// <summary>Common part of the Xtra file dialogs: the settings, handed to a standard dialog when shown.</summary>
    public abstract class XtraFileDialogBase : Component
    {
        public bool AddExtension { get; set; } = true;
        public bool CheckFileExists { get; set; }
        public bool CheckPathExists { get; set; } = true;
        public string DefaultExt { get; set; } = "";
        /// <summary>
        /// DefaultViewMode is stored but never handed to the standard dialog. The DevExpress file
        /// dialog opens in the view that this property names.
        /// </summary>
        public DevExpress.Dialogs.Core.View.ViewMode DefaultViewMode { get; set; }
        public string FileName { get; set; } = "";
        public string[] FileNames { get; protected set; } = new string[0];
        public string Filter { get; set; } = "";
        public string InitialDirectory { get; set; } = "";
        public string Title { get; set; } = "";
        public bool ValidateNames { get; set; } = true;

        protected abstract FileDialog CreateDialog();

        public DialogResult ShowDialog() => ShowDialog(null);
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dlg = CreateDialog())
            {
                dlg.AddExtension = AddExtension; dlg.CheckFileExists = CheckFileExists; dlg.CheckPathExists = CheckPathExists;
                dlg.DefaultExt = DefaultExt; dlg.FileName = FileName; dlg.Filter = Filter;
                dlg.InitialDirectory = InitialDirectory; dlg.Title = Title;
                dlg.ValidateNames = ValidateNames;
                var result = owner == null ? dlg.ShowDialog() : dlg.ShowDialog(owner);
                if (result == DialogResult.OK) { FileName = dlg.FileName; FileNames = dlg.FileNames; }
                return result;
            }
        }
    }

    public class XtraOpenFileDialog : XtraFileDialogBase
    {
        public XtraOpenFileDialog() { CheckFileExists = true; }
        public XtraOpenFileDialog(IContainer container) : this() { container?.Add(this); }
        public bool Multiselect { get; set; }
        protected override FileDialog CreateDialog() => new OpenFileDialog { Multiselect = Multiselect };
    }

    public class XtraSaveFileDialog : XtraFileDialogBase
    {
        public XtraSaveFileDialog() { }
        public XtraSaveFileDialog(IContainer container) : this() { container?.Add(this); }
        public bool OverwritePrompt { get; set; } = true;
        public bool Multiselect { get; set; }
        protected override FileDialog CreateDialog() => new SaveFileDialog { OverwritePrompt = OverwritePrompt };
    }

    public class XtraFolderBrowserDialog : Component
    {
        public XtraFolderBrowserDialog() { }
        public XtraFolderBrowserDialog(IContainer container) { container?.Add(this); }
        public string SelectedPath { get; set; } = "";
        public string Description { get; set; } = "";
        public string Title { get; set; } = "";
        public DevExpress.Dialogs.Core.View.ViewMode DefaultViewMode { get; set; }

        public DialogResult ShowDialog() => ShowDialog(null);
        public DialogResult ShowDialog(IWin32Window owner)
        {
            using (var dlg = new FolderBrowserDialog { SelectedPath = SelectedPath, Description = string.IsNullOrEmpty(Description) ? Title : Description })
            {
                var result = owner == null ? dlg.ShowDialog() : dlg.ShowDialog(owner);
                if (result == DialogResult.OK) SelectedPath = dlg.SelectedPath;
                return result;
            }
        }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>Kept for the namespace (no error-provider type is used).</summary>
    internal static class NamespaceDoc { }
}

namespace DevExpress.XtraEditors.Container
{
    /// <summary>Kept for the namespace (no container type is used).</summary>
    internal static class NamespaceDoc { }
}

namespace DevExpress.Dialogs.Core.View
{
    public enum ViewMode { Default, Details, List, Thumbnails, Tiles, Content, SmallIcons, MediumIcons, LargeIcons, ExtraLargeIcons }
}

namespace DevExpress.Dialogs.Core.Model
{
    /// <summary>Kept for the namespace (no type of it is used).</summary>
    internal static class NamespaceDoc { }
}

namespace DevExpress.Dialogs.Core.Localization
{
    /// <summary>Kept for the namespace (no type of it is used).</summary>
    internal static class NamespaceDoc { }
}

namespace DevExpress.XtraDialogs
{
    /// <summary>Kept for the namespace (the Xtra file dialogs are in DevExpress.XtraEditors).</summary>
    internal static class NamespaceDoc { }
}
