/*
 * Pops up a button's visible menu items as a grid inside the button's container and runs the
 * chosen item's script. Initialize must be called once after construction: it activates the menu,
 * sizes the grid to one cell per visible item, places it above or below and left- or right-aligned
 * to the button rectangle, fills the rows and takes focus. Selecting a row maps the grid index
 * back to a menu item by counting only visible items, runs its script on the client, and then asks
 * the owning button to destroy this menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using VeldeZo.GridView;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
    internal class ITInputButtonMenu_Control : VeldeZo.GridView.GridView
    {
        private ITInputButton _button;
        private ITInputButton_Control _ParentButton;
        private Control _ParentContainer;

        /// <summary>
        /// rectButton is in the container's scaled coordinates, the same space as this control's
        /// Left and Top.
        /// </summary>
        public void Initialize(ITInputButton Button, Control Container, ITInputButton_Control ParentButton, Rectangle rectButton)
        {
            _button = Button;
            _ParentContainer = Container;
            _ParentButton = ParentButton;
            _button.Menu.Activate(_button.Parent.Program, _button.Parent);

            // Only visible items count toward the height and later become rows, so a grid row
            // index is a position among visible items.
            int items = 0;
            foreach (ITInputButton.PopupMenuItem itm in _button.Menu)
                if (itm.MenuVisible.RunningValue)
                    items++;

            //Position the Object
            this.Parent = _ParentContainer;
            this.Left = 0;
            this.Top = 0;
            this.Width = _button.CurrentScaleFactor.ScaleX(_button.Menu.MenuWidth.RunningValue);
            // Example: three visible items at a scaled item height of 20 give a 60-pixel menu.
            this.Height = _button.CurrentScaleFactor.ScaleY(_button.Menu.MenuItemHeight.RunningValue) * items;

            // Vertical choice: above the button when there is room above and the button is in the
            // lower half; below when there is room below and it is in the upper half; otherwise
            // above if there is room; else past the container's bottom.
            if ((rectButton.Top > Height) && (rectButton.Top > Container.Height / 2))
            {
                this.Top = rectButton.Top - Height;
            }
            else if (((Container.Height - rectButton.Bottom) > Height) && (rectButton.Bottom < Container.Height / 2))
            {
                this.Top = rectButton.Bottom;
            }
            else if ((rectButton.Top > Height))
            {
                this.Top = rectButton.Top - Height;
            }
            else
            {
                this.Top = Container.Bottom;    //Off the Screen to the Bottom
            }

            // Horizontal choice mirrors the vertical one: right edges aligned when the button is
            // in the right half, left edges aligned in the left half, then the first arrangement
            // that fits.
            if ((rectButton.Right > Width) && (rectButton.Right > Container.Width / 2))
            {
                this.Left = rectButton.Right - Width;
            }
            else if ((Container.Width - rectButton.Left > Width) && (rectButton.Left < Container.Width / 2))
            {
                this.Left = rectButton.Left;
            }
            else if (rectButton.Right > Width)
            {
                this.Left = rectButton.Right - Width;
            }
            else
            {
                this.Left = rectButton.Left;    //Off the Screen to the Right.
            }

            // Each cell holds one menu item and spans the full menu width.
            this.SetCellSize(new Size(_button.CurrentScaleFactor.ScaleX(_button.Menu.MenuWidth.RunningValue), _button.CurrentScaleFactor.ScaleY(_button.Menu.MenuItemHeight.RunningValue)));

            //Set the Items in the Menu
            foreach (ITInputButton.PopupMenuItem itm in _button.Menu)
                if (itm.MenuVisible.RunningValue)
                {
                    GridViewItem item = new GridViewItem(itm.MenuText.RunningValue, new string[] { itm.MenuText.RunningValue });  //Context is not used!
                    this.AddItem(item);
                }

            // BringToFront keeps the menu above the container's other controls, and focus lets it
            // take keyboard input.
            this.BringToFront();
            this.Focus();
        }

        public override void OnSelectedIndexChanged()
        {
            base.OnSelectedIndexChanged();      //Fires the Event

            // A negative SelectedIndex means no row is selected, so no script runs.
            if ((SelectedIndex >= 0) && (SelectedIndex < _button.Menu.Count))
            {
                // iCount starts at -1 and rises only on visible items, so it matches the grid row;
                // with the second item hidden, row 1 runs the third item's script.
                int iCount = -1;
                foreach (ITInputButton.PopupMenuItem opt in _button.Menu)
                {
                    if (opt.MenuVisible.RunningValue)
                    {
                        iCount++;
                        if (iCount == SelectedIndex)
                        {
                            //Execute Script Here:  (On Client, not on Server like INPROMPTENDED
                            _button.Parent.Program.ClientExecutePropertyScript(opt.MenuScript, _button.Parent);
                        }
                    }
                }
            }

            // The menu closes on every selection change, even without a valid row;
            // DestroyPopupMenu disposes this control, so nothing may use it after this call.
            _ParentButton.DestroyPopupMenu();
        }

        public override void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
            using (Brush brsh = new SolidBrush(_button.Menu.BackgroundColor.RunningValue))
                graf.FillRectangle(brsh, Bounds);
        }

        public override void OnDrawItem(Graphics graf, Rectangle Bounds, GridViewItem Item, int iIndex)
        {
            // Drawing errors are logged instead of being raised out of the paint.
            try
            {
                using (VeldeZo.TextRenderPC renderText = new VeldeZo.TextRenderPC(_button.Menu.Layout.FontName.RunningValue, _button.CurrentScaleFactor.ScaleY(_button.Menu.Layout.FontHeight.RunningValue), 0, _button.Menu.Layout.FontBold.RunningValue, _button.Menu.Layout.FontItalic.RunningValue, false, false))
                {
                    Color clrText;
                    Color clrBack;
                    if (iIndex == SelectedIndex)
                    {
                        clrText = _button.Menu.SelectedTextColor.RunningValue;
                        clrBack = _button.Menu.SelectedBackgroundColor.RunningValue;
                    }
                    else
                    {
                        clrText = _button.Menu.TextColor.RunningValue;
                        clrBack = _button.Menu.BackgroundColor.RunningValue;
                    }
                    using (Brush brsh = new SolidBrush(clrBack))
                        graf.FillRectangle(brsh, Bounds);
                    Size szText = new Size();
                    szText = renderText.GetTextSize(graf, Item.ItemData);
                    int iTop = Bounds.Top;
                    // Text is centered vertically in the row and drawn at an x of one third of the
                    // row height.
                    iTop += (Bounds.Height - szText.Height) / 2;
                    renderText.DrawText(graf, Item.ItemData, (Bounds.Height / 3), iTop, clrText, Bounds);
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }
    }
}
