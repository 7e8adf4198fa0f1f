// Stand-in for Veldevik.Editor.TextSource (the Veldevik editor's text store): the lines of a text with a line
// style each, the caret position, the modified flag and the lexer, shared by the edit controls that show it.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using Veldevik.Syntax.Lexer;

namespace Veldevik.Editor.TextSource
{
    public enum UpdateReason
    {
        Other,
        Insert,
        Delete,
        Navigate,
    }

    [Flags]
    public enum NotifyState
    {
        None = 0,
        Edit = 1,
        CountChanged = 2,
        PositionChanged = 4,
        ModifiedChanged = 8,
        LexerChanged = 16,
        LineStylesChanged = 32,
    }

    [Flags]
    public enum BracesOptions
    {
        None = 0,
        Highlight = 1,
        HighlightBounds = 2,
    }

    public delegate void NotifyEvent(object sender, EventArgs e);

    /// <summary>
    /// What changed in a text source, and the edit control that changed it (null when changed through code).
    /// </summary>
    public class NotifyEventArgs : EventArgs
    {
        public NotifyEventArgs(NotifyState state, object origin)
        {
            State = state;
            Origin = origin;
        }

        public NotifyState State { get; private set; }

        public object Origin { get; private set; }
    }

    public interface INotifier
    {
        void Notification(object sender, EventArgs e);
    }

    /// <summary>
    /// One line of text, with its per-character style data and the index of its line style (-1 = none).
    /// </summary>
    public class StringItem
    {
        public StringItem(string s)
        {
            String = s ?? string.Empty;
            TextData = new StringItemInfo[0];
            LineStyle = -1;
        }

        public string String { get; set; }

        public StringItemInfo[] TextData { get; set; }

        public int LineStyle { get; set; }
    }

    public interface ITextStrings : IEnumerable<string>
    {
        int Count { get; }

        string this[int index] { get; set; }

        /// <summary>
        /// All lines joined with CR LF.
        /// </summary>
        string Text { get; set; }

        int Add(string s);

        void Insert(int index, string s);

        void RemoveAt(int index);

        void Clear();

        void BeginUpdate();

        void EndUpdate();

        /// <summary>
        /// Marks lines first..last as changed.
        /// </summary>
        void Changed(int first, int last);
    }

    public interface ILineStyles
    {
        void SetLineStyle(int line, int style);

        int GetLineStyle(int line);

        void RemoveLineStyle(int line);

        void Clear();
    }

    public interface ITextSource
    {
        ITextStrings Lines { get; set; }

        ILineStyles LineStyles { get; }

        Point Position { get; set; }

        bool Modified { get; set; }

        ILexer Lexer { get; set; }

        string FileName { get; set; }

        ISyntaxEdit ActiveEdit { get; set; }

        IList<ISyntaxEdit> Edits { get; }

        NotifyState State { get; set; }

        void AddNotifier(INotifier notifier);

        void RemoveNotifier(INotifier notifier);

        void CancelParsing();

        void BeginUpdate(UpdateReason reason);

        void EndUpdate();

        /// <summary>
        /// Takes the lines typed in an edit control; the lines that stay the same at the start and at the end keep
        /// their line styles.
        /// </summary>
        void SetLinesFromEdit(ISyntaxEdit edit, IList<string> lines);

        void SetPositionFromEdit(ISyntaxEdit edit, Point position);
    }

    public class TextStrings : ITextStrings, ILineStyles
    {
        private readonly TextSource owner;
        internal readonly List<StringItem> Items = new List<StringItem>();
        private int updateCount;

        internal TextStrings(TextSource owner)
        {
            this.owner = owner;
        }

        public int Count
        {
            get { return Items.Count; }
        }

        public string this[int index]
        {
            get { return Items[index].String; }
            set
            {
                Items[index].String = value ?? string.Empty;
                Changed(index, index);
            }
        }

