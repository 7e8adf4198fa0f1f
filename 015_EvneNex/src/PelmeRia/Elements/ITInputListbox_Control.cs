/*
 * Puts an input list box on a prompt as a standard WinForms list box of ListItem entries. Reading
 * and changing items, finding them and restoring them from the state file go through static
 * helpers of the drop-down list control, which receive this box's Items collection. Focus follows
 * the same flag pattern as the grid controls. The prompt draws the border, whose width and colour
 * depend on focus, so each focus change repaints the parent as well.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorsaTec;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Input list box: a WinForms list box of ListItem entries placed on the prompt, in the
    /// element's font and colours, with its border painted by the prompt. It shares the item
    /// handling of the drop-down list.
    /// </summary>
    internal class ITInputListbox_Control : ListBox
    {
        /// <summary>
        /// Null when the element is not an ITInputListbox; the members use it without a check.
        /// </summary>
        ITInputListbox _list;
        Control _ParentContainer;
        bool _bFocused = false;
        ScaleFactor _Scale = new ScaleFactor();

        public ITInputListbox_Control(ITElement list, Control ParentContainer)
        {
            _list = list as ITInputListbox;
            _ParentContainer = ParentContainer;
            // Without integral height the list box keeps the exact height given by SetPosition
            // instead of shrinking to whole rows.
            IntegralHeight = false;
            TabStop = false;
            Visible = false;
        }

        public string Value
        {
            get { return ITInputCombobox_Control.GetValue(Items, SelectedIndex); }
            set { SelectedIndex = ITInputCombobox_Control.FindIndexByData(Items, value); }
        }

        public void Initialize()
        {
            BackColor = _list.BackgroundColor.RunningValue;
            ForeColor = _list.ForegroundColor.RunningValue;
        }

        public void ChangeLayout(ITElementLayout layout, ScaleFactor scale)
        {
            _Scale = scale;
            Font = ITInputCombobox_Control.CreateLayoutFont(layout, scale);
        }

        public void ClearItemList()
        {
            Items.Clear();
        }

        public int AddItem(string strText, string strData)
        {
            // Returns the index where the list box placed the new item.
            return Items.Add(new ListItem(strData, strText, strText));
        }

        public int InsertItem(int iIndex, string strText, string strData)
        {
            Items.Insert(iIndex, new ListItem(strData, strText, strText));
            return iIndex;
        }

        public int DeleteItem(int iIndex)
        {
            return ITInputCombobox_Control.DeleteItem(Items, iIndex);
        }

        public string GetItemData(int iIndex)
        {
            return ITInputCombobox_Control.GetItem(Items, iIndex).ItemData;
        }

        public void SetItemData(int iIndex, string strData)
        {
            ITInputCombobox_Control.GetItem(Items, iIndex).ItemData = strData;
        }

        public string GetItemText(int iIndex)
        {
            return ITInputCombobox_Control.GetItem(Items, iIndex).CustomDisplayString ?? "";
        }

        public void SetItemText(int iIndex, string strText)
        {
            ITInputCombobox_Control.SetItemText(Items, iIndex, strText);
        }

        public int FindIndexByData(string strData)
        {
            return ITInputCombobox_Control.FindIndexByData(Items, strData);
        }

        public int FindIndexByText(string strText)
        {
            return ITInputCombobox_Control.FindIndexByText(Items, strText);
        }

        public bool ContainsItemData(string strData)
        {
            return FindIndexByData(strData) >= 0;
        }

        public int GetSelectedIndex()
        {
            return SelectedIndex;
        }

        public void SetSelectedIndex(int iIndex)
        {
            // An index out of range clears the selection instead of throwing, as setting
            // SelectedIndex directly would.
            SelectedIndex = iIndex >= 0 && iIndex < Items.Count ? iIndex : -1;
        }

        public void RestoreItemList(string strBaseStateFile, string strPromptName, string strElementName)
        {
            ITInputCombobox_Control.RestoreItems(Items, strBaseStateFile, strPromptName, strElementName);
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

        internal void ControlGotFocus()
        {
            // Set before Focus(), so the OnGotFocus it raises does not hand focus back to the
            // prompt.
            _bFocused = true;
            if (!Focused)
            {
                Focus();
            }
            // The prompt-drawn border switches to its focused width and colour, so the parent has
            // to repaint.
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
            if (!_bFocused)
            {
                ITMultiPrompt multiPrompt = _list.Parent as ITMultiPrompt;
                if (multiPrompt != null)
                {
                    multiPrompt.SetFocus(_list);
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            // Also raised when the Value setter or SetSelectedIndex changes the selection.
            _list.ElementValueChangedEvent();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            // Enter arrives as a carriage return, after the base list box has handled the key.
            if (e.KeyChar == '\r')
            {
                _list.EnterPressed();
            }
        }

        internal void DrawElement(object PaintObject)
        {
            // Bounds are in the parent's coordinates, which is where the prompt draws the border.
            ITInputCombobox_Control.DrawBorder(PaintObject as Graphics, Bounds, _Scale.ScaleX(_bFocused ? _list.FocusedBorderWidth.RunningValue : _list.BorderWidth.RunningValue),
                _bFocused ? _list.FocusedBorderColor.RunningValue : _list.BorderColor.RunningValue);
        }

        public void ForceRepaint()
        {
            Invalidate();
            if (_ParentContainer != null)
            {
                _ParentContainer.Invalidate();
            }
        }
    }
}
