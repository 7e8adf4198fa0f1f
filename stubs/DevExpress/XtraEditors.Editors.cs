// Stand-in for the DevExpress WinForms suite (DevExpress.XtraEditors, the value editors): each editor is a control
// holding one WinForms control that does the work (TextBox, ComboBox, CheckBox, NumericUpDown, DateTimePicker,
// TrackBar, ProgressBar...). The editor keeps EditValue in step with it, raises EditValueChanged and the other
// events, and applies its Properties (the Repository settings). Only what the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Each editor wraps one standard WinForms control and keeps EditValue in step with it both
    /// ways. Setting EditValue stores it and calls ShowEditValue under the updating flag.
    /// Inner-control events go through SetValueFromInner, which skips changes made under that flag,
    /// so a value pushed into the control is not read back as input. Both paths end in
    /// OnEditValueChanged. The base constructor runs CreateRepositoryItem, CreateInnerControl and
    /// ApplyProperties before any subclass constructor body, so subclasses set their starting
    /// EditValue afterwards. Later Properties changes are reapplied through OnPropertiesChanged, or
    /// once at the last EndInit while BeginInit blocks are open.
    /// </summary>
    public abstract class BaseEdit : Control, ISupportInitialize
    {
        private readonly RepositoryItem properties;
        private object editValue;
        private bool updating;
        private int initCount;
        protected readonly Control inner;

        protected BaseEdit() : this(null) { }

        /// <summary>An editor over given settings (a bar item's or grid column's repository item).</summary>
        protected BaseEdit(RepositoryItem item)
        {
            properties = item ?? CreateRepositoryItem();
            properties.OwnerEdit = this;
            inner = CreateInnerControl();
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            Forward(inner);
            Size = DefaultSize;
            RunUpdating(ApplyProperties);
        }

        protected abstract RepositoryItem CreateRepositoryItem();
        protected abstract Control CreateInnerControl();
        protected override Size DefaultSize => new Size(100, 20);

        public RepositoryItem Properties => properties;
        public object MenuManager { get; set; }
        /// <summary>
        /// BorderStyle is only stored in this stub and never reaches the inner control, unlike
        /// DevExpress, where it sets how the editor's border is drawn.
        /// </summary>
        public BorderStyles BorderStyle { get; set; }
        /// <summary>
        /// ErrorText and ErrorIconAlignment are only stored in this stub and nothing is shown. In
        /// DevExpress, a non-empty ErrorText shows an error icon in the editor at this alignment,
        /// with the text as its hint.
        /// </summary>
        public ErrorIconAlignment ErrorIconAlignment { get; set; } = ErrorIconAlignment.MiddleRight;
        public string ErrorText { get; set; } = "";
        public bool ReadOnly { get { return properties.ReadOnly; } set { properties.ReadOnly = value; } }
        public string ToolTip { get { return ToolTipHelper.GetToolTip(this); } set { ToolTipHelper.SetToolTip(this, value); ToolTipHelper.SetToolTip(inner, value); } }
        public SuperToolTip SuperTip { get { return ToolTipHelper.GetSuperTip(this); } set { ToolTipHelper.SetSuperTip(this, value); ToolTipHelper.SetSuperTip(inner, value); } }
        public ToolTipController ToolTipController { get { return ToolTipHelper.GetController(this); } set { ToolTipHelper.SetController(this, value); } }

        public event EventHandler EditValueChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                updating = true;
                try { ShowEditValue(); } finally { updating = false; }
                OnEditValueChanged();
            }
        }

        /// <summary>Shows EditValue in the inner control.</summary>
        protected virtual void ShowEditValue() { }

        /// <summary>Takes a value the user entered in the inner control.</summary>
        protected void SetValueFromInner(object value)
        {
            if (updating || Equals(editValue, value)) return;
            editValue = value;
            OnEditValueChanged();
        }

        protected bool Updating => updating;
        protected void RunUpdating(Action action) { bool old = updating; updating = true; try { action(); } finally { updating = old; } }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
            properties.RaiseEditValueChanged(this);
        }

        /// <summary>The text shown for a value, after the CustomDisplayText handlers.</summary>
        protected string GetDisplayText(object value)
        {
            string text = properties.GetDisplayText(value);
            if (CustomDisplayText != null)
            {
                var e = new CustomDisplayTextEventArgs(value, text);
                CustomDisplayText(this, e);
                properties.RaiseCustomDisplayText(this, e);
                text = e.DisplayText;
            }
            return text;
        }

        internal void OnPropertiesChanged() { if (initCount == 0) RunUpdating(ApplyProperties); }

        /// <summary>Puts the Properties settings on the inner control.</summary>
        protected virtual void ApplyProperties()
        {
            properties.Appearance.ApplyTo(inner);
        }

        public bool DoValidate()
        {
            var e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel) OnValidated(EventArgs.Empty);
            return !e.Cancel;
        }

        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnPropertiesChanged(); }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); if (inner.CanFocus) inner.Focus(); }
        public override Color BackColor { get { return base.BackColor; } set { base.BackColor = value; inner.BackColor = value; } }
        public override void ResetBackColor() { base.ResetBackColor(); inner.ResetBackColor(); }

        /// <summary>Raises the editor's own keyboard and mouse events for what happens on an inner control.</summary>
        protected void Forward(Control c)
        {
            c.KeyDown += (s, e) => OnKeyDown(e);
            c.KeyUp += (s, e) => OnKeyUp(e);
            c.KeyPress += (s, e) => OnKeyPress(e);
            c.MouseDown += (s, e) => OnMouseDown(e);
            c.MouseUp += (s, e) => OnMouseUp(e);
            c.MouseMove += (s, e) => OnMouseMove(e);
            c.Click += (s, e) => OnClick(e);
            c.DoubleClick += (s, e) => OnDoubleClick(e);
        }
    }

    // ---- Text editors ----

    public class TextEdit : BaseEdit
    {
        protected Control textControl;

        public TextEdit() { }
        internal TextEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTextEdit();
        public new RepositoryItemTextEdit Properties => (RepositoryItemTextEdit)base.Properties;

        protected override Control CreateInnerControl()
        {
            var tb = new TextBox();
            HookText(tb);
            return tb;
        }

        /// <summary>Makes a control the one that holds the editor's text.</summary>
        protected void HookText(Control c)
        {
            textControl = c;
            c.TextChanged += (s, e) => { OnInnerTextChanged(); OnTextChanged(e); };
        }

        protected virtual void OnInnerTextChanged() { SetValueFromInner(textControl.Text); }

        public override string Text
        {
            get { return textControl?.Text ?? ""; }
            set { if (textControl != null) textControl.Text = value ?? ""; }
        }

        protected override void ShowEditValue()
        {
            if (textControl != null) textControl.Text = EditValue == null || EditValue == DBNull.Value ? "" : GetDisplayText(EditValue);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (textControl is TextBox tb)
            {
                var p = Properties;
                tb.ReadOnly = p.ReadOnly;
                // A MaxLength of 0 becomes the TextBox default of 32767 characters, so text is
                // capped in this stub. In DevExpress, a MaxLength of 0 means the length is not
                // limited.
                tb.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
                tb.PasswordChar = p.PasswordChar;
                tb.CharacterCasing = p.CharacterCasing;
                p.Appearance.ApplyTo(tb);
            }
        }

        public void SelectAll()
        {
            if (textControl is TextBoxBase tb) tb.SelectAll();
            else if (textControl is ComboBox cb) cb.SelectAll();
        }

        public int SelectionStart
        {
            get { return (textControl as TextBoxBase)?.SelectionStart ?? (textControl as ComboBox)?.SelectionStart ?? 0; }
            set { if (textControl is TextBoxBase tb) tb.SelectionStart = value; else if (textControl is ComboBox cb) cb.SelectionStart = value; }
        }

        public int SelectionLength
        {
            get { return (textControl as TextBoxBase)?.SelectionLength ?? (textControl as ComboBox)?.SelectionLength ?? 0; }
            set { if (textControl is TextBoxBase tb) tb.SelectionLength = value; else if (textControl is ComboBox cb) cb.SelectionLength = value; }
        }

        public string SelectedText
        {
            get { return (textControl as TextBoxBase)?.SelectedText ?? (textControl as ComboBox)?.SelectedText ?? ""; }
            set { if (textControl is TextBoxBase tb) tb.SelectedText = value; else if (textControl is ComboBox cb) cb.SelectedText = value; }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMemoEdit();
        public new RepositoryItemMemoEdit Properties => (RepositoryItemMemoEdit)base.Properties;
        protected override Size DefaultSize => new Size(100, 96);
        public bool UseOptimizedRendering { get; set; }

        protected override Control CreateInnerControl()
        {
            var tb = new TextBox { Multiline = true, AcceptsReturn = true, ScrollBars = ScrollBars.Vertical, WordWrap = true };
            HookText(tb);
            return tb;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (textControl is TextBox tb && Properties is RepositoryItemMemoEdit p)
            {
                tb.ScrollBars = p.ScrollBars;
                tb.WordWrap = p.WordWrap;
            }
        }

        public string[] Lines { get { return ((TextBox)textControl).Lines; } set { ((TextBox)textControl).Lines = value; } }
    }

    /// <summary>A text box with editor buttons on its right; each button raises ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private FlowLayoutPanel buttonPanel;
        private Control textHost;

        public ButtonEdit() { }
        internal ButtonEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemButtonEdit();
        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;

        protected override Control CreateInnerControl()
        {
            textHost = CreateTextControl();
            var panel = new Panel();
            buttonPanel = new FlowLayoutPanel { Dock = DockStyle.Right, AutoSize = true, AutoSizeMode = AutoSizeMode.GrowAndShrink, WrapContents = false, Padding = Padding.Empty, Margin = Padding.Empty };
            textHost.Dock = DockStyle.Fill;
            panel.Controls.Add(textHost);
            panel.Controls.Add(buttonPanel);
            return panel;
        }

        /// <summary>The control that holds the text (a TextBox; popup editors may use another).</summary>
        protected virtual Control CreateTextControl()
        {
            var tb = new TextBox();
            HookText(tb);
            Forward(tb);
            return tb;
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = Properties;
            if (p == null) return;
            if (textControl is TextBox tb)
            {
                tb.Visible = p.TextEditStyle != TextEditStyles.HideTextEditor;
                tb.ReadOnly = p.ReadOnly || p.TextEditStyle != TextEditStyles.Standard;
                if (tb.ReadOnly) tb.BackColor = SystemColors.Window;
            }
            RebuildButtons();
        }

        private void RebuildButtons()
        {
            if (buttonPanel == null) return;
            buttonPanel.SuspendLayout();
            buttonPanel.Controls.Clear();
            bool fill = Properties.TextEditStyle == TextEditStyles.HideTextEditor;
            foreach (EditorButton eb in Properties.Buttons)
            {
                if (!eb.Visible) continue;
                var b = new Button
                {
                    Text = eb.DisplayText, Image = eb.Image, Enabled = eb.Enabled, Tag = eb, Margin = Padding.Empty,
                    Height = Math.Max(18, Height - 2), FlatStyle = FlatStyle.Standard, TabStop = false, Padding = Padding.Empty,
                    Width = eb.Width > 0 ? eb.Width : (eb.DisplayText.Length <= 1 ? 20 : TextRenderer.MeasureText(eb.DisplayText, Font).Width + 10)
                };
                if (fill) b.Width = Math.Max(b.Width, Width - 2);
                if (!string.IsNullOrEmpty(eb.ToolTip)) ToolTipHelper.SetToolTip(b, eb.ToolTip);
                b.MouseDown += (s, e) => { if (e.Button == MouseButtons.Left) OnButtonPressed(eb); };
                b.Click += (s, e) => PerformClick(eb);
                // Mono's Button draws no text whose line is taller than the button less 8 px: draw it here then.
                b.Paint += (s, e) => { if (b.Height - 8 < b.Font.Height) TextRenderer.DrawText(e.Graphics, b.Text, b.Font, b.ClientRectangle, b.Enabled ? b.ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine); };
                buttonPanel.Controls.Add(b);
            }
            buttonPanel.ResumeLayout();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            if (buttonPanel != null) foreach (Control b in buttonPanel.Controls) b.Height = Math.Max(18, Height - 2);
        }

        protected virtual void OnButtonPressed(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(this, args);
            Properties.RaiseButtonPressed(this, args);
        }

        /// <summary>Clicks an editor button as the user would.</summary>
        internal virtual void PerformClick(EditorButton button)
        {
            var args = new ButtonPressedEventArgs(button);
            ButtonClick?.Invoke(this, args);
            Properties.RaiseButtonClick(this, args);
        }
    }

    // ---- Popup editors ----

    /// <summary>A button editor whose drop-down (Combo) button opens a popup under it.</summary>
    public abstract class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown dropDown;
        private bool accepted;

        protected PopupBaseEdit() { }
        internal PopupBaseEdit(RepositoryItem item) : base(item) { }
        public new RepositoryItemPopupBase Properties => (RepositoryItemPopupBase)base.Properties;
        public event CloseUpEventHandler CloseUp;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event EventHandler Closed;
        private bool IsPopupOpen => dropDown != null && dropDown.Visible;

        /// <summary>The control shown in the popup.</summary>
        protected abstract Control GetPopupControl();
        /// <summary>The value the popup holds when it closes.</summary>
        protected virtual object GetPopupValue() => EditValue;
        protected virtual void OnPopupShowing() { }

        internal override void PerformClick(EditorButton button)
        {
            base.PerformClick(button);
            if (button.Kind == ButtonPredefines.Combo || button.Kind == ButtonPredefines.DropDown) ShowPopup();
        }

        public virtual void ShowPopup()
        {
            if (IsPopupOpen || (Properties.ReadOnly && Properties.AllowDropDownWhenReadOnly != DefaultBoolean.True)) return;
            var q = new CancelEventArgs();
            QueryPopUp?.Invoke(this, q);
            Properties.RaiseQueryPopUp(this, q);
            if (q.Cancel) return;
            var content = GetPopupControl();
            if (content == null) return;
            OnPopupShowing();
            content.Visible = true;
            content.Location = Point.Empty;
            var host = new ToolStripControlHost(content) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty, Size = content.Size };
            dropDown = new ToolStripDropDown { Padding = Padding.Empty, AutoSize = true };
            dropDown.Items.Add(host);
            accepted = true;
            dropDown.Closed += (s, e) => OnDropDownClosed(e.CloseReason);
            Popup?.Invoke(this, EventArgs.Empty);
            Properties.RaisePopup(this);
            dropDown.Show(this, new Point(0, Height));
        }

        /// <summary>Closes the popup and takes its value.</summary>
        public void ClosePopup() { accepted = true; dropDown?.Close(ToolStripDropDownCloseReason.CloseCalled); }

        private void OnDropDownClosed(ToolStripDropDownCloseReason reason)
        {
            var dd = dropDown;
            dropDown = null;
            if (dd != null && dd.Items.Count > 0 && dd.Items[0] is ToolStripControlHost host)
            {
                var content = host.Control;
                dd.Items.Clear();
                content.Visible = false;
            }
            // Not disposed: Mono's message loop may still reach a drop-down closed from inside its own events.
            if (reason == ToolStripDropDownCloseReason.Keyboard) accepted = false;
            var e = new CloseUpEventArgs(GetPopupValue(), accepted);
            CloseUp?.Invoke(this, e);
            Properties.RaiseCloseUp(this, e);
            if (e.AcceptValue) EditValue = e.Value;
            Closed?.Invoke(this, EventArgs.Empty);
            Properties.RaiseClosed(this);
            ShowEditValue();
        }
    }

    /// <summary>Shows its PopupControl as a drop-down; the value comes from QueryResultValue, the text from QueryDisplayText.</summary>
    public class PopupContainerEdit : PopupBaseEdit
    {
        public PopupContainerEdit() { }
        internal PopupContainerEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemPopupContainerEdit();
        public new RepositoryItemPopupContainerEdit Properties => (RepositoryItemPopupContainerEdit)base.Properties;

        protected override Control GetPopupControl()
        {
            var pc = Properties.PopupControl;
            if (pc != null) { pc.OwnerEdit = this; pc.Parent?.Controls.Remove(pc); }
            return pc;
        }

        protected override object GetPopupValue()
        {
            var e = new QueryResultValueEventArgs(EditValue);
            Properties.RaiseQueryResultValue(this, e);
            return e.Value;
        }

        protected override void ShowEditValue()
        {
            if (textControl == null) return;
            var e = new QueryDisplayTextEventArgs(EditValue, EditValue == null ? Properties.NullText : GetDisplayText(EditValue));
            Properties.RaiseQueryDisplayText(this, e);
            textControl.Text = e.DisplayText ?? "";
        }

        protected override void OnInnerTextChanged() { if (textControl is TextBox tb && !tb.ReadOnly) base.OnInnerTextChanged(); }

        /// <summary>The display text is asked for again each time the bar that holds the editor paints.</summary>
        internal void QueryDisplayText() { if (textControl != null && !textControl.Focused) RunUpdating(ShowEditValue); }
    }

    /// <summary>A drop-down of check boxes; the value is the checked items' values joined by the separator.</summary>
    public class CheckedComboBoxEdit : PopupBaseEdit
    {
        private CheckedListBox list;

        public CheckedComboBoxEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckedComboBoxEdit();
        public new RepositoryItemCheckedComboBoxEdit Properties => (RepositoryItemCheckedComboBoxEdit)base.Properties;

        protected override Control GetPopupControl()
        {
            if (list == null) list = new CheckedListBox { CheckOnClick = true, IntegralHeight = false, BorderStyle = System.Windows.Forms.BorderStyle.None };
            list.Items.Clear();
            foreach (CheckedListBoxItem item in Properties.Items) list.Items.Add(item, item.CheckState);
            list.Size = new Size(Math.Max(Width, 120), Math.Min(300, Math.Max(1, Properties.Items.Count) * list.ItemHeight + 4));
            return list;
        }

        protected override object GetPopupValue()
        {
            if (list == null) return EditValue;
            for (int i = 0; i < list.Items.Count; i++) ((CheckedListBoxItem)list.Items[i]).CheckState = list.GetItemCheckState(i);
            return CheckedText();
        }

        private string CheckedText() => string.Join(Properties.SeparatorChar + " ",
            Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => Convert.ToString(i.Value)));

        protected override void ShowEditValue()
        {
            var values = Convert.ToString(EditValue ?? "").Split(Properties.SeparatorChar).Select(v => v.Trim()).Where(v => v.Length > 0).ToList();
            foreach (CheckedListBoxItem item in Properties.Items)
                item.CheckState = values.Contains(Convert.ToString(item.Value)) ? CheckState.Checked : CheckState.Unchecked;
            if (textControl != null)
                textControl.Text = string.Join(Properties.SeparatorChar + " ", Properties.Items.Cast<CheckedListBoxItem>().Where(i => i.CheckState == CheckState.Checked).Select(i => i.ToString()));
        }

        protected override void OnInnerTextChanged() { }
    }

    // ---- Combo boxes ----

    /// <summary>A combo box over Properties.Items; EditValue is the chosen item (or the typed text).</summary>
    public class ComboBoxEdit : ButtonEdit
    {
        protected ComboBox combo;

        public ComboBoxEdit() { }
        internal ComboBoxEdit(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemComboBox();
        public new RepositoryItemComboBox Properties => (RepositoryItemComboBox)base.Properties;

        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;

        protected override Control CreateInnerControl()
        {
            combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDown, IntegralHeight = false, MaxDropDownItems = 12 };
            HookText(combo);
            combo.SelectedIndexChanged += (s, e) =>
            {
                if (Updating) return;
                SetValueFromInner(ItemToValue(combo.SelectedItem));
                RaiseSelectionChanged();
            };
            combo.DrawMode = DrawMode.Normal;
            return combo;
        }

        private void RaiseSelectionChanged()
        {
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
            SelectedValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The value an item stands for (the item itself here; its Value in an image combo box).</summary>
        protected virtual object ItemToValue(object item) => item;
        protected virtual int IndexOfValue(object value) => value == null ? -1 : Properties.Items.IndexOf(value);

        protected override void OnInnerTextChanged()
        {
            if (Updating || combo.DropDownStyle == ComboBoxStyle.DropDownList) return;
            if (combo.SelectedIndex < 0 || combo.Text != combo.GetItemText(combo.SelectedItem)) SetValueFromInner(combo.Text);
        }

        protected override void ApplyProperties()
        {
            if (combo == null) return;
            var p = Properties;
            p.Appearance.ApplyTo(combo);
            combo.DropDownStyle = p.TextEditStyle == TextEditStyles.Standard && !p.ReadOnly ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            combo.Enabled = !p.ReadOnly;
            combo.AutoCompleteMode = p.AutoComplete && combo.DropDownStyle == ComboBoxStyle.DropDown ? AutoCompleteMode.Append : AutoCompleteMode.None;
            combo.AutoCompleteSource = combo.AutoCompleteMode == AutoCompleteMode.None ? AutoCompleteSource.None : AutoCompleteSource.ListItems;
            var items = p.Items.Cast<object>().ToList();
            if (p.Sorted) items = items.OrderBy(i => Convert.ToString(i), StringComparer.CurrentCultureIgnoreCase).ToList();
            RunUpdating(() =>
            {
                if (!items.SequenceEqual(combo.Items.Cast<object>()))
                {
                    combo.BeginUpdate();
                    combo.Items.Clear();
                    combo.Items.AddRange(items.ToArray());
                    combo.EndUpdate();
                }
                ShowEditValue();
            });
        }

        protected override void ShowEditValue()
        {
            if (combo == null) return;
            int index = IndexOfValue(EditValue);
            object item = index >= 0 ? Properties.Items[index] : null;
            int shown = item == null ? -1 : combo.Items.IndexOf(item);
            if (combo.SelectedIndex != shown) combo.SelectedIndex = shown;
            if (shown < 0 && combo.DropDownStyle == ComboBoxStyle.DropDown)
                combo.Text = EditValue == null || EditValue == DBNull.Value ? "" : GetDisplayText(EditValue);
        }

        /// <summary>The position of the chosen item in Properties.Items, or -1.</summary>
        public int SelectedIndex
        {
            get { return IndexOfValue(EditValue); }
            set
            {
                // An index outside the items clears the selection.
                EditValue = value < 0 || value >= Properties.Items.Count ? null : ItemToValue(Properties.Items[value]);
            }
        }

        public object SelectedItem
        {
            get { int i = SelectedIndex; return i < 0 ? null : Properties.Items[i]; }
            set { SelectedIndex = value == null ? -1 : Properties.Items.IndexOf(value); }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                int old = SelectedIndex;
                base.EditValue = value;
                if (old != SelectedIndex && !Updating) RaiseSelectionChanged();
            }
        }

        public void ShowPopup() { combo.DroppedDown = true; }
        public void ClosePopup() { combo.DroppedDown = false; }
    }

    /// <summary>A combo box of ImageComboBoxItems: it shows their Description, and EditValue is the chosen item's Value.</summary>
    public class ImageComboBoxEdit : ComboBoxEdit
    {
        public ImageComboBoxEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemImageComboBox { TextEditStyle = TextEditStyles.DisableTextEditor };
        public new RepositoryItemImageComboBox Properties => (RepositoryItemImageComboBox)base.Properties;

        protected override object ItemToValue(object item) => (item as ImageComboBoxItem)?.Value ?? item;
        protected override int IndexOfValue(object value)
        {
            var item = Properties.Items.GetItem(value);
            return item == null ? -1 : Properties.Items.IndexOf(item);
        }

        public new ImageComboBoxItem SelectedItem
        {
            get { return base.SelectedItem as ImageComboBoxItem; }
            set { base.SelectedItem = value; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (combo != null) combo.DropDownStyle = ComboBoxStyle.DropDownList;
        }
    }

    /// <summary>A combo box of the installed font families; EditValue is the family name.</summary>
    public class FontEdit : ComboBoxEdit
    {
        public FontEdit() : this(null) { }
        internal FontEdit(RepositoryItem item) : base(item)
        {
            Properties.BeginUpdate();
            foreach (var f in FontFamily.Families) Properties.Items.Add(f.Name);
            Properties.EndUpdate();
        }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemFontEdit();
        public new RepositoryItemFontEdit Properties => (RepositoryItemFontEdit)base.Properties;
        protected override int IndexOfValue(object value)
        {
            string name = Convert.ToString(value);
            for (int i = 0; i < Properties.Items.Count; i++)
                if (string.Equals(Convert.ToString(Properties.Items[i]), name, StringComparison.OrdinalIgnoreCase)) return i;
            return -1;
        }
    }

    // ---- Check box, radio group ----

    public class CheckEdit : BaseEdit
    {
        private CheckBox box;

        public CheckEdit() { base.EditValue = false; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemCheckEdit();
        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;
        public event EventHandler CheckedChanged;

        protected override Control CreateInnerControl()
        {
            box = new CheckBox { AutoSize = false, TextAlign = ContentAlignment.MiddleLeft };
            box.CheckedChanged += (s, e) => { if (!Updating) SetValueFromInner(box.Checked); };
            return box;
        }

        public bool Checked { get { return box.Checked; } set { EditValue = value; } }

        public override string Text { get { return Properties.Caption; } set { Properties.Caption = value; } }

        protected override void ShowEditValue()
        {
            box.Checked = EditValue is bool b && b;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            box.Text = Properties.Caption;
            box.AutoCheck = !Properties.ReadOnly;
            box.TextAlign = Properties.Appearance.TextOptions.VAlignment == VertAlignment.Top ? ContentAlignment.TopLeft : ContentAlignment.MiddleLeft;
            box.CheckAlign = box.TextAlign;
        }
    }

    /// <summary>Radio buttons for Properties.Items; EditValue is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private Panel panel;
        private readonly List<RadioButton> buttons = new List<RadioButton>();

        public RadioGroup() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRadioGroup();
        public new RepositoryItemRadioGroup Properties => (RepositoryItemRadioGroup)base.Properties;
        public event EventHandler SelectedIndexChanged;
        protected override Size DefaultSize => new Size(100, 96);

        protected override Control CreateInnerControl()
        {
            panel = new Panel();
            panel.SizeChanged += (s, e) => LayoutButtons();
            return panel;
        }

        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            if (!Properties.Appearance.BackColor.IsEmpty) panel.BackColor = Properties.Appearance.BackColor;
            panel.SuspendLayout();
            foreach (var b in buttons) panel.Controls.Remove(b);
            buttons.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                var item = Properties.Items[i];
                var rb = new RadioButton { Text = item.Description, Enabled = item.Enabled, Tag = item, AutoSize = false };
                rb.CheckedChanged += (s, e) => { if (!Updating && rb.Checked) SetValueFromInner(((RadioGroupItem)rb.Tag).Value); };
                Forward(rb);
                buttons.Add(rb);
                panel.Controls.Add(rb);
            }
            LayoutButtons();
            panel.ResumeLayout();
            ShowEditValue();
        }

        private void LayoutButtons()
        {
            int n = buttons.Count;
            if (n == 0) return;
            int columns = Properties.Columns > 0 ? Properties.Columns : (panel.Height >= n * 22 ? 1 : n);
            int rows = (n + columns - 1) / columns;
            int w = Math.Max(20, panel.ClientSize.Width / columns), h = Math.Max(18, panel.ClientSize.Height / rows);
            for (int i = 0; i < n; i++)
                buttons[i].Bounds = new Rectangle((i % columns) * w + 2, (i / columns) * h, w - 4, Math.Min(h, 24));
        }

        protected override void ShowEditValue()
        {
            int index = SelectedIndex;
            for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == index;
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
            Properties.RaiseSelectedIndexChanged(this);
        }
    }

    // ---- Numbers, dates and times ----

    /// <summary>A numeric up-down. MinValue = MaxValue = 0 means no limits; IsFloatValue false keeps whole numbers.</summary>
    public class SpinEdit : ButtonEdit
    {
        private NumericUpDown spin;

        public SpinEdit() : this(null) { }
        internal SpinEdit(RepositoryItem item) : base(item) { base.EditValue = 0m; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemSpinEdit();
        public new RepositoryItemSpinEdit Properties => (RepositoryItemSpinEdit)base.Properties;
        public event EventHandler ValueChanged;

        protected override Control CreateInnerControl()
        {
            spin = new NumericUpDown { Minimum = decimal.MinValue, Maximum = decimal.MaxValue, DecimalPlaces = 0 };
            HookText(spin);
            spin.ValueChanged += (s, e) => { if (!Updating) SetValueFromInner(spin.Value); };
            return spin;
        }

        protected override void OnInnerTextChanged() { }

        public decimal Value
        {
            get { return EditValue == null || EditValue == DBNull.Value ? 0m : Convert.ToDecimal(EditValue, CultureInfo.CurrentCulture); }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value != null && value != DBNull.Value && !(value is decimal))
                {
                    decimal d;
                    if (value is string s) { if (!decimal.TryParse(s, NumberStyles.Any, CultureInfo.CurrentCulture, out d)) d = 0m; }
                    else d = Convert.ToDecimal(value, CultureInfo.InvariantCulture);
                    value = d;
                }
                base.EditValue = value == null ? null : Clamp((decimal)(value == DBNull.Value ? 0m : value));
            }
        }

        private decimal Clamp(decimal v)
        {
            var p = Properties;
            if (!p.IsFloatValue) v = Math.Round(v);
            if (p.MinValue != 0 || p.MaxValue != 0) v = Math.Max(p.MinValue, Math.Min(p.MaxValue, v));
            return v;
        }

        protected override void ShowEditValue() { decimal v = Value; if (v < spin.Minimum) v = spin.Minimum; if (v > spin.Maximum) v = spin.Maximum; spin.Value = v; }

        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }

        protected override void ApplyProperties()
        {
            var p = Properties;
            p.Appearance.ApplyTo(spin);
            bool limited = p.MinValue != 0 || p.MaxValue != 0;
            spin.Minimum = limited ? p.MinValue : decimal.MinValue;
            spin.Maximum = limited ? Math.Max(p.MinValue, p.MaxValue) : decimal.MaxValue;
            spin.Increment = p.Increment;
            spin.ReadOnly = p.ReadOnly;
            spin.DecimalPlaces = p.IsFloatValue ? DecimalPlacesOf(p.Mask.EditMask) : 0;
            ShowEditValue();
        }

        /// <summary>Decimal places of a numeric mask such as "n2" or "f0" (two when the mask names none).</summary>
        private static int DecimalPlacesOf(string mask)
        {
            if (!string.IsNullOrEmpty(mask) && mask.Length > 1 && "nNfFcCpP".IndexOf(mask[0]) >= 0 && int.TryParse(mask.Substring(1), out int n)) return n;
            if (!string.IsNullOrEmpty(mask) && (mask == "d" || mask == "D" || mask == "n" || mask == "N")) return 0;
            return 2;
        }
    }

    /// <summary>A date picker; EditValue is a DateTime (or null).</summary>
    public class DateEdit : PopupBaseEdit
    {
        private DateTimePicker picker;

        public DateEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemDateEdit();
        public new RepositoryItemDateEdit Properties => (RepositoryItemDateEdit)base.Properties;

        protected override Control CreateInnerControl()
        {
            picker = new DateTimePicker { Format = DateTimePickerFormat.Short };
            HookText(picker);
            picker.ValueChanged += (s, e) => { if (!Updating) SetValueFromInner(picker.Value); };
            Forward(picker);
            return picker;
        }

        protected override Control GetPopupControl() => null;
        /// <summary>
        /// This stub only focuses the DateTimePicker and shows no popup of its own; GetPopupControl
        /// returns null. DevExpress's DateEdit drops down its calendar popup here.
        /// </summary>
        public override void ShowPopup() { picker.Focus(); }
        protected override void OnInnerTextChanged() { }

        public DateTime DateTime
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is string s) value = DateTime.TryParse(s, out var d) ? d : null;
                base.EditValue = value == DBNull.Value ? null : value;
            }
        }

        protected override void ShowEditValue()
        {
            if (EditValue is DateTime d && d >= picker.MinDate && d <= picker.MaxDate) picker.Value = d;
        }

        protected override void ApplyProperties()
        {
            var p = Properties;
            p.Appearance.ApplyTo(picker);
            picker.MinDate = p.MinValue > DateTimePicker.MinimumDateTime ? p.MinValue : DateTimePicker.MinimumDateTime;
            picker.MaxDate = p.MaxValue > DateTime.MinValue && p.MaxValue < DateTimePicker.MaximumDateTime ? p.MaxValue : DateTimePicker.MaximumDateTime;
            string format = p.Mask.UseMaskAsDisplayFormat && p.Mask.EditMask.Length > 0 ? p.Mask.EditMask : p.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format) && format.Length > 1) { picker.Format = DateTimePickerFormat.Custom; picker.CustomFormat = format; }
            picker.Enabled = !p.ReadOnly;
            ShowEditValue();
        }
    }

    /// <summary>A time picker with up-down buttons; EditValue is a DateTime (its time of day counts).</summary>
    public class TimeEdit : ButtonEdit
    {
        private DateTimePicker picker;

        public TimeEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTimeEdit();
        public new RepositoryItemTimeEdit Properties => (RepositoryItemTimeEdit)base.Properties;

        protected override Control CreateInnerControl()
        {
            picker = new DateTimePicker { Format = DateTimePickerFormat.Time, ShowUpDown = true };
            HookText(picker);
            picker.ValueChanged += (s, e) => { if (!Updating) SetValueFromInner(picker.Value); };
            Forward(picker);
            return picker;
        }

        protected override void OnInnerTextChanged() { }

        public DateTime Time
        {
            get { return EditValue is DateTime d ? d : DateTime.MinValue; }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value is TimeSpan ts) value = DateTime.Today + ts;
                else if (value is string s) value = DateTime.TryParse(s, out var d) ? d : null;
                base.EditValue = value == DBNull.Value ? null : value;
            }
        }

        protected override void ShowEditValue()
        {
            if (EditValue is DateTime d) picker.Value = DateTime.Today + d.TimeOfDay;
        }

        protected override void ApplyProperties()
        {
            var p = Properties;
            p.Appearance.ApplyTo(picker);
            if (p.Mask.EditMask.Length > 1) { picker.Format = DateTimePickerFormat.Custom; picker.CustomFormat = p.Mask.EditMask; }
            picker.Enabled = !p.ReadOnly;
            ShowEditValue();
        }
    }

    // ---- Colours ----

    public class ColorItem
    {
        public ColorItem(Color color) { Color = color; }
        public Color Color { get; }
        public override string ToString() => Color.IsNamedColor ? Color.Name : ColorTranslator.ToHtml(Color);
    }

    public class ColorItemCollection : CollectionBase
    {
        internal event EventHandler Changed;
        public ColorItem this[int index] => (ColorItem)List[index];
        public int Add(ColorItem item) => List.Add(item);
        public void Remove(ColorItem item) { if (item != null && List.Contains(item)) List.Remove(item); }
        protected override void OnInsertComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => Changed?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => Changed?.Invoke(this, EventArgs.Empty);
    }

    /// <summary>A grid of colour swatches; clicking one picks it.</summary>
    public class InnerColorListControl : Control
    {
        private const int Cell = 18;
        public InnerColorListControl()
        {
            DoubleBuffered = true;
            Colors = new ColorItemCollection();
            Colors.Changed += (s, e) => Invalidate();
        }
        public ColorItemCollection Colors { get; }
        internal event EventHandler<ColorPickedEventArgs> ColorPicked;

        private int Columns => Math.Max(1, ClientSize.Width / Cell);

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            for (int i = 0; i < Colors.Count; i++)
            {
                var r = new Rectangle((i % Columns) * Cell + 1, (i / Columns) * Cell + 1, Cell - 3, Cell - 3);
                using (var b = new SolidBrush(Colors[i].Color)) e.Graphics.FillRectangle(b, r);
                e.Graphics.DrawRectangle(Pens.Gray, r);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int i = (e.Y / Cell) * Columns + e.X / Cell;
            if (e.X / Cell < Columns && i >= 0 && i < Colors.Count) ColorPicked?.Invoke(this, new ColorPickedEventArgs(Colors[i].Color));
        }
    }

    public class ColorPickedEventArgs : EventArgs
    {
        public ColorPickedEventArgs(Color color) { Color = color; }
        public Color Color { get; }
    }

    /// <summary>The popup of a ColorPickEdit: Custom, Web and System pages of swatches, Automatic and More Colors.</summary>
    public class PopupColorPickEditForm : Form
    {
        private readonly ColorPickEdit owner;
        private readonly InnerColorListControl custom;

        public PopupColorPickEditForm(ColorPickEdit owner)
        {
            this.owner = owner;
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            Size = new Size(250, 270);
            Text = "";
            var tabs = new DevExpress.XtraTab.XtraTabControl { Dock = DockStyle.Fill };
            custom = AddPage(tabs, "Custom", new Color[0]);
            AddPage(tabs, "Web", Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>().Select(Color.FromKnownColor).Where(c => !c.IsSystemColor));
            AddPage(tabs, "System", Enum.GetValues(typeof(KnownColor)).Cast<KnownColor>().Select(Color.FromKnownColor).Where(c => c.IsSystemColor));
            var auto = new Button { Text = "Automatic", Dock = DockStyle.Top };
            auto.Click += (s, e) => Pick(owner.Properties.AutomaticColor);
            var more = new Button { Text = "More Colors...", Dock = DockStyle.Bottom };
            more.Click += (s, e) => MoreColors();
            Controls.Add(tabs);
            Controls.Add(auto);
            Controls.Add(more);
            Deactivate += (s, e) => Hide();
        }

        private InnerColorListControl AddPage(DevExpress.XtraTab.XtraTabControl tabs, string name, IEnumerable<Color> colors)
        {
            var page = new DevExpress.XtraTab.XtraTabPage { Text = name, Name = name };
            var list = new InnerColorListControl { Dock = DockStyle.Fill };
            foreach (var c in colors) list.Colors.Add(new ColorItem(c));
            list.ColorPicked += (s, e) => Pick(e.Color);
            page.Controls.Add(list);
            tabs.TabPages.Add(page);
            return list;
        }

        /// <summary>Fills the Custom page from the editor's CustomColors before showing.</summary>
        internal void LoadCustomColors()
        {
            custom.Colors.Clear();
            foreach (var c in owner.Properties.CustomColors) custom.Colors.Add(new ColorItem(c));
        }

        private void MoreColors()
        {
            using (var dlg = new ColorDialog { Color = owner.Color, FullOpen = true })
            {
                Hide();
                if (dlg.ShowDialog(owner.FindForm()) != DialogResult.OK) return;
                var list = owner.Properties.CustomColors.ToList();
                if (!list.Contains(dlg.Color)) list.Add(dlg.Color);
                owner.Properties.CustomColors = list.ToArray();
                owner.Color = dlg.Color;
            }
        }

        private void Pick(Color c) { Hide(); owner.Color = c; }
    }

    /// <summary>A colour editor: a swatch with the colour's name; its button opens the colour popup.</summary>
    public class ColorEdit : PopupBaseEdit
    {
        private Panel swatch;

        public ColorEdit() : this(null) { }
        internal ColorEdit(RepositoryItem item) : base(item) { base.EditValue = Color.Black; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorEdit();
        public new RepositoryItemColorEdit Properties => (RepositoryItemColorEdit)base.Properties;

        protected override Control CreateTextControl()
        {
            var panel = new Panel();
            swatch = new Panel { Dock = DockStyle.Left, Width = 24, BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle };
            var label = new Label { Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleLeft, AutoEllipsis = true };
            panel.Controls.Add(label);
            panel.Controls.Add(swatch);
            HookText(label);
            panel.Click += (s, e) => ShowPopup();
            label.Click += (s, e) => ShowPopup();
            swatch.Click += (s, e) => ShowPopup();
            return panel;
        }

        protected override void OnInnerTextChanged() { }

        public Color Color
        {
            get { return EditValue is Color c ? c : EditValue is int i ? Color.FromArgb(i) : Color.Empty; }
            set { EditValue = value; }
        }

        protected override void ShowEditValue()
        {
            var c = Color;
            if (swatch != null) swatch.BackColor = c.A == 0 ? SystemColors.Window : c;
            if (textControl != null) textControl.Text = c.IsEmpty ? "" : c.IsNamedColor ? c.Name : c.R + ", " + c.G + ", " + c.B;
        }

        protected override Control GetPopupControl()
        {
            // This stub opens the modal WinForms ColorDialog in place of a drop-down, takes its
            // colour on OK and returns null, so PopupBaseEdit.ShowPopup shows no popup.
            // DevExpress's ColorEdit drops down its own colour palette under the editor.
            using (var dlg = new ColorDialog { Color = Color, FullOpen = true })
                if (dlg.ShowDialog(FindForm()) == DialogResult.OK) Color = dlg.Color;
            return null;
        }
    }

    public class ColorPickEdit : ColorEdit
    {
        private PopupColorPickEditForm popupForm;

        public ColorPickEdit() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemColorPickEdit();
        public new RepositoryItemColorPickEdit Properties => (RepositoryItemColorPickEdit)base.Properties;

        /// <summary>The popup form of this editor (made on first use and kept).</summary>
        protected Form GetPopupForm() => popupForm ?? (popupForm = new PopupColorPickEditForm(this));

        public override void ShowPopup()
        {
            var form = (PopupColorPickEditForm)GetPopupForm();
            form.LoadCustomColors();
            form.Location = PointToScreen(new Point(0, Height));
            form.Show(FindForm());
        }

        protected override Control GetPopupControl() => null;

        protected override void Dispose(bool disposing)
        {
            if (disposing) popupForm?.Dispose();
            base.Dispose(disposing);
        }
    }

    // ---- Track bars and ranges ----

    public class TrackBarControl : BaseEdit
    {
        protected TrackBar bar;

        public TrackBarControl() : this(null) { }
        internal TrackBarControl(RepositoryItem item) : base(item) { base.EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemTrackBar();
        public new RepositoryItemTrackBar Properties => (RepositoryItemTrackBar)base.Properties;
        public event EventHandler ValueChanged;
        protected override Size DefaultSize => new Size(100, 45);

        protected override Control CreateInnerControl()
        {
            bar = new TrackBar { AutoSize = false };
            bar.ValueChanged += (s, e) => { if (!Updating) SetValueFromInner(bar.Value); };
            return bar;
        }

        public int Value
        {
            get { return EditValue == null || EditValue == DBNull.Value ? 0 : Convert.ToInt32(EditValue); }
            set { EditValue = value; }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set { base.EditValue = value == null || value == DBNull.Value ? value : Normalize(value); }
        }

        /// <summary>The value kept within Minimum and Maximum.</summary>
        protected virtual object Normalize(object value) => Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, Convert.ToInt32(value)));

        protected override void ShowEditValue() { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Value)); }
        protected override void OnEditValueChanged() { base.OnEditValueChanged(); ValueChanged?.Invoke(this, EventArgs.Empty); }

        protected override void ApplyProperties()
        {
            var p = Properties;
            bar.Minimum = p.Minimum;
            bar.Maximum = Math.Max(p.Minimum, p.Maximum);
            bar.SmallChange = p.SmallChange;
            bar.LargeChange = p.LargeChange;
            bar.Orientation = p.Orientation;
            bar.Enabled = !p.ReadOnly;
            ShowEditValue();
        }
    }

    public class ZoomTrackBarControl : TrackBarControl
    {
        public ZoomTrackBarControl() { }
        internal ZoomTrackBarControl(RepositoryItem item) : base(item) { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemZoomTrackBar();
        public new RepositoryItemZoomTrackBar Properties => (RepositoryItemZoomTrackBar)base.Properties;
        protected override Size DefaultSize => new Size(100, 23);
    }

    /// <summary>Two track bars: the low and the high end of a range.</summary>
    public class RangeTrackBarControl : TrackBarControl
    {
        private TrackBar high;

        public RangeTrackBarControl() { base.EditValue = new TrackBarRange(0, 0); }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemRangeTrackBar();
        public new RepositoryItemRangeTrackBar Properties => (RepositoryItemRangeTrackBar)base.Properties;

        protected override Control CreateInnerControl()
        {
            var panel = new TableLayoutPanel { ColumnCount = 1, RowCount = 2 };
            bar = new TrackBar { Dock = DockStyle.Fill, AutoSize = false };
            high = new TrackBar { Dock = DockStyle.Fill, AutoSize = false };
            bar.ValueChanged += (s, e) => { if (!Updating) SetValueFromInner(new TrackBarRange(Math.Min(bar.Value, high.Value), Math.Max(bar.Value, high.Value))); };
            high.ValueChanged += (s, e) => { if (!Updating) SetValueFromInner(new TrackBarRange(Math.Min(bar.Value, high.Value), Math.Max(bar.Value, high.Value))); };
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            panel.RowStyles.Add(new RowStyle(SizeType.Percent, 50));
            panel.Controls.Add(bar, 0, 0);
            panel.Controls.Add(high, 0, 1);
            return panel;
        }

        public new TrackBarRange Value
        {
            get { return EditValue is TrackBarRange r ? r : new TrackBarRange(); }
            set { EditValue = value; }
        }

        protected override object Normalize(object value)
        {
            if (!(value is TrackBarRange r)) return value;
            int lo = Math.Max(Properties.Minimum, Math.Min(Properties.Maximum, r.Minimum));
            int hi = Math.Max(lo, Math.Min(Properties.Maximum, r.Maximum));
            return new TrackBarRange(lo, hi);
        }

        protected override void ShowEditValue()
        {
            var r = Value;
            bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, r.Minimum));
            high.Value = Math.Max(high.Minimum, Math.Min(high.Maximum, r.Maximum));
        }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            high.Minimum = bar.Minimum; high.Maximum = bar.Maximum; high.SmallChange = bar.SmallChange;
            high.LargeChange = bar.LargeChange; high.Enabled = bar.Enabled;
            ShowEditValue();
        }
    }

    public class RangeControlRange
    {
        public RangeControlRange() { }
        public RangeControlRange(object minimum, object maximum) { Minimum = minimum; Maximum = maximum; }
        internal event EventHandler Changed;
        private object minimum, maximum;
        public object Minimum { get { return minimum; } set { minimum = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public object Maximum { get { return maximum; } set { maximum = value; Changed?.Invoke(this, EventArgs.Empty); } }
    }

    public class RangeControlRangeEventArgs : EventArgs
    {
        public RangeControlRangeEventArgs(RangeControlRange range) { Range = range; }
        public RangeControlRange Range { get; set; }
    }

    public delegate void RangeChangedEventHandler(object sender, RangeControlRangeEventArgs e);

    /// <summary>The numbers a RangeControl selects from.</summary>
    public class NumericRangeControlClient : Component
    {
        private RangeControl rangeControl;
        public object Minimum { get; set; } = 0;
        public object Maximum { get; set; } = 10;
        public object RulerDelta { get; set; } = 1;
        public RangeControl RangeControl
        {
            get { return rangeControl; }
            set { rangeControl = value; if (value != null && value.Client != this) value.Client = this; }
        }
    }

    /// <summary>Selects a range of numbers with two track bars over its client's scale.</summary>
    public class RangeControl : Control
    {
        private readonly TrackBar low = new TrackBar { Dock = DockStyle.Top, AutoSize = false, Height = 30 };
        private readonly TrackBar high = new TrackBar { Dock = DockStyle.Top, AutoSize = false, Height = 30 };
        private NumericRangeControlClient client;
        private bool updating;

        public RangeControl()
        {
            SelectedRange = new RangeControlRange(0, 0);
            SelectedRange.Changed += (s, e) => ShowRange();
            low.ValueChanged += (s, e) => TakeRange();
            high.ValueChanged += (s, e) => TakeRange();
            Controls.Add(high);
            Controls.Add(low);
            Size = new Size(200, 60);
        }

        public event RangeChangedEventHandler RangeChanged;
        public Orientation Orientation { get; set; }
        public RangeControlRange SelectedRange { get; }
        public NumericRangeControlClient Client
        {
            get { return client; }
            set
            {
                client = value;
                if (value != null)
                {
                    value.RangeControl = this;
                    int min = Convert.ToInt32(value.Minimum), max = Math.Max(min, Convert.ToInt32(value.Maximum));
                    updating = true;
                    foreach (var b in new[] { low, high }) { b.Minimum = min; b.Maximum = max; b.TickFrequency = Math.Max(1, Convert.ToInt32(value.RulerDelta)); }
                    updating = false;
                    ShowRange();
                }
            }
        }

        private void ShowRange()
        {
            if (updating) return;
            updating = true;
            try
            {
                low.Value = Math.Max(low.Minimum, Math.Min(low.Maximum, Convert.ToInt32(SelectedRange.Minimum ?? 0)));
                high.Value = Math.Max(high.Minimum, Math.Min(high.Maximum, Convert.ToInt32(SelectedRange.Maximum ?? 0)));
            }
            finally { updating = false; }
        }

        private void TakeRange()
        {
            if (updating) return;
            updating = true;
            try
            {
                SelectedRange.Minimum = Math.Min(low.Value, high.Value);
                SelectedRange.Maximum = Math.Max(low.Value, high.Value);
            }
            finally { updating = false; }
            RangeChanged?.Invoke(this, new RangeControlRangeEventArgs(SelectedRange));
        }
    }

    // ---- Progress ----

    public class ProgressBarControl : BaseEdit
    {
        private ProgressBar bar;

        public ProgressBarControl() { base.EditValue = 0; }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemProgressBar();
        public new RepositoryItemProgressBar Properties => (RepositoryItemProgressBar)base.Properties;
        /// <summary>
        /// ShowProgressInTaskBar is only stored in this stub. In DevExpress, setting it true also
        /// shows the bar's progress on the form's taskbar button.
        /// </summary>
        public bool ShowProgressInTaskBar { get; set; }
        protected override Size DefaultSize => new Size(100, 18);

        protected override Control CreateInnerControl() => bar = new ProgressBar { Style = ProgressBarStyle.Continuous };

        public int Position
        {
            get { return EditValue == null || EditValue == DBNull.Value ? 0 : Convert.ToInt32(EditValue); }
            set { EditValue = value; }
        }


        protected override void ShowEditValue() { bar.Value = Math.Max(bar.Minimum, Math.Min(bar.Maximum, Position)); }

        protected override void ApplyProperties()
        {
            bar.Minimum = Properties.Minimum;
            bar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            bar.Step = Properties.Step;
            ShowEditValue();
        }
    }

    public class MarqueeProgressBarControl : BaseEdit
    {
        public MarqueeProgressBarControl() { }
        protected override RepositoryItem CreateRepositoryItem() => new RepositoryItemMarqueeProgressBar();
        public new RepositoryItemMarqueeProgressBar Properties => (RepositoryItemMarqueeProgressBar)base.Properties;
        protected override Size DefaultSize => new Size(100, 18);
        protected override Control CreateInnerControl() => new ProgressBar { Style = ProgressBarStyle.Marquee, MarqueeAnimationSpeed = 100 };
        private string text = "";
        public override string Text { get { return text; } set { text = value ?? ""; OnTextChanged(EventArgs.Empty); } }
    }
}
