/*
 * Gives an input prompt two element controls built on the same rows of field values, each row
 * carrying a string of item data that serves as the response. GridFieldControl turns the
 * script-facing calls that name a field into indexes through FieldIndex, and sends a selection
 * change made by a tap to FieldClicked, with the tap point relative to the clicked cell.
 * ITInputGridview_Control picks its cell layout by the layout name stored in ChangeLayout, falling
 * back to the first cell layout, and uses it to size, draw and hit-test cells. SaveItemList and
 * RestoreItemList flatten each row to strings, with the item data first, and ItemListState stores
 * one tab-joined value per row under a name built from the prompt and element names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;
using VeldeZo;
using VeldeZo.GridView;
using NorsaTec;
using EvneNex;
using EvneNex.Archiver;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace PelmeRia.Elements
{
    /// <summary>
    /// What the grid view and list view controls share: rows of field values (GridViewItem) whose
    /// item data is the response, the item calls of the scripts, focus, the element's border and
    /// the row list kept in the program's state file.
    /// </summary>
    internal abstract class GridFieldControl : GridView
    {
        /// <summary>
        /// The element cast with as, so it is null when the element is not an ITInput; nearly every
        /// member dereferences it without a check.
        /// </summary>
        protected ITInput _Input;
        /// <summary>
        /// Invalidated by ForceRepaint, because the element's border is drawn by the prompt outside
        /// this control's bounds.
        /// </summary>
        protected Control _ParentContainer;
        /// <summary>
        /// Replaced by ChangeLayout; every layout size and offset goes through it before it becomes
        /// pixels.
        /// </summary>
        protected ScaleFactor _Scale = new ScaleFactor();
        /// <summary>
        /// The design name of the current prompt layout, which the subclass uses to choose its cell
        /// layout.
        /// </summary>
        protected string _LayoutName = "";
        /// <summary>
        /// True from ControlGotFocus until ControlLostFocus, so OnGotFocus can tell focus given by
        /// the prompt from focus the control took by itself.
        /// </summary>
        private bool _bFocused = false;
        /// <summary>
        /// The last mouse-down point in control coordinates; (-1, -1) means no tap is waiting to be
        /// handled by OnSelectedIndexChanged.
        /// </summary>
        private Point _ptMouseDown = new Point(-1, -1);

        protected GridFieldControl(ITElement input, Control ParentContainer)
        {
            _Input = input as ITInput;
            _ParentContainer = ParentContainer;
            // The control starts hidden and outside the tab order; the prompt shows it with
            // SetVisible and moves focus through ControlGotFocus.
            TabStop = false;
            Visible = false;
        }

        /// <summary>
        /// Returns the position of the named field in a row's Fields array, or a negative number
        /// when there is none; GetFieldText turns a negative index into an empty string and
        /// SetItemText ignores it.
        /// </summary>
        protected abstract int FieldIndex(string strFieldName);
        protected abstract int ElementBorderWidth { get; }
        protected abstract Color ElementBorderColor { get; }
        /// <summary>
        /// Runs the clicked-event script of the field under ptInCell, a point relative to the top
        /// left of the clicked cell.
        /// </summary>
        protected abstract void FieldClicked(Point ptInCell);
        /// <summary>
        /// Called after a layout change, a move and a resize, so the cell geometry always follows
        /// the current scale and layout.
        /// </summary>
        protected abstract void ApplyCellSize();

        /// <summary>
        /// The selected row's item data; setting it selects the first row with that data
        /// (ignoring case), or nothing.
        /// </summary>
        public string Value
        {
            get
            {
                // With no row at the selected index the value is an empty string.
                GridViewItem item = ItemAt(SelectedIndex);
                return item != null ? item.ItemData : "";
            }
            set { SelectedIndex = FindItemByData(value); }
        }

        public int Count
        {
            get { return GetCount(); }
        }

        public void Initialize()
        {
            BackColor = _Input.BackgroundColor.RunningValue;
        }

        public void ChangeLayout(ITElementLayout layout, ScaleFactor scale)
        {
            _Scale = scale;
            _LayoutName = layout.LayoutName.DesignValue;
            ApplyCellSize();
            Invalidate();
        }

        public void ClearItemList()
        {
            RemoveAll();
            Invalidate();
        }

        /// <summary>
        /// A script's item has only its text, which becomes the first field.
        /// </summary>
        public int AddItem(string strText, string strData)
        {
            // The row gets a single field; later fields stay absent until SetItemText grows the
            // array.
            AddItem(new GridViewItem(strData, new object[] { strText }));
            Invalidate();
            // The new row is taken to be the last one, so its index is the count minus one.
            return GetCount() - 1;
        }

        public int InsertItem(int iIndex, string strText, string strData)
        {
            InsertItem(iIndex, new GridViewItem(strData, new object[] { strText }));
            Invalidate();
            // The given index is returned as it is, without checking where the row ended up.
            return iIndex;
        }

        /// <summary>
        /// Returns the index removed, or -1 when there is no row there.
        /// </summary>
        public int DeleteItem(int iIndex)
        {
            // No row at that index: nothing is removed and the caller gets -1.
            if (ItemAt(iIndex) == null)
            {
                return -1;
            }
            RemoveAt(iIndex);
            Invalidate();
            return iIndex;
        }

        protected void CreateItem(string strItemData, object[] Fields)
        {
            AddItem(new GridViewItem(strItemData, Fields));
        }

        protected void InsertItemFields(int iIndex, string strItemData, object[] Fields)
        {
            InsertItem(iIndex, new GridViewItem(strItemData, Fields));
        }

        public string GetItemData(int iIndex)
        {
            GridViewItem item = ItemAt(iIndex);
            return item != null ? item.ItemData : "";
        }

        public void SetItemData(int iIndex, string strData)
        {
            GridViewItem item = ItemAt(iIndex);
            if (item != null)
            {
                item.ItemData = strData;
            }
        }

        public string GetItemText(string strFieldName, int iIndex)
        {
            return GetFieldText(ItemAt(iIndex), FieldIndex(strFieldName));
        }

        public void SetItemText(string strFieldName, int iIndex, string strText)
        {
            GridViewItem item = ItemAt(iIndex);
            int iField = FieldIndex(strFieldName);
            // Only an existing row and a known field are changed; anything else is ignored without
            // an error.
            if (item != null && iField >= 0)
            {
                // A row made by AddItem has one field; setting field 3 resizes Fields to 4
                // entries, leaving fields 1 and 2 null, which GetFieldText reads as empty strings.
                if (item.Fields.Length <= iField)
                {
                    Array.Resize(ref item.Fields, iField + 1);
                }
                item.Fields[iField] = strText;
                Invalidate();
            }
        }

        public int FindIndexByData(string strData)
        {
            return FindItemByData(strData);
        }

        public int FindIndexByText(string strFieldName, string strText)
        {
            return FindItemByText(strText, FieldIndex(strFieldName));
        }

        public int GetSelectedIndex()
        {
            return SelectedIndex;
        }

        public void SetSelectedIndex(int iIndex)
        {
            SelectedIndex = iIndex;
            // A negative index clears the selection and does not scroll.
            if (iIndex >= 0)
            {
                ScrollToIndex(iIndex);
            }
        }

        public void SetGridCellColor(int iRow, string strField, Color cTextColor, Color cBackgroundColor)
        {
            GridViewItem item = ItemAt(iRow);
            if (item != null)
            {
                item.SetGridCellColor(FieldIndex(strField), cTextColor, cBackgroundColor);
                Invalidate();
            }
        }

        /// <summary>
        /// The selected colour is optional: anything but a Color leaves the selected rows as they
        /// are.
        /// </summary>
        public void SetGridRowBackgroundColor(int iRow, Color cBackgroundColor, object cBackgroundSelectedColor)
        {
            GridViewItem item = ItemAt(iRow);
            if (item != null)
            {
                item.SetRowBackgroundColor(cBackgroundColor);
                // The parameter is an object so a script can leave it out; only a boxed Color is
                // applied.
                if (cBackgroundSelectedColor is Color)
                {
                    item.SetRowBackgroundSelectedColor((Color)cBackgroundSelectedColor);
                }
                Invalidate();
            }
        }

        public void SaveItemList(ArchiverSave save, string strPromptName, string strElementName)
        {
            List<string[]> listRows = new List<string[]>();
            for (int i = 0; i < GetCount(); i++)
            {
                GridViewItem item = ItemAt(i);
                // One more column than fields: row data "7" with fields "Tea" and null is saved as
                // ["7", "Tea", ""], and rows may differ in length.
                string[] saRow = new string[item.Fields.Length + 1];
                saRow[0] = item.ItemData;
                for (int f = 0; f < item.Fields.Length; f++)
                {
                    saRow[f + 1] = GetFieldText(item, f);
                }
                listRows.Add(saRow);
            }
            ItemListState.Save(save, strPromptName, strElementName, listRows);
        }

        public void RestoreItemList(string strBaseStateFile, string strPromptName, string strElementName)
        {
            // A null list means nothing was stored for this element, and the current rows are
            // kept.
            List<string[]> listRows = ItemListState.Restore(strBaseStateFile, strPromptName, strElementName);
            if (listRows != null)
            {
                RemoveAll();
                foreach (string[] saRow in listRows)
                {
                    // A split row has at least one column, so the field count is never negative;
                    // "7\tTea" restores as data "7" with the single field "Tea", and every
                    // restored field is a string.
                    object[] Fields = new object[saRow.Length - 1];
                    Array.Copy(saRow, 1, Fields, 0, Fields.Length);
                    AddItem(new GridViewItem(saRow[0], Fields));
                }
            }
        }

        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            // The bounds change first so ApplyCellSize sees the new size.
            Bounds = new Rectangle(iLeft, iTop, iWidth, iHeight);
            ApplyCellSize();
        }

        public void SetEnabled(bool bEnabled)
        {
            Enabled = bEnabled;
            Invalidate();
        }

        public void SetVisible(bool bVisible)
        {
            Visible = bVisible;
        }

        internal void ControlGotFocus()
        {
            // The flag is set before Focus(), so the OnGotFocus that call raises does not report
            // the focus back to the prompt.
            _bFocused = true;
            if (!Focused)
            {
                Focus();
            }
        }

        internal void ControlLostFocus()
        {
            _bFocused = false;
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus that did not come from the prompt is passed to a multi-prompt parent, which
            // then makes this element the current one.
            if (!_bFocused)
            {
                ITMultiPrompt multiPrompt = _Input.Parent as ITMultiPrompt;
                if (multiPrompt != null)
                {
                    multiPrompt.SetFocus(_Input);
                }
            }
        }

        /// <summary>
        /// Enter runs the element's after-enter action; Up and Down move the selection.
        /// </summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            // Up does nothing on the first row or with no selection; Down from no selection (-1)
            // picks row 0 when there are rows. The key still reaches the base control afterwards.
            if (e.KeyCode == Keys.Enter)
            {
                _Input.EnterPressed();
            }
            else if (e.KeyCode == Keys.Up && SelectedIndex > 0)
            {
                SetSelectedIndex(SelectedIndex - 1);
            }
            else if (e.KeyCode == Keys.Down && SelectedIndex < GetCount() - 1)
            {
                SetSelectedIndex(SelectedIndex + 1);
            }
            base.OnKeyDown(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // The point is kept so a selection change that follows can be recognised as a tap.
            _ptMouseDown = new Point(e.X, e.Y);
            base.OnMouseDown(e);
        }

        public override void OnSelectedIndexChanged()
        {
            base.OnSelectedIndexChanged();
            // A selection made by a tap also runs the clicked field's script.
            if (_ptMouseDown.X >= 0)
            {
                Point ptInCell = MouseToFirstCell(_ptMouseDown);
                // The point is cleared before the script runs, so a selection change made by that
                // script is not treated as another tap.
                _ptMouseDown = new Point(-1, -1);
                FieldClicked(ptInCell);
            }
            // Raised after any field script, for every selection change.
            _Input.ElementValueChangedEvent();
        }

        /// <summary>
        /// The control paints its rows itself; the prompt draws the element's border around it.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            Graphics graf = PaintObject as Graphics;
            // The border width is scaled horizontally only, and nothing is drawn when it scales to
            // 0.
            int iBorder = _Scale.ScaleX(ElementBorderWidth);
            if (graf != null && iBorder > 0)
            {
                using (Pen pen = new Pen(ElementBorderColor, iBorder))
                {
                    // The rectangle is in the parent's coordinates and offset by half the pen, so
                    // the stroke lies just outside the control: with Left 100, Width 200 and a
                    // 4-pixel pen, the left line is centred on x 98 and the right line on 302.
                    graf.DrawRectangle(pen, Left - (iBorder + 1) / 2, Top - (iBorder + 1) / 2, Width + iBorder, Height + iBorder);
                }
            }
        }

        public void ForceRepaint()
        {
            Invalidate();
            // The border is drawn by the prompt, so the parent must repaint too.
            if (_ParentContainer != null)
            {
                _ParentContainer.Invalidate();
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            ApplyCellSize();
        }

        protected static string GetFieldText(GridViewItem item, int iField)
        {
            // A missing row, an unknown field, a field past the end of the array or a null value
            // all read as an empty string.
            if (item == null || iField < 0 || iField >= item.Fields.Length || item.Fields[iField] == null)
            {
                return "";
            }
            return item.Fields[iField].ToString();
        }

        /// <summary>
        /// The cell or row background: the base colour with a top and a bottom gradient band, each
        /// given as a percentage of the height.
        /// </summary>
        protected static void DrawCellBackground(Graphics graf, Rectangle rect, Color colorBase, Color colorTop, Color colorBottom, int iRangeTop, int iRangeBottom)
        {
            // An empty rectangle cannot make a gradient brush, so nothing is drawn.
            if (rect.Width <= 0 || rect.Height <= 0)
            {
                return;
            }
            // The 90 degree angle runs the blend from top to bottom.
            using (LinearGradientBrush brush = new LinearGradientBrush(rect, colorBase, colorBase, 90f))
            {
                ColorBlend blend = new ColorBlend();
                // The percentages are clamped to 0..1; a top range of 20 and a bottom range of 30
                // give positions 0, 0.2, 0.7 and 1, so the top colour fades into the base by 20%
                // of the height and the bottom colour starts at 70%.
                blend.Positions = new float[] { 0f, Math.Min(1f, Math.Max(0f, iRangeTop / 100f)), Math.Max(0f, Math.Min(1f, 1f - iRangeBottom / 100f)), 1f };
                blend.Colors = new Color[] { colorTop, colorBase, colorBase, colorBottom };
                // When the bands overlap, for example 60 and 60, which give 0.6 and 0.4, the third
                // position is raised to 0.6 so the positions stay in ascending order.
                if (blend.Positions[2] < blend.Positions[1])
                {
                    blend.Positions[2] = blend.Positions[1];
                }
                brush.InterpolationColors = blend;
                graf.FillRectangle(brush, rect);
            }
        }

        /// <summary>
        /// One field of a row: its background, then the value as text aligned in the field, or for
        /// an image field the picture file that the value names, framed.
        /// </summary>
        protected void DrawField(Graphics graf, Rectangle rect, string strValue, bool bImage, ITElementLayout fieldLayout, Color colorText, Color colorBack, ITElement.ElementAlignment eAlign)
        {
            Region regionOld = graf.Clip;
            // Clipping to the field keeps text and images from spilling into other fields; the old
            // clip is restored at the end.
            graf.SetClip(rect, CombineMode.Intersect);
            // A fully transparent background colour skips the fill.
            if (colorBack.A > 0)
            {
                using (Brush brush = new SolidBrush(colorBack))
                {
                    graf.FillRectangle(brush, rect);
                }
            }
            if (bImage)
            {
                // The path is converted with false first and, when no file exists there, with
                // true; a value naming no file draws only the frame.
                string strPath = _Input.Parent.Program.ConvertPathToITBPath(strValue, false);
                if (!File.Exists(strPath))
                {
                    strPath = _Input.Parent.Program.ConvertPathToITBPath(strValue, true);
                }
                if (File.Exists(strPath))
                {
                    LandaTro.DrawTransparentImage.DrawImage(graf, rect, strPath, 0, !Enabled);
                }
                using (Pen pen = new Pen(colorText, 1f))
                {
                    // One pixel less in width and height keeps the frame inside the field, since
                    // GDI+ draws the right and bottom edges one pixel further out.
                    graf.DrawRectangle(pen, rect.Left, rect.Top, rect.Width - 1, rect.Height - 1);
                }
            }
            else
            {
                // Font height is scaled vertically and font width horizontally, like the field
                // rectangle.
                using (TextRenderPC tr = new TextRenderPC(fieldLayout.FontName.RunningValue, _Scale.ScaleY(fieldLayout.FontHeight.RunningValue), _Scale.ScaleX(fieldLayout.FontWidth.RunningValue),
                    fieldLayout.FontBold.RunningValue, fieldLayout.FontItalic.RunningValue, fieldLayout.FontUnderline.RunningValue, fieldLayout.FontStrikeout.RunningValue))
                {
                    ITStaticText_Control.DrawAlignedText(graf, tr, strValue, rect, eAlign, colorText, rect);
                }
            }
            graf.Clip = regionOld;
        }
    }

    /// <summary>
    /// Input grid view: the items laid out as cells, left to right and then down, each cell
    /// showing the fields by the cell and field layouts of the current prompt layout.
    /// </summary>
    internal class ITInputGridview_Control : GridFieldControl
    {
        /// <summary>
        /// Null when the element is not an ITInputGridview; every member here uses it without a
        /// check.
        /// </summary>
        ITInputGridview _gv;

        public ITInputGridview_Control(ITElement gridview, Control ParentContainer)
            : base(gridview, ParentContainer)
        {
            _gv = gridview as ITInputGridview;
        }

        private ITInputGridviewCellLayout CellLayout
        {
            // Returns the cell layout named like the current prompt layout, or else the first one;
            // null only when there are no cell layouts, and then sizing does nothing, cells draw
            // through the base class and taps run no script.
            get
            {
                ITInputGridviewCellLayout layout = _gv.listCellLayouts.GetLayoutByName(_LayoutName) as ITInputGridviewCellLayout;
                if (layout == null && _gv.listCellLayouts.Count > 0)
                {
                    layout = _gv.listCellLayouts[0] as ITInputGridviewCellLayout;
                }
                return layout;
            }
        }

        protected override int FieldIndex(string strFieldName)
        {
            return _gv.listFields.GetIndexOfField(strFieldName);
        }

        protected override int ElementBorderWidth
        {
            get { return _gv.BorderWidth.RunningValue; }
        }

        protected override Color ElementBorderColor
        {
            get { return _gv.BorderColor.RunningValue; }
        }

        protected override void ApplyCellSize()
        {
            ITInputGridviewCellLayout layout = CellLayout;
            if (layout != null)
            {
                ChangeCellSize(layout.CellWidth.RunningValue, layout.CellHeight.RunningValue);
                ChangeCellSpacing(layout.CellSpacingHorizontal.RunningValue, layout.CellSpacingVertical.RunningValue);
            }
        }

        /// <summary>
        /// Sizes are in layout units and are scaled here; a cell is at least one pixel.
        /// </summary>
        public void ChangeCellSize(int iCellWidth, int iCellHeight)
        {
            // A cell size that scales to 0 or less becomes 1 pixel.
            SetCellSize(new Size(Math.Max(1, _Scale.ScaleX(iCellWidth)), Math.Max(1, _Scale.ScaleY(iCellHeight))));
            Invalidate();
        }

        public void ChangeCellSpacing(int iSpacingHorizontal, int iSpacingVertical)
        {
            // Spacing is scaled but not clamped.
            SetCellSpacing(new Size(_Scale.ScaleX(iSpacingHorizontal), _Scale.ScaleY(iSpacingVertical)));
            Invalidate();
        }

        public void CreateGridViewItem(string strItemData, object[] Fields)
        {
            CreateItem(strItemData, Fields);
        }

        public void InsertGridviewItem(int iIndex, string strItemData, object[] Fields)
        {
            InsertItemFields(iIndex, strItemData, Fields);
        }

        public override void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
            // A plain fill; the gradient and images are drawn per cell in OnDrawItem.
            using (Brush brush = new SolidBrush(BackColor))
            {
                graf.FillRectangle(brush, Bounds);
            }
        }

        public override void OnDrawItem(Graphics graf, Rectangle Bounds, GridViewItem Item, int iIndex)
        {
            ITInputGridviewCellLayout layout = CellLayout;
            if (layout == null)
            {
                base.OnDrawItem(graf, Bounds, Item, iIndex);
                return;
            }
            bool bSelected = iIndex == SelectedIndex;
            // Disabled cells use the layout's disabled colour whatever the row overrides;
            // otherwise the item is asked for its selected or normal row colour, given the
            // layout's colour.
            Color colorCell = !Enabled ? layout.DisabledColor.RunningValue
                : bSelected ? Item.GetRowBackgroundSelectedColorOverride(layout.SelectedColor.RunningValue)
                : Item.GetRowBackgroundColorOverride(layout.BackgroundColor.RunningValue);
            DrawCellBackground(graf, Bounds, colorCell, layout.TopGradientColor.RunningValue, layout.BottomGradientColor.RunningValue, layout.GradientRangeTop.RunningValue, layout.GradientRangeBottom.RunningValue);
            if (layout.BackgroundImage.RunningValue.Length > 0)
            {
                // Unlike field images, the cell image is converted with true only.
                string strPath = _gv.Parent.Program.ConvertPathToITBPath(layout.BackgroundImage.RunningValue, true);
                if (File.Exists(strPath))
                {
                    LandaTro.DrawTransparentImage.DrawImage(graf, Bounds, strPath, 0, !Enabled);
                }
            }

            // The loop index serves both as the field's position in listFields and as its index in
            // the row's Fields array.
            for (int iField = 0; iField < _gv.listFields.Count; iField++)
            {
                ITInputGridviewField field = _gv.listFields[iField];
                // Field layouts are found by the chosen cell layout's name, so after the fallback
                // to the first cell layout the fields follow that layout too; a field with no
                // layout of that name is not drawn.
                ITInputGridviewFieldLayout fl = field.listLayouts.GetLayoutByName(layout.LayoutName.DesignValue) as ITInputGridviewFieldLayout;
                if (fl != null)
                {
                    // Field offsets are relative to the cell's top left corner and scaled like the
                    // cell.
                    Rectangle rect = new Rectangle(Bounds.Left + _Scale.ScaleX(fl.Left.RunningValue), Bounds.Top + _Scale.ScaleY(fl.Top.RunningValue), _Scale.ScaleX(fl.Width.RunningValue), _Scale.ScaleY(fl.Height.RunningValue));
                    Color colorText = !Enabled ? fl.DisabledForegroundColor.RunningValue : bSelected ? fl.SelectedForegroundColor.RunningValue : fl.ForegroundColor.RunningValue;
                    Color colorBack = !Enabled ? fl.DisabledBackgroundColor.RunningValue : bSelected ? fl.SelectedBackgroundColor.RunningValue : fl.BackgroundColor.RunningValue;
                    DrawField(graf, rect, GetFieldText(Item, iField), field.FieldImage.RunningValue, fl,
                        Item.GetGridCellForegroundColorOverride(iField, colorText), Item.GetGridCellBackgroundColorOverride(iField, colorBack), fl.TextAlignment.RunningValue);
                }
            }

            int iBorder = _Scale.ScaleX(layout.CellBorderThickness.RunningValue);
            if (iBorder > 0)
            {
                using (Pen pen = new Pen(layout.CellBorderColor.RunningValue, iBorder))
                {
                    // An inset pen keeps a thick border inside the cell, so it does not cover the
                    // spacing or the neighbouring cells.
                    pen.Alignment = PenAlignment.Inset;
                    graf.DrawRectangle(pen, Bounds.Left, Bounds.Top, Bounds.Width - 1, Bounds.Height - 1);
                }
            }
        }

        /// <summary>
        /// Hit-tests the same scaled field rectangles that OnDrawItem draws, but relative to the
        /// cell's origin to match ptInCell. When fields overlap, the first one in listFields wins,
        /// and its clicked script runs with the element's parent prompt.
        /// </summary>
        protected override void FieldClicked(Point ptInCell)
        {
            ITInputGridviewCellLayout layout = CellLayout;
            if (layout == null)
            {
                return;
            }
            foreach (ITInputGridviewField field in _gv.listFields)
            {
                ITInputGridviewFieldLayout fl = field.listLayouts.GetLayoutByName(layout.LayoutName.DesignValue) as ITInputGridviewFieldLayout;
                if (fl != null && new Rectangle(_Scale.ScaleX(fl.Left.RunningValue), _Scale.ScaleY(fl.Top.RunningValue), _Scale.ScaleX(fl.Width.RunningValue), _Scale.ScaleY(fl.Height.RunningValue)).Contains(ptInCell))
                {
                    _gv.Parent.Program.ClientExecutePropertyScript(field.FieldClickedEvent, _gv.Parent);
                    break;
                }
            }
        }
    }

    /// <summary>
    /// Keeps an element's rows in the program's state file as values named
    /// ItemList.Prompt.Element, one per row, the columns separated by tabs.
    /// </summary>
    internal static class ItemListState
    {
        /// <summary>
        /// All rows are written under the same name, one value each, in row order; an empty list
        /// writes nothing.
        /// </summary>
        public static void Save(ArchiverSave save, string strPromptName, string strElementName, List<string[]> listRows)
        {
            foreach (string[] saRow in listRows)
            {
                save.WriteValue("ItemList." + strPromptName + "." + strElementName, string.Join("\t", saRow));
            }
        }

        /// <summary>
        /// Returns null when the state file holds no rows for the element, so the current items
        /// stay.
        /// </summary>
        public static List<string[]> Restore(string strBaseStateFile, string strPromptName, string strElementName)
        {
            ArchiverLoad load = new ArchiverLoad();
            // A state file that cannot be opened counts as no stored rows.
            if (!load.OpenArchive(strBaseStateFile))
            {
                return null;
            }
            List<string[]> listRows = new List<string[]>();
            string strNode = "ItemList." + strPromptName + "." + strElementName;
            string strName;
            // Every element in the file is read until an empty name is returned, and only the ones
            // named for this prompt and element are kept, in file order.
            while ((strName = load.GetNextElement(true)).Length > 0)
            {
                if (strName == strNode)
                {
                    string strValue, strRunningValue, strScript;
                    load.GetAttributeValue(out strValue, out strRunningValue, out strScript);
                    // A null value becomes a row with empty item data and no fields.
                    listRows.Add((strValue ?? "").Split('\t'));
                }
            }
            load.CloseArchive();
            // An empty result is returned as null, so RestoreItemList keeps the current rows.
            return listRows.Count > 0 ? listRows : null;
        }
    }
}
