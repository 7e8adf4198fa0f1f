/*
 * Provides a WinForms button that runs in one of two modes, chosen by the element's OSDefaultStyle
 * value. In native mode it is a visible Button whose Font is rebuilt from the element layout. In
 * custom mode it stays hidden: repaints invalidate the parent container, and DrawElement paints
 * the button through ButtonDrawing, using pressed and focused flags kept by the mouse and focus
 * methods. The button can also toggle a popup menu. The popup is a GridView listing the visible
 * menu items; it positions itself around the button inside a host control, runs the chosen item's
 * script, and then asks the button to dispose it.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VeldeZo;
using VeldeZo.GridView;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using LandaTro.ucCollectData;

namespace PelmeRia.Elements
{
    /// <summary>
    /// The popup grid has one row per visible menu item. Rows are therefore numbered by visible
    /// items only, and selection handling maps a row back to its menu item by counting visible
    /// items in order.
    /// </summary>
    internal class ITInputButtonMenu_Control : GridView
    {
        private ITInputButton _button;
        private ITInputButton_Control _ParentButton;
        private Control _ParentContainer;

        public void Initialize(ITInputButton Button, Control Container, ITInputButton_Control ParentButton, Rectangle rectButton)
        {
            _button = Button;
            _ParentContainer = Container;
            _ParentButton = ParentButton;

            // The menu is activated before anything is counted or drawn, because visibility, sizes
            // and colours are all read from RunningValue properties.
            _button.Menu.Activate(_button.Parent.Program, _button.Parent);

            // Get size of menu & position
            int iMenuItemsVisible = 0;
            foreach (var menuitem in _button.Menu)
            {
                if (menuitem.MenuVisible.RunningValue)
                {
                    iMenuItemsVisible++;
                }
            }

            // Determine parent control
            Control controlParent = _ParentContainer;
            ucCollectData collectData = _ParentContainer as ucCollectData;
            // When the container is a ucCollectData whose grandparent is also a ucCollectData, the
            // popup is hosted in that outer control instead of the container.
            if (collectData != null && collectData.Parent != null)
            {
                ucCollectData ucCollectDataAccept = collectData.Parent.Parent as ucCollectData;
                if (ucCollectDataAccept != null)
                {
                    controlParent = ucCollectDataAccept;
                }
            }

            this.Parent = controlParent;
            this.Left = 0;
            this.Top = 0;
            this.Width = _button.CurrentScaleFactor.ScaleX(_button.Menu.MenuWidth.RunningValue);
            // The height fits exactly the visible items, so there is no scrolling room. For
            // example, 4 visible items at a scaled height of 25 give 100 pixels.
            this.Height = _button.CurrentScaleFactor.ScaleY(_button.Menu.MenuItemHeight.RunningValue)*iMenuItemsVisible;

            // Give it enough room and position it
            Rectangle rectButtonInForm = Container.RectangleToScreen(rectButton);
            // The button rectangle is given in container client coordinates. It is converted
            // through screen coordinates into the host's client coordinates, so the placement
            // tests below compare values in the same space.
            rectButtonInForm = controlParent.RectangleToClient(rectButtonInForm);

            // If bottom half of parent container and there's room on top, show menu on top
            if ((rectButtonInForm.Top > this.Height) && (rectButtonInForm.Top > controlParent.Height/2))
            {
                this.Top = rectButtonInForm.Top - this.Height;
            }
            // If there's room on the bottom, it goes on the bottom
            else if ((controlParent.Height - rectButtonInForm.Bottom > this.Height) && (rectButtonInForm.Bottom < controlParent.Height/2))
            {
                this.Top = rectButtonInForm.Bottom;
            }
            // Otherwise on the top
            else if (rectButtonInForm.Top > this.Height)
            {
                this.Top = rectButtonInForm.Top - this.Height;
            }
            // No room at top or bottom, so just leave at bottom
            else
            {
                // When the menu fits neither above nor below, it is pinned to the bottom of the
                // host's client area and may cover the button.
                this.Top = controlParent.ClientSize.Height - this.Height;
            }

            // If right half of parent container then align to the button's right edge
            if ((rectButtonInForm.Right > this.Width) && (rectButtonInForm.Right > controlParent.Width/2))
            {
                this.Left = rectButtonInForm.Right - this.Width;
            }
            // If there's room on the right, align to the button's left edge
            else if ((controlParent.Width - rectButtonInForm.Left > this.Width) && (rectButtonInForm.Left < controlParent.Width/2))
            {
                this.Left = rectButtonInForm.Left;
            }
            // Otherwise align right
            else if (rectButtonInForm.Right > this.Width)
            {
                this.Left = rectButtonInForm.Right - this.Width;
            }
            // No room at left or right, just leave at left
            else
            {
                this.Left = rectButtonInForm.Left;
            }

            SetCellSize(new Size(_button.CurrentScaleFactor.ScaleX(_button.Menu.MenuWidth.RunningValue), _button.CurrentScaleFactor.ScaleY(_button.Menu.MenuItemHeight.RunningValue)));
            // Rows are added in menu order, skipping hidden items, so that OnSelectedIndexChanged
            // can recover each item by recounting visible items.
            foreach (var menuitem in _button.Menu)
            {
                if (menuitem.MenuVisible.RunningValue)
                {
                    GridViewItem item = new GridViewItem(menuitem.MenuText.RunningValue, new string[] {menuitem.MenuText.RunningValue});
                    AddItem(item);
                }
            }

            BringToFront();
            Focus();
        }

        public override void OnSelectedIndexChanged()
        {
            base.OnSelectedIndexChanged();

            // The upper bound is the total menu count, not the visible count. For menu items A
            // (visible), B (hidden) and C (visible), SelectedIndex 1 matches C, because the loop
            // counts only visible items.
            if (SelectedIndex >= 0 && SelectedIndex < _button.Menu.Count)
            {
                // Find visible item index
                int iIndex = -1;
                foreach (var menuitem in _button.Menu)
                {
                    if (menuitem.MenuVisible.RunningValue)
                    {
                        iIndex++;
                        if (iIndex == SelectedIndex)
                        {
                            _button.Parent.Program.ClientExecutePropertyScript(menuitem.MenuScript, _button.Parent);
                        }
                    }
                }
            }

            // The popup is destroyed after every selection change, including one whose index is
            // out of range. The owning button disposes it and clears its reference, so the next
            // toggle builds a new menu.
            _ParentButton.DestroyPopupMenu();
        }

        public override void OnDrawBackground(Graphics graf, Rectangle Bounds)
        {
            // Fill background
            using (Brush brushFill = new SolidBrush(_button.Menu.BackgroundColor.RunningValue))
            {
                graf.FillRectangle(brushFill, Bounds);
            }
        }

        public override void OnDrawItem(Graphics graf, Rectangle Bounds, GridViewItem Item, int iIndex)
        {
            try
            {
                // The font width is 0, and underline and strikeout are off, whatever the menu
                // layout says. Only the name, height, bold and italic come from the layout.
                using (TextRenderPC textRender = new TextRenderPC(_button.Menu.Layout.FontName.RunningValue, _button.CurrentScaleFactor.ScaleY(_button.Menu.Layout.FontHeight.RunningValue), 0, _button.Menu.Layout.FontBold.RunningValue, _button.Menu.Layout.FontItalic.RunningValue, false, false))
                {
                    Color colorText;
                    Color colorBackground;
                    if (iIndex == SelectedIndex)
                    {
                        colorText = _button.Menu.SelectedTextColor.RunningValue;
                        colorBackground = _button.Menu.SelectedBackgroundColor.RunningValue;
                    }
                    else
                    {
                        colorText = _button.Menu.TextColor.RunningValue;
                        colorBackground = _button.Menu.BackgroundColor.RunningValue;
                    }

                    using (Brush brushFill = new SolidBrush(colorBackground))
                    {
                        graf.FillRectangle(brushFill, Bounds);
                    }

                    Size sizeText = textRender.GetTextSize(graf, Item.ItemData);
                    int iTextTop = Bounds.Top;
                    iTextTop += (Bounds.Height - sizeText.Height)/2;
                    // The text is centred vertically in the row and indented by a third of the row
                    // height. Drawing errors are logged rather than rethrown, so one bad row does
                    // not stop the grid from painting.
                    textRender.DrawText(graf, Item.ItemData, Bounds.Height/3, iTextTop, colorText, Bounds);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }
    }

    public class ITInputButton_Control : System.Windows.Forms.Button
    {
        ITInputButton _button;
        bool bPushed = false;
        bool bFocused = false;
        private Control _ParentContainer;
        private ITInputButtonMenu_Control _PopupMenu = null;

        /// <summary>
        /// If the element is not an ITInputButton, the cast leaves _button null. OSDefaultStyle is
        /// evaluated first because visibility, painting, focus and repaint all branch on its
        /// RunningValue. In custom mode the control is hidden, and the container draws it through
        /// DrawElement.
        /// </summary>
        public ITInputButton_Control(ITElement button, Control ParentContainer)
        {
            _button = button as ITInputButton;
            _ParentContainer = ParentContainer;

            _button.OSDefaultStyle.EvaluateProperty(_button.Parent.Program, _button.Parent);

            Visible = _button.OSDefaultStyle.RunningValue;
            TabStop = false;
        }

        protected override void Dispose(bool disposing)
        {
            // The open popup is disposed together with the button.
            if (_PopupMenu != null)
            {
                _PopupMenu.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Paints only in custom mode. PaintObject must be a Graphics, otherwise nothing happens,
        /// and painting exceptions are logged rather than rethrown.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            if (_button != null)
            {
                if (!_button.OSDefaultStyle.RunningValue)
                {
                    Graphics graf = PaintObject as Graphics;
                    if (graf != null)
                    {
                        try
                        {
                            PaintButton(graf);
                        }
                        catch (Exception ex)
                        {
                            ErrorLogging.LogException(ex);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The pressed flag is passed to ButtonDrawing as the pressed state on the next paint.
        /// </summary>
        internal void MouseDown_Control()
        {
            bPushed = true;
            ForceRepaint();
        }

        internal void MouseUp_Control()
        {
            // A repaint is triggered only if the button was actually pressed, so mouse-up events
            // without a matching down cause no invalidation.
            bool bUpdate = bPushed;
            bPushed = false;
            if (bUpdate)
            {
                ForceRepaint();
            }
        }

        /// <summary>
        /// Give this button the focus
        /// </summary>
        public void TakeFocus()
        {
            if (_button != null)
            {
                // In custom mode the hidden control cannot hold real focus, so focus is simulated.
                // OnGotFocus runs first while bFocused is still false, so it notifies the
                // multi-prompt; ControlGotFocus then sets the flag.
                if (!_button.OSDefaultStyle.RunningValue)
                {
                    // Simulate getting the focus
                    OnGotFocus(new EventArgs());
                    ControlGotFocus();
                }
                else
                {
                    Focus();
                }
            }
        }

        internal void ControlGotFocus()
        {
            // When the container is a ucCollectData, keyboard focus moves to its focus control.
            // This button only records that it is focused.
            ucCollectData collectData = _ParentContainer as ucCollectData;
            if (collectData != null)
            {
                collectData.SetFocusToFocusControl();
            }

            bFocused = true;
            ForceRepaint();
        }

        internal void ControlLostFocus()
        {
            bFocused = false;
            ForceRepaint();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // The prompt is notified only when the button is not already marked focused, so
            // repeated focus events for a focused button are not reported again.
            if (!bFocused)
            {
                // Tell the prompt about the focus change
                ITMultiPrompt multiPrompt = _button.Parent as ITMultiPrompt;
                multiPrompt?.SetFocus(_button);
            }
        }

        public void ForceRepaint()
        {
            // Custom mode invalidates the whole container, which repaints it, button included.
            if (!_button.OSDefaultStyle.RunningValue)
            {
                if (_ParentContainer != null)
                {
                    _ParentContainer.Invalidate();
                }
            }
            else
            {
                // The IsDisposed check keeps CreateGraphics from being called on a disposed
                // control.
                if (!IsDisposed)
                {
                    // Calculate font style
                    FontStyle fsStyle = FontStyle.Regular;
                    if (_button.CurrentLayout.FontBold.RunningValue)
                    {
                        fsStyle |= FontStyle.Bold;
                    }
                    if (_button.CurrentLayout.FontItalic.RunningValue)
                    {
                        fsStyle |= FontStyle.Italic;
                    }
                    if (_button.CurrentLayout.FontUnderline.RunningValue)
                    {
                        fsStyle |= FontStyle.Underline;
                    }
                    if (_button.CurrentLayout.FontStrikeout.RunningValue)
                    {
                        fsStyle |= FontStyle.Strikeout;
                    }

                    float fEmSize = 10;
                    using (Graphics graf = CreateGraphics())
                    {
                        // The scaled pixel height is converted to points at the screen's
                        // horizontal DPI, then reduced by 2. For example, 20 pixels at 96 DPI
                        // gives 15 points, then 13. Results at or below zero are raised to 1.
                        fEmSize = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.FontHeight.RunningValue)*72f/graf.DpiX;
                        fEmSize -= 2f;
                    }

                    if (fEmSize <= 0)
                    {
                        fEmSize = 1;
                    }
                    Font fontButton = new Font(_button.CurrentLayout.FontName.RunningValue, fEmSize, fsStyle);
                    Font = fontButton;
                }
            }
        }

        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            // Both offsets are zero, so the position and size are applied unchanged.
            int iExtraPos, iExtraNeg;
            iExtraPos = iExtraNeg = 0;

            Left = iLeft + iExtraPos;
            Top = iTop + iExtraNeg;

            Width = iWidth;
            Height = iHeight;
        }

        public void SetEnabled(bool bEnabled)
        {
            // Enabled and visible changes apply only in native mode. In custom mode the control
            // stays hidden and its state comes from the element at paint time.
            if (_button.OSDefaultStyle.RunningValue)
            {
                Enabled = bEnabled;
                ForceRepaint();
            }
        }

        public void SetVisible(bool bVisible)
        {
            if (_button.OSDefaultStyle.RunningValue)
            {
                Visible = bVisible;
                ForceRepaint();
            }
        }

        /// <summary>
        /// The element is notified of the click before the base class raises the Click event.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            // Register click
            _button.ElementClickedEvent();


            base.OnClick(e);
        }

        public void PopupMenuClicked()
        {
            // Toggle popup
            if (_PopupMenu == null)
            {
                CreatePopupMenu();
            }
            else
            {
                DestroyPopupMenu();
            }
        }

        public void CreatePopupMenu()
        {
            if (_PopupMenu == null)
            {
                _PopupMenu = new ITInputButtonMenu_Control();
                // The button rectangle is built from the scaled layout in the container's client
                // coordinates, which is the space Initialize converts from.
                Rectangle rectButton = new Rectangle(_button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Left.RunningValue), _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Top.RunningValue), _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Width.RunningValue), _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Height.RunningValue));
                _PopupMenu.Initialize(_button, _ParentContainer, this, rectButton);
            }
        }

        public void DestroyPopupMenu()
        {
            if (_PopupMenu != null)
            {
                _PopupMenu.Dispose();
                _PopupMenu = null;
            }
        }

        private void PaintButton(Graphics graf)
        {
            // The caller's smoothing mode is saved and restored after the try/catch, so it is
            // restored even when drawing throws.
            SmoothingMode oldSmoothing = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            try
            {
                int iLeft = _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Left.RunningValue);
                int iTop = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Top.RunningValue);
                int iWidth = _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Width.RunningValue);
                int iHeight = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Height.RunningValue);

                int iBorderWidth = _button.CurrentScaleFactor.ScaleX(_button.BorderWidth.RunningValue);
                int iHalfBorderWidth = iBorderWidth/2;

                int iDropShadowDistance = _button.CurrentScaleFactor.ScaleX(_button.DropShadowDistance.DesignValue);

                // Drawing is skipped when the button, widened by half the border on every side,
                // does not meet the current clip. For example, a left of 100 with a border of 4
                // gives a test rectangle starting at 98.
                if (graf.ClipBounds.IntersectsWith(new RectangleF(iLeft - iHalfBorderWidth, iTop - iHalfBorderWidth, 1 + iWidth + iBorderWidth, 1 + iHeight + iBorderWidth)))
                {
                    Region regionClip = graf.Clip;
                    // The temporary clip covers the button, its border and the drop shadow. This
                    // extent uses the shadow distance's design value, while drawing uses its
                    // running value. The caller's clip is put back after drawing.
                    Rectangle rectClipTo = new Rectangle(iLeft - iHalfBorderWidth, iTop - iHalfBorderWidth, 1 + iWidth + iBorderWidth + iDropShadowDistance, 1 + iHeight + iBorderWidth + iDropShadowDistance);
                    graf.Clip = new Region(rectClipTo);

                    var drawDesc = new ButtonDrawing(_button.CurrentScaleFactor, iLeft, iTop, iWidth, iHeight, _button.ButtonShape.RunningValue, _button.CurrentScaleFactor.ScaleX(_button.CornerRadius.RunningValue), _button.CurrentScaleFactor.ScaleX(_button.DropShadowDistance.RunningValue));
                    GraphicsPath gpBrushBarOutlineOuter = new GraphicsPath();
                    GraphicsPath gpBrushBarOutlineInner = new GraphicsPath();
                    GraphicsPath gpBrushReflectOutlineOuter = new GraphicsPath();
                    GraphicsPath gpBrushReflectOutlineInnerOval = new GraphicsPath();
                    GraphicsPath gpBrushReflectOutlineInnerBottom = new GraphicsPath();
                    // The outline paths are built by ButtonDrawing and passed back to it for
                    // drawing.
                    drawDesc.BuildOutlinePaths(ref gpBrushBarOutlineOuter, ref gpBrushBarOutlineInner, ref gpBrushReflectOutlineOuter, ref gpBrushReflectOutlineInnerOval, ref gpBrushReflectOutlineInnerBottom);

                    Color colorOutlineColor = Color.Black;
                    Color colorFillColor = Color.Black;
                    Color colorGradTop = _button.TopGradientColor.RunningValue;
                    Color colorGradBottom = _button.BottomGradientColor.RunningValue;
                    // Both colours start as black and are passed by ref to DetermineColors, which
                    // selects the outline and fill colours for the enabled, pressed and focused
                    // state. The enabled flag is the inverse of ElementDisabled.
                    drawDesc.DetermineColors(_button.BackgroundColor.RunningValue, _button.ForegroundColor.RunningValue,
                                             !_button.ElementDisabled.RunningValue, _button.DisabledBackgroundColor.RunningValue, _button.DisabledForegroundColor.RunningValue,
                                             bPushed, _button.PressDisplay.RunningValue, _button.PressedBackgroundColor.RunningValue, _button.PressedForegroundColor.RunningValue,
                                             bFocused, _button.FocusDisplay.RunningValue, _button.FocusedBackgroundColor.RunningValue, _button.FocusedForegroundColor.RunningValue,
                                             ref colorOutlineColor, ref colorFillColor);
                    drawDesc.DrawButton(graf, _button.ButtonType.RunningValue, colorOutlineColor, colorFillColor, colorGradTop, colorGradBottom, _button.BorderColor.RunningValue, iBorderWidth,
                                        _button.DropShadowColor.RunningValue, _button.CurrentScaleFactor.ScaleX(_button.DropShadowDistance.RunningValue),
                                        !_button.ElementDisabled.RunningValue, bPushed, _button.PressDisplay.RunningValue, bFocused, _button.FocusDisplay.RunningValue,
                                        _button.ButtonImage.RunningValue, _button.ButtonImagePressed.RunningValue, _button.ButtonImageDisabled.RunningValue, _button.ButtonImageFocused.RunningValue, _button.ImageHorzMargin.RunningValue, _button.ImageVertMargin.RunningValue, _button.ImageWidth.RunningValue, _button.ImageHeight.RunningValue, _button.ImageAlignment.RunningValue,
                                        _button.CurrentLayout.FontName.RunningValue, _button.CurrentLayout.FontHeight.RunningValue, _button.CurrentLayout.FontWidth.RunningValue, _button.CurrentLayout.FontBold.RunningValue,
                                        _button.CurrentLayout.FontItalic.RunningValue, _button.CurrentLayout.FontUnderline.RunningValue, _button.CurrentLayout.FontStrikeout.RunningValue,
                                        _button.TextHorzMargin.RunningValue, _button.TextVertMargin.RunningValue, _button.TextAlignment.RunningValue, _button.ElementValue.RunningValue,
                                        _button.Parent.Program,
                                        gpBrushBarOutlineOuter, gpBrushBarOutlineInner, gpBrushReflectOutlineOuter, gpBrushReflectOutlineInnerOval, gpBrushReflectOutlineInnerBottom);
                    graf.Clip = regionClip;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            graf.SmoothingMode = oldSmoothing;
        }
    }
}
