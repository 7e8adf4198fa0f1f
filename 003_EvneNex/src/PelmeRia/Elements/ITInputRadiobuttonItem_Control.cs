/*
 * Renders one item of a radio group and turns mouse, keyboard and focus input on it into calls on
 * the group element. It works in one of two modes, chosen by the evaluated OSDefaultStyle flag. In
 * native mode the control itself is visible and paints a standard radio button in its own Paint
 * handler. Otherwise it stays hidden: the parent's renderer calls DrawElement to paint the item
 * straight onto the parent container, and ForceRepaint invalidates the matching area of that
 * container. Clicks, Enter and Space all select the item through the containing
 * ITInputRadiobutton. The logical focus flag that drawing reads is set only by ControlGotFocus and
 * ControlLostFocus.
 */
using System.Xml.Serialization;
using EvneNex.Elements;

using System;
using System.Windows.Forms;
using System.Drawing;
using LandaTro.ucCollectData;
using LandaTro;

namespace PelmeRia.Elements
{
    internal class ITInputRadiobuttonItem_Control : Control
    {
        /// <summary>
        /// Set by an "as" cast, so it is null when the element passed in is not an
        /// ITInputRadiobuttonItem; the constructor dereferences it at once.
        /// </summary>
        private ITInputRadiobuttonItem _rbi;
        /// <summary>
        /// Logical focus as the element model sees it, not Windows focus. Drawing reads it, and
        /// OnGotFocus uses it to tell focus that ControlGotFocus asked for from focus that arrived
        /// some other way.
        /// </summary>
        private bool bFocused;
        /// <summary>
        /// Receives the invalidations for custom-drawn items, and takes focus on their behalf when
        /// it is a ucCollectData.
        /// </summary>
        private Control _ParentContainer;
        private bool _bInitialized;

        /// <summary>
        /// Selection state read by every drawing path. Setting it directly raises no event and
        /// causes no repaint; SetCheck does both.
        /// </summary>
        public bool Checked { get; set; }

        public ITInputRadiobuttonItem_Control(ITElement rbi, Control ParentContainer)
        {
            _rbi = rbi as ITInputRadiobuttonItem;
            _ParentContainer = ParentContainer;

            // The style flag must be evaluated before RunningValue is read. Visibility follows it,
            // so in custom-drawn mode the control stays hidden and only its painted image on the
            // parent is seen.
            _rbi.OSDefaultStyle.EvaluateProperty(_rbi.Parent.Program, _rbi.Parent);
            Visible = _rbi.OSDefaultStyle.RunningValue;
            // Windows tab navigation skips this control; Tab is handled by hand in OnKeyPress
            // through the multiprompt.
            TabStop = false;

            this.Click += new EventHandler(ITInputRadiobuttonItem_Control_Click);
            this.Paint += new PaintEventHandler(ITInputRadiobuttonItem_Control_Paint);
        }

        private void ITInputRadiobuttonItem_Control_Paint(object sender, PaintEventArgs e)
        {
            // In custom-drawn mode the control is hidden and DrawElement does the painting
            // instead.
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                DrawNativeRadiobutton(e.Graphics);
            }
        }

