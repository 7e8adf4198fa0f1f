/*
 * Draws an input list as a grid of full-width cells, one per item, and runs a field's click script
 * when a click lands on that field. Each sizing, drawing or click call looks up the row layout
 * afresh. Each field is then placed by its own field layout that has the same name as the row
 * layout, converted from design units by _Scale. With no row layout, items are drawn by the base
 * class and clicks do nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VeldeZo.GridView;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Input list view: one row per item across the whole width, each row showing the fields by
    /// the row and field layouts of the current prompt layout, with a separator line under it.
    /// </summary>
    internal class ITInputListview_Control : GridFieldControl
    {
        /// <summary>
        /// The element cast to its list view type, or null for any other element; every member
        /// below dereferences it without a check.
        /// </summary>
        ITInputListview _lv;

        public ITInputListview_Control(ITElement listview, Control ParentContainer)
            : base(listview, ParentContainer)
        {
            _lv = listview as ITInputListview;
        }

        /// <summary>
        /// Resolved by _LayoutName on every access, falling back to the first row layout. It is
        /// null only when the list has no row layouts.
        /// </summary>
        private ITInputListviewRowLayout RowLayout
        {
            get
            {
                ITInputListviewRowLayout layout = _lv.listRowLayouts.GetLayoutByName(_LayoutName) as ITInputListviewRowLayout;
                if (layout == null && _lv.listRowLayouts.Count > 0)
                {
                    layout = _lv.listRowLayouts[0] as ITInputListviewRowLayout;
                }
                return layout;
            }
        }

        protected override int FieldIndex(string strFieldName)
        {
            return _lv.listFields.GetIndexOfField(strFieldName);
        }

        protected override int ElementBorderWidth
        {
            get { return _lv.BorderWidth.RunningValue; }
        }

        protected override Color ElementBorderColor
        {
            get { return _lv.BorderColor.RunningValue; }
        }

        protected override void ApplyCellSize()
        {
            ChangeRowHeight();
        }

        /// <summary>
        /// A row is the full client width and the row layout's height, at least one pixel.
        /// </summary>
        public void ChangeRowHeight()
        {
            ITInputListviewRowLayout layout = RowLayout;
            if (layout != null)
            {
                // Math.Max keeps both sides at least one pixel, so a zero client width still gives
                // a 1-pixel cell. Example: a RowHeight of 20 at a Y scale of 1.5 gives 30-pixel
                // rows.
                SetCellSize(new Size(Math.Max(1, ClientSize.Width), Math.Max(1, _Scale.ScaleY(layout.RowHeight.RunningValue))));
                // Zero spacing makes the rows touch, so the separator drawn in OnDrawItem is the
                // only visible divider.
                SetCellSpacing(new Size(0, 0));
                Invalidate();
            }
        }

        public void CreateListviewItem(string strItemData, object[] Fields)
        {
            CreateItem(strItemData, Fields);
        }

        public void InsertListviewItem(int iIndex, string strItemData, object[] Fields)
        {
            InsertItemFields(iIndex, strItemData, Fields);
        }

        public override void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
            ITInputListviewRowLayout layout = RowLayout;
            // The disabled colour applies whenever the control is disabled; the control's own
            // BackColor is used only when there is no row layout.
            using (Brush brush = new SolidBrush(layout != null ? (Enabled ? layout.BackgroundColor.RunningValue : layout.DisabledColor.RunningValue) : BackColor))
            {
                graf.FillRectangle(brush, Bounds);
            }
        }

        public override void OnDrawItem(Graphics graf, Rectangle Bounds, GridViewItem Item, int iIndex)
        {
            ITInputListviewRowLayout layout = RowLayout;
            if (layout == null)
            {
                base.OnDrawItem(graf, Bounds, Item, iIndex);
                return;
            }
            bool bSelected = iIndex == SelectedIndex;
            // The disabled state takes precedence over selection. The item's override methods
            // receive the layout colour as the value to use when the item sets no override.
            Color colorRow = !Enabled ? layout.DisabledColor.RunningValue
                : bSelected ? Item.GetRowBackgroundSelectedColorOverride(layout.SelectedColor.RunningValue)
                : Item.GetRowBackgroundColorOverride(layout.BackgroundColor.RunningValue);
            DrawCellBackground(graf, Bounds, colorRow, layout.TopGradientColor.RunningValue, layout.BottomGradientColor.RunningValue, layout.GradientRangeTop.RunningValue, layout.GradientRangeBottom.RunningValue);

            for (int iField = 0; iField < _lv.listFields.Count; iField++)
            {
                ITInputListviewField field = _lv.listFields[iField];
                // Field layouts are matched by the resolved row layout's design name, not by
                // _LayoutName, so the fallback first layout also finds its fields. Fields without
                // a match are not drawn.
                ITInputListviewFieldLayout fl = field.listLayouts.GetLayoutByName(layout.LayoutName.DesignValue) as ITInputListviewFieldLayout;
                if (fl != null)
                {
                    // The field's box is offset from the row's top-left corner, so every row
                    // repeats the same placement.
                    Rectangle rect = new Rectangle(Bounds.Left + _Scale.ScaleX(fl.Left.RunningValue), Bounds.Top + _Scale.ScaleY(fl.Top.RunningValue), _Scale.ScaleX(fl.Width.RunningValue), _Scale.ScaleY(fl.Height.RunningValue));
                    Color colorText = !Enabled ? fl.DisabledForegroundColor.RunningValue : bSelected ? fl.SelectedForegroundColor.RunningValue : fl.ForegroundColor.RunningValue;
                    Color colorBack = !Enabled ? fl.DisabledBackgroundColor.RunningValue : bSelected ? fl.SelectedBackgroundColor.RunningValue : fl.BackgroundColor.RunningValue;
                    DrawField(graf, rect, GetFieldText(Item, iField), field.FieldImage.RunningValue, fl,
                        Item.GetGridCellForegroundColorOverride(iField, colorText), Item.GetGridCellBackgroundColorOverride(iField, colorBack), fl.TextAlignment.RunningValue);
                }
            }

            // The separator lies inside the bottom of the row, so it does not overlap the next one.
            int iSeparator = _Scale.ScaleY(layout.RowSeparatorThickness.RunningValue);
            if (iSeparator > 0)
            {
                using (Pen pen = new Pen(layout.RowSeparatorColor.RunningValue, iSeparator))
                {
                    // Example: a thickness of 3 puts the line at Bottom - 2, and a thickness of 1
                    // puts it at Bottom - 1, the row's last pixel line.
                    graf.DrawLine(pen, Bounds.Left, Bounds.Bottom - (iSeparator + 1) / 2, Bounds.Right, Bounds.Bottom - (iSeparator + 1) / 2);
                }
            }
        }

        protected override void FieldClicked(Point ptInCell)
        {
            ITInputListviewRowLayout layout = RowLayout;
            if (layout == null)
            {
                return;
            }
            foreach (ITInputListviewField field in _lv.listFields)
            {
                ITInputListviewFieldLayout fl = field.listLayouts.GetLayoutByName(layout.LayoutName.DesignValue) as ITInputListviewFieldLayout;
                // ptInCell is relative to the cell, so this box has no Bounds offset, unlike the
                // one used for drawing. When field boxes overlap, the first field in list order
                // wins because of the break.
                if (fl != null && new Rectangle(_Scale.ScaleX(fl.Left.RunningValue), _Scale.ScaleY(fl.Top.RunningValue), _Scale.ScaleX(fl.Width.RunningValue), _Scale.ScaleY(fl.Height.RunningValue)).Contains(ptInCell))
                {
                    // The field's script is run in the context of the prompt that owns the list.
                    _lv.Parent.Program.ClientExecutePropertyScript(field.FieldClickedEvent, _lv.Parent);
                    break;
                }
            }
        }
    }
}
