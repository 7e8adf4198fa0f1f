using System;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Net.Sockets;

using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using VeldeZo;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Checkbox control for an ITInputCheckbox element. With OSDefaultStyle on, Windows Forms
    /// paints it as a normal CheckBox. With it off, the control stays hidden and the parent
    /// container calls DrawElement, which paints a checkbox, push button or switch from the
    /// element's layout.
    /// </summary>
    internal class ITInputCheckbox_Control : CheckBox
    {
        /// <summary>
        /// Holds null if the element passed to the constructor is not an ITInputCheckbox. Most
        /// members dereference it without checking.
        /// </summary>
        private ITInputCheckbox _cb;

        // We keep track of whether we have the focus because we want to be able to figure out if we gained
        // the focus from setting ourself .. we used to always give the prompt the focus when we gained the focus
        // which would keep us from ever allowing the cursor to move off the prompt
        private bool bFocused = false;

        private Control _ParentContainer = null;

        private bool _bInitialized = false;

        // The Value property is a hack so we can have our property grid differently than the element model
        public string Value
        {
            get
            {
                // Maps Checked to the element's selected or unselected running value.
                return Checked ? _cb.SelectedValue.RunningValue : _cb.UnselectedValue.RunningValue;
            }
            set
            {
                // Any string other than the selected value, including null, leaves the box
                // unchecked.
                Checked = (value == _cb.SelectedValue.RunningValue);
            }
        }

        public ITInputCheckbox_Control(ITElement cb, Control ParentContainer)
        {
            _cb = cb as ITInputCheckbox;

            // If we are embedding the control in a custom container, we are going to
            // rely on that container to call DrawElement, so we set the paint even here to coordinate it correctly 
            _ParentContainer = ParentContainer;

            // We don't want to allow our base to be TabStop so that our parent prompt can control the tab order
            // of the check box and the prompt.
            this.TabStop = false;

            // Set ourself to be visible only if we are going to be drawing the background
            _cb.OSDefaultStyle.EvaluateProperty(_cb.Parent.Program, _cb.Parent);
            this.Visible = _cb.OSDefaultStyle.RunningValue;
        }

        public void Initialize()
        {
            // Once we are fully created, we want to call this to set the text
            // appropriately. This is a bit strange, but due to the way our control is constructed
            // it is the only way to avoid errors
            if (_bInitialized == false)
            {
                this.Text = _cb.PromptText.RunningValue;

                _bInitialized = true;
            }
        }

        // This is called by the parent control so that we know we have the focus
        internal void ControlGotFocus()
        {
            this.bFocused = true;
            // The flag is set before Focus() so that OnGotFocus sees it and does not hand focus
            // back to the prompt.
            this.Focus();
            ForceRepaint();
        }

        // This is called by the parent control so that we know we lost the focus
        internal void ControlLostFocus()
        {
            this.bFocused = false;
            ForceRepaint();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // If our check box has had the focus set explicitly, we don't 
            // want to give focus to our prompt .. but if we got the focus because the
            // prompt already had it, we want to pass it on
            if(bFocused == false)
            {
                ITMultiPrompt mp = _cb.Parent as ITMultiPrompt;

                if(mp != null)
                {
                   mp.SetFocus(_cb);
                }
            }
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Each change of Checked, whether from a click, ChangeCheck or the Value setter, is
            // reported to the element.
            _cb.ElementValueChangedEvent();
        }

        // When the control is not embedded in the OS default style
        // check box, we need access to these calls since BOTH MouseUp and MouseDown
        // control repainting.
        internal void MouseDown_Control()
        {
            ForceRepaint();
        }

        internal void MouseUp_Control()
        {
        }

        internal void DrawElement(object PaintObject)
        {
            // If we are embedding our check box control we use our own paint function .. 
            // if we are not embedded, we rely on the system to paint our checkbox
            if ((_cb != null) && (_cb.OSDefaultStyle.RunningValue == false) )
            {
                Graphics graf = PaintObject as Graphics;

                if (graf != null)
                {
                    try
                    {
                        PaintCheckbox(graf);
                    }
                    catch (Exception ex)
                    {
                        // A drawing failure is logged and not rethrown, so one bad element does
                        // not stop the container's paint.
                        ErrorLogging.LogException(ex);
                    }
                }
            }
        }

        public void ForceRepaint()
        {
            try
            {
                // Self-drawn styles repaint by invalidating the parent container, which owns the
                // drawing.
                if (_cb.OSDefaultStyle.RunningValue == false)
                {
                    // If we are not using the OS default control, we want to get the parent repainted
                    if (null != _ParentContainer)
                    {
                        _ParentContainer.Invalidate();
                    }
                }
                else
                {
                    // If we are using the standard control, we have to have
                    // the control call ourselves to repaint in a suitable manner
                    if (!this.IsDisposed)
                    {
                        FontStyle fontst = FontStyle.Regular;

                        if (_cb.CurrentLayout.FontBold.RunningValue == true)
                        {
                            fontst = fontst | FontStyle.Bold;
                        }

                        if (_cb.CurrentLayout.FontItalic.RunningValue == true)
                        {
                            fontst = fontst | FontStyle.Italic;
                        }

                        if (_cb.CurrentLayout.FontUnderline.RunningValue == true)
                        {
                            fontst = fontst | FontStyle.Underline;
                        }

                        if (_cb.CurrentLayout.FontStrikeout.RunningValue == true)
                        {
                            fontst = fontst | FontStyle.Strikeout;
                        }

                        float fntHeight = 10;
                        using (Graphics graf = this.CreateGraphics())
                        {
                            // Converts the scaled pixel height to points as pixels * 72 / DPI.
                            // Example: 20 px at 96 DPI gives 15 pt, which becomes 13 after the
                            // adjustment below.
                            fntHeight = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.FontHeight.RunningValue) * 72 / graf.DpiX);
                            // There seems to be a sizing issue that is causing things to draw too big ..
                            fntHeight -= 2;
                        }

                        // The minimum height of a font is 1
                        if (fntHeight <= 0)
                        {
                            fntHeight = 1;
                        }

                        // Set the font up appropriately ..
                        System.Drawing.Font fnt = new System.Drawing.Font(_cb.CurrentLayout.FontName.RunningValue, fntHeight, fontst);

                        this.Font = fnt;

                        this.Text = _cb.PromptText.RunningValue;
                    }
                }

                // Invalidate runs for both styles. For self-drawn styles the control itself is
                // hidden.
                this.Invalidate();
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }
        }

        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            // I tried expanding the control so that it was more clickable
            // but the problem is that there are just too many places to get the locations from
            // and I can't figure out how to make the control more clickable without expanding
            // the working space for the prompt.

            int ileftOffset = 0;
            int itopOffset = 0;

            int newWidth = iWidth;
            int newHeight = iHeight;

            this.Left = iLeft + ileftOffset;
            this.Top = iTop + itopOffset;
            this.Width = newWidth;
            this.Height = newHeight;
        }

        public void ChangeLayout(ITElementLayout layoutElement, ScaleFactor ScaleFactor)
        {
        }

        public void SetEnabled(bool bEnabled)
        {
            // Disabling and enabling the regular control painting is done using our out board C# enabled measure
            if (_cb.OSDefaultStyle.RunningValue)
            {
                this.Enabled = bEnabled;
                ForceRepaint();
            }
        }

        public void SetVisible(bool bVisible)
        {
            // Disabling and enabling the regular control painting is done using our out board C# enabled measure
            if (_cb.OSDefaultStyle.RunningValue)
            {
                this.Visible = bVisible;
                ForceRepaint();
            }
        }

        public void ChangeCheck()
        {
            // Setting Checked raises OnCheckedChanged, which notifies the element before the
            // repaint.
            this.Checked = !(this.Checked);
            ForceRepaint();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // If we don't do this the user can press the control without the input option
            // ever getting set
            if (e.KeyChar == '\r')
            {
                // Tell the check box control to fire its event handling to take care of enabling/disabling
                // the checkbox control
                _cb.EnterPressed();
            }
            else
            {
                base.OnKeyPress(e);
            }
        }

        private void PaintCheckbox(Graphics graf)
        {
            // Save the current smoothing mode because we want to change
            // it to our current mode
            SmoothingMode oldSM = graf.SmoothingMode;

            graf.SmoothingMode = SmoothingMode.AntiAlias;

            try
            {
                // Any style outside these five draws nothing.
                switch (this._cb.CheckboxStyle.RunningValue)
                {
                    case ITInputCheckbox.CheckboxStyles.LeftCheck:
                    case ITInputCheckbox.CheckboxStyles.RightCheck:
                        DrawCheckbox(graf, _cb);
                        break;
                    case ITInputCheckbox.CheckboxStyles.PushButton:
                        DrawPushbutton(graf, _cb);
                        break;
                    case ITInputCheckbox.CheckboxStyles.LeftSwitch:
                    case ITInputCheckbox.CheckboxStyles.RightSwitch:
                        DrawSwitch(graf, _cb);
                        break;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogException(ex);
            }

            // The restore runs even after a logged exception.
            graf.SmoothingMode = oldSM;
        }

        private void DrawCheckbox(Graphics graf, ITInputCheckbox cb)
        {
            int iLeft = (_cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue));
            int iTop = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue));
            // Width and height are reduced by 1 so the outline fits inside the element. The clip
            // below adds the 1 back.
            int iWidth = (_cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue) - 1);
            int iHeight = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue) - 1);

            Rectangle rectContainer = new Rectangle(iLeft, iTop, iWidth, iHeight);

            // Drawing is clipped to the element's box, and the previous clip is restored
            // afterwards.
            Region oldClip = graf.Clip;

            Rectangle clipRect = new Rectangle(iLeft, iTop, iWidth + 1, iHeight + 1);
            graf.Clip = new Region(clipRect);

            CheckboxDrawing cd = new CheckboxDrawing(_cb.CurrentScaleFactor, iLeft, iTop, iWidth, iHeight);
            cd.DrawCheckbox(graf,
                _cb.BackgroundColor.RunningValue,
                _cb.ForegroundColor.RunningValue,
                _cb.DisabledBackgroundColor.RunningValue,
                _cb.DisabledForegroundColor.RunningValue,
                _cb.FocusedBackgroundColor.RunningValue,
                _cb.FocusedForegroundColor.RunningValue,
                 !_cb.ElementDisabled.RunningValue,
                 Checked == true,
                _cb.PressDisplay.RunningValue,
                bFocused,
                _cb.FocusDisplay.RunningValue,
                _cb.Transparent.RunningValue,

                _cb.CheckboxStyle.RunningValue,

                _cb.CurrentLayout.FontName.RunningValue,
                _cb.CurrentLayout.FontHeight.RunningValue,
                _cb.CurrentLayout.FontWidth.RunningValue,
                _cb.CurrentLayout.FontBold.RunningValue,
                _cb.CurrentLayout.FontItalic.RunningValue,
                _cb.CurrentLayout.FontUnderline.RunningValue,
                _cb.CurrentLayout.FontStrikeout.RunningValue,

                _cb.TextAlignment.RunningValue,

                _cb.PromptText.RunningValue);

            graf.Clip = oldClip;
        }

        private void DrawPushbutton(Graphics graf, ITInputCheckbox cb)
        {
            int iLeft = (_cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue));
            int iTop = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue));
            int iWidth = (_cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue));
            int iHeight = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue));

            // The border width is scaled on the X axis only and is used for both directions.
            int iBorderWidth = _cb.CurrentScaleFactor.ScaleX(_cb.BorderWidth.RunningValue);

            // There is a bit of a code hack here .. when we put our region on the screen we are placing the left etc.
            // partially out of bounds for shadows ALIGNED with the left border.
            // Then since we create the region using the actual left etc, we run the risk of the clip and the path being different by 1
            // since one would be aligned and the other increased for the scaling.
            // The fix for this is to increase the placement of the clip region to be border width greater.
            int iClipOffset = iBorderWidth / 2;

            // Do the intersect with a bit extra to make up for the rounding errors
            bool bIntersect = (graf.ClipBounds.IntersectsWith(new RectangleF((float)(iLeft - iClipOffset), (float)(iTop - iClipOffset), (float)(iWidth + 1 + iBorderWidth), (float)(iHeight + 1 + iBorderWidth))));
            // Painting is skipped when the button lies outside the current clip bounds.
            if (bIntersect == true)
            {
                Region oldClip = graf.Clip;

                Rectangle clipRect = new Rectangle(iLeft - iClipOffset, iTop - iClipOffset, iWidth + 1 + iBorderWidth, iHeight + 1 + iBorderWidth);
                graf.Clip = new Region(clipRect);

                ButtonDrawing bd = new ButtonDrawing(_cb.CurrentScaleFactor, iLeft, iTop, iWidth, iHeight, 
                    _cb.ButtonShape.RunningValue, _cb.CurrentScaleFactor.ScaleX(_cb.CornerRadius.RunningValue));

                GraphicsPath pathBorder = new GraphicsPath();
                GraphicsPath pathFace = new GraphicsPath();
                GraphicsPath pathTopEdge = new GraphicsPath();
                GraphicsPath pathBottomEdge = new GraphicsPath();

                bd.BuildOutlinePaths(ref pathBorder, ref pathFace, ref pathTopEdge, ref pathBottomEdge);

                // DetermineColors replaces these Black defaults through ref.
                Color clrButtonFaceText = Color.Black;
                Color clrButtonEdgeText = Color.Black;

                Color clrStartColor = _cb.TopGradientColor.RunningValue;
                Color clrEndColor = _cb.BottomGradientColor.RunningValue;

                bd.DetermineColors(_cb.BackgroundColor.RunningValue, _cb.ForegroundColor.RunningValue,
                    !_cb.ElementDisabled.RunningValue,
                    _cb.DisabledBackgroundColor.RunningValue,
                    _cb.DisabledForegroundColor.RunningValue,
                    Checked == true,
                    _cb.PressDisplay.RunningValue,
                    _cb.PressedBackgroundColor.RunningValue,
                    _cb.PressedForegroundColor.RunningValue,
                    bFocused,
                    _cb.FocusDisplay.RunningValue,
                    _cb.FocusedBackgroundColor.RunningValue,
                    _cb.FocusedForegroundColor.RunningValue,
                    ref clrButtonFaceText,
                    ref clrButtonEdgeText);

                bd.DrawButton(graf, _cb.ButtonType.RunningValue, clrButtonFaceText, clrButtonEdgeText,
                    clrStartColor, clrEndColor, _cb.BorderColor.RunningValue,
                    iBorderWidth, !_cb.ElementDisabled.RunningValue, Checked == true, _cb.PressDisplay.RunningValue, bFocused, _cb.FocusDisplay.RunningValue,
                    _cb.UnselectedImage.RunningValue, _cb.SelectedImage.RunningValue, "", "", _cb.ImageHorzMargin.RunningValue, _cb.ImageVertMargin.RunningValue,
                    _cb.ImageWidth.RunningValue, _cb.ImageHeight.RunningValue, _cb.ImageAlignment.RunningValue,
                    _cb.CurrentLayout.FontName.RunningValue, _cb.CurrentLayout.FontHeight.RunningValue, _cb.CurrentLayout.FontWidth.RunningValue,
                    _cb.CurrentLayout.FontBold.RunningValue, _cb.CurrentLayout.FontItalic.RunningValue, _cb.CurrentLayout.FontUnderline.RunningValue, _cb.CurrentLayout.FontStrikeout.RunningValue,
                    _cb.TextHorzMargin.RunningValue, _cb.TextVertMargin.RunningValue, _cb.TextAlignment.RunningValue, _cb.PromptText.RunningValue,
                    _cb.Parent.Program,
                    pathBorder, pathFace, pathTopEdge, pathBottomEdge);

                // Put the clip region back
                graf.Clip = oldClip;
            }
        }

        private void DrawSwitch(Graphics graf, ITInputCheckbox cb)
        {
            int iLeft = (_cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Left.RunningValue));
            int iTop = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Top.RunningValue));
            int iWidth = (_cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.Width.RunningValue) - 1);
            int iHeight = (_cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.Height.RunningValue) - 1);

            Rectangle rectContainer = new Rectangle(iLeft, iTop, iWidth, iHeight);

            Region oldClip = graf.Clip;

            Rectangle clipRect = new Rectangle(iLeft, iTop, iWidth + 1, iHeight + 1);
            graf.Clip = new Region(clipRect);

            // The background is filled only when the element is not transparent.
            if (cb.Transparent.RunningValue == false)
            {
                using (Brush brBackground = new SolidBrush(cb.BackgroundColor.RunningValue))
                {
                    graf.FillRectangle(brBackground, rectContainer);
                }
            }

            int iSliderHeight = _cb.CurrentScaleFactor.ScaleY(cb.SliderHeight.RunningValue);
            // The slider body is always three times as wide as it is tall. Example: a slider
            // height of 12 gives a width of 36, and the corner radius is 12 / 5 = 2.
            int iSliderWidth = iSliderHeight * 3;
            int iMarginWidth = _cb.CurrentScaleFactor.ScaleX(4);
            // The corner radius is one fifth of the slider height, with a minimum of 1.
            int iCornerRadius = iSliderHeight / 5;
            
            if (iCornerRadius < 1)
            {
                iCornerRadius = 1;
            }

            // Left is where the left position of the slider begins, not the check box element
            Rectangle rectSliderBody;
            // LeftSwitch puts the slider at the left edge and RightSwitch at the right, both
            // centred vertically.
            if (cb.CheckboxStyle.RunningValue == ITInputCheckbox.CheckboxStyles.LeftSwitch)
            {
                rectSliderBody = new Rectangle(iLeft, iTop + (iHeight - iSliderHeight) / 2, iSliderWidth, iSliderHeight);
            }
            else
            {
                rectSliderBody = new Rectangle(iLeft + iWidth - iSliderWidth, iTop + (iHeight - iSliderHeight) / 2, iSliderWidth, iSliderHeight);
            }

            // Form the rectangular path for the slider body
            GraphicsPath oSliderBody;

            switch (cb.SwitchType.RunningValue)
            {
                case ITInputCheckbox.SwitchTypes.Rectangle:
                    oSliderBody = CreateRectangularSwitchPath(cb, rectSliderBody.Left, rectSliderBody.Top, rectSliderBody.Width, rectSliderBody.Height, iCornerRadius);
                    break;
                case ITInputCheckbox.SwitchTypes.Circle:
                case ITInputCheckbox.SwitchTypes.Ellipse:
                    oSliderBody = CreateHalfCircleSwitchPath(cb, rectSliderBody.Left, rectSliderBody.Top, rectSliderBody.Width, rectSliderBody.Height, iCornerRadius);
                    break;
                case ITInputCheckbox.SwitchTypes.Angle:
                    // The Angle body uses a radius of 1, which gives nearly square corners.
                    oSliderBody = CreateRectangularSwitchPath(cb, rectSliderBody.Left, rectSliderBody.Top, rectSliderBody.Width, rectSliderBody.Height, 1);
                    break;
                default:
                    oSliderBody = CreateRectangularSwitchPath(cb, rectSliderBody.Left, rectSliderBody.Top, rectSliderBody.Width, rectSliderBody.Height, iCornerRadius);
                    break;
            }

            // Determine the color for the slider body
            Color clrUnfilledBackground = cb.SliderUnselectedBackgroundColor.RunningValue;

            if (Checked == true)
            {
                clrUnfilledBackground = cb.SliderSelectedBackgroundColor.RunningValue;
            }

            // The disabled colour takes priority over both checked states.
            if (cb.ElementDisabled.RunningValue == true)
            {
                clrUnfilledBackground = cb.SliderDisabledBackgroundColor.RunningValue;
            }

            // Draw the slider body
            using (Brush brUnfilledBackground = new SolidBrush(clrUnfilledBackground))
            {
                graf.FillPath(brUnfilledBackground, oSliderBody);
            }

            if (cb.FlatStyle.RunningValue == ITElementTypes.FlatStyles.Standard)
            {
                // This is a from scratch design
                // This is likely not the most efficient way to do things ...
                if ((rectSliderBody.Width > 0) && (rectSliderBody.Height > 0))
                {
                    using (LinearGradientBrush lgb = new LinearGradientBrush(rectSliderBody,
                     Color.FromArgb(128, ControlPaint.Dark(clrUnfilledBackground)),
                     Color.FromArgb(128, ControlPaint.Light(clrUnfilledBackground)),
                     90F))
                    {
                        // The bell-shaped blend puts the darkest shade in the middle of the
                        // gradient.
                        lgb.SetSigmaBellShape(1.0F);
                        graf.FillPath(lgb, oSliderBody);
                    }
                }

                using (Pen penSilder = new Pen(Color.Black, _cb.CurrentScaleFactor.ScaleX(1)))
                {
                    graf.DrawPath(penSilder, oSliderBody);
                }
            }

            // Despite the name, this is four thirds of the slider height, not twice it. Example: a
            // slider height of 12 gives a piston width of 16 inside a body 36 wide.
            int iTwiceSliderHeight = iSliderHeight * 4 / 3;
            int iTextOffset = 0;
            int iBorderOffsetWidth = 0;

            // Only offset into the slider by 1 when we have the margin
            if (cb.FlatStyle.DesignValue == ITElementTypes.FlatStyles.Standard)
            {
                iBorderOffsetWidth = _cb.CurrentScaleFactor.ScaleX(1);
            }

            // Determine the path for the selected part of the slider
            int iRectLeft = rectSliderBody.Left + iBorderOffsetWidth;

            Rectangle rectChecked;
            GraphicsPath oSliderInner;

            switch (cb.SwitchType.RunningValue)
            {
                case ITInputCheckbox.SwitchTypes.Rectangle:
                    // Form the rectangular path for the slider body
                    iRectLeft = rectSliderBody.Left + iBorderOffsetWidth;
                    // A checked piston sits at the right end of the body and an unchecked one at
                    // the left.
                    if (Checked == true)
                    {
                        iRectLeft = rectSliderBody.Right - iTwiceSliderHeight - iBorderOffsetWidth;
                    }
                    rectChecked = new Rectangle(iRectLeft, rectSliderBody.Top + iBorderOffsetWidth,
                        iTwiceSliderHeight, iSliderHeight - 2 * iBorderOffsetWidth);

                    // oSliderBody is reused here for the piston shape, and the body path is not
                    // used after this point.
                    oSliderBody = CreateRectangularSwitchPath(cb, rectChecked.Left, rectChecked.Top, rectChecked.Width, rectChecked.Height, iCornerRadius);
                    oSliderInner = CreateRectangularSwitchPath(cb, rectChecked.Left + iBorderOffsetWidth, rectChecked.Top + iBorderOffsetWidth,
                         rectChecked.Width - iBorderOffsetWidth - iBorderOffsetWidth, rectChecked.Height - iBorderOffsetWidth - iBorderOffsetWidth, iCornerRadius);
                    break;
                case ITInputCheckbox.SwitchTypes.Circle:
                    iRectLeft = rectSliderBody.Left + iBorderOffsetWidth;
                    if (Checked == true)
                    {
                        // A checked Circle piston is placed flush against the right end of the
                        // body with no border inset.
                        iRectLeft = rectSliderBody.Right - iSliderHeight;
                    }
                    rectChecked = new Rectangle(iRectLeft, rectSliderBody.Top + iBorderOffsetWidth,
                        iSliderHeight - iBorderOffsetWidth, iSliderHeight - 2 * iBorderOffsetWidth);

                    oSliderBody = new GraphicsPath();
                    oSliderBody.AddEllipse(rectChecked.Left, rectChecked.Top, rectChecked.Width, rectChecked.Height);
                    oSliderInner = new GraphicsPath();
                    oSliderInner.AddEllipse(rectChecked.Left + iBorderOffsetWidth, rectChecked.Top + iBorderOffsetWidth,
                        rectChecked.Width - iBorderOffsetWidth - iBorderOffsetWidth, rectChecked.Height - iBorderOffsetWidth - iBorderOffsetWidth);
                    break;
                case ITInputCheckbox.SwitchTypes.Ellipse:
                    iRectLeft = rectSliderBody.Left + iBorderOffsetWidth;
                    if (Checked == true)
                    {
                        iRectLeft = rectSliderBody.Right - iTwiceSliderHeight - iBorderOffsetWidth;
                    }
                    rectChecked = new Rectangle(iRectLeft, rectSliderBody.Top + iBorderOffsetWidth,
                        iTwiceSliderHeight, iSliderHeight - 2 * iBorderOffsetWidth);

                    oSliderBody = CreateHalfCircleSwitchPath(cb, rectChecked.Left, rectChecked.Top, rectChecked.Width, rectChecked.Height, iCornerRadius);
                    oSliderInner = CreateHalfCircleSwitchPath(cb, rectChecked.Left + iBorderOffsetWidth, rectChecked.Top + iBorderOffsetWidth,
                        rectChecked.Width - iBorderOffsetWidth - iBorderOffsetWidth, rectChecked.Height - iBorderOffsetWidth - iBorderOffsetWidth, iCornerRadius);
                    break;
                case ITInputCheckbox.SwitchTypes.Angle:
                    // For the Angle switch the piston is three fifths of the slider body. Example:
                    // a slider height of 10 gives a body width of 30 and a piston width of 18.
                    int iTwiceRadius = 3 * iSliderWidth / 5;
                    iRectLeft = rectSliderBody.Left + iBorderOffsetWidth;
                    if (Checked == true)
                    {
                        iRectLeft = rectSliderBody.Right - iTwiceRadius - iBorderOffsetWidth;
                    }
                    rectChecked = new Rectangle(iRectLeft, rectSliderBody.Top + iBorderOffsetWidth,
                        iTwiceRadius, iSliderHeight - 2 * iBorderOffsetWidth);

                    // The Angle piston slants on the side away from its resting end.
                    oSliderBody = CreateAngleSwitchPath(cb, rectChecked.Left, rectChecked.Top, rectChecked.Width, rectChecked.Height, Checked == false);
                    oSliderInner = CreateAngleSwitchPath(cb, rectChecked.Left + iBorderOffsetWidth, rectChecked.Top + iBorderOffsetWidth,
                        rectChecked.Width - iBorderOffsetWidth - iBorderOffsetWidth, rectChecked.Height - iBorderOffsetWidth - iBorderOffsetWidth, Checked == false);
                    break;
                default:
                    iRectLeft = rectSliderBody.Left + iBorderOffsetWidth;
                    if (Checked == true)
                    {
                        iRectLeft = rectSliderBody.Right - iTwiceSliderHeight - iBorderOffsetWidth;
                    }
                    rectChecked = new Rectangle(iRectLeft, rectSliderBody.Top + iBorderOffsetWidth,
                        iTwiceSliderHeight, iSliderHeight - 2 * iBorderOffsetWidth);

                    oSliderBody = CreateRectangularSwitchPath(cb, rectChecked.Left, rectChecked.Top, rectChecked.Width, rectChecked.Height, iCornerRadius);
                    oSliderInner = CreateRectangularSwitchPath(cb, rectChecked.Left + iBorderOffsetWidth, rectChecked.Top + iBorderOffsetWidth,
                         rectChecked.Width - iBorderOffsetWidth - iBorderOffsetWidth, rectChecked.Height - iBorderOffsetWidth - iBorderOffsetWidth, iCornerRadius);
                    break;
            }

            Color clrFilled = cb.SliderColorOff.RunningValue;
            if (Checked == true)
            {
                clrFilled = cb.SliderColorOn.RunningValue;
            }

            using (Brush brFilled = new SolidBrush(clrFilled))
            {
                graf.FillPath(brFilled, oSliderBody);
            }

            if (cb.FlatStyle.RunningValue == ITElementTypes.FlatStyles.Standard)
            {
                // This is a from scratch design
                // This is likely not the most efficient way to do things ...
                if ((rectSliderBody.Width > 0) && (rectSliderBody.Height > 0))
                {
                    using (LinearGradientBrush lgb = new LinearGradientBrush(rectSliderBody,
                     Color.FromArgb(128, ControlPaint.Dark(clrFilled)),
                     Color.FromArgb(128, ControlPaint.Light(clrFilled)),
                     90F))
                    {
                        lgb.SetSigmaBellShape(1.0F);
                        graf.FillPath(lgb, oSliderBody);
                    }
                }
                using (Pen penFilled = new Pen(clrFilled, _cb.CurrentScaleFactor.ScaleX(1)))
                {
                    graf.DrawPath(penFilled, oSliderInner);
                }
                using (Pen penBorder = new Pen(Color.Gray, _cb.CurrentScaleFactor.ScaleX(1)))
                {
                    graf.DrawPath(penBorder, oSliderBody);
                }
            }

            using (TextRenderPC trpc = new TextRenderPC(
                    _cb.CurrentLayout.FontName.RunningValue,
                    _cb.CurrentScaleFactor.ScaleY(_cb.CurrentLayout.FontHeight.RunningValue),
                    _cb.CurrentScaleFactor.ScaleX(_cb.CurrentLayout.FontWidth.RunningValue),
                    _cb.CurrentLayout.FontBold.RunningValue,
                    _cb.CurrentLayout.FontItalic.RunningValue,
                    _cb.CurrentLayout.FontUnderline.RunningValue,
                    _cb.CurrentLayout.FontStrikeout.RunningValue))
            {
                // Draw the prompt text
                int iWidthAdjust = iWidth - iSliderWidth - iMarginWidth;
                int ixOffset = 0;
                int iyOffset = 0;

                Size sizText = trpc.GetTextSize(graf, cb.PromptText.RunningValue);
                int iLeftAdjust = 0;
                if (cb.CheckboxStyle.RunningValue == ITInputCheckbox.CheckboxStyles.LeftSwitch)
                {
                    iLeftAdjust = iLeft + iSliderWidth + iMarginWidth;
                }
                else
                {
                    iLeftAdjust = iLeft;
                }

                if (iLeftAdjust < iLeft)
                {
                    iLeftAdjust = iLeft;
                }

                Rectangle rectText = new Rectangle(iLeftAdjust, iTop, iWidthAdjust, iHeight);

                switch (cb.TextAlignment.RunningValue)
                {
                    case ITElement.ElementAlignment.UpperLeft:
                        ixOffset = 0;
                        iyOffset = 0;
                        break;
                    case ITElement.ElementAlignment.UpperCenter:
                        // When the text is larger than its box the offsets go negative. DrawText
                        // receives rectText as its bounds.
                        ixOffset = (rectText.Width - sizText.Width) / 2;
                        iyOffset = 0;
                        break;
                    case ITElement.ElementAlignment.UpperRight:
                        ixOffset = rectText.Width - sizText.Width;
                        iyOffset = 0;
                        break;
                    case ITElement.ElementAlignment.MiddleLeft:
                        ixOffset = 0;
                        iyOffset = (rectText.Height - sizText.Height) / 2;
                        break;
                    case ITElement.ElementAlignment.MiddleCenter:
                    // Unknown alignments are centred.
                    default:
                        ixOffset = (rectText.Width - sizText.Width) / 2;
                        iyOffset = (rectText.Height - sizText.Height) / 2;
                        break;
                    case ITElement.ElementAlignment.MiddleRight:
                        ixOffset = rectText.Width - sizText.Width;
                        iyOffset = (rectText.Height - sizText.Height) / 2;
                        break;
                    case ITElement.ElementAlignment.LowerLeft:
                        ixOffset = 0;
                        iyOffset = rectText.Height - sizText.Height;
                        break;
                    case ITElement.ElementAlignment.LowerCenter:
                        ixOffset = (rectText.Width - sizText.Width) / 2;
                        iyOffset = rectText.Height - sizText.Height;
                        break;
                    case ITElement.ElementAlignment.LowerRight:
                        ixOffset = rectText.Width - sizText.Width;
                        iyOffset = rectText.Height - sizText.Height;
                        break;
                }

                trpc.DrawText(graf, cb.PromptText.RunningValue, rectText.Left + ixOffset, rectText.Top + iyOffset,
                    cb.ForegroundColor.RunningValue, rectText);

                // Draw the text associated with the switch
                int ixBodyOffset = 0;
                int iyBodyOffset = 0;
                Color clrBodyText = cb.SliderUnselectedColor.RunningValue;
                if (Checked == true)
                {
                    clrBodyText = cb.SliderSelectedColor.RunningValue;
                }

                // Determine the position of the actual text ..
                string strText = cb.UnselectedText.RunningValue;
                if (Checked == true)
                {
                    strText = cb.SelectedText.RunningValue;
                }

                // Determine where we are putting the text
                int iRectTextLeft = rectSliderBody.Left + rectChecked.Width;
                if (Checked == true)
                {
                    iRectTextLeft = rectSliderBody.Left;
                }

                // Determine if we are inside the piston for the text or outside it
                Rectangle rectInsideText;

                // Inside text is centred on the piston itself.
                if (cb.TextPosition.RunningValue == ITInputCheckbox.TextPositions.Outside)
                {
                    rectInsideText = new Rectangle(iRectTextLeft, rectSliderBody.Top, rectSliderBody.Width - rectChecked.Width, rectSliderBody.Height);
                }
                else
                {
                    rectInsideText = rectChecked;
                }

                sizText = trpc.GetTextSize(graf, strText);

                ixBodyOffset = (rectInsideText.Width - sizText.Width) / 2;
                iyBodyOffset = (rectInsideText.Height - sizText.Height) / 2;

                trpc.DrawText(graf, strText, rectInsideText.Left + ixBodyOffset, rectInsideText.Top + iyBodyOffset,
                    clrBodyText, rectInsideText);
            }
            graf.Clip = oldClip;
        }

        private GraphicsPath CreateRectangularSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, int iRadius)
        {
            Rectangle rectCurrentCircle;

            GraphicsPath returnPath = new GraphicsPath();

            // Bound the radius so it does not get too big .. we define 
            // the radius by the height .. but for the width
            if (iRadius > iHeight / 2)
            {
                iRadius = iHeight / 2;
            }
            if (iRadius > iWidth / 2)
            {
                iRadius = iWidth / 2;
            }

            // Bound the corner radius so it is not too small
            if (iRadius < 1)
            {
                iRadius = 1;
            }

            // Top Right Circle
            rectCurrentCircle = new Rectangle(iLeft + iWidth - (iRadius * 2), iTop, iRadius * 2, iRadius * 2);
            returnPath.AddArc(rectCurrentCircle, 270, 90);

            // Bottom Right Circle
            rectCurrentCircle.Offset(-1, 1); // We need this for anti-aliasing errors .. it is an error in .net, but GDI gets it right
            rectCurrentCircle = new Rectangle(iLeft + iWidth - (iRadius * 2), iTop + iHeight - (iRadius * 2), iRadius * 2, iRadius * 2);
            returnPath.AddArc(rectCurrentCircle, 0, 90);

            // Bottom Left Circle
            rectCurrentCircle.Offset(-1, -1); // We need this for anti-aliasing errors .. it is an error in .net, but GDI gets it right
            rectCurrentCircle = new Rectangle(iLeft, iTop + iHeight - (iRadius * 2), iRadius * 2, iRadius * 2);
            returnPath.AddArc(rectCurrentCircle, 90, 90);

            // Top Left Circle
            rectCurrentCircle.Offset(1, -1); // We need this for anti-aliasing errors .. it is an error in .net, but GDI gets it right
            rectCurrentCircle = new Rectangle(iLeft, iTop, iRadius * 2, iRadius * 2);
            returnPath.AddArc(rectCurrentCircle, 180, 90);
            rectCurrentCircle.Offset(1, 1);  // We need this for anti-aliasing errors .. it is an error in .net, but GDI gets it right

            // Close the figure
            returnPath.CloseFigure();

            return returnPath;
        }

        private GraphicsPath CreateHalfCircleSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, int iRadius)
        {
            Rectangle rectCurrentCircle;

            GraphicsPath returnPath = new GraphicsPath();

            // For the circle .. we need to ensure that we have an exact circle ..
            int iCircleHeight = iHeight;
            int iCircleTop = iTop;

            // The passed radius is ignored. Half the height gives full semicircular ends.
            iRadius = iHeight / 2;

            // Bound the corner radius so it is not too small
            if (iRadius < 1)
            {
                iRadius = 1;
            }

            // The circle height is trimmed to an even size and re-centred. Example: a height of 9
            // gives a radius of 4, a circle height of 8 and a top offset of 0.
            if (iCircleHeight > iRadius * 2)
            {
                iCircleHeight = iRadius * 2;
                iCircleTop = iTop + ((iHeight - iCircleHeight) / 2);
            }

            // Top Right Circle
            rectCurrentCircle = new Rectangle(iLeft + iWidth - (iRadius * 2), iCircleTop, iRadius * 2, iRadius * 2);
            // The right arc sweeps 180 degrees from the top, and the left arc closes the shape.
            returnPath.AddArc(rectCurrentCircle, 270, 180);

            // Bottom Left Circle
            rectCurrentCircle = new Rectangle(iLeft, iCircleTop + iCircleHeight - (iRadius * 2), iRadius * 2, iRadius * 2);
            returnPath.AddArc(rectCurrentCircle, 90, 180);

            // Close the figure
            returnPath.CloseFigure();

            return returnPath;
        }

        private GraphicsPath CreateAngleSwitchPath(ITInputCheckbox cb, int iLeft, int iTop, int iWidth, int iHeight, bool bLeft)
        {
            // The slanted edge is one quarter of the width.
            int iOffsetX = iWidth / 4;

            GraphicsPath returnPath = new GraphicsPath();

            // When bLeft is set, the bottom right corner is pulled in. Otherwise the top left
            // corner is pulled in.
            if (bLeft == true)
            {
                returnPath.AddLine(iLeft, iTop, iLeft + iWidth, iTop);
                returnPath.AddLine(iLeft + iWidth - iOffsetX, iTop + iHeight, iLeft, iTop + iHeight);
            }
            else
            {
                returnPath.AddLine(iLeft + iOffsetX, iTop, iLeft + iWidth, iTop);
                returnPath.AddLine(iLeft + iWidth, iTop + iHeight, iLeft, iTop + iHeight);
            }

            // Close the figure
            returnPath.CloseFigure();

            return returnPath;
        }
    }
}
