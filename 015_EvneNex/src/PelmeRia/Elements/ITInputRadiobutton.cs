/*
 * Creates and runs the Windows Forms controls for a radio button group element and its items. The
 * group control stays hidden. Its Initialize creates one item control for each entry in the
 * element's button list, links each back to its element through the Control property and adds it
 * to the shared parent container, and Dispose later removes and disposes them. An item whose
 * OSDefaultStyle evaluates true is a visible native RadioButton. Otherwise it stays hidden and the
 * container paints it through DrawElement, using RadioButtonDrawing or ButtonDrawing. Clicks,
 * Enter and Space all select through the group's CheckButtonWithinRadioGroup rather than toggling
 * Checked directly.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using LandaTro.ucCollectData;

using NorsaTec;
using EvneNex.Elements;
using EvneNex.Prompts;

namespace PelmeRia.Elements
{
    internal class ITInputRadiobutton_Control : Control
    {
        #region Fields

        /// <summary>
        /// The element passed in must be an ITInputRadiobutton, because the value accessors,
        /// Initialize and Dispose all read its listButtons without a null check.
        /// </summary>
        private ITInputRadiobutton _rb;
        /// <summary>
        /// Container that receives the item controls. They become siblings of this control, not
        /// children, so the container lays them out and paints them.
        /// </summary>
        private Control _ParentContainer;
        private bool _bInitialized = false;

        #endregion

        #region Properties

        /// <summary>
        /// The getter returns the RunningValue of the first checked item, or an empty string when
        /// none is checked. For example, with items valued "A" and "B" and "B" checked, it yields
        /// "B".
        /// </summary>
        public string Value
        {
            get
            {
                string checkValue = "";
                foreach (ITInputRadiobuttonItem rbi in _rb.listButtons)
                {
                    if (rbi.GetCheck())
                    {
                        checkValue = rbi.SelectedValue.RunningValue;
                        break;
                    }
                }
                return checkValue;
            }
            // The setter picks the first item whose RunningValue equals the given text. When no
            // item matches, null is handed on, and the group element decides what that means.
            set
            {
                ITInputRadiobuttonItem selectButton = null;
                foreach (ITInputRadiobuttonItem rbi in _rb.listButtons)
                {
                    if (rbi.SelectedValue.RunningValue == value)
                    {
                        selectButton = rbi;
                        break;
                    }
                }
                _rb.CheckButtonWithinRadioGroup(selectButton);
            }
        }

        #endregion

        #region Private data members (children)

        private System.Collections.Generic.List<ITInputRadiobuttonItem_Control> _listButtons = new System.Collections.Generic.List<ITInputRadiobuttonItem_Control>();

        #endregion

        #region Constructors

        /// <summary>
        /// The group control itself is kept hidden and out of the tab order, so only its item
        /// controls take part in display and keyboard navigation.
        /// </summary>
        public ITInputRadiobutton_Control(ITElement rb, Control ParentContainer)
        {
            _rb = rb as ITInputRadiobutton;
            _ParentContainer = ParentContainer;

            TabStop = false;
            Visible = false;
        }

        #endregion

        #region Initialize

        /// <summary>
        /// The flag makes repeated calls harmless, so each item gets only one control in the
        /// container. This does not call the items' own Initialize.
        /// </summary>
        public void Initialize()
        {
            if (!_bInitialized)
            {
                foreach (ITInputRadiobuttonItem rbi in _rb.listButtons)
                {
                    ITInputRadiobuttonItem_Control rbic = new ITInputRadiobuttonItem_Control(rbi, _ParentContainer);
                    rbi.Control = rbic;
                    _ParentContainer.Controls.Add(rbic);
                }
                _bInitialized = true;
            }
        }

        #endregion

        #region Dispose

        /// <summary>
        /// Each item control is found through its element's Control property. It is taken out of
        /// the parent container before being disposed, and then the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            foreach (ITInputRadiobuttonItem rbi in _rb.listButtons)
            {
                ITInputRadiobuttonItem_Control rbic = rbi.Control as ITInputRadiobuttonItem_Control;
                if (rbic != null)
                {
                    _ParentContainer.Controls.Remove(rbic);
                    rbic.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        public void SetEnabled(bool bEnabled)
        {
        }

        public void SetVisible(bool bVisible)
        {
        }
    }

    /// <summary>
    /// One choice of the group. It is either a native radio button or a hidden control whose state
    /// drives custom painting by the container.
    /// </summary>
    internal class ITInputRadiobuttonItem_Control : RadioButton
    {
        #region Private data members

        private ITInputRadiobuttonItem _rbi = null;
        /// <summary>
        /// Logical focus as the element model sees it, kept apart from Windows focus. Painting
        /// reads it, and OnGotFocus reads it to avoid reporting focus the model already gave.
        /// </summary>
        private bool bFocused;
        private Control _ParentContainer;
        private bool _bInitialized = false;

        #endregion

        #region Constructors

        public ITInputRadiobuttonItem_Control(ITElement rbi, Control ParentContainer)
        {
            _rbi = rbi as ITInputRadiobuttonItem;
            _ParentContainer = ParentContainer;

            TabStop = false;
            AutoCheck = false; // Need this set to false, to enable checking radiobuttons, with the mouse even if Security (Enabled) property is false

            // The style property is evaluated before its RunningValue is read. Visibility then
            // follows it, so custom-painted items keep a hidden control and only native ones show
            // up.
            _rbi.OSDefaultStyle.EvaluateProperty(_rbi.Parent.Program, _rbi.Parent);
            Visible = _rbi.OSDefaultStyle.RunningValue;

            // Because AutoCheck is off, this handler is the only path by which a mouse click
            // selects the item.
            Click += new EventHandler(ITInputRadiobuttonItem_Control_Click);
        }

        #endregion

        #region Initialize

        /// <summary>
        /// Runs its body only once. Text is set here, and the group's style is applied only to
        /// native items: PushButton gives a button look, RightCheck moves the check to the right,
        /// and LeftCheck keeps the default.
        /// </summary>
        public void Initialize()
        {
            if (!_bInitialized)
            {
                Text = _rbi.PromptText.RunningValue;
                if (_rbi.OSDefaultStyle.RunningValue)
                {
                    ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
                    if (rb != null)
                    {
                        switch (rb.RadiobuttonStyle.DesignValue)
                        {
                            case ITInputRadiobutton.RadiobuttonStyles.PushButton:
                                Appearance = System.Windows.Forms.Appearance.Button;
                                break;
                            case ITInputRadiobutton.RadiobuttonStyles.RightCheck:
                                CheckAlign = ContentAlignment.MiddleRight;
                                break;
                        }
                    }
                }
                _bInitialized = true;
            }
        }

        #endregion

        /// <summary>
        /// With AutoCheck off, Checked changes only through code like this. Setting it raises
        /// OnCheckedChanged when the value actually changes, and the repaint follows in every case.
        /// </summary>
        public void SetCheck(bool bChecked)
        {
            Checked = bChecked;
            ForceRepaint();
        }

        #region Keyboard entry handling

        /// <summary>
        /// Tab moves to the next prompt, or to the previous one when Shift alone is held. Enter
        /// selects this item and then reports the key to the group, while Space only selects. Other
        /// keys go to the base handling.
        /// </summary>
        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (e.KeyChar == '\t')
            {
                if (_rbi.Parent != null)
                    (_rbi.Parent as ITMultiPrompt).TabMovement(ModifierKeys == Keys.Shift);
                // Marking Tab as handled keeps the base control from processing it after the
                // prompt has already moved focus.
                e.Handled = true;
            }
            else if (e.KeyChar == '\r')
            {
                ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rb != null)
                {
                    rb.CheckButtonWithinRadioGroup(_rbi);
                    rb.EnterPressed();
                }
            }
            else if (e.KeyChar == ' ')
            {
                ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rb != null)
                {
                    rb.CheckButtonWithinRadioGroup(_rbi);
                }
            }
            else
                base.OnKeyPress(e);
        }

        /// <summary>
        /// Treating every key as an input key sends Tab and the arrow keys to this control instead
        /// of letting the form use them for navigation. That is why OnKeyPress moves focus itself.
        /// </summary>
        protected override bool IsInputKey(Keys keyData)
        {
            return true;
        }

        /// <summary>
        /// The arrow keys are passed to the element on release so it can move within the group, and
        /// the base handling still runs afterwards.
        /// </summary>
        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            if (kevent.KeyCode == Keys.Up)
                _rbi.KeyUp(ITElement.SpecialKey.UpArrow);
            else if (kevent.KeyCode == Keys.Down)
                _rbi.KeyUp(ITElement.SpecialKey.DownArrow);

            base.OnKeyUp(kevent);
        }

        #endregion

        /// <summary>
        /// The group first selects this item and then raises the click event, so handlers of that
        /// event see the new selection.
        /// </summary>
        void ITInputRadiobuttonItem_Control_Click(object sender, EventArgs e)
        {
            ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
            if (rb != null)
            {
                rb.CheckButtonWithinRadioGroup(_rbi);
                rb.ElementClickedEvent();
            }
        }

        #region Focus handling

        /// <summary>
        /// The flag is set before Focus() so that the OnGotFocus it triggers does not report focus
        /// back to the prompt. Custom-painted items are hidden and cannot take focus, so the
        /// container's focus control receives it instead.
        /// </summary>
        internal void ControlGotFocus()
        {
            bFocused = true;
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                Focus();
            }
            else
            {
                ucCollectData ucCD = _ParentContainer as ucCollectData;
                if (ucCD != null)
                    ucCD.SetFocusToFocusControl();
            }

            ForceRepaint();
        }

        internal void ControlLostFocus()
        {
            bFocused = false;
            ForceRepaint();
        }

        /// <summary>
        /// This handles focus that Windows gives directly, such as by mouse, while the model has
        /// not set it. It tells the owning multi-prompt and the group so that their focus state
        /// matches.
        /// </summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (!bFocused)
            {
                ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rb != null)
                {
                    ITMultiPrompt mp = rb.Parent as ITMultiPrompt;
                    if (mp != null)
                        mp.SetFocus(rb);
                    rb.SetFocusWithinRadioGroup(_rbi);
                }
            }
        }

        internal bool HasFocus()
        {
            return bFocused;
        }

        #endregion

        /// <summary>
        /// A value change is reported only when the item becomes checked. When a sibling is
        /// unchecked during the same selection, no second event fires, although every change still
        /// repaints.
        /// </summary>
        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            if (Checked)
            {
                ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rb != null)
                    rb.ElementValueChangedEvent();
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
        /// Called from the container's painting, and it draws only items that are shown and
        /// custom-styled. Errors are logged rather than thrown, so one failing item does not stop
        /// the rest of the paint.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            if (!_rbi.ElementHidden.RunningValue && _rbi != null && !_rbi.OSDefaultStyle.RunningValue)
            {
                Graphics graf = PaintObject as Graphics;
                if (graf != null)
                {
                    try
                    {
                        PaintRadiobutton(graf);
                    }
                    catch (Exception e)
                    {
                        ErrorLogging.LogException(e);
                    }
                }
            }
        }

        /// <summary>
        /// A custom-styled item has no visible control, so the whole container is invalidated. A
        /// native item instead gets its font and text rebuilt from the current layout before it is
        /// invalidated.
        /// </summary>
        public void ForceRepaint()
        {
            try
            {
                if (!_rbi.OSDefaultStyle.RunningValue) // non-OS Style
                {
                    if (_ParentContainer != null)
                        _ParentContainer.Invalidate();
                }
                else // OS Style
                {
                    if (!IsDisposed)
                    {
                        // A new FontStyle is Regular, and each enabled attribute is ORed in as a
                        // flag.
                        var styleP = new FontStyle();
                        if (_rbi.CurrentLayout.FontBold.RunningValue)
                            styleP = styleP | FontStyle.Bold;
                        if (_rbi.CurrentLayout.FontItalic.RunningValue)
                            styleP = styleP | FontStyle.Italic;
                        if (_rbi.CurrentLayout.FontUnderline.RunningValue)
                            styleP = styleP | FontStyle.Underline;
                        if (_rbi.CurrentLayout.FontStrikeout.RunningValue)
                            styleP = styleP | FontStyle.Strikeout;

                        float fontHeight = 10f;
                        using (Graphics graf = CreateGraphics())
                        {
                            // The scaled pixel height is converted to points and reduced by two.
                            // For example, a height of 20 at scale 1 and 96 DPI gives 20 × 72 / 96
                            // = 15, and then 13.
                            fontHeight = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.FontHeight.RunningValue) * 72f / graf.DpiX;
                            fontHeight -= 2f;
                        }
                        // Font sizes must be positive, so a result of zero or less is raised to 1
                        // point.
                        if (fontHeight <= 0)
                            fontHeight = 1f;
                        var fontP = new Font(_rbi.CurrentLayout.FontName.RunningValue, fontHeight, styleP);
                        Font = fontP;

                        Text = _rbi.PromptText.RunningValue;
                    }
                    Invalidate();
                }
            }
            catch (Exception e)
            {
                ErrorLogging.LogException(e);
            }
        }

        /// <summary>
        /// The box offsets are zero, so the control fills exactly the rectangle it is given.
        /// </summary>
        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            int iBoxLeft = 0;
            int iBoxTop = 0;
            int iBoxWidth = iWidth;
            int iBoxHeight = iHeight;

            Left = iLeft + iBoxLeft;
            Top = iTop + iBoxTop;
            Width = iBoxWidth;
            Height = iBoxHeight;
        }

        public void ChangeLayout(ITElementLayout layoutElement, ScaleFactor ScaleFactor)
        {
        }

        /// <summary>
        /// Only native items are changed here. Custom-painted items read ElementDisabled each time
        /// they are painted.
        /// </summary>
        public void SetEnabled(bool bEnabled)
        {
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                Enabled = bEnabled;
                ForceRepaint();
            }
        }

        /// <summary>
        /// As with SetEnabled, this affects only native items. The hidden controls of
        /// custom-painted items are left alone.
        /// </summary>
        public void SetVisible(bool bVisible)
        {
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                Visible = bVisible;
                ForceRepaint();
            }
        }

        #region Paint Radiobuttons

        /// <summary>
        /// The caller's smoothing mode is saved and then restored after drawing. The inner catch
        /// makes sure that restore runs even when drawing throws.
        /// </summary>
        private void PaintRadiobutton(Graphics graf)
        {
            var sm = graf.SmoothingMode;
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            try
            {
                ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rb != null)
                {
                    switch (rb.RadiobuttonStyle.DesignValue)
                    {
                        // LeftCheck and RightCheck share one drawing routine, and the style is
                        // passed through so the drawing code can place the circle.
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
            catch (Exception eLog)
            {
                ErrorLogging.LogException(eLog);
            }

            graf.SmoothingMode = sm;
        }

        /// <summary>
        /// Width and height are reduced by one so that an outline drawn at those sizes stays inside
        /// the element's pixels. The clip uses the full size, so a width of 100 draws at 99 within
        /// a 100-pixel clip.
        /// </summary>
        private void DrawRadiobutton(Graphics graf)
        {
            int left = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Left.RunningValue);
            int top = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Top.RunningValue);
            int width = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Width.RunningValue) - 1;
            int height = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Height.RunningValue) - 1;

            var rectScreenBounds = new Rectangle(left, top, width, height);

            // Clipping keeps text and shapes inside this item's rectangle. The previous clip is
            // put back after drawing.
            Region oldClip = graf.Clip;
            var rectRecalc = new Rectangle(left, top, width + 1, height + 1);
            graf.Clip = new Region(rectRecalc);

            ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
            if (rb != null)
            {
                RadioButtonDrawing rbd = new RadioButtonDrawing(_rbi.CurrentScaleFactor, left, top, width, height);
                rbd.DrawRadioButton(graf, _rbi.BackgroundColor.RunningValue, _rbi.ForegroundColor.RunningValue,
                    _rbi.DisabledBackgroundColor.RunningValue, _rbi.DisabledForegroundColor.RunningValue,
                    _rbi.FocusedBackgroundColor.RunningValue, _rbi.FocusedForegroundColor.RunningValue,
                    _rbi.SelectionColor.RunningValue, _rbi.DisabledSelectionColor.RunningValue, _rbi.FocusedSelectionColor.RunningValue,
                    !_rbi.ElementDisabled.RunningValue, Checked, _rbi.PressDisplay.RunningValue,
                    bFocused, _rbi.FocusDisplay.RunningValue,
                    _rbi.Transparent.RunningValue, rb.RadiobuttonStyle.DesignValue,
                    _rbi.CurrentLayout.FontName.RunningValue, _rbi.CurrentLayout.FontHeight.RunningValue,
                    _rbi.CurrentLayout.FontWidth.RunningValue, _rbi.CurrentLayout.FontBold.RunningValue,
                    _rbi.CurrentLayout.FontItalic.RunningValue, _rbi.CurrentLayout.FontUnderline.RunningValue,
                    _rbi.CurrentLayout.FontStrikeout.RunningValue, _rbi.TextAlignment.RunningValue, _rbi.PromptText.RunningValue);
            }
            graf.Clip = oldClip;
        }

        /// <summary>
        /// Draws the item as a push button. The clip is widened by half the border on each side and
        /// one extra pixel, so that a centred border is not cut off.
        /// </summary>
        private void DrawPushbutton(Graphics graf)
        {
            #region Determine Button Bounds

            int left = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Left.RunningValue);
            int top = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Top.RunningValue);
            int width = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Width.RunningValue);
            int height = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Height.RunningValue);

            int borderWidth = _rbi.CurrentScaleFactor.ScaleX(_rbi.BorderWidth.RunningValue);
            // Integer division is used, so an odd border width of 5 gives 2 pixels on each side,
            // while the full 5 is added to the width.
            int borderWidthHalf = borderWidth / 2;
            #endregion

            // Drawing is skipped when the button, with its border, lies outside the area being
            // repainted. For example, left 10 and border 4 test a rectangle from x 8 with width
            // plus 5.
            if (graf.ClipBounds.IntersectsWith(new RectangleF(left - borderWidthHalf, top - borderWidthHalf, width + 1 + borderWidth, height + 1 + borderWidth)))
            {
                #region Setup clip

                System.Drawing.Region oldClip = graf.Clip;
                var rectRecalc = new Rectangle(left - borderWidthHalf, top - borderWidthHalf, width + 1 + borderWidth, height + 1 + borderWidth);
                graf.Clip = new Region(rectRecalc);

                #endregion

                // The corner radius is scaled horizontally like the other x-values. The trailing
                // zero is passed as given.
                ButtonDrawing bd = new ButtonDrawing(_rbi.CurrentScaleFactor, left, top, width, height, _rbi.ButtonShape.RunningValue,
                    _rbi.CurrentScaleFactor.ScaleX(_rbi.CornerRadius.RunningValue), 0);

                var gpLeftOutline = new System.Drawing.Drawing2D.GraphicsPath();
                var gpTopOutline = new System.Drawing.Drawing2D.GraphicsPath();
                var gpRightOutline = new System.Drawing.Drawing2D.GraphicsPath();
                var gpBottomOutline = new System.Drawing.Drawing2D.GraphicsPath();
                var gpOutline = new System.Drawing.Drawing2D.GraphicsPath();
                // The outline paths are built by reference, so the side and full outlines are
                // ready before the colors and the drawing use them.
                bd.BuildOutlinePaths(ref gpLeftOutline, ref gpTopOutline, ref gpRightOutline, ref gpBottomOutline, ref gpOutline);

                // These start as black, and DetermineColors receives them by reference to pick the
                // background and foreground for the current enabled, checked and focused state.
                Color colBackground = Color.Black;
                Color colForeground = Color.Black;
                Color colTopGradient = _rbi.TopGradientColor.RunningValue;
                Color colBottomGradient = _rbi.BottomGradientColor.RunningValue;

                bd.DetermineColors(_rbi.BackgroundColor.RunningValue, _rbi.ForegroundColor.RunningValue,
                    !_rbi.ElementDisabled.RunningValue, _rbi.DisabledBackgroundColor.RunningValue, _rbi.DisabledForegroundColor.RunningValue,
                    Checked, _rbi.PressDisplay.RunningValue, _rbi.PressedBackgroundColor.RunningValue, _rbi.PressedForegroundColor.RunningValue,
                    bFocused, _rbi.FocusDisplay.RunningValue, _rbi.FocusedBackgroundColor.RunningValue, _rbi.FocusedForegroundColor.RunningValue,
                    ref colBackground, ref colForeground);

                // Receives the colors chosen above along with the gradient, border, image and text
                // settings. The two text arguments after the images are empty here.
                bd.DrawButton(graf, _rbi.ButtonType.RunningValue, colBackground, colForeground, colTopGradient, colBottomGradient,
                              _rbi.BorderColor.RunningValue, borderWidth, System.Drawing.Color.Black, 0,
                    !_rbi.ElementDisabled.RunningValue, Checked, _rbi.PressDisplay.RunningValue, bFocused, _rbi.FocusDisplay.RunningValue,
                    _rbi.UnselectedImage.RunningValue, _rbi.SelectedImage.RunningValue,
                    "", "", _rbi.ImageHorzMargin.RunningValue, _rbi.ImageVertMargin.RunningValue,
                    _rbi.ImageWidth.RunningValue, _rbi.ImageHeight.RunningValue, _rbi.ImageAlignment.RunningValue,
                    _rbi.CurrentLayout.FontName.RunningValue, _rbi.CurrentLayout.FontHeight.RunningValue, _rbi.CurrentLayout.FontWidth.RunningValue,
                    _rbi.CurrentLayout.FontBold.RunningValue, _rbi.CurrentLayout.FontItalic.RunningValue, _rbi.CurrentLayout.FontUnderline.RunningValue,
                    _rbi.CurrentLayout.FontStrikeout.RunningValue,
                    _rbi.TextHorzMargin.RunningValue, _rbi.TextVertMargin.RunningValue, _rbi.TextAlignment.RunningValue,
                    _rbi.PromptText.RunningValue, _rbi.Parent.Program,
                    gpLeftOutline, gpTopOutline, gpRightOutline, gpBottomOutline, gpOutline);

                graf.Clip = oldClip;
            }
        }

        #endregion

    }
}
