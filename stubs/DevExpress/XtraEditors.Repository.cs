// Stand-in for the DevExpress WinForms suite (DevExpress.XtraEditors.Repository, .Mask): the settings objects
// ("Properties") of the editors. Each tells its editor when a setting that the editor shows changes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Mask
{
    public enum MaskType { None, DateTime, DateTimeAdvancingCaret, Numeric, RegEx, Regular, Simple, Custom }

    public class MaskProperties
    {
        internal event EventHandler Changed;
        private string editMask = "";
        private MaskType maskType;
        public string EditMask { get { return editMask; } set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public MaskType MaskType { get { return maskType; } set { maskType = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool UseMaskAsDisplayFormat { get; set; }
        public bool ShowPlaceHolders { get; set; } = true;
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Mask;

    public enum ScrollThumbStyle { Rectangle, ArrowDownRight, ArrowUpLeft }

    public struct TrackBarRange
    {
        public TrackBarRange(int minimum, int maximum) { Minimum = minimum; Maximum = maximum; }
        public int Minimum { get; set; }
        public int Maximum { get; set; }
        public override string ToString() => Minimum + " - " + Maximum;
    }

    /// <summary>Settings of an editor, shared with the editor that owns them (or kept by a grid column or bar item).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool readOnly;
        private int initCount;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            Appearance.Changed += (s, e) => OnChanged();
            DisplayFormat = new FormatInfo();
        }

        internal BaseEdit OwnerEdit { get; set; }
        public string Name { get; set; }
        public bool AutoHeight { get; set; } = true;
        public AppearanceObject Appearance { get; }
        public FormatInfo DisplayFormat { get; }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnChanged(); } }
        public BorderStyles BorderStyle { get; set; }
        public string NullText { get; set; } = "";
        public object Tag { get; set; }

        public event EventHandler EditValueChanged;
        public event CustomDisplayTextEventHandler CustomDisplayText;

        internal void RaiseEditValueChanged(object sender) => EditValueChanged?.Invoke(sender, EventArgs.Empty);
        internal void RaiseCustomDisplayText(object sender, CustomDisplayTextEventArgs e) => CustomDisplayText?.Invoke(sender, e);

        /// <summary>Tells the owning editor to show the settings again.</summary>
        protected void OnChanged() { if (initCount == 0) OwnerEdit?.OnPropertiesChanged(); }

        public virtual void BeginInit() { initCount++; }
        public virtual void EndInit() { if (initCount > 0 && --initCount == 0) OnChanged(); }
        public void BeginUpdate() => BeginInit();
        public void EndUpdate() => EndInit();

        /// <summary>An editor over these settings, for a bar item.</summary>
        internal virtual BaseEdit CreateEditor() => new TextEdit(this);

        public virtual string GetDisplayText(object value) => DisplayFormat.GetDisplayText(value);
    }

    public class RepositoryItemCollection : List<RepositoryItem>
    {
        public void AddRange(RepositoryItem[] items) => base.AddRange(items);
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int maxLength;
        private char passwordChar;
        private CharacterCasing casing;

        public RepositoryItemTextEdit() { Mask = new MaskProperties(); Mask.Changed += (s, e) => OnChanged(); }
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnChanged(); } }
        public char PasswordChar { get { return passwordChar; } set { passwordChar = value; OnChanged(); } }
        public CharacterCasing CharacterCasing { get { return casing; } set { casing = value; OnChanged(); } }
        public string NullValuePrompt { get; set; } = "";
        public bool NullValuePromptShowForEmptyValue { get; set; }
        public MaskProperties Mask { get; }
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles textEditStyle;

        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += (s, e) => OnChanged();
        }
        public EditorButtonCollection Buttons { get; }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) => ButtonClick?.Invoke(sender, e);
        internal void RaiseButtonPressed(object sender, ButtonPressedEventArgs e) => ButtonPressed?.Invoke(sender, e);
    }

    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public RepositoryItemPopupBase() { AppearanceDropDown = new AppearanceObject(); }
        public AppearanceObject AppearanceDropDown { get; }
        public bool ShowPopupCloseButton { get; set; } = true;
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
        public event CloseUpEventHandler CloseUp;
        public event CancelEventHandler QueryPopUp;
        public event EventHandler Popup;
        public event EventHandler Closed;
        internal void RaiseCloseUp(object sender, CloseUpEventArgs e) => CloseUp?.Invoke(sender, e);
        internal void RaiseQueryPopUp(object sender, CancelEventArgs e) => QueryPopUp?.Invoke(sender, e);
        internal void RaisePopup(object sender) => Popup?.Invoke(sender, EventArgs.Empty);
        internal void RaiseClosed(object sender) => Closed?.Invoke(sender, EventArgs.Empty);
    }

    public class ComboBoxItemCollection : CollectionBase
    {
        private readonly RepositoryItem owner;
        private int updateCount;
        internal event EventHandler CollectionChanged;

        public ComboBoxItemCollection() { }
        public ComboBoxItemCollection(RepositoryItem owner) { this.owner = owner; }
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) => List.Add(item);
        public void AddRange(object[] items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
        public void AddRange(ICollection items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }
        public void Insert(int index, object item) => List.Insert(index, item);
        public void Remove(object item) => List.Remove(item);
        public bool Contains(object item) => List.Contains(item);
        public int IndexOf(object item) => List.IndexOf(item);
        public void BeginUpdate() => updateCount++;
        public void EndUpdate() { if (updateCount > 0 && --updateCount == 0) OnChanged(); }
        protected void OnChanged() { if (updateCount == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) => OnChanged();
        protected override void OnRemoveComplete(int index, object value) => OnChanged();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => OnChanged();
        protected override void OnClearComplete() => OnChanged();
    }

    public class ImageComboBoxItemCollection : ComboBoxItemCollection
    {
        public ImageComboBoxItemCollection(RepositoryItem owner) : base(owner) { }
        public new ImageComboBoxItem this[int index] { get { return (ImageComboBoxItem)List[index]; } set { List[index] = value; } }
        public int Add(ImageComboBoxItem item) => List.Add(item);
        public void AddRange(ImageComboBoxItem[] items) { BeginUpdate(); try { foreach (var i in items) List.Add(i); } finally { EndUpdate(); } }

        /// <summary>One item per value of the enum: its name as text, the value itself as value.</summary>
        public void AddEnum(Type enumType) => AddEnum(enumType, false);
        public void AddEnum(Type enumType, bool addEnumeratorIntegerValues)
        {
            BeginUpdate();
            try
            {
                foreach (var v in Enum.GetValues(enumType))
                    List.Add(new ImageComboBoxItem(Enum.GetName(enumType, v), addEnumeratorIntegerValues ? Convert.ChangeType(v, Enum.GetUnderlyingType(enumType)) : v, -1));
            }
            finally { EndUpdate(); }
        }
        public void AddEnum<T>() => AddEnum(typeof(T));

        /// <summary>The item whose value is the given value (an enum also matches its number).</summary>
        public ImageComboBoxItem GetItem(object value)
        {
            foreach (ImageComboBoxItem item in List) if (Equals(item.Value, value)) return item;
            if (value == null) return null;
            foreach (ImageComboBoxItem item in List)
                if (item.Value != null && (item.Value is Enum || value is Enum) && IsIntegral(item.Value) && IsIntegral(value)
                    && Convert.ToInt64(item.Value) == Convert.ToInt64(value))
                    return item;
            return null;
        }

        private static bool IsIntegral(object o) => o is Enum || o is int || o is long || o is short || o is byte || o is uint || o is ushort || o is ulong || o is sbyte;
    }

    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        private bool sorted;
        public RepositoryItemComboBox()
        {
            Items = CreateItemCollection();
            Items.CollectionChanged += (s, e) => OnChanged();
        }
        protected virtual ComboBoxItemCollection CreateItemCollection() => new ComboBoxItemCollection(this);
        public ComboBoxItemCollection Items { get; }
        public bool Sorted { get { return sorted; } set { sorted = value; OnChanged(); } }
        public bool AutoComplete { get; set; } = true;
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
        internal override BaseEdit CreateEditor() => new ComboBoxEdit(this);
    }

    public class RepositoryItemImageComboBox : RepositoryItemComboBox
    {
        protected override ComboBoxItemCollection CreateItemCollection() => new ImageComboBoxItemCollection(this);
        public new ImageComboBoxItemCollection Items => (ImageComboBoxItemCollection)base.Items;
        public object SmallImages { get; set; }
    }

    public class RepositoryItemFontEdit : RepositoryItemComboBox
    {
        internal override BaseEdit CreateEditor() => new FontEdit(this);
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string caption = "";
        public string Caption { get { return caption; } set { caption = value ?? ""; OnChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        private ScrollBars scrollBars = ScrollBars.Vertical;
        private bool wordWrap = true;
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnChanged(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnChanged(); } }
    }

    public class RepositoryItemMemoExEdit : RepositoryItemPopupBase
    {
        public bool ShowIcon { get; set; } = true;
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal minValue, maxValue, increment = 1;
        private bool isFloatValue = true;
        public decimal MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public decimal Increment { get { return increment; } set { increment = value; OnChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnChanged(); } }
        internal override BaseEdit CreateEditor() => new SpinEdit(this);
    }

    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        private DateTime minValue = DateTime.MinValue, maxValue = DateTime.MinValue;
        public DateTime MinValue { get { return minValue; } set { minValue = value; OnChanged(); } }
        public DateTime MaxValue { get { return maxValue; } set { maxValue = value; OnChanged(); } }
        public RepositoryItemTimeEdit CalendarTimeProperties { get; } = new RepositoryItemTimeEdit();
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public DefaultBoolean AllowDropDownWhenReadOnly { get; set; }
    }

    public class RepositoryItemColorEdit : RepositoryItemPopupBase
    {
        public bool ShowColorDialog { get; set; } = true;
        public bool ShowCustomColors { get; set; } = true;
        public bool ShowSystemColors { get; set; } = true;
        internal override BaseEdit CreateEditor() => new ColorEdit(this);
    }

    public class RepositoryItemColorPickEdit : RepositoryItemColorEdit
    {
        private Color[] customColors = new Color[0];
        public Color AutomaticColor { get; set; } = Color.Black;
        /// <summary>The user's own colours (shown on the popup's Custom page, and added to by "More Colors...").</summary>
        public Color[] CustomColors { get { return customColors; } set { customColors = value ?? new Color[0]; } }
    }

    public class RepositoryItemPopupContainerEdit : RepositoryItemPopupBase
    {
        public PopupContainerControl PopupControl { get; set; }
        public event QueryResultValueEventHandler QueryResultValue;
        public event QueryDisplayTextEventHandler QueryDisplayText;
        internal void RaiseQueryResultValue(object sender, QueryResultValueEventArgs e) => QueryResultValue?.Invoke(sender, e);
        internal void RaiseQueryDisplayText(object sender, QueryDisplayTextEventArgs e) => QueryDisplayText?.Invoke(sender, e);
        internal override BaseEdit CreateEditor() => new PopupContainerEdit(this);
    }

    public class RepositoryItemCheckedComboBoxEdit : RepositoryItemPopupBase
    {
        public RepositoryItemCheckedComboBoxEdit()
        {
            Items = new CheckedListBoxItemCollection();
            Items.CollectionChanged += (s, e) => OnChanged();
        }
        public CheckedListBoxItemCollection Items { get; }
        /// <summary>
        /// The separator is fixed at a comma in this stub. In DevExpress, SeparatorChar is a public
        /// property that can be set, and its default is a comma.
        /// </summary>
        internal char SeparatorChar => ',';
    }

    public class CheckedListBoxItemCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;
        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } set { List[index] = value; } }
        public int Add(CheckedListBoxItem item) => List.Add(item);
        public int Add(object value) => List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value));
        public int Add(object value, bool isChecked) => List.Add(new CheckedListBoxItem(value, isChecked));
        public int Add(object value, string description) => List.Add(new CheckedListBoxItem(value, description));
        public int Add(object value, string description, CheckState checkState, bool enabled) => List.Add(new CheckedListBoxItem(value, description, checkState, enabled));
        public void AddRange(CheckedListBoxItem[] items) { foreach (var i in items) List.Add(i); }
        public void Remove(CheckedListBoxItem item) => List.Remove(item);
        public int IndexOf(CheckedListBoxItem item) => List.IndexOf(item);
        internal void OnChanged() => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnInsertComplete(int index, object value) => OnChanged();
        protected override void OnRemoveComplete(int index, object value) => OnChanged();
        protected override void OnSetComplete(int index, object oldValue, object newValue) => OnChanged();
        protected override void OnClearComplete() => OnChanged();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemPopupBase
    {
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
    }

    public class RadioGroupItemCollection : CollectionBase
    {
        internal event EventHandler CollectionChanged;
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } set { List[index] = value; } }
        public int Add(RadioGroupItem item) => List.Add(item);
        public void AddRange(RadioGroupItem[] items) { foreach (var i in items) List.Add(i); }
        public void Remove(RadioGroupItem item) => List.Remove(item);
        public int IndexOf(RadioGroupItem item) => List.IndexOf(item);
        internal int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < List.Count; i++) if (Equals(this[i].Value, value)) return i;
            return -1;
        }
        protected override void OnInsertComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnRemoveComplete(int index, object value) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnSetComplete(int index, object oldValue, object newValue) => CollectionChanged?.Invoke(this, EventArgs.Empty);
        protected override void OnClearComplete() => CollectionChanged?.Invoke(this, EventArgs.Empty);
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.CollectionChanged += (s, e) => OnChanged();
        }
        public RadioGroupItemCollection Items { get; }
        public int Columns { get; set; }
        public event EventHandler SelectedIndexChanged;
        internal void RaiseSelectedIndexChanged(object sender) => SelectedIndexChanged?.Invoke(sender, EventArgs.Empty);
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        private int minimum, maximum = 10, smallChange = 1, largeChange = 5;
        private Orientation orientation = Orientation.Horizontal;
        public int Minimum { get { return minimum; } set { minimum = value; OnChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnChanged(); } }
        public int SmallChange { get { return smallChange; } set { smallChange = value; OnChanged(); } }
        public int LargeChange { get { return largeChange; } set { largeChange = value; OnChanged(); } }
        public Orientation Orientation { get { return orientation; } set { orientation = value; OnChanged(); } }
        public bool ShowValueToolTip { get; set; }
    }

    public class RepositoryItemZoomTrackBar : RepositoryItemTrackBar
    {
        public int Middle { get; set; }
        public ScrollThumbStyle ScrollThumbStyle { get; set; }
        internal override BaseEdit CreateEditor() => new ZoomTrackBarControl(this);
    }

    public class RepositoryItemRangeTrackBar : RepositoryItemTrackBar { }

    public class RepositoryItemBaseProgressBar : RepositoryItem
    {
        public bool ShowTitle { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
    }

    public class RepositoryItemProgressBar : RepositoryItemBaseProgressBar
    {
        private int minimum, maximum = 100;
        public int Minimum { get { return minimum; } set { minimum = value; OnChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnChanged(); } }
        public int Step { get; set; } = 10;
        public bool PercentView { get; set; } = true;
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItemBaseProgressBar { }
}
