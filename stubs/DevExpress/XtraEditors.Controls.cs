// Stand-in for the DevExpress WinForms suite (DevExpress.XtraEditors.Controls): editor buttons, list items,
// style enums and the editors' event arguments. Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Delete, Ellipsis, Combo, DropDown,
        SpinUp, SpinDown, SpinRight, SpinLeft, Search, Clear, Separator
    }

    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ProgressViewStyle { Solid, Broken }

    public class EditorButtonImageOptions
    {
        internal event EventHandler Changed;
        private Image image;
        public Image Image { get { return image; } set { image = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public ImageLocation Location { get; set; }
    }

    /// <summary>A button of a ButtonEdit; the editor shows it as a small WinForms button.</summary>
    public class EditorButton
    {
        private string caption = "";
        private bool enabled = true, visible = true;
        internal event EventHandler Changed;

        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; ImageOptions = new EditorButtonImageOptions(); ImageOptions.Changed += (s, e) => OnChanged(); Appearance = new AppearanceObject(); }
        /// <summary>
        /// isLeft, the appearance objects and toolTipAnchor are accepted but dropped, so a button
        /// built this way keeps its default appearance and sits with the other buttons. In
        /// DevExpress, isLeft places the button at the editor's left edge and the appearances are
        /// applied.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            EditorButtonImageOptions imageOptions, KeyShortcut shortcut, AppearanceObject appearance,
            AppearanceObject appearanceHovered, AppearanceObject appearancePressed, AppearanceObject appearanceDisabled,
            string toolTip, object tag, SuperToolTip superTip, ToolTipAnchor toolTipAnchor)
            : this(kind)
        {
            this.caption = caption ?? ""; Width = width; this.enabled = enabled; this.visible = visible;
            if (imageOptions != null) { ImageOptions = imageOptions; ImageOptions.Changed += (s, e) => OnChanged(); }
            Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }
        /// <summary>
        /// isLeft, appearance and enableImageTransparency are ignored in this stub, while
        /// DevExpress uses them to place and draw the button.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft,
            ImageLocation imageLocation, Image image, KeyShortcut shortcut, AppearanceObject appearance,
            string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind)
        {
            this.caption = caption ?? ""; Width = width; this.enabled = enabled; this.visible = visible;
            ImageOptions.Location = imageLocation; ImageOptions.Image = image;
            Shortcut = shortcut; ToolTip = toolTip; Tag = tag; SuperTip = superTip;
        }

        /// <summary>
        /// Kind is internal and fixed at construction in this stub, whereas in DevExpress it is a
        /// public property that can be read and changed after the button is created.
        /// </summary>
        internal ButtonPredefines Kind { get; }
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; OnChanged(); } }
        public bool Visible { get { return visible; } set { visible = value; OnChanged(); } }
        public int Width { get; set; } = -1;
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; }
        public EditorButtonImageOptions ImageOptions { get; private set; }
        public Image Image { get { return ImageOptions.Image; } set { ImageOptions.Image = value; } }
        public EditorButtonCollection Collection { get; internal set; }
        public int Index => Collection == null ? -1 : Collection.IndexOf(this);

        private void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); Collection?.OnChanged(); }

        /// <summary>The text shown on the WinForms button for this kind.</summary>
        internal string DisplayText
        {
            get
            {
                if (Kind == ButtonPredefines.Glyph) return caption.Length > 0 || Image == null ? caption : ToolTip ?? "";
                // DevExpress paints a skinned glyph for each predefined kind, but this stub puts a
                // fixed text character on a plain WinForms button. Kinds not listed fall back to
                // the caption.
                switch (Kind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "\u25BE";
                    case ButtonPredefines.Ellipsis: return "\u2026";
                    case ButtonPredefines.Close: case ButtonPredefines.Clear: case ButtonPredefines.Delete: return "\u00D7";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B4";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                    case ButtonPredefines.SpinDown: return "\u25BE";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Undo: return "\u21B6";
                    case ButtonPredefines.Redo: return "\u21B7";
                    default: return caption;
                }
            }
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;
        public EditorButton this[int index] => (EditorButton)List[index];
        public int Add(EditorButton button) => List.Add(button);
        public void AddRange(EditorButton[] buttons) { foreach (var b in buttons) List.Add(b); }
        public void Insert(int index, EditorButton button) => List.Insert(index, button);
        public void Remove(EditorButton button) => List.Remove(button);
        public int IndexOf(EditorButton button) => List.IndexOf(button);
        public bool Contains(EditorButton button) => List.Contains(button);
        internal void OnChanged() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnInsertComplete(int index, object value) { ((EditorButton)value).Collection = this; OnChanged(); }
        protected override void OnRemoveComplete(int index, object value) { ((EditorButton)value).Collection = null; OnChanged(); }
        protected override void OnClearComplete() => OnChanged();
    }

    public class ComboBoxItem
    {
        public ComboBoxItem() { }
        public ComboBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public override string ToString() => Value == null ? "" : Value.ToString();
    }

    public class ImageComboBoxItem : ComboBoxItem
    {
        public ImageComboBoxItem() { }
        public ImageComboBoxItem(object value) : base(value) { Description = value?.ToString() ?? ""; }
        public ImageComboBoxItem(string description) : base(description) { Description = description; }
        public ImageComboBoxItem(string description, object value) : base(value) { Description = description; }
        public ImageComboBoxItem(string description, int imageIndex) : base(description) { Description = description; ImageIndex = imageIndex; }
        public ImageComboBoxItem(object value, int imageIndex) : base(value) { Description = value?.ToString() ?? ""; ImageIndex = imageIndex; }
        public ImageComboBoxItem(string description, object value, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public string Description { get; set; } = "";
        public int ImageIndex { get; set; } = -1;
        public override string ToString() => Description ?? "";
    }

    public class RadioGroupItem
    {
        public RadioGroupItem() { }
        public RadioGroupItem(object value, string description) { Value = value; Description = description; }
        public RadioGroupItem(object value, string description, bool enabled) : this(value, description) { Enabled = enabled; }
        public object Value { get; set; }
        public string Description { get; set; } = "";
        public bool Enabled { get; set; } = true;
        public object Tag { get; set; }
        public override string ToString() => Description ?? "";
    }

    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public override string ToString() => Value?.ToString() ?? "";
    }

    public class ImageListBoxItem : ListBoxItem
    {
        public ImageListBoxItem() { }
        public ImageListBoxItem(object value) : base(value) { }
        public ImageListBoxItem(object value, int imageIndex) : base(value) { ImageIndex = imageIndex; }
        public ImageListBoxItem(object value, string description, int imageIndex) : base(value) { Description = description; ImageIndex = imageIndex; }
        public int ImageIndex { get; set; } = -1;
        public string Description { get; set; }
        public override string ToString() => Description ?? base.ToString();
    }

    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : base(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : base(value) { Description = description; CheckState = checkState; }
        public CheckedListBoxItem(object value, string description, CheckState checkState, bool enabled) : this(value, description, checkState) { Enabled = enabled; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() => Description ?? base.ToString();
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; Caption = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public LookUpColumnInfo(string fieldName, string caption, int width) : this(fieldName, caption) { Width = width; }
        public LookUpColumnInfo(string fieldName, int width, string caption) : this(fieldName, caption) { Width = width; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; } = true;
    }

    public class LookUpColumnInfoCollection : List<LookUpColumnInfo>
    {
        public void AddRange(LookUpColumnInfo[] columns) => base.AddRange(columns);
    }

    // ---- Event arguments ----

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }

    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }

    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
        public object EditValue { get; }
        public string DisplayText { get; set; }
    }

    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    public class QueryResultValueEventArgs : EventArgs
    {
        public QueryResultValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
    }

    public delegate void QueryResultValueEventHandler(object sender, QueryResultValueEventArgs e);

    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);
}
