// Stand-in for the parts of the Veldevik edit control (Veldevik.Editor): selection with indent and comment,
// gutter, scrolling by lines and columns, line styles, display lines, measuring, pages and the painter's
// font metrics, all over the edit control's RichTextBox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Veldevik.Editor.TextSource;

namespace Veldevik.Editor
{
    public class Selection : ISelection
    {
        private const int TabSize = 4;
        private readonly SyntaxEdit owner;
        private int updateCount;

        public Selection(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public string SelectedText
        {
            get { return owner.EditBox.SelectedText; }
            // The box keeps one character per line end, as the line and character indexes here count them.
            set { owner.EditBox.SelectedText = (value ?? string.Empty).Replace("\r\n", "\n"); }
        }

        public bool IsEmpty
        {
            get { return owner.EditBox.SelectionLength == 0; }
        }

        /// <summary>
        /// Selects from (Left, Top) to (Right, Bottom), X being columns and Y lines; Rectangle(0, 5, 0, 1) is the
        /// whole of line 5.
        /// </summary>
        public void SetSelection(SelectionType selectionType, Rectangle selectionRect)
        {
            RichTextBox box = owner.EditBox;
            if (selectionType == SelectionType.None)
            {
                box.Select(box.SelectionStart, 0);
                return;
            }
            int start = owner.CharIndex(selectionRect.Left, selectionRect.Top);
            int end = selectionRect.Bottom >= owner.Lines.Count && selectionRect.Height > 0 && selectionRect.Right == 0
                ? box.TextLength
                : owner.CharIndex(selectionRect.Right, selectionRect.Bottom);
            box.Select(Math.Min(start, end), Math.Abs(end - start));
        }

        public void SelectAll()
        {
            owner.EditBox.SelectAll();
        }

        public void Indent()
        {
            ChangeLines(delegate(string line) { return "\t" + line; });
        }

        public void UnIndent()
        {
            ChangeLines(delegate(string line)
            {
                if (line.StartsWith("\t"))
                    return line.Substring(1);
                int spaces = 0;
                while (spaces < TabSize && spaces < line.Length && line[spaces] == ' ')
                    spaces++;
                return line.Substring(spaces);
            });
        }

        public void CommentSelection()
        {
            string comment = owner.LineComment;
            ChangeLines(delegate(string line) { return comment + line; });
        }

        public void UncommentSelection()
        {
            string comment = owner.LineComment;
            ChangeLines(delegate(string line)
            {
                string trimmed = line.TrimStart();
                if (!trimmed.StartsWith(comment))
                    return line;
                int at = line.Length - trimmed.Length;
                return line.Substring(0, at) + trimmed.Substring(comment.Length);
            });
        }

        public bool ScrollIfNeeded(Point point)
        {
            if (point.Y < 0)
            {
                owner.ScrollLineUp();
                return true;
            }
            if (point.Y > owner.ClientSize.Height)
            {
                owner.ScrollLineDown();
                return true;
            }
            return false;
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
        }

        /// <summary>
        /// Replaces each line that the selection touches (the caret's line when nothing is selected) and selects
        /// the changed lines. A selection ending at the start of a line leaves that line out.
        /// </summary>
        private void ChangeLines(Func<string, string> change)
        {
            RichTextBox box = owner.EditBox;
            ITextStrings lines = owner.Lines;
            if (box.ReadOnly || lines.Count == 0)
                return;

            int selStart = box.SelectionStart;
            int selEnd = selStart + owner.SelectionLength();
            Point first = owner.PointOfChar(selStart);
            Point last = owner.PointOfChar(selEnd);
            if (last.Y > first.Y && last.X == 0)
                last.Y--;

            StringBuilder block = new StringBuilder();
            for (int i = first.Y; i <= last.Y; i++)
            {
                if (i > first.Y)
                    block.Append('\n');
                block.Append(change(lines[i]));
            }

            int start = owner.CharIndex(0, first.Y);
            int end = owner.CharIndex(int.MaxValue, last.Y);
            string text = block.ToString();
            box.Select(start, end - start);
            box.SelectedText = text;
            box.Select(start, text.Length);
        }
    }

