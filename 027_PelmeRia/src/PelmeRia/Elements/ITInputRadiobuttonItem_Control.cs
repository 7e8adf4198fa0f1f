/*
 * Wraps one radio item from the model in a WinForms RadioButton that works in one of two modes,
 * chosen by OSDefaultStyle. When the flag is true, the native control draws itself, and
 * ForceRepaint gives it its font and text. When it is false, the native control is hidden and the
 * parent container paints the item through DrawElement, which picks the circle or the push-button
 * drawing from the group's style. Clicks, Enter and Space never flip Checked directly: they ask
 * the containing group to check this item, and SetCheck is how Checked is set from outside. Focus
 * is held in bFocused, which ControlGotFocus and ControlLostFocus set from the model, while
 * OnGotFocus reports focus that Windows gave on its own.
 */
using System;
using System.Windows.Forms;
using NorsaTec;
using NorsaTec.Licensing;
using EvneNex;
using EvneNex.Collector;
using EvneNex.Mobilizer;
using EvneNex.Elements;
using EvneNex.Extensions;
using EvneNex.Mappings;
using EvneNex.Prompts;
using EvneNex.Rules;
using EvneNex.Sessions;
using System.Drawing;
using DRAVEVEXLanguageCore.ExecutionLite;
using EvneNex.Registry;

namespace PelmeRia.Elements
{
    /// <summary>
    /// The group control creates this item control and adds it straight to the shared parent
    /// container, so Left and Top set in SetPosition are in that container's coordinates.
    /// </summary>
    internal class ITInputRadiobuttonItem_Control : RadioButton
    {
        private ITInputRadiobuttonItem _rbi;

        /// <summary>
        /// True while the model treats this item as focused; the drawing code reads it to pick
        /// focused colors, and OnGotFocus reads it to tell model-driven focus from focus that
        /// Windows gave.
        /// </summary>
        private bool bFocused = false;

        /// <summary>
        /// The container that hosts this control; in owner-drawn mode it is the surface that gets
        /// invalidated and painted, and it may be a ucCollectData that holds the real keyboard
        /// focus.
        /// </summary>
        private Control _ParentContainer;
        /// <summary>
        /// Guards Initialize so the prompt text and native appearance are applied once per control.
        /// </summary>
        private bool _bInitialized = false;

        public ITInputRadiobuttonItem_Control(ITElement rbi, Control ParentContainer)
        {
            _rbi = rbi as ITInputRadiobuttonItem;
            _ParentContainer = ParentContainer;

            // TabStop is off so the Windows tab order never lands here; Tab movement is driven by
            // the multi-prompt in OnKeyPress.
            TabStop = false;
            // With AutoCheck off, the native button does not change Checked on a click; the group
            // decides through CheckButtonWithinRadioGroup.
            AutoCheck = false;

            // The style is evaluated here because Visible depends on it: owner-drawn items stay
            // invisible as native controls and are painted by the parent instead.
            _rbi.OSDefaultStyle.EvaluateProperty(_rbi.Parent.Program, _rbi.Parent);
            this.Visible = _rbi.OSDefaultStyle.RunningValue;

            this.Click += new EventHandler(ITInputRadiobuttonItem_Control_Click);
        }

        public void Initialize()
        {
            if (!_bInitialized)
            {
                this.Text = _rbi.PromptText.RunningValue;

                // Native appearance only matters when Windows draws the button; owner-drawn styles
                // are handled in PaintRadiobutton. LeftCheck needs no change because MiddleLeft is
                // the default CheckAlign.
                if (_rbi.OSDefaultStyle.RunningValue)
                {
                    ITInputRadiobutton rbContainer = _rbi.ContainerElement() as ITInputRadiobutton;
                    if (rbContainer != null)
                    {
                        switch (rbContainer.RadiobuttonStyle.DesignValue)
                        {
                            case ITInputRadiobutton.RadiobuttonStyles.PushButton:
                                this.Appearance = Appearance.Button;
                                break;
                            case ITInputRadiobutton.RadiobuttonStyles.RightCheck:
                                this.CheckAlign = ContentAlignment.MiddleRight;
                                break;
                        }
                    }
                }

                _bInitialized = true;
            }
        }

