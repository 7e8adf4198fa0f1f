using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Veldevik.Common;
using Veldevik.Editor.CodeCompletion;
using Veldevik.Editor.TextSource;
using Veldevik.Syntax;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor
{
    /// <summary>
    /// Represents a multi-line text box control that supports syntax high-lightning.
    /// </summary>
    public partial class SyntaxEdit : Control, ISyntaxEdit
    {
        /// <summary>
        /// Occurs when text Source's state is changed, for example when caret position moved, text edited,
        /// amount of lines changed, lexer changed, etc.
        /// </summary>
        [Category("SyntaxEdit")]
        [Description(
            "Occurs when text Source's state is changed, for example when caret position moved, text edited, " +
            "amount of lines changed, lexer changed, etc.")]
        public event NotifyEvent SourceStateChanged;

        /// <summary>
        /// Occurs when modified state is changed.
        /// </summary>
        [Category("SyntaxEdit")]
        [Description("Occurs when modified state is changed.")]
        public event EventHandler ModifiedChanged;

        /// <summary>
        /// Occurs when Edit control should paint its background in transparent mode.
        /// </summary>
        [Category("SyntaxEdit")]
        [Description("Occurs when Edit control should paint its background in transparent mode.")]
        public event PaintEventHandler PaintBackground;

        /// <summary>
        /// Occurs when replace dialog prompts on replace action.
        /// </summary>
        [Category("SyntaxEdit")]
        [Description("Occurs when replace dialog prompts on replace action.")]
        public event PromptOnReplaceEvent PromptOnReplace;

        /// <summary>
        /// Gets or sets an object that implements "ITextSource" interface containing an actual string data
        /// displayed by the control.
        /// </summary>
        [Category("SyntaxEdit")]
        [Description(
            "Gets or sets an object that implements \"ITextSource\" " +
            "interface containing an actual string data displayed by the control.")]
        public virtual ITextSource Source
        {
            // An unset source falls back to the built-in text source, so this getter never returns
            // null as long as innerTextSource exists. Callers such as Lines and Strings depend on
            // that.
            get
            {
                if (source == null)
                    return innerTextSource;

                return source;
            }

            set
            {
                // Assigning the same instance again does nothing: no detach, no reattach, and no
                // SourceChanged event.
                if (!ReferenceEquals(source, value))
                {
                    // This records the raw field, not the effective source. When the built-in
                    // source was in use, the event reports a null old value.
                    ITextSource prev = source;

                    // Detaching happens in full before the new source is attached. The outgoing
                    // source stops notifying this control and no longer lists it among its edits.
                    // Any parsing it has started is cancelled so stale results are not delivered.
                    if (source != null)
                    {
                        source.RemoveNotifier(this);

                        // ActiveEdit is cleared without checking whether this control was the
                        // active one. The source is left with no active edit until another editor
                        // claims it.
                        source.ActiveEdit = null;
                        source.Edits.Remove(this);
                        source.CancelParsing();
                    }
                    else
                        innerTextSource.CancelParsing();

                    // Setting null here switches back to the built-in text source through the
                    // getter.
                    source = value;

                    if (source != null)
                    {
                        // The parser is prepared with the new source's file name and lines before
                        // this control subscribes to notifications. That keeps early notifications
                        // from reaching a parser that has not been prepared.
                        if (source.Lexer != null && source.Lexer is ISyntaxParser)
                            ((ISyntaxParser)source.Lexer).Prepare(
                                source.FileName, source.Lines, null, false);

                        source.AddNotifier(this);

                        // An editor takes the active role only when the source has none. A source
                        // shared by several editors keeps whichever editor was active first.
                        if (source.ActiveEdit == null)
                            source.ActiveEdit = this;

                        source.Edits.Add(this);
                    }

                    // Internal reaction to the change runs before subscribers are told. Handlers
                    // of SourceChanged therefore see a control that is already rebound.
                    OnSourceChanged();

                    if (SourceChanged != null)
                    {
                        SourceChanged(this,
                            new PropertyChangedEventArgs<ITextSource>(prev, source));
                    }
                }
            }
        }

        /// <summary>
        /// Represents "Lines" property in the form of array of strings.
        /// </summary>
        [Category("SyntaxEdit")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [TypeConverter(typeof(CollectionConverter))]
        [Description("Represents \"Lines\" property in the form of array of strings.")]
        public string[] Strings
        {
            // Returns a snapshot copy. Changing the returned array does not change the text;
            // assign a whole array to Strings instead.
            get
            {
                var list = Source.Lines;

                string[] array = new string[list.Count];
                for (int i = 0; i < list.Count; i++)
                    array[i] = list[i];

                return array;
            }
            set
            {
                var list = Source.Lines;
                // Both the source and the line list are put into update mode so the clear and
                // every add count as one change. The finally block ends them in reverse order,
                // list first and then source, even if an add throws.
                Source.BeginUpdate(UpdateReason.Other);
                list.BeginUpdate();
                try
                {
                    list.Clear();
                    // A null array throws here, after the lines have already been cleared. The
                    // finally block still closes both updates.
                    foreach (string e in value)
                        list.Add(e);
                    // The line count is flagged as changed explicitly. Change(0, Int32.MaxValue)
                    // then marks every line from the first to the end as modified, whatever the
                    // old and new counts are.
                    Source.State |= NotifyState.CountChanged;
                    list.Changed(0, Int32.MaxValue);
                }
                finally
                {
                    list.EndUpdate();
                    Source.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value containing text displayed by control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual ITextStrings Lines
        {
            get
            {
                return Source.Lines;
            }
            set
            {
                Source.Lines = value;
            }
        }

        /// <summary>
        /// Gets an object implementing "IDisplayStrings" interface representing lines displayed
        /// by the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]

        public virtual IDisplayStrings DisplayLines
        {
            get
            {
                return displayLines;
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "ISelection" interface. This object properties represent
        /// various properties and methods to manipulate text selection, such as copy, paste and drag
        /// selected text.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents an object that implements \"ISelection\" interface. " +
            "This object represents various properties and methods to manipulate text selection, " +
            "such as copy, paste and drag selected text.")]
        public virtual ISelection Selection
        {
            get
            {
                return selection;
            }
            set
            {
                if (!ReferenceEquals(selection, value))
                {
                    selection = value;
                    OnSelectionChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IGutter" interface. This object properties
        /// represent methods and properties necessary to operate with gutter at the left size
        /// of the control.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents object that implements \"IGutter\" interface containing methods and " +
            "properties necessary to operate with gutter at the left size of the control.")]
        public virtual IGutter Gutter
        {
            get
            {
                return gutter;
            }
            set
            {
                if (!ReferenceEquals(gutter, value))
                {
                    gutter = value;
                    OnGutterChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IMargin" interface. This object properties
        /// represent a vertical line drawn on of the text and used to mark some limit,
        /// for example, of the maximum string length allowed.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents an object that implements \"IMargin\" interface and specifies " +
            "appearance of vertical line drawn over the text and used to mark some limit, " +
            "for example, of the maximum string length allowed.")]
        public virtual IMargin EditMargin
        {
            get
            {
                return margin;
            }
            set
            {
                if (!ReferenceEquals(margin, value))
                {
                    margin = value;
                    OnEditMarginChanged();
                }
            }
        }

        /// <summary>
        /// Gets an object responsible for painting various elements in the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IPainter Painter
        {
            get
            {
                return painter;
            }
        }

        /// <summary>
        /// Gets an object implementing "IKeyList" interface containing methods and properties necessary
        /// to operate with keyboard and keyboard shortcuts in the control.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual IKeyList KeyList
        {
            get
            {
                return keyList;
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IEditLineStyles" interface representing collection of
        /// styles with font styles, foreground color and background color used to paint lines of different
        /// syntax and console action.
        /// </summary>
        [Category("SyntaxEdit")]
        [Editor("Veldevik.Design.LineStylesEditor, Veldevik.Editor.Design.v5", typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter("Veldevik.Design.LineStylesConverter, Veldevik.Editor.Design.v5")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual IEditLineStyles LineStyles
        {
            get
            {
                return lineStyles;
            }
            set
            {
                if (!ReferenceEquals(lineStyles, value))
                {
                    lineStyles = value;
                    OnLineStylesChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object that implements "IPrinting" interface allowing to perform
        /// various printing actions such as print, preview document, and setup print options.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents an object that implements \"IPrinting\" interface allowing " +
            "to perform various printing actions such as print, preview document, " +
            "and setup print options.")]
        public virtual IPrinting Printing
        {
            get
            {
                return printing;
            }
            set
            {
                if (!ReferenceEquals(printing, value))
                {
                    printing = value;
                    OnPrintingChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object that implements "IWhiteSpace" interface. This object specifies
        /// appearance of white space characters, as well as End-of-line and End-of-file marks.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents an object that implements \"IWhiteSpace\" interface. " +
            "This object specifies " +
            "appearance of white space characters, as well as End-of-line and End-of-file marks.")]
        public virtual IWhiteSpace WhiteSpace
        {
            get
            {
                return whiteSpace;
            }
            set
            {
                if (!ReferenceEquals(whiteSpace, value))
                {
                    whiteSpace = value;
                    OnWhiteSpaceChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object that implements "ILineSeparator" interface containing methods and
        /// properties necessary to separate lines and highlight current line within the control.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents an object that implements \"ILineSeparator\" interface containing methods and " +
            "properties necessary to separate lines and highlight current line within the control.")]
        public virtual ILineSeparator LineSeparator
        {
            get
            {
                return lineSeparator;
            }
            set
            {
                if (!ReferenceEquals(lineSeparator, value))
                {
                    lineSeparator = value;
                    OnLineSeparatorChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IOutlining" interface that specifies appearance
        /// and behaviour of outline sections within the control.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents an object that implements \"IOutlining\" interface that specifies " +
            "appearance and behaviour of outline sections within the control.")]
        public virtual IOutlining Outlining
        {
            get
            {
                return outlining;
            }
            set
            {
                if (!ReferenceEquals(outlining, value))
                {
                    outlining = value;
                    OnOutliningChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IEditBraceMatching" interface allowing to change
        /// appearance of matching braces within the control.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents an object that implements \"IEditBraceMatching\" interface " +
            "allowing to change appearance of matching braces within the control.")]
        public virtual IEditBraceMatching Braces
        {
            get
            {
                return braces;
            }
            set
            {
                if (!ReferenceEquals(braces, value))
                {
                    braces = value;
                    OnBracesChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IEditHyperText" interface allowing to customize appearance
        /// and behaviour of hypertext sections within the control.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents object that implements \"IEditHyperText\" interface allowing to customize " +
            "appearance and behaviour of hypertext sections within the control.")]
        public virtual IEditHyperText HyperText
        {
            get
            {
                return hyperText;
            }
            set
            {
                if (!ReferenceEquals(hyperText, value))
                {
                    hyperText = value;
                    OnHyperTextChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IEditSpelling" interface containing properties and methods
        /// to check control's content spelling and highlight misspelled words.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents object that implements \"IEditSpelling\" interface " +
            "containing properties and methods to check control's content spelling and " +
            "highlight misspelled words.")]
        public virtual IEditSpelling Spelling
        {
            get
            {
                return spelling;
            }
            set
            {
                if (!ReferenceEquals(spelling, value))
                {
                    spelling = value;
                    OnSpellingChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IScrolling" interface containing properties and methods
        /// responsible for various aspects of control's scrollable area such as scroll bars appearance,
        /// options, etc.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual IScrolling Scrolling
        {
            get
            {
                return scrolling;
            }
            set
            {
                if (!ReferenceEquals(scrolling, value))
                {
                    scrolling = value;
                    OnScrollingChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IEditSyntaxPaint" interface containing properties that
        /// specify how text should be displayed within the control, specific to syntax high-lightning
        /// functionality.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public virtual IEditSyntaxPaint SyntaxPaint
        {
            get
            {
                return syntaxPaint;
            }
            set
            {
                if (!ReferenceEquals(syntaxPaint, value))
                {
                    syntaxPaint = value;
                    OnSyntaxPaintChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets an object implementing "IEditPages" interface containing properties and methods
        /// representing collection of particular pages.
        /// </summary>
        [Category("SyntaxEdit")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [Description(
            "Represents an object that implements \"IEditPage\" interface containing properties and " +
            "methods representing collection of particular pages.")]
        public virtual IEditPages Pages
        {
            get
            {
                return pages;
            }
            set
            {
                if (!ReferenceEquals(pages, value))
                {
                    // The setter does not keep the caller's collection. It copies that
                    // collection's settings and a clone of each of its pages into the existing
                    // pages object. The ReferenceEquals check therefore only skips
                    // self-assignment.
                    pages.BeginUpdate();
                    try
                    {
                        pages.Clear();
                        // Collection-level settings are copied first, then each page is appended
                        // as a fresh page that copies the source page. Clearing first stops
                        // earlier pages from accumulating.
                        pages.Assign(value);
                        foreach (IEditPage page in value)
                        {
                            pages.Add().Assign(page);
                        }
                    }
                    finally
                    {
                        pages.EndUpdate();
                    }
                    // The change notification runs only after EndUpdate, once the copy is
                    // complete.
                    OnPagesChanged();
                }
            }
        }

        /// <summary>
        /// Gets or set a boolean value that indicates whether TAB key should be accepted
        /// by Edit control as input key.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or set a boolean value that indicates whether TAB key should " +
            "be accepted by Edit control as input key.")]
        [DefaultValue(true)]
        public virtual bool AcceptTabs
        {
            get
            {
                return acceptTabs;
            }
            set
            {
                if (acceptTabs != value)
                {
                    acceptTabs = value;
                    OnAcceptTabsChanged();
                }
            }
        }

        /// <summary>
        /// Gets or set a boolean value that indicates whether Enter key should be accepted
        /// by Edit control as input key.
        /// </summary>
        [Category("Behavior")]
        [Description("Gets or set a boolean value that indicates whether Enter key should " +
            "be accepted by Edit control as input key.")]
        [DefaultValue(true)]
        public virtual bool AcceptReturns
        {
            get
            {
                return acceptReturns;
            }
            set
            {
                if (acceptReturns != value)
                {
                    acceptReturns = value;
                    OnAcceptReturnsChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the border style for the Edit control.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the border style for the Edit control.")]
        [DefaultValue(EditBorderStyle.FixedSingle)]
        public virtual EditBorderStyle BorderStyle
        {
            get
            {
                return borderStyle;
            }
            set
            {
                if (borderStyle != value)
                {
                    borderStyle = value;
                    OnBorderStyleChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets the border color for the Edit control.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets the border color for the Edit control.")]
        public virtual Color BorderColor
        {
            get
            {
                return borderColor;
            }
            set
            {
                if (borderColor != value)
                {
                    borderColor = value;
                    OnBorderColorChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets line space between individual lines in the Edit control.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(0)]
        [Description("Gets or sets line space between individual lines in the Edit control.")]
        public virtual int LineSpace
        {
            get
            {
                return lineSpace;
            }
            set
            {
                if (lineSpace != value)
                {
                    lineSpace = value;
                    OnLineSpaceChanged();
                }
            }
        }

        /// <summary>
        /// Gets a width of the control's text area in pixels disregarding horizontal scrolling option.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ClientWidth
        {
            get
            {
                // Passes false, so this width ignores the horizontal scrolling option.
                // CharsInWidth passes true instead, so the two can disagree.
                return GetClientWidth(false);
            }
        }

        /// <summary>
        /// Gets a height of the control's text area in pixels.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int ClientHeight
        {
            get
            {
                return GetClientRect(true).Height;
            }
        }

        /// <summary>
        /// Gets a count of characters in client width.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int CharsInWidth
        {
            get
            {
                return GetCharsInWidth(GetClientWidth(true));
            }
        }

        /// <summary>
        /// Gets a count of lines in client height.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual int LinesInHeight
        {
            get
            {
                return GetLinesInHeight(ClientHeight);
            }
        }

        /// <summary>
        /// Gets a rectangle of the client control area.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Rectangle ClientRect
        {
            get
            {
                return GetClientRect(false);
            }
        }

        /// <summary>
        /// Gets a rectangle of the viewable text area excluding custom decorations.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Rectangle ClientArea
        {
            get
            {
                return GetClientRect(true);
            }
        }

        /// <summary>
        /// Gets or sets a boolean value that indicates whether Edit control should draw its background.
        /// </summary>
        [Category("Appearance")]
        [Description("Gets or sets a boolean value that indicates whether Edit control should draw its background.")]
        [DefaultValue(false)]
        public virtual bool Transparent
        {
            get
            {
                return transparent;
            }
            set
            {
                if (transparent != value)
                {
                    transparent = value;
                    OnTransparentChanged();
                }
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether edit control should use built in popup menu.
        /// </summary>
        [Description("Indicates whether edit control should use built in popup menu.")]
        [Category("Behavior")]
        [DefaultValue(true)]
        public virtual bool UseDefaultMenu
        {
            get
            {
                return useDefaultMenu;
            }
            set
            {
                if (useDefaultMenu != value)
                {
                    useDefaultMenu = value;
                    OnUseDefaultMenuChanged();
                }
            }
        }

        /// <summary>
        /// Gets object "EventHandlers" property.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IEventHandlers EventHandlers
        {
            get
            {
                // Event handlers live in the key list; this is a shortcut to them, not a separate
                // collection.
                return keyList.Handlers;
            }
        }

        /// <summary>
        /// Gets coordinates and text ranges of an outline range where caret is placed.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IOutlineRange ActiveOutlineRange
        {
            get
            {
                return activeOutlineRange;
            }
        }

        /// <summary>
        /// Gets the left arrow cursor.
        /// </summary>
        protected Cursor LeftArrowCursor
        {
            get
            {
                // Each cursor is loaded from an embedded resource on first use and then cached in
                // its field. Later reads return the same instance.
                if (leftArrowCursor == null)
                    leftArrowCursor =
                        ColorCursorHelper.LoadFromResource(typeof(SyntaxEdit), "LeftArrow.cur");

                return leftArrowCursor;
            }
        }

        /// <summary>
        /// Gets the show white space marker cursor.
        /// </summary>
        protected Cursor ShowWhiteSpaceCursor
        {
            get
            {
                if (showWhiteSpaceCursor == null)
                    showWhiteSpaceCursor =
                        ColorCursorHelper.LoadFromResource(
                        typeof(SyntaxEdit), "ShowWhiteSpace.cur");

                return showWhiteSpaceCursor;
            }
        }

        /// <summary>
        /// Gets the hide white space marker cursor.
        /// </summary>
        protected Cursor HideWhiteSpaceCursor
        {
            get
            {
                if (hideWhiteSpaceCursor == null)
                    hideWhiteSpaceCursor =
                        ColorCursorHelper.LoadFromResource(typeof(SyntaxEdit), "HideWhiteSpace.cur");

                return hideWhiteSpaceCursor;
            }
        }

        /// <summary>
        /// Provides support for this component's control model.
        /// </summary>
        /// <param name="msg">A System.Windows.Forms.Message that is passed to the current
        /// Syntax edit control.</param>
        /// <returns>true if the message was processed by the current Syntax edit control;
        /// otherwise, false.</returns>
        public virtual bool ProcessKeyMsg(ref Message msg)
        {
            // The message goes to the standard preprocessing first. Key message processing runs
            // only when preprocessing did not consume it.
            bool result = PreProcessMessage(ref msg);
            if (!result)
                return ProcessKeyMessage(ref msg);

            return result;
        }

        /// <summary>
        /// Translates control absolute coordinates to coordinates within lines.
        /// </summary>
        /// <param name="position">Control absolute coordinates.</param>
        /// <returns>Returns coordinates of a text within a lines displayed by the control.</returns>
        public virtual Point ScreenToText(Point position)
        {
            bool lineEnd = false;
            // The past-line-end flag is computed and then discarded. Use the ref overload when it
            // matters.
            return ScreenToText(position.X, position.Y, ref lineEnd);
        }

        /// <summary>
        /// Translates control absolute coordinates to coordinates within lines.
        /// </summary>
        /// <param name="x">Control absolute x coordinate.</param>
        /// <param name="y">Control absolute y coordinate.</param>
        /// <param name="lineEnd">Returns TRUE, if the specified position is past of a text line end.</param>
        /// <returns>Returns coordinates of a text within a lines displayed by the control.</returns>
        public virtual Point ScreenToText(int x, int y, ref bool lineEnd)
        {
            // Screen-to-text conversion has two steps. Pixels become display coordinates, then
            // display coordinates become text coordinates, which accounts for folding and wrapping
            // in the display lines.
            Point point = ScreenToDisplay(x, y);
            return displayLines.DisplayPointToPoint(point.X, point.Y, ref lineEnd);
        }

        /// <summary>
        /// Translates coordinates of a text within a lines displayed by the control into
        /// control absolute coordinates.
        /// </summary>
        /// <param name="position">Position of a text.</param>
        /// <returns>Returns control absolute coordinates.</returns>
        public virtual Point TextToScreen(Point position)
        {
            return TextToScreen(position.X, position.Y);
        }

        /// <summary>
        /// Translates coordinates of a text within a lines displayed by the control into
        /// control absolute coordinates.
        /// </summary>
        /// <param name="position">Position of a text.</param>
        /// <param name="lineEnd">The specified position is past of a text line end.</param>
        /// <returns>Returns control absolute coordinates.</returns>
        public virtual Point TextToScreen(Point position, bool lineEnd)
        {
            return TextToScreen(position.X, position.Y, lineEnd);
        }

        /// <summary>
        /// Translates control absolute coordinates to coordinates within lines.
        /// </summary>
        /// <param name="x">Control absolute x coordinate.</param>
        /// <param name="y">Control absolute y coordinate.</param>
        /// <returns>Returns coordinates of a text within a lines displayed by the control.</returns>
        public virtual Point ScreenToText(int x, int y)
        {
            bool lineEnd = false;
            return ScreenToText(x, y, ref lineEnd);
        }

        /// <summary>
        /// Translates coordinates of a text within a lines displayed by the control into
        /// control absolute coordinates.
        /// </summary>
        /// <param name="x">X coordinate of a text position.</param>
        /// <param name="y">Y coordinate of a text position.</param>
        /// <returns>Returns control absolute coordinates.</returns>
        public virtual Point TextToScreen(int x, int y)
        {
            // Uses the current LineEnd state of the display lines, so the same text point can map
            // differently depending on where the caret last sat.
            return TextToScreen(x, y, displayLines.LineEnd);
        }

        /// <summary>
        /// Translates control absolute coordinates to display coordinates.
        /// Display coordinates are coordinates where line number is a zero value based core
        /// index of a display line and x is a character count in a display line. Any intervals
        /// that should be replaced with spaces are calculated here where possible, depending
        /// on a custom display options.
        /// </summary>
        /// <param name="x">Control absolute x coordinate.</param>
        /// <param name="y">Control absolute y coordinate.</param>
        /// <returns>Returns display coordinates.</returns>
        public virtual Point ScreenToDisplay(int x, int y)
        {
            int line, index, column;

            // In page layout, hit-testing is relative to the page under the point, not to the
            // scrolled client area.
            if (pages.PageType == PageType.PageLayout)
            {
                IEditPage page = pages.GetPageAtPoint(x, y);

                Rectangle rect = page.ClientRect;

                // X is clamped to the page's right edge so points in the space between pages map
                // to the end of a line. Y is not clamped, which is why the line is bounded below.
                x = Math.Min(x, rect.Right);
                x -= rect.Left;
                y -= rect.Top;
                // The line is kept within the page. It is at least StartLine because the line
                // offset is floored at 0, and at most EndLine. For example, y=40, LineHeight=16,
                // StartLine=50 and EndLine=99 give line 52.
                line = Math.Min(Math.Max(GetLinesInHeight(y), 0) + page.StartLine, page.EndLine);
                // index stays in pixels here. MeasureLine converts it into a character column
                // further down.
                index = x - gutter.DisplayWidth;
            }
            else
            {
                Rectangle rect = ClientRect;

                // When scrolling by pixels, WindowOriginX and WindowOriginY are pixel offsets, so
                // they are added before dividing by line height.
                if (scrolling.ScrollByPixels)
                {
                    line = GetLinesInHeight(scrolling.WindowOriginY + y - rect.Top);
                    index = -rect.Left + scrolling.WindowOriginX + x - gutter.DisplayWidth;
                }
                else
                {
                    // Otherwise the window origin is counted in lines and characters. The line
                    // origin is added after dividing, and the X origin is scaled by FontWidth. For
                    // example, FontWidth=8, WindowOriginX=3, rect.Left=0, gutter=40 and x=100 give
                    // index 100+24-40=84 pixels.
                    line = scrolling.WindowOriginY + GetLinesInHeight(y - rect.Top);
                    index = -rect.Left + (painter.FontWidth * scrolling.WindowOriginX)
                        + x - gutter.DisplayWidth;
                }
            }

            column = 0;

            // Unless navigation beyond end of file is allowed, the line is clamped to the last
            // display line. The floor of 0 covers an empty display.
            if ((NavigateOptions & NavigateOptions.BeyondEof) == 0 && line > displayLines.DisplayCount - 1)
                line = Math.Max(displayLines.DisplayCount - 1, 0);

            // This converts the pixel offset into a character column along the display line,
            // taking tabs and variable-width text into account.
            syntaxPaint.MeasureLine(line, 0, -1, index, out column, false);

            // Points left of the text or above the first line are clamped to 0 rather than
            // returned as negative values.
            return new Point(Math.Max(column, 0), Math.Max(line, 0));
        }

        /// <summary>
        /// Translates control absolute x coordinate to display x coordinate (character count).
        /// </summary>
        /// <param name="x">Control absolute x coordinate.</param>
        /// <param name="line">Display line index.</param>
        /// <returns>Returns display x coordinates.</returns>
        public virtual int ScreenToDisplayX(int x, int line)
        {
            int index, column;

            if (pages.PageType == PageType.PageLayout)
            {
                // The page is looked up by line alone, because only the line is known here. X is
                // not clamped to the page as it is in ScreenToDisplay.
                Rectangle rect = pages.GetPageAt(0, line).ClientRect;
                x -= rect.Left;
                index = x - gutter.DisplayWidth;
            }
            else if (scrolling.ScrollByPixels)
                index = -ClientRect.Left + scrolling.WindowOriginX + x - gutter.DisplayWidth;
            else
                index = -ClientRect.Left + (painter.FontWidth * scrolling.WindowOriginX) +
                    x - gutter.DisplayWidth;

            column = 0;
            syntaxPaint.MeasureLine(line, 0, -1, index, out column, false);

            return Math.Max(column, 0);
        }

        /// <summary>
        /// Translates display coordinates to control absolute coordinates.
        /// </summary>
        /// <param name="x">X coordinate</param>
        /// <param name="y">Y coordinate</param>
        /// <returns>Returns control absolute coordinates.</returns>
        public virtual Point DisplayToScreen(int x, int y)
        {
            return DisplayToScreen(x, y, false);
        }

        /// <summary>
        /// Translates display coordinates to control absolute coordinates.
        /// </summary>
        /// <param name="x">X coordinate</param>
        /// <param name="y">Y coordinate</param>
        /// <param name="average">True - calculates absolute x coordinate AS IS accordingly to the line length. </param>
        /// <returns>Returns control absolute coordinates.</returns>
        public virtual Point DisplayToScreen(int x, int y, bool average)
        {
            // With average set, x is scaled by the fixed font width and the line's real content is
            // ignored. Otherwise the line is measured up to column x.
            int tx = average ? painter.FontWidth * x : syntaxPaint.MeasureLine(y, 0, x);

            int ty;

            if (pages.PageType == PageType.PageLayout)
            {
                IEditPage page = pages.GetPageAt(x, y);
                Rectangle rect = page.ClientRect;

                // Int32.MaxValue from measuring is passed through unchanged. No offset is added to
                // it, which also prevents it from overflowing.
                if (tx != Int32.MaxValue)
                    tx += rect.Left + gutter.DisplayWidth;

                // Y is measured from the page's first line, then shifted to the page's top. For
                // example, y=60, StartLine=50, LineHeight=16 and rect.Top=120 give ty=280.
                ty = (y - page.StartLine) * painter.LineHeight;

                ty += rect.Top;
            }
            else
            {
                Rectangle rect = ClientRect;

                if (scrolling.ScrollByPixels)
                {
                    // The pixel origin is subtracted after scaling. In line-origin mode the origin
                    // is subtracted in lines before scaling. For example, y=12, WindowOriginY=10,
                    // LineHeight=16 and rect.Top=2 give ty=34 in line mode.
                    ty = y * painter.LineHeight - scrolling.WindowOriginY + rect.Top;

                    if (tx != Int32.MaxValue)
                        tx = tx - scrolling.WindowOriginX + gutter.DisplayWidth + rect.Left;
                }
                else
                {
                    ty = (y - scrolling.WindowOriginY) * painter.LineHeight + rect.Top;

                    if (tx != Int32.MaxValue)
                        tx = tx - painter.FontWidth * scrolling.WindowOriginX + gutter.DisplayWidth + rect.Left;
                }
            }

            return new Point(tx, ty);
        }

        /// <summary>
        /// Positions caret to the specified absolute location and place caret in appropriate text position,
        /// where mouse pointer currently resides.
        /// </summary>
        public virtual void MoveCaretOnDrag()
        {
            Point screenPoint = PointToClient(Cursor.Position);
            // When the pointer is outside the text area, the selection scrolls instead. The caret
            // is not moved in that call.
            if (selection.ScrollIfNeeded(screenPoint))
                return;

            // Updates to the selection and display lines are suspended so the position change is
            // applied once. The finally block turns them back on in reverse order even if mapping
            // throws.
            selection.BeginUpdate();
            displayLines.DisableUpdate();
            try
            {
                bool lineEnd = false;
                Point point = ScreenToText(screenPoint.X, screenPoint.Y, ref lineEnd);
                // LineEnd must be set before Position so the caret lands on the correct side of a
                // wrapped line break.
                displayLines.LineEnd = lineEnd;
                Position = point;
            }
            finally
            {
                displayLines.EnableUpdate();
                selection.EndUpdate();
            }
        }

        /// <summary>
        /// Makes sure specified position is visible in text area making necessary scrolling.
        /// </summary>
        /// <param name="position">Position to check for visibilityl</param>
        public virtual void MakeVisible(Point position)
        {
            MakeVisible(position, false);
        }

        /// <summary>
        /// Makes sure specified position is visible in text area making necessary scrolling.
        /// </summary>
        /// <param name="position">Position to check for visibility</param>
        /// <param name="centerLine">True - makes sure that line specified by position visible in the between of the screen.</param>
        public virtual void MakeVisible(Point position, bool centerLine)
        {
            // Without a window handle there is no client area to scroll, so the call is ignored
            // entirely and outlining is left unchanged.
            if (!IsHandleCreated)
                return;

            // A collapsed section containing the position is expanded first. Otherwise the target
            // line would not exist among the display lines and scrolling could not reach it.
            Outlining.EnsureExpanded(position);
            ScrollTo(position, centerLine);
        }

        /// <summary>
        /// Updates display lines, margin, and caret mode.
        /// </summary>
        public void UpdateView()
        {
            // Display lines are refreshed before the rulers and caret mode, which depend on the
            // current layout. Invalidate comes last so the repaint sees all of it.
            displayLines.UpdateNeeded();
            pages.DisplayRulers();
            UpdateCaretMode();
            Invalidate();
        }

        /// <summary>
        /// Displays quick hint near scroll bar indicating relative position in text (line/page number etc).
        /// </summary>
        /// <param name="pos">Control absolute position at the ends of a scroll bar.</param>
        public virtual void ShowScrollHint(int pos)
        {
            // The lexer is cleared so the hint text is shown as plain text and not
            // syntax-highlighted.
            CodeCompletionHint.Lexer = null;
            if (Pages.PageType == PageType.PageLayout)
                CodeCompletionHint.Provider = GetQuickInfo(String.Format(StringConsts.PageNofMstr,
                    pages.GetPageIndexAtPoint(0, pos - scrolling.WindowOriginY) + 1, Pages.Count), true);
            else
                CodeCompletionHint.Provider = GetQuickInfo(String.Format(StringConsts.LineNofMstr,
                    displayLines.DisplayPointToPoint(0, pos).Y + 1, Lines.Count), true);
            // The (-1, -1) values tie the hint to no text range.
            CodeCompletionHint.StartPos = new Point(-1, -1);
            CodeCompletionHint.EndPos = new Point(-1, -1);
            Point point = PointToScreen(new Point(Bounds.Width, 0));

            // The hint is right-aligned to the control's right edge, one font height below the
            // mouse. It is never placed lower than the control's bottom edge.
            point.X = point.X - CodeCompletionHint.Size.Width;
            point.Y = Math.Min(Cursor.Position.Y + Painter.FontHeight,
                PointToScreen(new Point(Bounds.Width, Bounds.Height)).Y);
            CodeCompletionHint.PopupAt(point);
            // Repaints at once so the hint appears while the scroll thumb is still being dragged.
            Update();
        }

        /// <summary>
        /// Closes quick hint.
        /// </summary>
        public virtual void HideScrollHint()
        {
            // Checks the field rather than the CodeCompletionHint property, so hiding never
            // creates a hint that does not exist yet.
            if (codeCompletionHint != null && codeCompletionHint.Visible)
                codeCompletionHint.Close(false);
        }

        /// <summary>
        /// Returns count of characters fit in specified width.
        /// </summary>
        /// <param name="width">Width in pixels.</param>
        /// <returns>Returns count of characters fit in specified width.</returns>
        public virtual int GetCharsInWidth(int width)
        {
            int charWidth = painter.FontWidth;
            // A zero font width, for example before any font has been measured, returns 0 instead
            // of throwing a divide-by-zero error. Otherwise the result is whole characters rounded
            // down: 200 pixels at 8 per character gives 25.
            if (charWidth == 0)
                return 0;
            return width / charWidth;
        }

        /// <summary>
        /// Returns count of lines fit in specified height.
        /// </summary>
        /// <param name="height">Height in pixels.</param>
        /// <returns>Returns count of lines fit in specified height.</returns>
        public virtual int GetLinesInHeight(int height)
        {
            int lineHeight = painter.LineHeight;
            // A zero line height returns 0 lines instead of dividing by zero. Partial lines are
            // dropped: 100 pixels at 16 per line gives 6.
            if (lineHeight == 0)
                return 0;
            return height / lineHeight;
        }

        /// <summary>
        /// Gets hit test information on a point in a client coordinates.
        /// </summary>
        /// <param name="position">Position on which hit test should be performed.</param>
        /// <param name="hitTestInfo">Hit test information.</param>
        public virtual void GetHitTest(Point position, IHitTestInfo hitTestInfo)
        {
            GetHitTest(position.X, position.Y, hitTestInfo);
        }
    }
}