        public string Text
        {
            get { return string.Join("\r\n", Items.Select(i => i.String)); }
            set
            {
                // As with a text box, giving the same text again changes nothing.
                if (string.Equals(Text, value ?? string.Empty))
                    return;
                Items.Clear();
                if (!string.IsNullOrEmpty(value))
                    foreach (string s in value.Replace("\r\n", "\n").Replace('\r', '\n').Split('\n'))
                        Items.Add(new StringItem(s));
                owner.State |= NotifyState.CountChanged;
                owner.ResetPosition();
                Changed(0, int.MaxValue);
            }
        }

        public int Add(string s)
        {
            Items.Add(new StringItem(s));
            owner.State |= NotifyState.CountChanged;
            Changed(Items.Count - 1, Items.Count - 1);
            return Items.Count - 1;
        }

        public void Insert(int index, string s)
        {
            Items.Insert(index, new StringItem(s));
            owner.State |= NotifyState.CountChanged;
            Changed(index, int.MaxValue);
        }

        public void RemoveAt(int index)
        {
            Items.RemoveAt(index);
            owner.State |= NotifyState.CountChanged;
            Changed(index, int.MaxValue);
        }

        public void Clear()
        {
            Items.Clear();
            owner.State |= NotifyState.CountChanged;
            owner.ResetPosition();
            Changed(0, int.MaxValue);
        }

        public void BeginUpdate()
        {
            updateCount++;
            owner.BeginUpdate(UpdateReason.Other);
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            owner.EndUpdate();
        }

        public void Changed(int first, int last)
        {
            owner.State |= NotifyState.Edit;
            owner.NotifyIfIdle(null);
        }

        void ILineStyles.SetLineStyle(int line, int style)
        {
            Items[line].LineStyle = style;
            owner.State |= NotifyState.LineStylesChanged;
            owner.NotifyIfIdle(null);
        }

        int ILineStyles.GetLineStyle(int line)
        {
            return line >= 0 && line < Items.Count ? Items[line].LineStyle : -1;
        }

        void ILineStyles.RemoveLineStyle(int line)
        {
            if (line >= 0 && line < Items.Count && Items[line].LineStyle >= 0)
            {
                Items[line].LineStyle = -1;
                owner.State |= NotifyState.LineStylesChanged;
                owner.NotifyIfIdle(null);
            }
        }

        void ILineStyles.Clear()
        {
            foreach (StringItem item in Items)
                item.LineStyle = -1;
            owner.State |= NotifyState.LineStylesChanged;
            owner.NotifyIfIdle(null);
        }