    public class Gutter : IGutter
    {
        private readonly SyntaxEdit owner;
        private GutterOptions options = GutterOptions.None;
        private bool visible = true;
        private int width = 16;

        public Gutter(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public GutterOptions Options
        {
            get { return options; }
            set
            {
                options = value;
                owner.UpdateGutterWidth();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                owner.UpdateGutterWidth();
            }
        }

        public int Width
        {
            get { return width; }
            set
            {
                width = value;
                owner.UpdateGutterWidth();
            }
        }

        public int DisplayWidth
        {
            get
            {
                if (!visible)
                    return 0;
                if ((options & GutterOptions.PaintLineNumbers) == 0)
                    return width;
                // Room for the widest line number beside the space for line colours.
                int digits = Math.Max(2, Math.Max(1, owner.Lines.Count).ToString().Length);
                return width + digits * owner.Painter.FontWidth + 6;
            }
        }
    }

    public class EditScrollBar : IScrollBar
    {
        private readonly SyntaxEdit owner;
        private readonly bool vertical;
        private int? maximum;
        private int? pending;

        public EditScrollBar(SyntaxEdit owner, bool vertical)
        {
            this.owner = owner;
            this.vertical = vertical;
        }

        public int Minimum { get; set; }

        /// <summary>
        /// The last line, or the widest column (the default horizontal scroll size), unless set.
        /// </summary>
        public int Maximum
        {
            get
            {
                if (maximum.HasValue)
                    return maximum.Value;
                return vertical ? Math.Max(0, owner.Lines.Count - 1) : owner.Scrolling.DefaultHorzScrollSize;
            }
            set { maximum = value; }
        }

        /// <summary>
        /// A value set here is scrolled to by UpdateScroll.
        /// </summary>
        public int Value
        {
            get
            {
                if (pending.HasValue)
                    return pending.Value;
                return vertical ? owner.Scrolling.WindowOriginY : owner.Scrolling.WindowOriginX;
            }
            set { pending = Math.Max(Minimum, Math.Min(value, Maximum)); }
        }

        internal int? TakePending()
        {
            int? value = pending;
            pending = null;
            return value;
        }
    }

    public class Scrolling : IScrolling
    {
        private readonly SyntaxEdit owner;
        private readonly EditScrollBar hScrollBar;
        private readonly EditScrollBar vScrollBar;

        public Scrolling(SyntaxEdit owner)
        {
            this.owner = owner;
            hScrollBar = new EditScrollBar(owner, false);
            vScrollBar = new EditScrollBar(owner, true);
            DefaultHorzScrollSize = 256;
        }

        public ScrollingOptions Options { get; set; }

        public RichTextBoxScrollBars ScrollBars
        {
            get { return owner.EditBox.ScrollBars; }
            set { owner.EditBox.ScrollBars = value; }
        }

        /// <summary>
        /// Scrolling here is always by lines and columns.
        /// </summary>
        public bool ScrollByPixels
        {
            get { return false; }
            set { }
        }

        public int WindowOriginY
        {
            get { return owner.FirstVisibleLine(); }
            set { owner.ScrollToLine(value); }
        }

        public int WindowOriginX
        {
            get { return owner.FirstVisibleColumn(); }
            set { owner.ScrollToColumn(value); }
        }

        public int DefaultHorzScrollSize { get; set; }

        public IScrollBar HScrollBar
        {
            get { return hScrollBar; }
        }

        public IScrollBar VScrollBar
        {
            get { return vScrollBar; }
        }

        public void UpdateScroll()
        {
            int? y = vScrollBar.TakePending();
            if (y.HasValue)
                WindowOriginY = y.Value;
            int? x = hScrollBar.TakePending();
            if (x.HasValue)
                WindowOriginX = x.Value;
        }
    }

    /// <summary>
    /// Outlining settings; text is not folded here, so every position is always shown.
    /// </summary>
    public class Outlining : IOutlining
    {
        public bool AllowOutlining { get; set; }