        public void SetCheck(bool bChecked)
        {
            this.Checked = bChecked;
            ForceRepaint();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Tab arrives here as a character because IsInputKey claims every key. The
            // multi-prompt moves backward only when Shift alone is held, so Ctrl+Shift+Tab moves
            // forward. Handled stops any further processing.
            if (e.KeyChar == '\t')
            {
                if (_rbi.Parent != null)
                {
                    ITMultiPrompt multiPrompt = _rbi.Parent as ITMultiPrompt;
                    multiPrompt.TabMovement(ModifierKeys == Keys.Shift);
                }
                e.Handled = true;
            }
            else if (e.KeyChar == '\r')
            {
                // Enter checks this item first and then signals the group, so the selection is
                // already updated when EnterPressed runs. Base OnKeyPress is skipped for Enter and
                // Space, so KeyPress subscribers never see them.
                ITInputRadiobutton rbContainer = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rbContainer != null)
                {
                    rbContainer.CheckButtonWithinRadioGroup(_rbi);
                    rbContainer.EnterPressed();
                }
            }
            else if (e.KeyChar == ' ')
            {
                // Space only selects the item; unlike Enter, it raises no further group event.
                ITInputRadiobutton rbContainer = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rbContainer != null)
                    rbContainer.CheckButtonWithinRadioGroup(_rbi);
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        protected override bool IsInputKey(Keys keyData)    //this makes arrow keys get fired on key down, like all the other controls
        {
            // Returning true for every key also covers Tab and Enter, which is why OnKeyPress
            // handles them itself.
            return true;
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Arrow keys reach the model on key-up rather than key-down; the base handler still
            // runs for every key.
            if (kevent.KeyCode == Keys.Up)
            {
                _rbi.KeyUp(ITElement.SpecialKey.UpArrow);
            }
            else if (kevent.KeyCode == Keys.Down)
            {
                _rbi.KeyUp(ITElement.SpecialKey.DownArrow);
            }
            base.OnKeyUp(kevent);
        }

        void ITInputRadiobuttonItem_Control_Click(object sender, EventArgs e)
        {
            // A mouse click has the group check this item first, then raises the click event.
            ITInputRadiobutton rbContainer = _rbi.ContainerElement() as ITInputRadiobutton;
            if (rbContainer != null)
            {
                rbContainer.CheckButtonWithinRadioGroup(_rbi);
                rbContainer.ElementClickedEvent();
            }
        }

        internal void ControlGotFocus()
        {
            // bFocused is set before Focus() so that the OnGotFocus this triggers sees it and does
            // not report the focus back to the model.
            bFocused = true;
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                this.Focus();
            }
            else
            {
                // An owner-drawn item has no visible native control to focus, so keyboard focus
                // goes to the data-collection control's focus control, and only the drawing shows
                // that this item is focused.
                VeldeZo.ucCollectData.ucCollectData ucCD = _ParentContainer as VeldeZo.ucCollectData.ucCollectData;
                if (ucCD != null)
                {
                    ucCD.SetFocusToFocusControl();
                }
            }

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