        public IEnumerator<string> GetEnumerator()
        {
            return Items.Select(i => i.String).ToList().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [DesignerCategory("Code")]
    public class TextSource : Component, ITextSource
    {
        private readonly TextStrings lines;
        private readonly List<INotifier> notifiers = new List<INotifier>();
        private readonly List<ISyntaxEdit> edits = new List<ISyntaxEdit>();
        private Point position;
        private bool modified;
        private ILexer lexer;
        private int updateCount;
        private object origin;

        public TextSource()
        {
            lines = new TextStrings(this);
        }

        public ITextStrings Lines
        {
            get { return lines; }
            set
            {
                if (!ReferenceEquals(value, lines))
                    lines.Text = value == null ? string.Empty : value.Text;
            }
        }

        public ILineStyles LineStyles
        {
            get { return lines; }
        }

        public Point Position
        {
            get { return position; }
            set
            {
                Point p = ClampPosition(value);
                if (p != position)
                {
                    position = p;
                    State |= NotifyState.PositionChanged;
                }
                NotifyIfIdle(null);
            }
        }

        public bool Modified
        {
            get { return modified; }
            set
            {
                if (modified != value)
                {
                    modified = value;
                    State |= NotifyState.ModifiedChanged;
                    NotifyIfIdle(null);
                }
            }
        }

        public ILexer Lexer
        {
            get { return lexer; }
            set
            {
                if (!ReferenceEquals(lexer, value))
                {
                    lexer = value;
                    State |= NotifyState.LexerChanged;
                    NotifyIfIdle(null);
                }
            }
        }

        public string FileName { get; set; }

        public ISyntaxEdit ActiveEdit { get; set; }

        public IList<ISyntaxEdit> Edits
        {
            get { return edits; }
        }

        public NotifyState State { get; set; }

        public void AddNotifier(INotifier notifier)
        {
            if (!notifiers.Contains(notifier))
                notifiers.Add(notifier);
        }

        public void RemoveNotifier(INotifier notifier)
        {
            notifiers.Remove(notifier);
        }

        /// <summary>
        /// Nothing is parsed in the background here, so there is nothing to stop.
        /// </summary>
        public void CancelParsing()
        {
        }

        public void BeginUpdate(UpdateReason reason)
        {
            updateCount++;
        }

        public void EndUpdate()
        {
            if (updateCount > 0)
                updateCount--;
            NotifyIfIdle(null);
        }

        public void SetLinesFromEdit(ISyntaxEdit edit, IList<string> newLines)
        {
            List<StringItem> items = lines.Items;
            // The RichTextBox also reports changes of formatting only: the text itself is the same.
            if (items.Count == newLines.Count && items.Select(i => i.String).SequenceEqual(newLines))
                return;

            int prefix = 0;
            while (prefix < items.Count && prefix < newLines.Count && items[prefix].String == newLines[prefix])
                prefix++;
            int suffix = 0;
            while (suffix < items.Count - prefix && suffix < newLines.Count - prefix &&
                items[items.Count - 1 - suffix].String == newLines[newLines.Count - 1 - suffix])
                suffix++;
            // An edit inside one line keeps that line's style too.
            bool sameCount = items.Count == newLines.Count;
            List<StringItem> result = new List<StringItem>(newLines.Count);
            for (int i = 0; i < newLines.Count; i++)
            {
                if (i < prefix)
                    result.Add(items[i]);
                else if (i >= newLines.Count - suffix)
                    result.Add(items[items.Count - (newLines.Count - i)]);
                else
                {
                    StringItem item = new StringItem(newLines[i]);
                    if (sameCount)
                        item.LineStyle = items[i].LineStyle;
                    result.Add(item);
                }
            }
            if (items.Count != newLines.Count)
                State |= NotifyState.CountChanged;
            items.Clear();
            items.AddRange(result);
            State |= NotifyState.Edit;
            if (!modified)
            {
                modified = true;
                State |= NotifyState.ModifiedChanged;
            }
            NotifyIfIdle(edit);
        }

        public void SetPositionFromEdit(ISyntaxEdit edit, Point value)
        {
            Point p = ClampPosition(value);
            if (p != position)
            {
                position = p;
                State |= NotifyState.PositionChanged;
                NotifyIfIdle(edit);
            }
        }

        /// <summary>
        /// A new text starts with the caret at its beginning.
        /// </summary>
        internal void ResetPosition()
        {
            if (position != Point.Empty)
            {
                position = Point.Empty;
                State |= NotifyState.PositionChanged;
            }
        }

        internal void NotifyIfIdle(object changedBy)
        {
            if (changedBy != null)
                origin = changedBy;
            if (updateCount > 0 || State == NotifyState.None)
                return;

            NotifyEventArgs e = new NotifyEventArgs(State, origin);
            State = NotifyState.None;
            origin = null;
            foreach (INotifier notifier in notifiers.ToArray())
                notifier.Notification(this, e);
        }

        private Point ClampPosition(Point p)
        {
            int y = Math.Max(0, Math.Min(p.Y, Math.Max(0, lines.Count - 1)));
            int x = Math.Max(0, p.X);
            if (y < lines.Count)
                x = Math.Min(x, lines[y].Length);
            else
                x = 0;
            return new Point(x, y);
        }
    }
}