        public OutlineOptions OutlineOptions { get; set; }

        public void EnsureExpanded(Point position)
        {
        }
    }

    public class EditBraceMatching : IEditBraceMatching
    {
        public EditBraceMatching()
        {
            BracesOptions = BracesOptions.None;
            BackColor = Color.Empty;
            ForeColor = Color.Empty;
        }

        public BracesOptions BracesOptions { get; set; }

        public Color BackColor { get; set; }

        public Color ForeColor { get; set; }

        public FontStyle FontStyle { get; set; }
    }

    public class LineStyle : ILineStyle
    {
        public LineStyle(string name, Color foreColor, Color backColor, Color borderColor, int imageIndex, LineStyleOptions options)
        {
            Name = name;
            ForeColor = foreColor;
            BackColor = backColor;
            BorderColor = borderColor;
            ImageIndex = imageIndex;
            Options = options;
        }

        public string Name { get; private set; }
        public Color ForeColor { get; private set; }
        public Color BackColor { get; private set; }
        public Color BorderColor { get; private set; }
        public int ImageIndex { get; private set; }
        public LineStyleOptions Options { get; private set; }
    }

    public class EditLineStyles : IEditLineStyles
    {
        private readonly SyntaxEdit owner;
        private readonly List<ILineStyle> list = new List<ILineStyle>();

        public EditLineStyles(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return list.Count; }
        }

        public ILineStyle this[int index]
        {
            get { return list[index]; }
        }

        /// <summary>
        /// Adds a style and returns its index, which lines refer to.
        /// </summary>
        public int AddLineStyle(string name, Color foreColor, Color backColor, Color borderColor, int imageIndex, LineStyleOptions options)
        {
            list.Add(new LineStyle(name, foreColor, backColor, borderColor, imageIndex, options));
            owner.RefreshLineStyles();
            return list.Count - 1;
        }

        public void Clear()
        {
            list.Clear();
            owner.RefreshLineStyles();
        }
    }

    /// <summary>
    /// Display lines are the text lines themselves: nothing is wrapped or folded here.
    /// </summary>
    public class DisplayStrings : IDisplayStrings
    {
        private readonly SyntaxEdit owner;
        private int updateCount;

        public DisplayStrings(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public int DisplayCount
        {
            get { return owner.Lines.Count; }
        }

        public bool LineEnd { get; set; }

        public Point DisplayPointToPoint(int x, int y)
        {
            bool lineEnd = false;
            return DisplayPointToPoint(x, y, ref lineEnd);
        }

        public Point DisplayPointToPoint(int x, int y, ref bool lineEnd)
        {
            ITextStrings lines = owner.Lines;
            if (lines.Count == 0)
            {
                lineEnd = false;
                return Point.Empty;
            }
            y = Math.Max(0, Math.Min(y, lines.Count - 1));
            int length = lines[y].Length;
            lineEnd = x >= length;
            return new Point(Math.Max(0, Math.Min(x, length)), y);
        }

        public void DisableUpdate()
        {
            updateCount++;
        }

        public void EnableUpdate()
        {
            if (updateCount > 0)
                updateCount--;
        }

        public void UpdateNeeded()
        {
            if (updateCount == 0)
                owner.Invalidate(true);
        }
    }

    /// <summary>
    /// Measures lines in the editor's (fixed-width) font; a tab counts as four characters.
    /// </summary>
    public class EditSyntaxPaint : IEditSyntaxPaint
    {
        private const int TabSize = 4;
        private readonly SyntaxEdit owner;

