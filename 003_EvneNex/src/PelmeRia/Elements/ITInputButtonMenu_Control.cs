/*
 * Shows a button's popup menu as a single-column GridView of its visible items, placed inside a
 * container next to the button. Initialize must run first: it activates the menu, picks the
 * parent, sizes and positions the popup, and adds one row per visible item. A tap that changes the
 * selection runs the matching item's script and then asks the parent button to destroy the popup.
 * Drawing takes colours and font from the menu's settings.
 */
using System;
using EvneNex;
using EvneNex.Elements;
using LandaTro.GridView;
using LandaTro;
using System.Windows.Forms;
using System.Drawing;

namespace PelmeRia.Elements
{
    class ITInputButtonMenu_Control : GridView
    {
        ITInputButton _button;
        ITInputButton_Control _ParentButton;
        Control _ParentContainer;
        public void Initialize(ITInputButton Button, Control Container, ITInputButton_Control ParentButton, System.Drawing.Rectangle rectButton)
        {
            _button = Button;
            _ParentContainer = Container;
            _ParentButton = ParentButton;
            // Activated before the visible flags and sizes are read below.
            _button.Menu.Activate(_button.Parent.Program, _button.Parent);

            int iItems = 0;
            foreach (ITInputButton.PopupMenuItem mi in _button.Menu)
                if (mi.MenuVisible.RunningValue == true)
                    iItems++;

            Control parent = this._ParentContainer;
            ucCollectData.ucCollectData parentControl = this._ParentContainer as ucCollectData.ucCollectData;
            // Inside nested ucCollectData controls, the popup is attached to the one two levels
            // up, giving it a larger area to cover.
            if (parentControl != null && parentControl.Parent != null && parentControl.Parent.Parent != null)
            {
                ucCollectData.ucCollectData topParent = parentControl.Parent.Parent as ucCollectData.ucCollectData;
                if (topParent != null)
                    parent = topParent;
            }
            this.Parent = parent;
            this.Left = 0;
            this.Top = 0;
            this.Width = this._button.CurrentScaleFactor.ScaleX(this._button.Menu.MenuWidth.RunningValue);
            // The height holds exactly the visible items: 4 items of scaled height 30 give 120.
            this.Height = this._button.CurrentScaleFactor.ScaleY(this._button.Menu.MenuItemHeight.RunningValue) * iItems;

            // The button rectangle is converted from the container's coordinates to the chosen
            // parent's by way of screen coordinates.
            Rectangle rectContainerRelative = Container.RectangleToScreen(rectButton);
            rectContainerRelative = parent.RectangleToClient(rectContainerRelative);
            // Prefers above when there is room and the button is in the lower half, then below
            // when there is room and the button is in the upper half, then above if it fits, and
            // otherwise flush with the parent's bottom. With parent height 400, menu height 120
            // and button top 300, the popup goes above at 180.
            if (rectContainerRelative.Top > this.Height
                && rectContainerRelative.Top > parent.Height / 2)
            {
                this.Top = rectContainerRelative.Top - this.Height;
            }
            else if (parent.Height - rectContainerRelative.Bottom > this.Height
                && rectContainerRelative.Bottom < parent.Height / 2)
            {
                this.Top = rectContainerRelative.Bottom;
            }
            else if (rectContainerRelative.Top > this.Height)
            {
                this.Top = rectContainerRelative.Top - this.Height;
            }
            else
            {
                this.Top = parent.ClientSize.Height - this.Height;
            }

            // Horizontal placement follows the same pattern, aligning either the popup's right
            // edge with the button's right edge or its left edge with the button's left edge.
            if (rectContainerRelative.Right > this.Width
                && rectContainerRelative.Right > parent.Width / 2)
            {
                this.Left = rectContainerRelative.Right - this.Width;
            }
            else if (parent.Width - rectContainerRelative.Left > this.Height
                && rectContainerRelative.Left < parent.Width / 2)
            {
                this.Left = rectContainerRelative.Left;
            }
            else if (rectContainerRelative.Right > this.Width)
            {
                this.Left = rectContainerRelative.Right - this.Width;
            }
            else
            {
                this.Left = rectContainerRelative.Left;
            }

            // Cells span the full menu width, so the grid has one column and each row is one item.
            this.SetCellSize(new Size(_button.CurrentScaleFactor.ScaleX(_button.Menu.MenuWidth.RunningValue),
                _button.CurrentScaleFactor.ScaleY(_button.Menu.MenuItemHeight.RunningValue)));

            foreach (ITInputButton.PopupMenuItem mi in _button.Menu)
            {
                if (mi.MenuVisible.RunningValue == true)
                {
                    GridViewItem item = new GridViewItem(mi.MenuText.RunningValue, new string[] { mi.MenuText.RunningValue });
                    this.AddItem(item);
                }
            }

            this.BringToFront();
            this.Focus();
        }

        public override void OnSelectedIndexChanged()
        {
            base.OnSelectedIndexChanged();

            // SelectedIndex counts only visible items, so the loop maps it back: with A hidden and
            // B and C visible, index 1 runs C's script.
            if (SelectedIndex >= 0 && SelectedIndex < _button.Menu.Count)
            {
                int realIndex = -1;
                foreach (ITInputButton.PopupMenuItem mi in _button.Menu)
                {
                    if (mi.MenuVisible.RunningValue)
                    {
                        realIndex++;
                        if (realIndex == SelectedIndex)
                        {
                            _button.Parent.Program.ClientExecutePropertyScript(mi.MenuScript, _button.Parent);
                        }
                    }
                }
            }

            // Runs for every selection change, including -1 from a tap outside the items, so any
            // such tap closes the menu.
            this._ParentButton.DestroyPopupMenu();

        }

        public override void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
            using (Brush brush = new SolidBrush(_button.Menu.BackgroundColor.RunningValue))
            {
                graf.FillRectangle(brush, Bounds);
            }
        }
        public override void OnDrawItem(Graphics graf, Rectangle Bounds, GridViewItem Item, int iIndex)
        {
            // Drawing errors are logged rather than propagated out of painting.
            try
            {
                using (TextRenderCE resultRender = new TextRenderCE(_button.Menu.Layout.FontName.RunningValue,
                    _button.CurrentScaleFactor.ScaleY(_button.Menu.Layout.FontHeight.RunningValue), 0,
                    _button.Menu.Layout.FontBold.RunningValue,
                    _button.Menu.Layout.FontItalic.RunningValue,
                    false, false))
                {
                    Color colorText, colorBack;

                    // The selected row uses the menu's selected colours.
                    if (iIndex == SelectedIndex)
                    {
                        colorText = _button.Menu.SelectedTextColor.RunningValue;
                        colorBack = _button.Menu.SelectedBackgroundColor.RunningValue;
                    }
                    else
                    {
                        colorText = _button.Menu.TextColor.RunningValue;
                        colorBack = _button.Menu.BackgroundColor.RunningValue;
                    }
                    using (Brush brush = new SolidBrush(colorBack))
                    {
                        graf.FillRectangle(brush, Bounds);
                    }
                    Size sizeText = new Size();
                    sizeText = resultRender.GetTextSize(graf, Item.ItemData);
                    {
                        int iLimit_Top = Bounds.Top;
                        int iOffsetY = (Bounds.Height - sizeText.Height) / 2;
                        iLimit_Top += iOffsetY;
                        // The text is indented by a third of the cell height and centred
                        // vertically in the cell.
                        resultRender.DrawText(graf, Item.ItemData, Bounds.Height / 3, iLimit_Top, colorText, Bounds);
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

    }
}
