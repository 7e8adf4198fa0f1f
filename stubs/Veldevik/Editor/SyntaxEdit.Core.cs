// Stand-in for the rest of Veldevik.Editor.SyntaxEdit (016 holds one slice of it): the edit control is a
// RichTextBox with a gutter beside it; the text lives in a TextSource, which the RichTextBox shows and edits.
// Line styles colour lines (in the gutter, and the line itself where the RichTextBox paints back colours),
// the gutter paints line numbers and reports clicks, and scrolling is by lines and columns.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldevik.Common;
using Veldevik.Editor.CodeCompletion;
using Veldevik.Editor.TextSource;
using Veldevik.Syntax;
using Veldevik.Syntax.CodeCompletion;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor
{
    [ToolboxItem(true)]
    public partial class SyntaxEdit
    {
        private ITextSource source;
        private readonly ITextSource innerTextSource;
        private readonly DisplayStrings displayLines;
        private ISelection selection;
        private IGutter gutter;
        private IMargin margin;
        private readonly IPainter painter;
        private readonly IKeyList keyList;
        private IEditLineStyles lineStyles;
        private IPrinting printing;
        private IWhiteSpace whiteSpace;
        private ILineSeparator lineSeparator;
        private IOutlining outlining;
        private IEditBraceMatching braces;
        private IEditHyperText hyperText;
        private IEditSpelling spelling;
        private IScrolling scrolling;
        private IEditSyntaxPaint syntaxPaint;
        private readonly IEditPages pages;
        private bool acceptTabs = true;
        private bool acceptReturns = true;
        private EditBorderStyle borderStyle = EditBorderStyle.FixedSingle;
        private Color borderColor = SystemColors.ControlDark;
        private int lineSpace;
        private bool transparent;
        private bool useDefaultMenu = true;
        private IOutlineRange activeOutlineRange;
        private Cursor leftArrowCursor;
        private Cursor showWhiteSpaceCursor;
        private Cursor hideWhiteSpaceCursor;
        private CodeCompletionHint codeCompletionHint;
        private CodeCompletionBox codeCompletionBox;
        private NavigateOptions navigateOptions = NavigateOptions.None;

        private readonly RichEditBox editBox;
        private readonly GutterControl gutterControl;
        // Set while the RichTextBox is changed from the text source, so its own events are not taken as typing.
        private bool syncing;
        private bool textPending;
        private bool stylesPending;
        private bool caretPending;
        private bool flushPosted;
        private int lastOriginX;
        private int lastOriginY;

        public SyntaxEdit()
        {
            innerTextSource = new TextSource.TextSource();
            displayLines = new DisplayStrings(this);
            selection = new Selection(this);
            gutter = new Gutter(this);
            margin = new EditMargin();
            painter = new Painter(this);
            keyList = new KeyList();
            lineStyles = new EditLineStyles(this);
            printing = new Printing();
            whiteSpace = new WhiteSpace();
            lineSeparator = new LineSeparator();
            outlining = new Outlining();
            braces = new EditBraceMatching();
            hyperText = new EditHyperText();
            spelling = new EditSpelling();
            scrolling = new Scrolling(this);
            syntaxPaint = new EditSyntaxPaint(this);
            pages = new EditPages(this);

            editBox = new RichEditBox(this);
            gutterControl = new GutterControl(this);
            // The gutter is added last, so it docks first and takes the left edge.
            Controls.Add(editBox);
            Controls.Add(gutterControl);

            innerTextSource.AddNotifier(this);
            innerTextSource.ActiveEdit = this;
            innerTextSource.Edits.Add(this);
            UpdateGutterWidth();
            OnBorderStyleChanged();
        }

        public SyntaxEdit(IContainer container) : this()
        {
            if (container != null)
                container.Add(this);
        }

        /// <summary>
        /// Occurs when another text source is assigned.
        /// </summary>
        public event EventHandler<PropertyChangedEventArgs<ITextSource>> SourceChanged;

        /// <summary>
        /// Occurs when the first visible line changes.
        /// </summary>
        public event EventHandler VerticalScroll;

        /// <summary>
        /// Occurs when the first visible column changes.
        /// </summary>
        public event EventHandler HorizontalScroll;

        /// <summary>
        /// Occurs when a line is clicked in the gutter.
        /// </summary>
        public event EventHandler<GutterClickEventArgs> GutterClick;

        #region Text, lexer and state

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                // Control's own constructor may ask before the text source exists.
                ITextSource s = Source;
                return s == null ? string.Empty : s.Lines.Text;
            }
            set
            {
                ITextSource s = Source;
                if (s != null)
                    s.Lines.Text = value ?? string.Empty;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ILexer Lexer
        {
            get { return Source.Lexer; }
            set
            {
                Source.Lexer = value;
                if (value is ISyntaxParser)
                    ((ISyntaxParser)value).Prepare(Source.FileName, Source.Lines, null, false);
            }
        }

        [Category("Behavior")]
        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return editBox.ReadOnly; }
            set { editBox.ReadOnly = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Modified
        {
            get { return Source.Modified; }
            set { Source.Modified = value; }
        }

        /// <summary>
        /// Caret position: X is the column and Y the line.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Point Position
        {
            get { return Source.Position; }
            set { Source.Position = value; }
        }

        [Category("Behavior")]
        [DefaultValue(NavigateOptions.None)]
        public NavigateOptions NavigateOptions
        {
            get { return navigateOptions; }
            set { navigateOptions = value; }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CodeCompletionBox CodeCompletionBox
        {
            get
            {
                if (codeCompletionBox == null)
                    codeCompletionBox = new CodeCompletionBox(this);
                return codeCompletionBox;
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CodeCompletionHint CodeCompletionHint
        {
            get
            {
                if (codeCompletionHint == null)
                    codeCompletionHint = new CodeCompletionHint(this);
                return codeCompletionHint;
            }
        }

        /// <summary>
        /// String starting a line comment in the current lexer's language; "//" without a lexer.
        /// </summary>
        internal string LineComment
        {
            get
            {
                ILexer lexer = Source.Lexer;
                if (lexer != null && !string.IsNullOrEmpty(lexer.LineComment))
                    return lexer.LineComment;
                return "//";
            }
        }

        public void ScrollLineUp()
        {
            scrolling.WindowOriginY = Math.Max(0, scrolling.WindowOriginY - 1);
        }

        public void ScrollLineDown()
        {
            scrolling.WindowOriginY = Math.Min(Math.Max(0, Lines.Count - 1), scrolling.WindowOriginY + 1);
        }

        #endregion

        #region Notifications from the text source

        void INotifier.Notification(object sender, EventArgs e)
        {
            Notification(sender, e);
        }

        protected virtual void Notification(object sender, EventArgs e)
        {
            NotifyEventArgs args = e as NotifyEventArgs;
            if (args == null)
                return;

            bool fromHere = ReferenceEquals(args.Origin, this);
            NotifyState state = args.State;

            if ((state & (NotifyState.Edit | NotifyState.CountChanged)) != 0)
            {
                if (!fromHere)
                {
                    textPending = true;
                    caretPending = true;
                }
                stylesPending = true;
                UpdateGutterWidth();
                RequestFlush();
                OnTextChanged(EventArgs.Empty);
            }
            else if ((state & NotifyState.LineStylesChanged) != 0)
            {
                stylesPending = true;
                RequestFlush();
            }

            if ((state & NotifyState.PositionChanged) != 0 && !fromHere)
            {
                caretPending = true;
                RequestFlush();
            }

            if ((state & NotifyState.LexerChanged) != 0)
            {
                ISyntaxParser parser = Source.Lexer as ISyntaxParser;
                if (parser != null)
                    parser.Prepare(Source.FileName, Source.Lines, null, false);
            }

            if ((state & NotifyState.ModifiedChanged) != 0 && ModifiedChanged != null)
                ModifiedChanged(this, EventArgs.Empty);

            if (SourceStateChanged != null)
                SourceStateChanged(this, e);
        }

        private void RequestFlush()
        {
            gutterControl.Invalidate();
            // The RichTextBox is brought up to date once the caller is done (many lines may be added one by
            // one), or at once when it is used before that.
            if (!flushPosted && IsHandleCreated && !IsDisposed)
            {
                flushPosted = true;
                BeginInvoke(new MethodInvoker(delegate
                {
                    flushPosted = false;
                    FlushPending();
                }));
            }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FlushPending();
        }

        /// <summary>
        /// Brings the RichTextBox up to date with the text source: text, line colours and caret.
        /// </summary>
        internal void FlushPending()
        {
            if (syncing || !(textPending || stylesPending || caretPending))
                return;

            syncing = true;
            try
            {
                if (textPending)
                {
                    textPending = false;
                    editBox.Text = string.Join("\n", Lines);
                    stylesPending = true;
                    caretPending = true;
                }
                if (stylesPending)
                {
                    stylesPending = false;
                    ApplyLineStyles();
                }
                if (caretPending)
                {
                    caretPending = false;
                    Point p = Source.Position;
                    editBox.Select(CharIndex(p.X, p.Y), 0);
                }
            }
            finally
            {
                syncing = false;
            }
            gutterControl.Invalidate();
            RaiseScrollEvents();
        }

        /// <summary>
        /// The RichTextBox, up to date with the text source.
        /// </summary>
        internal RichTextBox EditBox
        {
            get
            {
                FlushPending();
                return editBox;
            }
        }

        private void ApplyLineStyles()
        {
            int selStart = editBox.SelectionStart;
            int selLength = SelectionLength();

            editBox.SelectAll();
            editBox.SelectionBackColor = editBox.BackColor;
            editBox.SelectionColor = editBox.ForeColor;

            ITextStrings lines = Lines;
            ILineStyles styles = Source.LineStyles;
            int index = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                int length = lines[i].Length;
                int style = styles.GetLineStyle(i);
                if (style >= 0 && style < lineStyles.Count)
                {
                    ILineStyle lineStyle = lineStyles[style];
                    bool beyondEol = (lineStyle.Options & LineStyleOptions.BeyondEol) != 0 && i < lines.Count - 1;
                    editBox.Select(index, length + (beyondEol ? 1 : 0));
                    if (!lineStyle.BackColor.IsEmpty)
                        editBox.SelectionBackColor = lineStyle.BackColor;
                    if (!lineStyle.ForeColor.IsEmpty)
                        editBox.SelectionColor = lineStyle.ForeColor;
                }
                index += length + 1;
            }

            editBox.Select(selStart, selLength);
        }

        #endregion

        #region Typing in the RichTextBox

        private void EditBoxTextChanged(object sender, EventArgs e)
        {
            if (syncing)
                return;

            string text = editBox.Text.Replace("\r\n", "\n").Replace('\r', '\n');
            string[] lines = text.Length == 0 ? new string[0] : text.Split('\n');
            Source.SetLinesFromEdit(this, lines);
            Source.SetPositionFromEdit(this, CaretPoint());
        }

        private void EditBoxSelectionChanged(object sender, EventArgs e)
        {
            if (syncing)
                return;

            Source.SetPositionFromEdit(this, CaretPoint());
            RaiseScrollEvents();
        }

        private void EditBoxScrolled(object sender, EventArgs e)
        {
            gutterControl.Invalidate();
            RaiseScrollEvents();
        }

        /// <summary>
        /// Length of the selection with each line end counted once (Mono's RichTextBox counts them twice in
        /// SelectionLength).
        /// </summary>
        internal int SelectionLength()
        {
            if (editBox.SelectionLength == 0)
                return 0;
            return editBox.SelectedText.Replace("\r\n", "\n").Length;
        }

        private Point CaretPoint()
        {
            return PointOfChar(editBox.SelectionStart);
        }

        private void RaiseScrollEvents()
        {
            if (!editBox.IsHandleCreated)
                return;

            int y = FirstVisibleLine();
            if (y != lastOriginY)
            {
                lastOriginY = y;
                gutterControl.Invalidate();
                if (VerticalScroll != null)
                    VerticalScroll(this, EventArgs.Empty);
            }

            int x = FirstVisibleColumn();
            if (x != lastOriginX)
            {
                lastOriginX = x;
                if (HorizontalScroll != null)
                    HorizontalScroll(this, EventArgs.Empty);
            }
        }

        #endregion

        #region Lines, characters and scrolling

        /// <summary>
        /// Index in the whole text (lines joined by one character) of a column of a line.
        /// </summary>
        internal int CharIndex(int column, int line)
        {
            ITextStrings lines = Lines;
            int index = 0;
            for (int i = 0; i < line && i < lines.Count; i++)
                index += lines[i].Length + 1;
            if (line >= lines.Count)
                return Math.Max(0, index - 1);
            return index + Math.Max(0, Math.Min(column, lines[line].Length));
        }

        /// <summary>
        /// Column (X) and line (Y) of an index in the whole text.
        /// </summary>
        internal Point PointOfChar(int charIndex)
        {
            ITextStrings lines = Lines;
            int index = 0;
            for (int i = 0; i < lines.Count; i++)
            {
                int length = lines[i].Length;
                if (charIndex <= index + length)
                    return new Point(Math.Max(0, charIndex - index), i);
                index += length + 1;
            }
            return lines.Count == 0 ? Point.Empty : new Point(lines[lines.Count - 1].Length, lines.Count - 1);
        }

        internal int FirstVisibleLine()
        {
            if (!editBox.IsHandleCreated || Lines.Count == 0)
                return 0;
            return PointOfChar(editBox.GetCharIndexFromPosition(new Point(2, 2))).Y;
        }

        internal int FirstVisibleColumn()
        {
            if (!editBox.IsHandleCreated || Lines.Count == 0 || painter.FontWidth == 0)
                return 0;
            int line = FirstVisibleLine();
            Point p = editBox.GetPositionFromCharIndex(CharIndex(0, line));
            return Math.Max(0, (2 - p.X) / painter.FontWidth);
        }

        /// <summary>
        /// Top of a line in the RichTextBox, in pixels.
        /// </summary>
        internal int LineTop(int line)
        {
            return editBox.GetPositionFromCharIndex(CharIndex(0, line)).Y;
        }

        /// <summary>
        /// Makes a line the first visible one, as far as the text allows; the caret goes to that line,
        /// unless the selection is in view there, which is kept.
        /// </summary>
        internal void ScrollToLine(int line)
        {
            FlushPending();
            if (!editBox.IsHandleCreated)
            {
                Source.Position = new Point(0, line);
                return;
            }
            line = Math.Max(0, Math.Min(line, Math.Max(0, Lines.Count - 1)));
            int top = FirstVisibleLine();
            if (line == top)
                return;

            int selectionStart = editBox.SelectionStart, selectionLength = SelectionLength();
            int selectionLine = PointOfChar(selectionStart).Y;
            syncing = true;
            try
            {
                // Scrolling to the caret moves as little as it can: coming from below puts the line at the top.
                if (line > top)
                {
                    editBox.Select(editBox.TextLength, 0);
                    editBox.ScrollToCaret();
                }
                editBox.Select(CharIndex(0, line), 0);
                editBox.ScrollToCaret();
                if (selectionLine >= line && selectionLine < line + Math.Max(1, LinesInHeight))
                    editBox.Select(selectionStart, selectionLength);
            }
            finally
            {
                syncing = false;
            }
            Source.SetPositionFromEdit(this, CaretPoint());
            gutterControl.Invalidate();
            RaiseScrollEvents();
        }

        /// <summary>
        /// Makes a column of the first visible line the first visible column; the caret goes there.
        /// </summary>
        internal void ScrollToColumn(int column)
        {
            FlushPending();
            if (!editBox.IsHandleCreated || Lines.Count == 0)
                return;
            int line = FirstVisibleLine();
            column = Math.Max(0, Math.Min(column, Lines[line].Length));
            if (column == FirstVisibleColumn())
                return;

            syncing = true;
            try
            {
                editBox.Select(CharIndex(int.MaxValue, line), 0);
                editBox.ScrollToCaret();
                editBox.Select(CharIndex(column, line), 0);
                editBox.ScrollToCaret();
            }
            finally
            {
                syncing = false;
            }
            Source.SetPositionFromEdit(this, CaretPoint());
            RaiseScrollEvents();
        }

        protected virtual void ScrollTo(Point position, bool centerLine)
        {
            int top = scrolling.WindowOriginY;
            int visible = Math.Max(1, LinesInHeight);
            if (centerLine)
                ScrollToLine(Math.Max(0, position.Y - visible / 2));
            else if (position.Y < top)
                ScrollToLine(position.Y);
            else if (position.Y >= top + visible)
                ScrollToLine(position.Y - visible + 1);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            int steps = Math.Max(1, Math.Abs(e.Delta) / 120) * 3;
            for (int i = 0; i < steps; i++)
            {
                if (e.Delta > 0)
                    ScrollLineUp();
                else
                    ScrollLineDown();
            }
            base.OnMouseWheel(e);
        }

        #endregion

        #region Geometry

        protected virtual Rectangle GetClientRect(bool clientArea)
        {
            return ClientRectangle;
        }

        protected virtual int GetClientWidth(bool useScrolling)
        {
            return Math.Max(0, GetClientRect(true).Width - gutter.DisplayWidth);
        }

        public virtual Point TextToScreen(int x, int y, bool lineEnd)
        {
            return DisplayToScreen(x, y);
        }

        public virtual void GetHitTest(int x, int y, IHitTestInfo hitTestInfo)
        {
            hitTestInfo.InGutter = x < gutter.DisplayWidth;
            hitTestInfo.Position = ScreenToText(x, y);
        }

        /// <summary>
        /// The caret looks the same in insert and overwrite mode here.
        /// </summary>
        protected virtual void UpdateCaretMode()
        {
        }

        protected virtual ICodeCompletionProvider GetQuickInfo(string text, bool html)
        {
            return new QuickInfo(text);
        }

        internal void UpdateGutterWidth()
        {
            gutterControl.Width = gutter.DisplayWidth;
            gutterControl.Visible = gutter.DisplayWidth > 0;
            gutterControl.Invalidate();
        }

        internal void OnGutterClick(GutterClickEventArgs e)
        {
            if (GutterClick != null)
                GutterClick(this, e);
        }

        #endregion

        #region Changes of the parts

        protected virtual void OnSourceChanged()
        {
            textPending = true;
            stylesPending = true;
            caretPending = true;
            UpdateGutterWidth();
            RequestFlush();
            OnTextChanged(EventArgs.Empty);
        }

        protected virtual void OnSelectionChanged()
        {
        }

        protected virtual void OnGutterChanged()
        {
            UpdateGutterWidth();
        }

        protected virtual void OnEditMarginChanged()
        {
        }

        protected virtual void OnLineStylesChanged()
        {
            RefreshLineStyles();
        }

        internal void RefreshLineStyles()
        {
            stylesPending = true;
            RequestFlush();
        }

        protected virtual void OnPrintingChanged()
        {
        }

        protected virtual void OnWhiteSpaceChanged()
        {
        }

        protected virtual void OnLineSeparatorChanged()
        {
        }

        protected virtual void OnOutliningChanged()
        {
        }

        protected virtual void OnBracesChanged()
        {
        }

        protected virtual void OnHyperTextChanged()
        {
        }

        protected virtual void OnSpellingChanged()
        {
        }

        protected virtual void OnScrollingChanged()
        {
        }

        protected virtual void OnSyntaxPaintChanged()
        {
        }

        protected virtual void OnPagesChanged()
        {
        }

        protected virtual void OnAcceptTabsChanged()
        {
            editBox.AcceptsTab = acceptTabs;
        }

        protected virtual void OnAcceptReturnsChanged()
        {
        }

        protected virtual void OnBorderStyleChanged()
        {
            switch (borderStyle)
            {
                case EditBorderStyle.None:
                    editBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                    break;
                case EditBorderStyle.Fixed3D:
                    editBox.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                    break;
                default:
                    editBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    break;
            }
        }

        protected virtual void OnBorderColorChanged()
        {
            Invalidate();
        }

        protected virtual void OnLineSpaceChanged()
        {
        }

        protected virtual void OnTransparentChanged()
        {
        }

        protected virtual void OnUseDefaultMenuChanged()
        {
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // Control's constructor may call these before the inner controls exist.
            if (editBox == null)
                return;
            editBox.Font = Font;
            ((Painter)painter).Reset();
            UpdateGutterWidth();
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            base.OnBackColorChanged(e);
            // Control's constructor may call these before the inner controls exist.
            if (editBox == null)
                return;
            editBox.BackColor = BackColor;
            stylesPending = true;
            RequestFlush();
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            base.OnForeColorChanged(e);
            // Control's constructor may call these before the inner controls exist.
            if (editBox == null)
                return;
            editBox.ForeColor = ForeColor;
            stylesPending = true;
            RequestFlush();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Control's constructor may call these before the inner controls exist.
            if (editBox == null)
                return;
            editBox.Focus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (codeCompletionBox != null)
                    codeCompletionBox.Dispose();
                if (codeCompletionHint != null)
                    codeCompletionHint.Dispose();
                Source.RemoveNotifier(this);
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Inner controls

        /// <summary>
        /// The RichTextBox that shows and edits the text; its keys and mouse go on to the edit control.
        /// </summary>
        private class RichEditBox : RichTextBox
        {
            private readonly SyntaxEdit owner;

            public RichEditBox(SyntaxEdit owner)
            {
                this.owner = owner;
                Dock = DockStyle.Fill;
                WordWrap = false;
                Multiline = true;
                AcceptsTab = true;
                DetectUrls = false;
                HideSelection = false;
                ScrollBars = RichTextBoxScrollBars.Both;
                Cursor = Cursors.IBeam;
                TextChanged += owner.EditBoxTextChanged;
                SelectionChanged += owner.EditBoxSelectionChanged;
                VScroll += owner.EditBoxScrolled;
                HScroll += owner.EditBoxScrolled;
                Resize += owner.EditBoxScrolled;
            }

            protected override void OnMouseWheel(MouseEventArgs e)
            {
                // The edit control decides how the wheel scrolls.
                owner.OnMouseWheel(e);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                owner.OnKeyDown(e);
                if (!e.Handled)
                    base.OnKeyDown(e);
            }

            protected override void OnKeyUp(KeyEventArgs e)
            {
                owner.OnKeyUp(e);
                if (!e.Handled)
                    base.OnKeyUp(e);
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                owner.OnKeyPress(e);
                if (!e.Handled)
                    base.OnKeyPress(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                owner.OnMouseDown(TranslateMouse(e));
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                owner.OnMouseUp(TranslateMouse(e));
            }

            protected override void OnDoubleClick(EventArgs e)
            {
                base.OnDoubleClick(e);
                owner.OnDoubleClick(e);
            }

            protected override void OnEnter(EventArgs e)
            {
                base.OnEnter(e);
                owner.Source.ActiveEdit = owner;
            }

            private MouseEventArgs TranslateMouse(MouseEventArgs e)
            {
                return new MouseEventArgs(e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta);
            }
        }

        /// <summary>
        /// The gutter: line numbers, the colours of styled lines, clicks on lines.
        /// </summary>
        private class GutterControl : Control
        {
            private readonly SyntaxEdit owner;

            public GutterControl(SyntaxEdit owner)
            {
                this.owner = owner;
                Dock = DockStyle.Left;
                SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
                SetStyle(ControlStyles.Selectable, false);
                BackColor = SystemColors.Control;
                Cursor = Cursors.Arrow;
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                ITextStrings lines = owner.Lines;
                RichTextBox box = owner.editBox;
                GutterOptions options = owner.gutter.Options;
                if (!box.IsHandleCreated || owner.textPending)
                    return;

                int lineHeight = Math.Max(1, owner.painter.LineHeight);
                int offset = box.Top - Top;
                ILineStyles styles = owner.Source.LineStyles;
                using (Brush textBrush = new SolidBrush(SystemColors.GrayText))
                using (StringFormat format = new StringFormat { Alignment = StringAlignment.Far })
                {
                    for (int line = owner.FirstVisibleLine(); line < lines.Count; line++)
                    {
                        int y = owner.LineTop(line) + offset;
                        if (y > Height)
                            break;

                        int style = styles.GetLineStyle(line);
                        if (style >= 0 && style < owner.lineStyles.Count)
                        {
                            ILineStyle lineStyle = owner.lineStyles[style];
                            Color color = lineStyle.BackColor.IsEmpty ? lineStyle.ForeColor : lineStyle.BackColor;
                            if (!color.IsEmpty)
                                using (Brush brush = new SolidBrush(color))
                                    e.Graphics.FillRectangle(brush, 0, y, Width, lineHeight);
                        }

                        if ((options & GutterOptions.PaintLineNumbers) != 0)
                            e.Graphics.DrawString((line + 1).ToString(), owner.Font, textBrush,
                                new RectangleF(0, y, Width - 4, lineHeight), format);
                    }
                }

                if ((options & GutterOptions.PaintLinesOnGutter) != 0)
                    e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 0, Width - 1, Height);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                base.OnMouseDown(e);
                RichTextBox box = owner.EditBox;
                if (owner.Lines.Count == 0 || !box.IsHandleCreated)
                    return;

                int y = e.Y + Top - box.Top;
                int last = owner.Lines.Count - 1;
                if (y > owner.LineTop(last) + owner.painter.LineHeight)
                    return;
                int line = owner.PointOfChar(box.GetCharIndexFromPosition(new Point(2, Math.Max(0, y)))).Y;
                owner.OnGutterClick(new GutterClickEventArgs(line, e.Button));
            }
        }

        #endregion
    }
}