        /// <summary>
        /// OnPaintBackground method override to prevent flickering while drawing
        /// </summary>
        /// <param name="e">PaintEventArgs event object</param>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // make no change, to reduce flickering
        }

        /// <summary>
        /// Sets Text from PromptText once. Later text changes are picked up only by ForceRepaint in
        /// native mode.
        /// </summary>
        public void Initialize()
        {
            if (!_bInitialized)
            {
                Text = _rbi.PromptText.RunningValue;
                _bInitialized = true;
            }
        }

        /// <summary>
        /// Raises ElementValueChangedEvent on the container only when the state changes from
        /// unchecked to checked. Unchecking raises nothing, and setting the same value again raises
        /// nothing. A repaint happens every time, even when nothing changed.
        /// </summary>
        public void SetCheck(bool bChecked)
        {
            bool old_checked = Checked;

            Checked = bChecked;

            if (old_checked != bChecked)
            {
                if (bChecked == true)
                {
                    ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
                    if (rb != null)
                    {
                        rb.ElementValueChangedEvent();
                    }
                }
            }

            ForceRepaint();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            // Tab is passed to the parent multiprompt together with the current Shift state, then
            // marked handled and returned so the base class does not process it.
            if (e.KeyChar == '\t')
            {
                // Tab key
                if (_rbi.Parent != null)
                {
                    EvneNex.Prompts.ITMultiPrompt multiprompt = _rbi.Parent as EvneNex.Prompts.ITMultiPrompt;
                    multiprompt.TabMovement(KeyboardHelpers.IsShiftPressed());
                }

                // Skip over Tab key
                e.Handled = true;
                return;
            }
            else if (e.KeyChar == '\r')
            {
                // Carriage return
                ITInputRadiobutton innerrb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (innerrb != null)
                {
                    innerrb.CheckButtonWithinRadioGroup(_rbi);
                    innerrb.EnterPressed();
                }
            }
            else if (e.KeyChar == ' ')
            {
                // Space only selects the item and raises no Enter handling. Both Space and Enter
                // skip base processing.
                ITInputRadiobutton innerrb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (innerrb != null)
                {
                    innerrb.CheckButtonWithinRadioGroup(_rbi);
                }
            }
            else
            {
                // All keys other than Tab, Enter and Space reach the base handler.
                base.OnKeyPress(e);
            }
        }

        protected override void OnKeyUp(KeyEventArgs kevent)
        {
            // Up and Down arrows are forwarded to the element model as special keys. The base
            // handler still runs for every key, arrows included.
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

        private void ITInputRadiobuttonItem_Control_Click(object sender, EventArgs e)
        {
            // Order matters: select first, then move group focus, then raise the clicked event, so
            // the event sees both the new selection and the new focus.
            ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
            if (rb != null)
            {
                rb.CheckButtonWithinRadioGroup(_rbi);
                rb.SetFocusWithinRadioGroup(_rbi);
                rb.ElementClickedEvent();
            }
        }
        internal void ControlGotFocus()
        {
            // The flag is set before Focus() is called. The OnGotFocus that Focus() triggers then
            // sees true and does not send focus back through the multiprompt.
            bFocused = true;
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                Focus();
            }
            else
            {
                // A hidden custom-drawn item cannot take Windows focus, so keyboard focus goes to
                // the ucCollectData's focus control while this item stays logically focused.
                ucCollectData ucParentContainer = _ParentContainer as ucCollectData;
                if (ucParentContainer != null)
                {
                    ucParentContainer.SetFocusToFocusControl();
                }
            }

            ForceRepaint();
        }

        internal void ControlLostFocus()
        {
            bFocused = false;
            ForceRepaint();
        }

        /// <summary>
        /// OnGotFocus event override
        /// </summary>
        /// <param name="e">EventArgs event object</param>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);

            // Focus that arrived without ControlGotFocus, such as from a mouse click on a native
            // button, is reported to the multiprompt and the group so the element model follows
            // it.
            if (!bFocused)
            {
                ITInputRadiobutton rb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (rb != null)
                {
                    EvneNex.Prompts.ITMultiPrompt multiprompt = rb.Parent as EvneNex.Prompts.ITMultiPrompt;
                    if (multiprompt != null)
                    {
                        multiprompt.SetFocus(rb);
                    }
                    rb.SetFocusWithinRadioGroup(_rbi);
                }
            }
        }

        /// <summary>
        /// Returns the logical flag, which can be true while the hidden control lacks Windows
        /// focus.
        /// </summary>
        internal bool HasFocus()
        {
            return (bFocused);
        }

        /// <summary>
        /// Only repaints, so the drawing reflects the current state. MouseUp_Control does nothing.
        /// </summary>
        internal void MouseDown_Control()
        {
            ForceRepaint();
        }

        internal void MouseUp_Control()
        {
        }

        /// <summary>
        /// Called by the parent's renderer with a GraphicsClipWrapper that carries the Graphics and
        /// the dirty rectangle. Any other object is ignored. Nothing is drawn for hidden or
        /// native-style items. Exceptions are logged and not rethrown, so one failing item does not
        /// stop the rest of the painting.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            try
            {
                if ((!_rbi.ElementHidden.RunningValue) &&
                    (_rbi != null) &&
                    (!_rbi.OSDefaultStyle.RunningValue))
                {
                    PromptRenderer.GraphicsClipWrapper rcGraphics = PaintObject as PromptRenderer.GraphicsClipWrapper;
                    if (rcGraphics != null)
                    {
                        PaintRadiobutton(rcGraphics.gGraphics, rcGraphics.rClip);
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// In custom-drawn mode, invalidates the item's area on the parent, widened by the border.
        /// In native mode, rebuilds the control's Font and Text from the current layout. Both paths
        /// end by invalidating the control itself. Errors are logged.
        /// </summary>
        public void ForceRepaint()
        {
            try
            {
                if (_rbi.OSDefaultStyle.RunningValue == false)
                {
                    if (_ParentContainer != null)
                    {
                        int iLeft = 0;
                        int iTop = 0;
                        int iWidth = 0;
                        int iHeight = 0;

                        int iBorderWidth = 0;
                        int iBorderOffset = 0;

                        iLeft = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Left.RunningValue);
                        iTop = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Top.RunningValue);
                        iWidth = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Width.RunningValue);
                        iHeight = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Height.RunningValue);

                        iBorderWidth = _rbi.CurrentScaleFactor.ScaleX(_rbi.BorderWidth.RunningValue);
                        iBorderOffset = iBorderWidth / 2;

                        // The rectangle matches the one DrawPushbutton draws. Example: scaled left
                        // 10, top 20, width 100, height 30 and border 3 give an offset of 1 and a
                        // rectangle of (9, 19, 104, 34).
                        Rectangle rTemp = new Rectangle(iLeft - iBorderOffset, iTop - iBorderOffset, iWidth + 1 + iBorderWidth, iHeight + 1 + iBorderWidth);
                        _ParentContainer.Invalidate(rTemp);
                    }
                }
                else
                {
                    FontStyle fsFlags = FontStyle.Regular;

                    if (_rbi.CurrentLayout.FontBold.RunningValue)
                    {
                        fsFlags |= FontStyle.Bold;
                    }

                    if (_rbi.CurrentLayout.FontItalic.RunningValue)
                    {
                        fsFlags |= FontStyle.Italic;
                    }

                    if (_rbi.CurrentLayout.FontUnderline.RunningValue)
                    {
                        fsFlags |= FontStyle.Underline;
                    }

                    if (_rbi.CurrentLayout.FontStrikeout.RunningValue)
                    {
                        fsFlags |= FontStyle.Strikeout;
                    }

                    float fHeight = 10;
                    using (Graphics graf = CreateGraphics())
                    {
                        // Converts the scaled pixel height to points using the horizontal DPI,
                        // then subtracts 2. Example: 20 px at 96 DPI gives 15 pt, then 13 pt.
                        fHeight = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.FontHeight.RunningValue) * 72f / graf.DpiX;
                        fHeight -= 2;
                    }

                    // A Font cannot be built with a size of zero or less, so the size is clamped
                    // to 1 pt.
                    if (fHeight <= 0)
                    {
                        fHeight = 1;
                    }
                    // Style flags are OR-ed together from the four layout switches, so any mix of
                    // bold, italic, underline and strikeout can be applied.
                    Font fReference = new Font(_rbi.CurrentLayout.FontName.RunningValue, fHeight, fsFlags);

                    Font = fReference;
                    Text = _rbi.PromptText.RunningValue;
                }

                Invalidate();
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        /// <summary>
        /// Both offsets are zero, so the given bounds are applied unchanged.
        /// </summary>
        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            int iLeftOffset = 0;
            int iTopOffset = 0;
            int iNewWidth = iWidth;
            int iNewHeight = iHeight;

            Left = iLeft + iLeftOffset;
            Top = iTop + iTopOffset;
            Width = iNewWidth;
            Height = iNewHeight;
        }

        /// <summary>
        /// Does nothing. Layout is read from _rbi each time the item is drawn or repainted.
        /// </summary>
        public void ChangeLayout(ITElementLayout layoutElement, NorsaTec.ScaleFactor ScaleFactor)
        {
        }

        public void SetEnabled(bool bEnabled)
        {
            // Only affects native mode. Custom drawing reads ElementDisabled directly.
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                Enabled = bEnabled;
                ForceRepaint();
            }
        }

        public void SetVisible(bool bVisible)
        {
            // Only affects native mode. A custom-drawn control must stay hidden, and its drawing
            // depends on ElementHidden instead.
            if (_rbi.OSDefaultStyle.RunningValue)
            {
                Visible = bVisible;
                ForceRepaint();
            }
        }

        /// <summary>
        /// Picks the drawing routine from the group's design-time RadiobuttonStyle. Left and right
        /// check styles share one routine. Any other style draws nothing.
        /// </summary>
        private void PaintRadiobutton(Graphics graf, Rectangle rDrawing)
        {
            try
            {
                ITInputRadiobutton innerrb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (innerrb != null)
                {
                    switch (innerrb.RadiobuttonStyle.DesignValue)
                    {
                        case ITInputRadiobutton.RadiobuttonStyles.LeftCheck:
                        case ITInputRadiobutton.RadiobuttonStyles.RightCheck:
                            DrawRadiobutton(graf, rDrawing);
                            break;

                        case ITInputRadiobutton.RadiobuttonStyles.PushButton:
                            DrawPushbutton(graf, rDrawing);
                            break;

                        default:
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }
        }

        private void DrawRadiobutton(Graphics graf, Rectangle rDrawing)
        {
            int iLeft = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Left.RunningValue);
            int iTop = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Top.RunningValue);
            // Width and height are reduced by 1, so an outline drawn on the rectangle's edges
            // stays inside the item's pixels. The clip below adds the 1 back.
            int iWidth = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Width.RunningValue) - 1;
            int iHeight = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Height.RunningValue) - 1;

            Rectangle rCheckbox = new Rectangle(iLeft, iTop, iWidth, iHeight);

            // Items outside the dirty rectangle are skipped entirely.
            if (rCheckbox.IntersectsWith(rDrawing))
            {
                Region rOrigClip = graf.Clip;

                Rectangle rClip = new Rectangle(iLeft, iTop, iWidth + 1, iHeight + 1);
                // Clipping to the item keeps text or glyphs from spilling onto neighbouring
                // elements drawn with the same Graphics.
                graf.Clip = new Region(rClip);

                ITInputRadiobutton innerrb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (innerrb != null)
                {
                    RadioButtonDrawing rbDrawing = new RadioButtonDrawing(_rbi.CurrentScaleFactor, iLeft, iTop, iWidth, iHeight);

                    rbDrawing.DrawRadioButton(graf,
                        _rbi.BackgroundColor.RunningValue, _rbi.ForegroundColor.RunningValue,
                        _rbi.DisabledBackgroundColor.RunningValue, _rbi.DisabledForegroundColor.RunningValue,
                        _rbi.FocusedBackgroundColor.RunningValue, _rbi.FocusedForegroundColor.RunningValue,
                        _rbi.SelectionColor.RunningValue, _rbi.DisabledSelectionColor.RunningValue,
                        _rbi.FocusedSelectionColor.RunningValue,
                        !(_rbi.ElementDisabled.RunningValue),
                        Checked, _rbi.PressDisplay.RunningValue,
                        bFocused, _rbi.FocusDisplay.RunningValue, _rbi.Transparent.RunningValue,

                        innerrb.RadiobuttonStyle.DesignValue,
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

                // The original clip is restored so elements drawn after this one are not confined
                // to this item.
                graf.Clip = rOrigClip;
            }
        }

        /// <summary>
        /// Draws the item as a push button. Its bounds are widened by half the border on each side,
        /// in the same way ForceRepaint does, so the area drawn equals the area invalidated.
        /// </summary>
        private void DrawPushbutton(Graphics graf, Rectangle rDrawing)
        {
            int iLeft = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Left.RunningValue);
            int iTop = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Top.RunningValue);
            int iWidth = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Width.RunningValue);
            int iHeight = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Height.RunningValue);

            int iBorderWidth = _rbi.CurrentScaleFactor.ScaleX(_rbi.BorderWidth.RunningValue);
            int iBorderOffset = iBorderWidth / 2;

            Rectangle rButton = new Rectangle(iLeft - iBorderOffset, iTop - iBorderOffset, iWidth + 1 + iBorderWidth, iHeight + 1 + iBorderWidth);

            if (rButton.IntersectsWith(rDrawing))
            {
                Region rOrigClip = graf.Clip;

                Rectangle rClip = new Rectangle(iLeft - iBorderOffset, iTop - iBorderOffset, iWidth + 1 + iBorderWidth, iHeight + 1 + iBorderWidth);
                graf.Clip = new Region(rClip);

                // A border radius of 0 is passed separately from the scaled CornerRadius.
                int iBorderRadius = 0;

                ButtonDrawing bdrawing = new ButtonDrawing(_rbi.CurrentScaleFactor, iLeft, iTop, iWidth, iHeight, _rbi.ButtonShape.RunningValue, _rbi.CurrentScaleFactor.ScaleX(_rbi.CornerRadius.RunningValue), iBorderRadius);

                GraphicsPath gfabc = new GraphicsPath();
                GraphicsPath gfabb = new GraphicsPath();
                GraphicsPath gfaab = new GraphicsPath();

                GraphicsPath gfbab = new GraphicsPath();
                GraphicsPath gfbbb = new GraphicsPath();
                GraphicsPath gfbcb = new GraphicsPath();

                // BuildOutlinePaths fills the six paths, which are then handed unchanged to
                // DrawButton.
                bdrawing.BuildOutlinePaths(ref gfabc, ref gfabb, ref gfaab, ref gfbab, ref gfbbb, ref gfbcb);

                // These are placeholders that DetermineColors overwrites. It chooses fill and font
                // colours from the enabled, pressed and focused settings.
                System.Drawing.Color cFillColor = Color.Black;
                System.Drawing.Color cFontColor = Color.Black;
                System.Drawing.Color cGradientStart = _rbi.TopGradientColor.RunningValue;
                System.Drawing.Color cGradientEnd = _rbi.BottomGradientColor.RunningValue;

                bdrawing.DetermineColors(_rbi.BackgroundColor.RunningValue, _rbi.ForegroundColor.RunningValue,
                            !(_rbi.ElementDisabled.RunningValue),
                            _rbi.DisabledBackgroundColor.RunningValue, _rbi.DisabledForegroundColor.RunningValue,
                            Checked, _rbi.PressDisplay.RunningValue,
                            _rbi.PressedBackgroundColor.RunningValue, _rbi.PressedForegroundColor.RunningValue,
                            bFocused, _rbi.FocusDisplay.RunningValue,
                            _rbi.FocusedBackgroundColor.RunningValue, _rbi.FocusedForegroundColor.RunningValue,
                            ref cFillColor, ref cFontColor);

                bdrawing.DrawButton(graf, _rbi.ButtonType.RunningValue,
                 cFillColor, cFontColor,
                 cGradientStart, cGradientEnd,
                 _rbi.BorderColor.RunningValue,
                 iBorderWidth,
                 Color.Black,
                 0,
                 !(_rbi.ElementDisabled.RunningValue),
                 Checked, _rbi.PressDisplay.RunningValue,
                 bFocused, _rbi.FocusDisplay.RunningValue,
                 _rbi.UnselectedImage.RunningValue, _rbi.SelectedImage.RunningValue,
                 "", "",
                 _rbi.ImageHorzMargin.RunningValue, _rbi.ImageVertMargin.RunningValue,
                 _rbi.ImageWidth.RunningValue, _rbi.ImageHeight.RunningValue, _rbi.ImageAlignment.RunningValue,
                 _rbi.CurrentLayout.FontName.RunningValue,
                 _rbi.CurrentLayout.FontHeight.RunningValue,
                 _rbi.CurrentLayout.FontWidth.RunningValue,
                 _rbi.CurrentLayout.FontBold.RunningValue,
                 _rbi.CurrentLayout.FontItalic.RunningValue,
                 _rbi.CurrentLayout.FontUnderline.RunningValue,
                 _rbi.CurrentLayout.FontStrikeout.RunningValue,
                 _rbi.TextHorzMargin.RunningValue, _rbi.TextVertMargin.RunningValue,
                 _rbi.TextAlignment.RunningValue,
                 _rbi.PromptText.RunningValue,
                 _rbi.Parent.Program,
                gfabc, gfabb, gfaab, gfbab, gfbbb, gfbcb);

                // Restores the caller's clip, as DrawRadiobutton does.
                graf.Clip = rOrigClip;
            }
        }

        private void DrawNativeRadiobutton(Graphics graf)
        {
            // The origin is 0,0 because drawing happens on the control's own surface, not on the
            // parent. There is no dirty-rectangle test here.
            int iLeft = 0;
            int iTop = 0;
            int iWidth = _rbi.CurrentScaleFactor.ScaleX(_rbi.CurrentLayout.Width.RunningValue) - 1;
            int iHeight = _rbi.CurrentScaleFactor.ScaleY(_rbi.CurrentLayout.Height.RunningValue) - 1;

            Rectangle rCheckbox = new Rectangle(iLeft, iTop, iWidth, iHeight);

            {
                Region rOrigClip = graf.Clip;

                Rectangle rClip = new Rectangle(iLeft, iTop, iWidth + 1, iHeight + 1);
                graf.Clip = new Region(rClip);

                ITInputRadiobutton innerrb = _rbi.ContainerElement() as ITInputRadiobutton;
                if (innerrb != null)
                {
                    RadioButtonDrawing rbDrawing = new RadioButtonDrawing(_rbi.CurrentScaleFactor, iLeft, iTop, iWidth, iHeight);

                    rbDrawing.DrawNativeRadioButton
                        (graf,
                        !(_rbi.ElementDisabled.RunningValue),
                        Checked,
                        bFocused,

                        innerrb.RadiobuttonStyle.DesignValue,
                        _rbi.CurrentLayout.FontName.RunningValue,
                        _rbi.CurrentLayout.FontHeight.RunningValue,
                        _rbi.CurrentLayout.FontWidth.RunningValue,
                        _rbi.CurrentLayout.FontBold.RunningValue,
                        _rbi.CurrentLayout.FontItalic.RunningValue,
                        _rbi.CurrentLayout.FontUnderline.RunningValue,
                        _rbi.CurrentLayout.FontStrikeout.RunningValue,
                        _rbi.PromptText.RunningValue);
                }

                // Restores the clip set for this drawing.
                graf.Clip = rOrigClip;
            }
        }
    }
}
