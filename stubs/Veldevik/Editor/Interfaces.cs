// Stand-in for the Veldevik editor's interfaces and option enums (Veldevik.Editor): the parts of an edit control
// (selection, gutter, scrolling, outlining, brace matching, line styles, pages, painter...) as the edit control
// and its callers use them.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using Veldevik.Editor.TextSource;

namespace Veldevik.Editor
{
    public interface ISyntaxEdit : INotifier
    {
        ITextSource Source { get; set; }

        ITextStrings Lines { get; set; }

        ISelection Selection { get; set; }

        Point Position { get; set; }
    }

    public enum SelectionType
    {
        None,
        Stream,
        Block,
    }

    [Flags]
    public enum NavigateOptions
    {
        None = 0,
        BeyondEol = 1,
        BeyondEof = 2,
    }

    public enum EditBorderStyle
    {
        None,
        FixedSingle,
        Fixed3D,
    }

    public enum PageType
    {
        Normal,
        PageBreaks,
        PageLayout,
    }

    [Flags]
    public enum GutterOptions
    {
        None = 0,
        PaintLineNumbers = 1,
        PaintLinesOnGutter = 2,
        PaintBookMarks = 4,
    }

    [Flags]
    public enum OutlineOptions
    {
        None = 0,
        DrawOnGutter = 1,
        DrawLines = 2,
        DrawButtons = 4,
        ShowHints = 8,
    }

    [Flags]
    public enum ScrollingOptions
    {
        None = 0,
        AllowSplitHorz = 1,
        AllowSplitVert = 2,
        SmoothScroll = 4,
        ShowScrollHint = 8,
        UseScrollDelta = 16,
        SystemScrollbars = 32,
        FixedScrollHint = 64,
    }

    [Flags]
    public enum LineStyleOptions
    {
        None = 0,
        /// <summary>The line's colour runs past its end to the right edge.</summary>
        BeyondEol = 1,
    }

    public interface ISelection
    {
        string SelectedText { get; set; }

        bool IsEmpty { get; }

        void SetSelection(SelectionType selectionType, Rectangle selectionRect);

        void SelectAll();

        void Indent();

        void UnIndent();

        void CommentSelection();

        void UncommentSelection();

        /// <summary>
        /// Scrolls towards a point outside the text area; false when the point is inside it.
        /// </summary>
        bool ScrollIfNeeded(Point point);

        void BeginUpdate();

        void EndUpdate();
    }

    public interface IGutter
    {
        GutterOptions Options { get; set; }

        bool Visible { get; set; }

        int Width { get; set; }

        /// <summary>
        /// Width taken on screen: 0 when hidden, wider when line numbers are painted.
        /// </summary>
        int DisplayWidth { get; }
    }

    public interface IScrollBar
    {
        int Minimum { get; set; }

        int Maximum { get; set; }

        int Value { get; set; }
    }

    public interface IScrolling
    {
        ScrollingOptions Options { get; set; }

        RichTextBoxScrollBars ScrollBars { get; set; }

        bool ScrollByPixels { get; set; }

        /// <summary>First visible line.</summary>
        int WindowOriginY { get; set; }

        /// <summary>First visible column.</summary>
        int WindowOriginX { get; set; }

        int DefaultHorzScrollSize { get; set; }

        IScrollBar HScrollBar { get; }

        IScrollBar VScrollBar { get; }

        /// <summary>
        /// Scrolls the text to the values given to the scroll bars.
        /// </summary>
        void UpdateScroll();
    }

    public interface IOutlining
    {
        bool AllowOutlining { get; set; }

        OutlineOptions OutlineOptions { get; set; }

        void EnsureExpanded(Point position);
    }

    /// <summary>An outlined (foldable) range; text is not folded here.</summary>
    public interface IOutlineRange
    {
    }

    public interface IEditBraceMatching
    {
        BracesOptions BracesOptions { get; set; }

        Color BackColor { get; set; }

        Color ForeColor { get; set; }

        FontStyle FontStyle { get; set; }
    }

    public interface ILineStyle
    {
        string Name { get; }

        Color ForeColor { get; }

        Color BackColor { get; }

        Color BorderColor { get; }

        int ImageIndex { get; }

        LineStyleOptions Options { get; }
    }

    public interface IEditLineStyles
    {
        int Count { get; }

        ILineStyle this[int index] { get; }

        int AddLineStyle(string name, Color foreColor, Color backColor, Color borderColor, int imageIndex, LineStyleOptions options);

        void Clear();
    }

    public interface IDisplayStrings
    {
        int DisplayCount { get; }

        bool LineEnd { get; set; }

        Point DisplayPointToPoint(int x, int y);

        Point DisplayPointToPoint(int x, int y, ref bool lineEnd);

        void DisableUpdate();

        void EnableUpdate();

        void UpdateNeeded();
    }

    public interface IEditSyntaxPaint
    {
        /// <summary>
        /// Width in pixels of len characters of a display line from pos (len -1 = to its end).
        /// </summary>
        int MeasureLine(int line, int pos, int len);

        /// <summary>
        /// Also gives the column at which the width reaches the given pixel width.
        /// </summary>
        int MeasureLine(int line, int pos, int len, int width, out int column, bool exact);
    }

    public interface IEditPage
    {
        Rectangle ClientRect { get; }

        int StartLine { get; }

        int EndLine { get; }

        void Assign(IEditPage source);
    }

    public interface IEditPages : IEnumerable
    {
        PageType PageType { get; set; }

        int Count { get; }

        IEditPage Add();

        void Clear();

        void Assign(IEditPages source);

        IEditPage GetPageAt(int x, int y);

        IEditPage GetPageAtPoint(int x, int y);

        int GetPageIndexAtPoint(int x, int y);

        void DisplayRulers();

        void BeginUpdate();

        void EndUpdate();
    }

    public interface IPainter
    {
        int FontWidth { get; }

        int FontHeight { get; }

        int LineHeight { get; }
    }

    public interface IHitTestInfo
    {
        Point Position { get; set; }

        bool InGutter { get; set; }
    }

    /// <summary>The editor's keyboard command handlers.</summary>
    public interface IEventHandlers
    {
    }

    public interface IKeyList
    {
        IEventHandlers Handlers { get; }
    }

    /// <summary>Settings of the margin line; no margin line is drawn here.</summary>
    public interface IMargin
    {
    }

    /// <summary>Printing settings; printing is not offered here.</summary>
    public interface IPrinting
    {
    }

    /// <summary>White-space marks; they are not drawn here.</summary>
    public interface IWhiteSpace
    {
    }

    /// <summary>Line separators; they are not drawn here.</summary>
    public interface ILineSeparator
    {
    }

    /// <summary>Hypertext highlighting; not done here.</summary>
    public interface IEditHyperText
    {
    }

    /// <summary>Spell checking; not done here.</summary>
    public interface IEditSpelling
    {
    }

    public delegate void PromptOnReplaceEvent(object sender, EventArgs e);

    /// <summary>Line clicked in the gutter.</summary>
    public class GutterClickEventArgs : EventArgs
    {
        public GutterClickEventArgs(int line, MouseButtons button)
        {
            Line = line;
            Button = button;
        }

        public int Line { get; private set; }

        public MouseButtons Button { get; private set; }
    }
}
