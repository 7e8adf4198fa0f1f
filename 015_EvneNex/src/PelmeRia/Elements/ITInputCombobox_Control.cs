/*
 * Hosts an input drop-down element as a real ComboBox on a prompt. The prompt drives it through
 * these methods for layout, the item list, position, visibility and focus. In return, the control
 * reports selection changes, the Enter key and focus it gains by itself back to the element. The
 * _bFocused flag keeps the prompt's idea of focus and the control's own focus from calling each
 * other in a loop. The static helpers, shared with the list box, treat an IList of ListItem
 * entries and accept out-of-range indexes without throwing.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Input drop-down list: a WinForms combo box of ListItem entries (item data, display field,
    /// shown text) placed on the prompt, in the element's font and colours. The prompt paints its
    /// border, thicker or in another colour while it has the focus.
    /// </summary>
    internal class ITInputCombobox_Control : ComboBox
    {
        /// <summary>
        /// The element whose colours, borders and events drive this control. It is null when the
        /// constructor is passed any other kind of element.
        /// </summary>
        ITInputCombobox _combo;
        /// <summary>
        /// This container is invalidated along with the control, because the border is painted on
        /// it, outside the control's own area.
        /// </summary>
        Control _ParentContainer;
        /// <summary>
        /// This flag is true while the prompt treats this element as focused. It selects the
        /// focused border and stops OnGotFocus from asking the prompt for focus again.
        /// </summary>
        bool _bFocused = false;
        /// <summary>
        /// The scale stays at its default until ChangeLayout supplies the prompt's scale. It is
        /// used to scale the border width.
        /// </summary>
        ScaleFactor _Scale = new ScaleFactor();

        public ITInputCombobox_Control(ITElement combo, Control ParentContainer)
        {
            _combo = combo as ITInputCombobox;
            _ParentContainer = ParentContainer;
            // With DropDownList the user can only pick existing entries and cannot type free text.
            DropDownStyle = ComboBoxStyle.DropDownList;
            TabStop = false;
            // The control starts hidden and is shown only once the prompt calls SetVisible.
            Visible = false;
        }

        /// <summary>
        /// The selected entry's item data, "" when nothing is selected. Setting it selects the entry
        /// with that item data, or nothing.
        /// </summary>
        public string Value
        {
            get { return GetValue(Items, SelectedIndex); }
            // An unmatched value makes FindIndexByData return -1, which clears the selection.
            set { SelectedIndex = FindIndexByData(Items, value); }
        }

        public void Initialize()
        {
            BackColor = _combo.BackgroundColor.RunningValue;
            ForeColor = _combo.ForegroundColor.RunningValue;
        }

        public void ChangeLayout(ITElementLayout layout, ScaleFactor scale)
        {
            _Scale = scale;
            Font = CreateLayoutFont(layout, scale);
        }

        public void ClearItemList()
        {
            Items.Clear();
        }

        public int AddItem(string strText, string strData)
        {
            // The ListItem is built from the item data and then the text twice: once as the
            // display field and once as the shown text.
            return Items.Add(new ListItem(strData, strText, strText));
        }

        public int InsertItem(int iIndex, string strText, string strData)
        {
            Items.Insert(iIndex, new ListItem(strData, strText, strText));
            return iIndex;
        }

        public int DeleteItem(int iIndex)
        {
            return DeleteItem(Items, iIndex);
        }

        public string GetItemData(int iIndex)
        {
            // An index with no entry reads GetItem's placeholder instead of throwing.
            return GetItem(Items, iIndex).ItemData;
        }

        public void SetItemData(int iIndex, string strData)
        {
            // An out-of-range index changes only a throwaway placeholder, so the list is
            // unchanged.
            GetItem(Items, iIndex).ItemData = strData;
        }

        public string GetItemText(int iIndex)
        {
            return GetItem(Items, iIndex).CustomDisplayString ?? "";
        }

        public void SetItemText(int iIndex, string strText)
        {
            SetItemText(Items, iIndex, strText);
        }

        public int FindIndexByData(string strData)
        {
            return FindIndexByData(Items, strData);
        }

        public int FindIndexByText(string strText)
        {
            return FindIndexByText(Items, strText);
        }

        public bool ContainsItemData(string strData)
        {
            return FindIndexByData(Items, strData) >= 0;
        }

        public int GetSelectedIndex()
        {
            return SelectedIndex;
        }

        public void SetSelectedIndex(int iIndex)
        {
            // The index is clamped because ComboBox rejects an invalid SelectedIndex. For example,
            // 5 with three entries becomes -1, meaning no selection.
            SelectedIndex = iIndex >= 0 && iIndex < Items.Count ? iIndex : -1;
        }

        public void RestoreItemList(string strBaseStateFile, string strPromptName, string strElementName)
        {
            RestoreItems(Items, strBaseStateFile, strPromptName, strElementName);
        }

        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            Bounds = new Rectangle(iLeft, iTop, iWidth, iHeight);
        }

        public void SetEnabled(bool bEnabled)
        {
            Enabled = bEnabled;
        }

        public void SetVisible(bool bVisible)
        {
            Visible = bVisible;
        }

        /// <summary>
        /// A tap on the element on the prompt opens or closes the list.
        /// </summary>
        public void DecorationClicked()
        {
            DroppedDown = !DroppedDown;
        }

        /// <summary>
        /// A tap anywhere else on the prompt closes an open list.
        /// </summary>
        public void NotifyElementOfClick(int X, int Y)
        {
            // X and Y are compared with Bounds, which is in the parent's coordinates. With Bounds
            // (10,10,100,20), a click at (50,200) closes the list.
            if (DroppedDown && !Bounds.Contains(X, Y))
            {
                DroppedDown = false;
            }
        }

        internal void ControlGotFocus()
        {
            // The flag is set before Focus() so that the OnGotFocus it triggers does not report
            // the focus back to the prompt.
            _bFocused = true;
            if (!Focused)
            {
                Focus();
            }
            ForceRepaint();
        }

        internal void ControlLostFocus()
        {
            _bFocused = false;
            ForceRepaint();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // This branch runs only when focus arrived by itself, for example through a click,
            // rather than through ControlGotFocus. That focus is then reported only to a parent
            // multi-prompt; other parents are not told.
            if (!_bFocused)
            {
                ITMultiPrompt multiPrompt = _combo.Parent as ITMultiPrompt;
                if (multiPrompt != null)
                {
                    multiPrompt.SetFocus(_combo);
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // The element is told of every selection change, including those made through Value
            // and SetSelectedIndex.
            _combo.ElementValueChangedEvent();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // '\r' is the character the Enter key produces.
            if (e.KeyChar == '\r')
            {
                _combo.EnterPressed();
            }
        }

        internal void DrawElement(object PaintObject)
        {
            // The focused or normal width and colour are chosen by _bFocused, and the width is
            // scaled horizontally.
            DrawBorder(PaintObject as Graphics, Bounds, _Scale.ScaleX(_bFocused ? _combo.FocusedBorderWidth.RunningValue : _combo.BorderWidth.RunningValue),
                _bFocused ? _combo.FocusedBorderColor.RunningValue : _combo.BorderColor.RunningValue);
        }

        public void ForceRepaint()
        {
            Invalidate();
            // Invalidating only the control would leave the old border on the container, since the
            // border lies outside the control.
            if (_ParentContainer != null)
            {
                _ParentContainer.Invalidate();
            }
        }

        #region Shared with the list box

        internal static Font CreateLayoutFont(ITElementLayout layout, ScaleFactor scale)
        {
            FontStyle style = FontStyle.Regular;
            // Each flag that is set adds its style, so bold plus italic gives Bold|Italic.
            if (layout.FontBold.RunningValue) style |= FontStyle.Bold;
            if (layout.FontItalic.RunningValue) style |= FontStyle.Italic;
            if (layout.FontUnderline.RunningValue) style |= FontStyle.Underline;
            if (layout.FontStrikeout.RunningValue) style |= FontStyle.Strikeout;
            // The size is in pixels, scaled vertically and clamped to at least 1, so a height that
            // scales to 0 still produces a valid Font.
            return new Font(layout.FontName.RunningValue, Math.Max(1, scale.ScaleY(layout.FontHeight.RunningValue)), style, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Draws a frame of the given width just outside the control's rectangle on the prompt.
        /// </summary>
        internal static void DrawBorder(Graphics graf, Rectangle rect, int iBorderWidth, Color colorBorder)
        {
            // Nothing is drawn when PaintObject was not a Graphics or when the width is 0 or less.
            if (graf != null && iBorderWidth > 0)
            {
                using (Pen pen = new Pen(colorBorder, iBorderWidth))
                {
                    // The pen's stroke is centred on the rectangle's outline. For width 3 the
                    // outline is moved 2 pixels out on the left and top and the rectangle grows by
                    // 3, so the stroke falls just outside the control on every side.
                    graf.DrawRectangle(pen, rect.Left - (iBorderWidth + 1) / 2, rect.Top - (iBorderWidth + 1) / 2, rect.Width + iBorderWidth, rect.Height + iBorderWidth);
                }
            }
        }

        /// <summary>
        /// The entry at iIndex, or an empty one when there is none there.
        /// </summary>
        internal static ListItem GetItem(IList items, int iIndex)
        {
            // An entry that is not a ListItem also yields the empty placeholder.
            ListItem item = iIndex >= 0 && iIndex < items.Count ? items[iIndex] as ListItem : null;
            return item ?? new ListItem("", "", "");
        }

        internal static string GetValue(IList items, int iSelectedIndex)
        {
            // A negative index, meaning no selection, gives "", and so does null item data.
            return iSelectedIndex >= 0 ? GetItem(items, iSelectedIndex).ItemData ?? "" : "";
        }

        internal static int DeleteItem(IList items, int iIndex)
        {
            // An out-of-range index leaves the list unchanged and returns -1; otherwise the
            // removed index is returned.
            if (iIndex < 0 || iIndex >= items.Count)
            {
                return -1;
            }
            items.RemoveAt(iIndex);
            return iIndex;
        }

        /// <summary>
        /// The entry is put back in its place so that the list shows the new text.
        /// </summary>
        internal static void SetItemText(IList items, int iIndex, string strText)
        {
            if (iIndex >= 0 && iIndex < items.Count)
            {
                ListItem item = GetItem(items, iIndex);
                item.DisplayField = strText;
                item.CustomDisplayString = strText;
                items[iIndex] = item;
            }
        }

        /// <summary>
        /// First match, ignoring case; -1 when there is none.
        /// </summary>
        internal static int FindIndexByData(IList items, string strData)
        {
            for (int i = 0; i < items.Count; i++)
            {
                // Comparison ignores case, so "ABC" matches "abc"; a null item data matches only a
                // null search value.
                if (string.Compare(GetItem(items, i).ItemData, strData, true) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        internal static int FindIndexByText(IList items, string strText)
        {
            for (int i = 0; i < items.Count; i++)
            {
                // The search matches the shown text (CustomDisplayString), not the display field.
                if (string.Compare(GetItem(items, i).CustomDisplayString, strText, true) == 0)
                {
                    return i;
                }
            }
            return -1;
        }

        internal static void RestoreItems(IList items, string strBaseStateFile, string strPromptName, string strElementName)
        {
            List<string[]> listRows = ItemListState.Restore(strBaseStateFile, strPromptName, strElementName);
            // A null result leaves the current entries, while an empty list of rows clears them.
            if (listRows != null)
            {
                items.Clear();
                foreach (string[] saRow in listRows)
                {
                    // Each row holds item data, display field and shown text in that order.
                    // Columns missing from a short row become "".
                    items.Add(new ListItem(saRow[0], saRow.Length > 1 ? saRow[1] : "", saRow.Length > 2 ? saRow[2] : ""));
                }
            }
        }

        #endregion
    }
}
