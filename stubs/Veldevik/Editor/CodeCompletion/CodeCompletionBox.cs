// Stand-in for the Veldevik editor's code-completion windows (Veldevik.Editor.CodeCompletion): a pop-up panel on
// the edit control's form, the completion box with its list of a provider's items (the one picked is typed into
// the edit control), the completion list itself, and the hint that shows a text.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Veldevik.Common;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor.CodeCompletion
{
    public interface ICodeCompletionWindow
    {
        ICodeCompletionProvider Provider { get; set; }

        void PopupAt(Point position);

        void Close(bool accept);

        /// <summary>
        /// Closes the window; with accept, the chosen item is taken (when raiseClosed, ClosePopup is raised).
        /// </summary>
        void Close(bool accept, bool raiseClosed);
    }

    public interface ICompletionListBox : IControl
    {
        event EventHandler SelectedIndexChanged;

        event MouseEventHandler MouseWheel;

        event KeyEventHandler KeyDown;

        ICodeCompletionProvider Provider { get; set; }

        /// <summary>
        /// Text that the items must start with.
        /// </summary>
        string Filter { get; set; }

        bool Sorted { get; set; }

        bool TabStop { get; set; }

        int TopIndex { get; set; }

        int SelectedIndex { get; set; }

        void ResetContent();
    }

    public interface ICategorizedCompletionListBox : ICompletionListBox
    {
        IReadOnlyList<CodeCompletionCategory> CategoriesIncludedInFilter { get; set; }

        ListBox.ObjectCollection Items { get; }
    }

    public interface ICategorizedCodeCompletionBox
    {
        IReadOnlyList<CodeCompletionCategory> CategoriesIncludedInFilter { get; set; }

        ICategorizedCompletionListBox CategorizedListBox { get; }
    }

    public interface ICompletionBoxCategoryFilterUI
    {
        event EventHandler SelectedCategoryFiltersChanged;

        Control Control { get; }

        ImageList CategoryImages { get; set; }

        IReadOnlyList<CodeCompletionCategory> SelectedCategoryFilters { get; set; }

        void SetAvailableCategories(IEnumerable<CodeCompletionCategory> categories);
    }

    public enum AllItemsFilteredOutDisplayMode
    {
        AllItems,
        NoItems,
    }

    /// <summary>
    /// Where the filter text was found in an item's text.
    /// </summary>
    public struct ItemFilterTextMatch
    {
        public ItemFilterTextMatch(int start, int length)
        {
            Start = start;
            Length = length;
        }

        public int Start { get; private set; }

        public int Length { get; private set; }
    }

    /// <summary>
    /// One item of a completion list: the provider's index, text and image.
    /// </summary>
    public class ListboxItem
    {
        public ListboxItem(int index, string text, int imageIndex)
        {
            Index = index;
            Text = text;
            ImageIndex = imageIndex;
        }

        public int Index { get; private set; }

        public string Text { get; private set; }

        public int ImageIndex { get; private set; }

        public override string ToString()
        {
            return Text;
        }
    }

    /// <summary>
    /// The text box the user types a filter in, with the path of the list above it.
    /// </summary>
    public class CompletionEditBar : Panel
    {
        public CompletionEditBar()
        {
            EditBox = new TextBox { Dock = DockStyle.Fill, BorderStyle = BorderStyle.None };
            PathLabel = new Label { Dock = DockStyle.Top, AutoSize = true };
            Controls.Add(EditBox);
            Controls.Add(PathLabel);
        }

        public TextBox EditBox { get; private set; }

        public Label PathLabel { get; private set; }
    }

    public class CompletionEdit : Panel
    {
        public CompletionEdit()
        {
            Edit = new CompletionEditBar { Dock = DockStyle.Fill };
            Controls.Add(Edit);
        }

        public CompletionEditBar Edit { get; private set; }
    }

    /// <summary>
    /// A pop-up panel placed on the form of the control that owns it.
    /// </summary>
    [DesignerCategory("Code")]
    [ToolboxItem(false)]
    public class CodeCompletionWindow : Control, ICodeCompletionWindow
    {
        private ICodeCompletionProvider provider;

        public CodeCompletionWindow(Control owner)
        {
            Owner = owner;
            Visible = false;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
        }

        public event EventHandler ClosePopup;

        public Control Owner { get; private set; }

        public ICodeCompletionProvider Provider
        {
            get { return provider; }
            set { SetProvider(value); }
        }

        public ILexer Lexer { get; set; }

        public Point StartPos { get; set; }

        public Point EndPos { get; set; }

        public Color CodeCompletionBorderColor { get; set; }

        public int CodeCompletionBorderThickness { get; set; }

        public virtual bool IsFocused
        {
            get { return ContainsFocus; }
        }

        public void PopupAt(Point position)
        {
            DoShow(position);
        }

        public void Close(bool accept)
        {
            Close(accept, true);
        }

        public virtual void Close(bool accept, bool raiseClosed)
        {
            if (!Visible)
                return;
            if (accept)
                Accept();
            Visible = false;
            if (Owner != null && Owner.CanFocus)
                Owner.Focus();
            if (raiseClosed && ClosePopup != null)
                ClosePopup(this, EventArgs.Empty);
        }

        public virtual bool ContainsControl(Control control)
        {
            return control == this || Contains(control);
        }

        public void UpdateAutoSize()
        {
            Size = GetAutoSize(true, true);
        }

        protected virtual Size GetAutoSize(bool horz, bool vert)
        {
            return Size;
        }

        protected virtual void SetProvider(ICodeCompletionProvider provider)
        {
            this.provider = provider;
            Invalidate();
        }

        /// <summary>
        /// Shows the window at a screen position, on top of the owner's form.
        /// </summary>
        protected virtual void DoShow(Point position)
        {
            Form form = Owner == null ? null : Owner.FindForm();
            if (form == null)
                return;
            if (Parent != form)
                Parent = form;
            UpdateAutoSize();
            Location = form.PointToClient(position);
            BringToFront();
            Visible = true;
        }

        /// <summary>
        /// Takes the chosen item; a plain window has nothing to take.
        /// </summary>
        protected virtual void Accept()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (CodeCompletionBorderThickness > 0)
                using (Pen pen = new Pen(CodeCompletionBorderColor.IsEmpty ? SystemColors.WindowFrame : CodeCompletionBorderColor, CodeCompletionBorderThickness))
                    e.Graphics.DrawRectangle(pen, CodeCompletionBorderThickness / 2, CodeCompletionBorderThickness / 2,
                        Width - CodeCompletionBorderThickness, Height - CodeCompletionBorderThickness);
        }
    }

    /// <summary>
    /// The completion box: the provider's items in a list; Enter or a double click types the chosen one into the
    /// edit control, Escape closes the box.
    /// </summary>
    [DesignerCategory("Code")]
    [ToolboxItem(false)]
    public class CodeCompletionBox : CodeCompletionWindow
    {
        private readonly ICompletionListBox listBox;
        private TabControl tabs;

        public CodeCompletionBox(Control owner) : base(owner)
        {
            BackColor = SystemColors.Window;
            CodeCompletionBorderThickness = 1;
            Padding = new Padding(1);

            listBox = CreateCodeCompletionListBox();
            Control list = (Control)listBox;
            list.Dock = DockStyle.Fill;
            list.Parent = this;
            list.DoubleClick += delegate { Close(true); };
            listBox.KeyDown += ListBoxKeyDown;
        }

        public ICompletionListBox ListBox
        {
            get { return listBox; }
        }

        /// <summary>
        /// The filter text box; this box has none, the list takes the keys.
        /// </summary>
        public CompletionEdit CompletionEdit
        {
            get { return null; }
        }

        /// <summary>
        /// Tabs for the provider's groups of items; one group is shown here, so they stay hidden.
        /// </summary>
        protected virtual TabControl Tabs
        {
            get
            {
                if (tabs == null)
                    tabs = new TabControl { Visible = false, Dock = DockStyle.Top };
                return tabs;
            }
        }

        public override bool ContainsControl(Control control)
        {
            return base.ContainsControl(control) || control == (Control)listBox;
        }

        protected virtual ICompletionListBox CreateCodeCompletionListBox()
        {
            return new CompletionListBox();
        }

        protected override void SetProvider(ICodeCompletionProvider provider)
        {
            base.SetProvider(provider);
            listBox.Provider = provider;
        }

        protected override Size GetAutoSize(bool horz, bool vert)
        {
            ListBox list = (ListBox)listBox;
            int width = 150;
            using (Graphics g = list.CreateGraphics())
                foreach (object item in list.Items)
                    width = Math.Max(width, (int)g.MeasureString(item.ToString(), list.Font).Width + 24);
            int rows = Math.Max(1, Math.Min(list.Items.Count, 10));
            return new Size(width + Padding.Horizontal, rows * list.ItemHeight + Padding.Vertical + 2);
        }

        protected override void DoShow(Point position)
        {
            listBox.ResetContent();
            base.DoShow(position);
            ((Control)listBox).Focus();
        }

        protected override void Accept()
        {
            ListboxItem item = ((ListBox)listBox).SelectedItem as ListboxItem;
            SyntaxEdit edit = Owner as SyntaxEdit;
            if (item != null && edit != null)
                edit.Selection.SelectedText = item.Text;
        }

        private void ListBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Tab)
            {
                Close(true);
                e.Handled = true;
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close(false);
                e.Handled = true;
            }
        }
    }

    /// <summary>
    /// The list of a completion box: the provider's items that pass the filter, each with its image.
    /// </summary>
    [DesignerCategory("Code")]
    [ToolboxItem(false)]
    public class CompletionListBox : ListBox, ICompletionListBox
    {
        private ICodeCompletionProvider provider;
        private string filter = string.Empty;

        public CompletionListBox()
        {
            DrawMode = DrawMode.OwnerDrawFixed;
            IntegralHeight = false;
            BorderStyle = BorderStyle.None;
            ItemHeight = DisplayScaling.AutoScale(18);
        }

        public ICodeCompletionProvider Provider
        {
            get { return provider; }
            set
            {
                provider = value;
                ResetContent();
            }
        }

        public string Filter
        {
            get { return filter; }
            set
            {
                filter = value ?? string.Empty;
                ResetContent();
            }
        }

        public Padding ItemTextPadding { get; set; }

        public Padding ItemImagePadding { get; set; }

        /// <summary>
        /// Fills the list again from the provider and the filter.
        /// </summary>
        public void ResetContent()
        {
            List<ListboxItem> all = new List<ListboxItem>();
            List<ListboxItem> passed = new List<ListboxItem>();
            if (provider != null)
                for (int i = 0; i < provider.Count; i++)
                {
                    ListboxItem item = new ListboxItem(i, provider.GetText(i), provider.GetImageIndex(i));
                    all.Add(item);
                    ItemFilterTextMatch match;
                    if (IsFiltered(i, out match))
                        passed.Add(item);
                }

            if (passed.Count == 0 && all.Count > 0)
            {
                if (GetAllItemsFilteredOutDisplayMode() == AllItemsFilteredOutDisplayMode.AllItems)
                    FillListBox(all, false);
                else
                    FillListBox(passed, true);
            }
            else
                FillListBox(passed, true);
        }

        /// <summary>
        /// True when the item passes the filter: its text starts with the filter text (any case).
        /// </summary>
        protected virtual bool IsFiltered(int itemIndex, out ItemFilterTextMatch textMatch)
        {
            textMatch = new ItemFilterTextMatch(0, 0);
            if (provider == null)
                return false;
            string text = provider.GetText(itemIndex) ?? string.Empty;
            if (filter.Length == 0)
                return true;
            if (!text.StartsWith(filter, StringComparison.OrdinalIgnoreCase))
                return false;
            textMatch = new ItemFilterTextMatch(0, filter.Length);
            return true;
        }

        protected virtual AllItemsFilteredOutDisplayMode GetAllItemsFilteredOutDisplayMode()
        {
            return AllItemsFilteredOutDisplayMode.AllItems;
        }

        protected virtual void FillListBox(IList<ListboxItem> items, bool useFilter)
        {
            BeginUpdate();
            try
            {
                Items.Clear();
                foreach (ListboxItem item in items)
                    Items.Add(item);
                if (Items.Count > 0)
                    SelectedIndex = 0;
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Each item is drawn here and the base method is never called, so handlers on the DrawItem
        /// event are not raised for this list, unlike a plain WinForms ListBox, whose OnDrawItem
        /// raises DrawItem.
        /// </summary>
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            if (e.Index < 0 || e.Index >= Items.Count)
                return;

            bool selected = (e.State & DrawItemState.Selected) != 0;
            using (Brush back = new SolidBrush(selected ? SystemColors.Highlight : BackColor))
                e.Graphics.FillRectangle(back, e.Bounds);

            ListboxItem item = (ListboxItem)Items[e.Index];
            int x = e.Bounds.Left + ItemImagePadding.Left;
            ImageList images = provider == null ? null : provider.Images;
            if (images != null && item.ImageIndex >= 0 && item.ImageIndex < images.Images.Count)
            {
                images.Draw(e.Graphics, x, e.Bounds.Top + (e.Bounds.Height - images.ImageSize.Height) / 2, item.ImageIndex);
                x += images.ImageSize.Width + ItemImagePadding.Right;
            }
            TextRenderer.DrawText(e.Graphics, item.Text, Font,
                new Rectangle(x + ItemTextPadding.Left, e.Bounds.Top, e.Bounds.Right - x - ItemTextPadding.Horizontal, e.Bounds.Height),
                selected ? SystemColors.HighlightText : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);

            DrawItemFocusRectangle(e, (e.State & DrawItemState.Focus) != 0);
        }

        protected virtual void DrawItemFocusRectangle(DrawItemEventArgs e, bool focused)
        {
            if (focused)
                e.DrawFocusRectangle();
        }
    }

    /// <summary>
    /// A small window showing the lines of its provider's text.
    /// </summary>
    [DesignerCategory("Code")]
    [ToolboxItem(false)]
    public class CodeCompletionHint : CodeCompletionWindow
    {
        public CodeCompletionHint(Control owner) : base(owner)
        {
            BackColor = SystemColors.Info;
            ForeColor = SystemColors.InfoText;
            CodeCompletionBorderThickness = 1;
        }

        protected override void SetProvider(ICodeCompletionProvider provider)
        {
            base.SetProvider(provider);
            UpdateAutoSize();
        }

        protected override Size GetAutoSize(bool horz, bool vert)
        {
            Size size = new Size(8, 6);
            if (Provider == null)
                return size;
            int width = 0;
            int height = 0;
            for (int i = 0; i < Provider.Count; i++)
            {
                Size line = TextRenderer.MeasureText(Provider.GetText(i), Font);
                width = Math.Max(width, line.Width);
                height += line.Height;
            }
            return new Size(width + size.Width, height + size.Height);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (Provider == null)
                return;
            int y = 3;
            for (int i = 0; i < Provider.Count; i++)
            {
                string text = Provider.GetText(i);
                TextRenderer.DrawText(e.Graphics, text, Font, new Point(4, y), ForeColor);
                y += TextRenderer.MeasureText(text, Font).Height;
            }
        }
    }
}