            // Only focus that Windows gave directly, such as a click on the native button, reaches
            // this branch. The multi-prompt is told first that the group has focus, then the group
            // moves its inner focus to this item.
            if (!bFocused)
            {
                ITInputRadiobutton rbContainer = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rbContainer != null)
                {
                    ITMultiPrompt multiPrompt = rbContainer.Parent as ITMultiPrompt;
                    if (multiPrompt != null)
                    {
                        multiPrompt.SetFocus(rbContainer);
                    }
                    rbContainer.SetFocusWithinRadioGroup(_rbi);
                }
            }
        }

        internal bool HasFocus()
        {
            return bFocused;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);

            // Only the item becoming checked raises the value-changed event; the item being
            // unchecked just repaints.
            if (this.Checked)
            {
                ITInputRadiobutton rbContainer = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rbContainer != null)
                    rbContainer.ElementValueChangedEvent();
            }

            ForceRepaint();
        }

        internal void MouseDown_Control()
        {
            ForceRepaint();
        }

        internal void MouseUp_Control()
        {
        }

        /// <summary>
        /// The parent's paint passes its Graphics as an object, and anything else is ignored.
        /// Hidden items draw nothing and native items are left to Windows. Exceptions are logged so
        /// that one item cannot break the container's paint.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            if (!_rbi.ElementHidden.RunningValue)
            {
                if (_rbi != null && !_rbi.OSDefaultStyle.RunningValue)
                {
                    Graphics graf = PaintObject as Graphics;
                    if (graf != null)
                    {
                        try
                        {
                            PaintRadiobutton(graf);
                        }
                        catch (Exception exLog)
                        {
                            NorsaTec.ErrorLogging.LogException(exLog);
                        }
                    }
                }
            }
        }

        public void ForceRepaint()
        {
            try
            {
                // Owner-drawn items are invalidated through the parent, which repaints them via
                // DrawElement; native items rebuild their font and text from the current layout
                // and invalidate themselves.
                if (!_rbi.OSDefaultStyle.RunningValue)
                {
                    if (_ParentContainer != null)
                        _ParentContainer.Invalidate();
                }
                else
                {
                    // CreateGraphics cannot be used on a disposed control, so the font refresh is
                    // skipped then, but Invalidate still runs.
                    if (!IsDisposed)
                    {
                        FontStyle fs = FontStyle.Regular;
                        if (_rbi.CurrentLayout.FontBold.RunningValue == true) { fs |= FontStyle.Bold; }
                        if (_rbi.CurrentLayout.FontItalic.RunningValue == true) { fs |= FontStyle.Italic; }
                        if (_rbi.CurrentLayout.FontUnderline.RunningValue == true) { fs |= FontStyle.Underline; }
                        if (_rbi.CurrentLayout.FontStrikeout.RunningValue == true) { fs |= FontStyle.Strikeout; }

                        float fontHeight = 10.0f;
                        using (Graphics graf = CreateGraphics())
                        {
                            // Converts the scaled pixel height to points using the horizontal DPI,
                            // then takes off 2. For example, 20 px at 96 DPI gives 20*72/96 = 15,
                            // which becomes 13 pt. Very small heights are clamped to 1 because a
                            // Font needs a positive size.
                            fontHeight = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.FontHeight.RunningValue) * 72f / graf.DpiX;
                            fontHeight -= 2.0f;
                        }
                        if (fontHeight <= 0.0f) { fontHeight = 1.0f; }

                        Font newFont = new Font(_rbi.CurrentLayout.FontName.RunningValue, fontHeight, fs);
                        this.Font = newFont;
                        this.Text = _rbi.PromptText.RunningValue;
                    }

                    this.Invalidate();
                }
            }
            catch (Exception exLog)
            {
                ErrorLogging.LogException(exLog);
            }
        }

        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            // Both offsets are zero, so the control lands exactly on the given rectangle: (10, 20,
            // 100, 30) gives Left 10, Top 20, Width 100, Height 30.
            int iBorderWidth = 0;
            int iBorderHeight = 0;

            int newLeft = iLeft + iBorderWidth;
            int newTop = iTop + iBorderHeight;
            int newWidth = iWidth;
            int newHeight = iHeight;

            this.Left = newLeft;
            this.Top = newTop;
            this.Width = newWidth;
            this.Height = newHeight;
        }

        public void ChangeLayout(ITElementLayout layoutElement, NorsaTec.ScaleFactor ScaleFactor)
        {
        }

        public void SetEnabled(bool bEnabled)
        {
            // Enabled applies only to the native control; owner-drawn items read ElementDisabled
            // from the model when they are painted.
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                this.Enabled = bEnabled;
                ForceRepaint();
            }
        }

        public void SetVisible(bool bVisible)
        {
            // Likewise, owner-drawn items take their hidden state from ElementHidden in
            // DrawElement instead of from Visible.
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                this.Visible = bVisible;
                ForceRepaint();
            }
        }

        private void PaintRadiobutton(Graphics graf)
        {
            // Antialiasing is switched on for the curves, and the caller's mode is restored
            // afterward; the try/catch lets the restore run even when drawing throws.
            System.Drawing.Drawing2D.SmoothingMode smoothingMode = graf.SmoothingMode;
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            try
            {
                ITInputRadiobutton rbContainer = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rbContainer != null)
                {
                    // LeftCheck and RightCheck share the circle drawing, which receives the style
                    // so it can place the circle; PushButton draws a button; any other style draws
                    // nothing.
                    switch (rbContainer.RadiobuttonStyle.DesignValue)
                    {
                        case ITInputRadiobutton.RadiobuttonStyles.LeftCheck:
                        case ITInputRadiobutton.RadiobuttonStyles.RightCheck:
                            DrawRadiobutton(graf);
                            break;

                        case ITInputRadiobutton.RadiobuttonStyles.PushButton:
                            DrawPushbutton(graf);
                            break;
                    }
                }
            }
            catch (Exception exLog)
            {
                ErrorLogging.LogException(exLog);
            }

            graf.SmoothingMode = smoothingMode;
        }

        private void DrawRadiobutton(Graphics graf)
        {
            int x = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Left.RunningValue);
            int y = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Top.RunningValue);
            // Width and height lose one pixel so the outline's right and bottom edges stay inside
            // the clip, which adds that pixel back: a width of 100 gives a shape of 99 and a clip
            // of 100.
            int width = (int)_rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Width.RunningValue) - 1;
            int height = (int)_rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Height.RunningValue) - 1;
            Rectangle shapeBounds = new Rectangle(x, y, width, height);

            //set a clip region so we only draw the area the button occupies
            Rectangle clipRect = new Rectangle(x, y, width + 1, height + 1);
            // The caller's clip is saved and restored so later items in the same paint are not
            // limited to this button's area.
            Region oldClip = graf.Clip;
            graf.Clip = new Region(clipRect);

            ITInputRadiobutton rbContainer = _rbi.ContainerElement() as ITInputRadiobutton;
            if (rbContainer != null)
            {
                RadioButtonDrawing rbDraw = new RadioButtonDrawing(_rbi.CurrentScaleFactor,
                                                x, y, width, height);

                rbDraw.DrawRadioButton(graf,
                        _rbi.BackgroundColor.RunningValue,
                        _rbi.ForegroundColor.RunningValue,
                        _rbi.DisabledBackgroundColor.RunningValue,
                        _rbi.DisabledForegroundColor.RunningValue,
                        _rbi.FocusedBackgroundColor.RunningValue,
                        _rbi.FocusedForegroundColor.RunningValue,
                        _rbi.SelectionColor.RunningValue,
                        _rbi.DisabledSelectionColor.RunningValue,
                        _rbi.FocusedSelectionColor.RunningValue,
                        !_rbi.ElementDisabled.RunningValue,
                        Checked,
                        _rbi.PressDisplay.RunningValue,
                        bFocused,
                        _rbi.FocusDisplay.RunningValue,
                        _rbi.Transparent.RunningValue,
                        rbContainer.RadiobuttonStyle.DesignValue,
                        _rbi.CurrentLayout.FontName.RunningValue,
                        _rbi.CurrentLayout.FontHeight.RunningValue,
                        _rbi.CurrentLayout.FontWidth.RunningValue,
                        _rbi.CurrentLayout.FontBold.RunningValue,
                        _rbi.CurrentLayout.FontItalic.RunningValue,
                        _rbi.CurrentLayout.FontUnderline.RunningValue,
                        _rbi.CurrentLayout.FontStrikeout.RunningValue,
                        _rbi.TextAlignment.RunningValue,
                        _rbi.PromptText.RunningValue);
            }

            graf.Clip = oldClip;
        }

        private void DrawPushbutton(Graphics graf)
        {
            int x = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Left.RunningValue);
            int y = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Top.RunningValue);
            // Unlike the circle, the push button keeps its full scaled size; the clip below adds
            // one pixel beyond it.
            int width = (int)_rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Width.RunningValue);
            int height = (int)_rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Height.RunningValue);
            int borderWidth = _rbi.CurrentScaleFactor.ScaleX(_rbi.BorderWidth.RunningValue);
            // The border straddles the outline, so the clip grows by half a border on the left and
            // top and by the rest plus one pixel on the right and bottom. For x 10, width 100 and
            // border 4, the clip starts at 8 with width 105. Drawing is skipped when this area
            // misses the paint's clip bounds.
            int halfBorder = borderWidth / 2;

            //see if the updated rectangle intersects with anything on the paint surface -- no need to draw unless we are within that clip region
            if (!graf.ClipBounds.IntersectsWith(new RectangleF(x - halfBorder, y - halfBorder, width + 1 + borderWidth, height + 1 + borderWidth)))
                return;

            //set a clip region so we only draw the area the button occupies
            Region oldClip = graf.Clip;
            Rectangle clipRect = new Rectangle((int)(x - halfBorder), (int)(y - halfBorder), width + 1 + borderWidth, height + 1 + borderWidth);
            graf.Clip = new Region(clipRect);

            //draw a button

            //create the drawing object for the button
            ButtonDrawing drawButton =
                new ButtonDrawing(_rbi.CurrentScaleFactor, x, y, width, height, _rbi.ButtonShape.RunningValue, _rbi.CurrentScaleFactor.ScaleX(_rbi.CornerRadius.RunningValue));

            //build the paths for the bounds of the button
            System.Drawing.Drawing2D.GraphicsPath gpButtonOutline = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath gpButtonShadow = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath gpOuterHighlight = new System.Drawing.Drawing2D.GraphicsPath();
            System.Drawing.Drawing2D.GraphicsPath gpInnerHighlight = new System.Drawing.Drawing2D.GraphicsPath();

            // The outline, shadow and highlight paths are built once here and handed to
            // DrawButton.
            drawButton.BuildOutlinePaths(ref gpButtonOutline, ref gpButtonShadow, ref gpOuterHighlight, ref gpInnerHighlight);

            //determine button color by checked & focused states
            Color bgColor = Color.Black;
            Color fgColor = Color.Black;

            Color topGradientColor = _rbi.TopGradientColor.RunningValue;
            Color bottomGradientColor = _rbi.BottomGradientColor.RunningValue;

            // bgColor and fgColor are passed by ref so DetermineColors can set them from the
            // enabled, checked, pressed and focused state; black is only their initial value.
            drawButton.DetermineColors(_rbi.BackgroundColor.RunningValue,
                _rbi.ForegroundColor.RunningValue,
                !_rbi.ElementDisabled.RunningValue,
                _rbi.DisabledBackgroundColor.RunningValue,
                _rbi.DisabledForegroundColor.RunningValue,
                Checked,
                _rbi.PressDisplay.RunningValue,
                _rbi.PressedBackgroundColor.RunningValue,
                _rbi.PressedForegroundColor.RunningValue,
                bFocused,
                _rbi.FocusDisplay.RunningValue,
                _rbi.FocusedBackgroundColor.RunningValue,
                _rbi.FocusedForegroundColor.RunningValue,
                ref bgColor, ref fgColor);

            //draw the button
            drawButton.DrawButton(graf, _rbi.ButtonType.RunningValue,
                bgColor, fgColor, topGradientColor, bottomGradientColor, _rbi.BorderColor.RunningValue, borderWidth,//outline
                !_rbi.ElementDisabled.RunningValue, Checked, _rbi.PressDisplay.RunningValue,
                bFocused, _rbi.FocusDisplay.RunningValue,
                _rbi.UnselectedImage.RunningValue, _rbi.SelectedImage.RunningValue,
                "",
                "",
                _rbi.ImageHorzMargin.RunningValue, _rbi.ImageVertMargin.RunningValue,
                _rbi.ImageWidth.RunningValue, _rbi.ImageHeight.RunningValue, _rbi.ImageAlignment.RunningValue,//picture
                _rbi.CurrentLayout.FontName.RunningValue, _rbi.CurrentLayout.FontHeight.RunningValue, _rbi.CurrentLayout.FontWidth.RunningValue,
                _rbi.CurrentLayout.FontBold.RunningValue, _rbi.CurrentLayout.FontItalic.RunningValue, _rbi.CurrentLayout.FontUnderline.RunningValue,
                _rbi.CurrentLayout.FontStrikeout.RunningValue, _rbi.TextHorzMargin.RunningValue, _rbi.TextVertMargin.RunningValue,
                _rbi.TextAlignment.RunningValue, _rbi.PromptText.RunningValue, _rbi.Parent.Program, //text
                gpButtonOutline, gpButtonShadow, gpOuterHighlight, gpInnerHighlight);//pre-built paths for button

            // Restoring the clip keeps the following items in this paint from being cut to this
            // button.
            graf.Clip = oldClip;
        } 
    }
}