        public EditSyntaxPaint(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public int MeasureLine(int line, int pos, int len)
        {
            int column;
            return MeasureLine(line, pos, len, int.MaxValue, out column, false);
        }

        public int MeasureLine(int line, int pos, int len, int width, out int column, bool exact)
        {
            column = pos;
            ITextStrings lines = owner.Lines;
            if (line < 0 || line >= lines.Count)
                return 0;

            string text = lines[line];
            int end = len < 0 ? text.Length : Math.Min(text.Length, pos + len);
            int charWidth = owner.Painter.FontWidth;
            int result = 0;
            int columns = 0;
            for (int i = 0; i < pos && i < text.Length; i++)
                columns += text[i] == '\t' ? TabSize - columns % TabSize : 1;
            for (int i = pos; i < end; i++)
            {
                int step = (text[i] == '\t' ? TabSize - columns % TabSize : 1) * charWidth;
                // A point in the first half of a character is before it, in the second half after it.
                if (result + (exact ? step : step / 2) > width)
                    break;
                result += step;
                columns += step / Math.Max(1, charWidth);
                column = i + 1;
            }
            return result;
        }
    }

    public class EditPage : IEditPage
    {
        private readonly SyntaxEdit owner;

        public EditPage(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public Rectangle ClientRect
        {
            get { return owner.ClientRect; }
        }

        public int StartLine
        {
            get { return 0; }
        }

        public int EndLine
        {
            get { return Math.Max(0, owner.Lines.Count - 1); }
        }

        public void Assign(IEditPage source)
        {
        }
    }

    /// <summary>
    /// The text is shown as one page here; the page kind is kept.
    /// </summary>
    public class EditPages : IEditPages
    {
        private readonly SyntaxEdit owner;
        private readonly List<IEditPage> list = new List<IEditPage>();
        private int updateCount;

        public EditPages(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public PageType PageType { get; set; }

        public int Count
        {
            get { return Math.Max(1, list.Count); }
        }

        public IEditPage Add()
        {
            IEditPage page = new EditPage(owner);
            list.Add(page);
            return page;
        }

        public void Clear()
        {
            list.Clear();
        }

        public void Assign(IEditPages source)
        {
            PageType = source.PageType;
        }

        public IEditPage GetPageAt(int x, int y)
        {
            return list.Count > 0 ? list[0] : new EditPage(owner);
        }

        public IEditPage GetPageAtPoint(int x, int y)
        {
            return GetPageAt(x, y);
        }

        public int GetPageIndexAtPoint(int x, int y)
        {
            return 0;
        }

        /// <summary>
        /// No rulers are shown here.
        /// </summary>
        public void DisplayRulers()
        {
        }

        public void BeginUpdate()
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            if (updateCount == 0)
                owner.Invalidate();
        }

        public IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }

    /// <summary>
    /// Font metrics of the edit control.
    /// </summary>
    public class Painter : IPainter
    {
        private readonly SyntaxEdit owner;
        private int fontWidth;

        public Painter(SyntaxEdit owner)
        {
            this.owner = owner;
        }

        public int FontWidth
        {
            get
            {
                if (fontWidth == 0)
                    fontWidth = Math.Max(1, TextRenderer.MeasureText("MMMMMMMMMM", owner.Font, Size.Empty, TextFormatFlags.NoPadding).Width / 10);
                return fontWidth;
            }
        }

        public int FontHeight
        {
            get { return owner.Font.Height; }
        }

        /// <summary>
        /// Distance between two lines as the RichTextBox lays them out.
        /// </summary>
        public int LineHeight
        {
            get
            {
                RichTextBox box = owner.EditBox;
                if (box.IsHandleCreated && owner.Lines.Count > 1)
                {
                    int height = owner.LineTop(1) - owner.LineTop(0);
                    if (height > 0)
                        return height;
                }
                return owner.Font.Height;
            }
        }

        internal void Reset()
        {
            fontWidth = 0;
        }
    }

    public class EventHandlers : IEventHandlers
    {
    }

    public class KeyList : IKeyList
    {
        private readonly IEventHandlers handlers = new EventHandlers();

        public IEventHandlers Handlers
        {
            get { return handlers; }
        }
    }

    public class EditMargin : IMargin
    {
    }

    public class Printing : IPrinting
    {
    }

    public class WhiteSpace : IWhiteSpace
    {
    }

    public class LineSeparator : ILineSeparator
    {
    }

    public class EditHyperText : IEditHyperText
    {
    }

    public class EditSpelling : IEditSpelling
    {
    }
}
