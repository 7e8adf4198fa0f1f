/*
 * Represents a button element on the form in one of two modes chosen by the element's
 * OSDefaultStyle value. When it is true this Button control is visible and WinForms draws it, with
 * ForceRepaint rebuilding its Font from the element's layout; when false the control stays hidden
 * and DrawElement paints the button onto the container's Graphics. In that drawn mode bPushed and
 * bFocused, set by the mouse and focus methods, pick the pressed and focused looks, and changes
 * are shown by invalidating the container. The control also owns at most one popup menu, toggled
 * by PopupMenuClicked and disposed by DestroyPopupMenu or Dispose.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
    public class ITInputButton_Control : Button
    {
        /// <summary>
        /// OSDefaultStyle is evaluated before Visible is read from it, and TabStop is off so
        /// tabbing does not land on this control.
        /// </summary>
        public ITInputButton_Control(EvneNex.Elements.ITElement button, Control ParentContainer)
        {
            _button = button as ITInputButton;
            _ParentContainer = ParentContainer;
            _button.OSDefaultStyle.EvaluateProperty(_button.Parent.Program, _button.Parent);
            this.Visible = _button.OSDefaultStyle.RunningValue;
            this.TabStop = false;
        }

        /// <summary>
        /// Disposing the button also disposes any open popup menu.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(_PopupMenu != null)
                _PopupMenu.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// PaintObject is expected to be a Graphics; other types are ignored. Drawing happens only
        /// in drawn mode, and errors are logged rather than raised into the paint.
        /// </summary>
        internal void DrawElement(object PaintObject)
        {
            if ((_button != null) && (!_button.OSDefaultStyle.RunningValue))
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
                        NorsaTec.ErrorLogging.LogException(ex);
                    }
                }
            }
        }

        #region Objects and Methods

        /// <summary>
        /// Marks the drawn button as pressed so PaintButton picks the pressed look.
        /// </summary>
        internal void MouseDown_Control()
        {
            bPushed = true;
            ForceRepaint();
        }

        internal void MouseUp_Control()
        {
            // Repaints only if the button was pressed, so a mouse-up without a prior press causes
            // no invalidation.
            bool bPreviousPushed = bPushed;
            bPushed = false;
            if (bPreviousPushed)
                ForceRepaint();
        }

        /// <summary>
        /// In drawn mode the control is hidden, so focus is simulated: OnGotFocus notifies the
        /// prompt and ControlGotFocus marks and repaints; in native mode real WinForms focus is
        /// used.
        /// </summary>
        public void TakeFocus()
        {
            if (_button != null)
            {
                if (!_button.OSDefaultStyle.RunningValue)
                {
                    OnGotFocus(new EventArgs());
                    ControlGotFocus();
                }
                else
                {
                    this.Focus();
                }
            }
        }

        /// <summary>
        /// When the container is a ucCollectData, keyboard focus is moved to its own focus control
        /// first, then this button is shown as focused.
        /// </summary>
        internal void ControlGotFocus()
        {
            VeldeZo.ucCollectData.ucCollectData frmContainer = _ParentContainer as VeldeZo.ucCollectData.ucCollectData;
            if (frmContainer != null)
                frmContainer.SetFocusToFocusControl();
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
            // The owning prompt is told to focus this element only while it is not yet marked
            // focused; once ControlGotFocus has set bFocused, later focus events skip this.
            if (!bFocused)
            {
                EvneNex.Prompts.ITMultiPrompt prompt = _button.Parent as EvneNex.Prompts.ITMultiPrompt;
                if (prompt != null)
                    prompt.SetFocus(_button);       //Fires events and recursion back in here.
            }
        }


        public void ForceRepaint()
        {
            // Drawn buttons live on the container's surface, so the container is invalidated;
            // native buttons instead get a new Font from the current layout.
            if (!_button.OSDefaultStyle.RunningValue)
            {
                if (_ParentContainer != null)
                    _ParentContainer.Invalidate();
            }
            else
            {
                if (!this.IsDisposed)
                {
                    FontStyle fntStyle = FontStyle.Regular;
                    if (_button.CurrentLayout.FontBold.RunningValue)
                        fntStyle |= FontStyle.Bold;
                    if (_button.CurrentLayout.FontItalic.RunningValue)
                        fntStyle |= FontStyle.Italic;
                    if (_button.CurrentLayout.FontUnderline.RunningValue)
                        fntStyle |= FontStyle.Underline;
                    if (_button.CurrentLayout.FontStrikeout.RunningValue)
                        fntStyle |= FontStyle.Strikeout;

                    float fHeightFactor = 10f;
                    using (System.Drawing.Graphics gfx = this.CreateGraphics())
                    {
                            // Converts the scaled pixel height to points with 72 / DpiX; e.g. 20
                            // pixels at 96 DPI give 15 points, reduced to 13 by the next line.
                            fHeightFactor = (float)(_button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.FontHeight.RunningValue) * (72f / gfx.DpiX));
                            fHeightFactor -= 2f;        //These Buttons Run Too Large.
                    }

                    // Font requires a positive size, so very small heights are clamped to one
                    // point.
                    if (fHeightFactor <= 0f)
                        fHeightFactor = 1.0f;
                    Font fntButtonFont = new Font(_button.CurrentLayout.FontName.RunningValue, fHeightFactor, fntStyle);
                    this.Font = fntButtonFont;
                }
            }
        }

        /// <summary>
        /// Sets the Position for Virtual Buttons Only.
        /// </summary>
        public void SetPosition(int iLeft, int iTop, int iWidth, int iHeight)
        {
            // Both offsets are zero, so the control sits exactly at the given bounds.
            int iDiff = 0;
            int iDiffY = 0;
            this.Left = iLeft + iDiff;
            this.Top = iTop + iDiffY;
            this.Width = iWidth;
            this.Height = iHeight;
        }

        /// <summary>
        /// Enabled is applied only to native buttons; drawn buttons are not changed here.
        /// </summary>
        public void SetEnabled(bool bEnabled)
        {
            if (_button.OSDefaultStyle.RunningValue)
            {
                this.Enabled = bEnabled;
                this.ForceRepaint();
            }
        }

        public void SetVisible(bool bVisible)
        {
            // Visible is likewise applied only to native buttons.
            if (_button.OSDefaultStyle.RunningValue)
            {
                this.Visible = bVisible;
                this.ForceRepaint();
            }
        }
        #endregion

        protected override void OnClick(EventArgs e)
        {
            // The element's click handler runs before base.OnClick raises the Click event.
            _button.ElementClickedEvent();      //Note that processing occurs on the client side.
            base.OnClick(e);
        }

        /// <summary>
        /// Click Event to Pop-Up the MenuItems
        /// </summary>
        public void PopupMenuClicked()
        {
            if (_PopupMenu == null)
            {
                CreatePopupMenu();       //Pop the Menu Up
            }
            else 
            {
                DestroyPopupMenu();    //There is a Menu Close It.
            }
        }

        public void CreatePopupMenu()
        {
            if (_PopupMenu == null)
            {
                _PopupMenu = new ITInputButtonMenu_Control();
                // The button rectangle is rebuilt from the layout in scaled container coordinates,
                // the same values PaintButton draws with, so the menu is placed against the drawn
                // button.
                Rectangle rectButton = new Rectangle(_button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Left.RunningValue), _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Top.RunningValue), _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Width.RunningValue), _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Height.RunningValue));
                _PopupMenu.Initialize(_button, _ParentContainer, this, rectButton);
            }
        }

        public void DestroyPopupMenu()
        {
            if (_PopupMenu != null)
            {
                // Clearing the field after Dispose lets the next click create a fresh menu.
                _PopupMenu.Dispose();
                _PopupMenu = null;
            }
        }

        private void PaintButton(Graphics graf)
        {
            //Antialias
            System.Drawing.Drawing2D.SmoothingMode _Smoothing = graf.SmoothingMode;
            // The caller's smoothing mode is saved above and restored at the end so antialiasing
            // does not carry into other painting.
            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            try
            {
                //Variables
                int iLeftScaled = _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Left.RunningValue);
                int iTopScaled = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Top.RunningValue);
                int iWidthScaled = _button.CurrentScaleFactor.ScaleX(_button.CurrentLayout.Width.RunningValue);
                int iHeightScaled = _button.CurrentScaleFactor.ScaleY(_button.CurrentLayout.Height.RunningValue);
                int iBorderWidthScaled = _button.CurrentScaleFactor.ScaleX(_button.BorderWidth.RunningValue);
                // Half the border width extends outside the button on the top and left. Example:
                // left 100, width 80, border 4 gives a clip from x 98 that is 80 + 1 + 4 = 85
                // wide.
                int iBorderWidthBuffer = iBorderWidthScaled / 2;

                //Clip Area
                if (graf.ClipBounds.IntersectsWith(new RectangleF(iLeftScaled - iBorderWidthBuffer, iTopScaled - iBorderWidthBuffer, iWidthScaled + 1 + iBorderWidthScaled, iHeightScaled + 1 + iBorderWidthScaled)))
                {
                    // Painting is skipped unless the area being repainted touches the button and
                    // its border; the caller's clip is kept and restored after drawing so later
                    // elements are not clipped to this button.
                    Region regClip = graf.Clip;
                    Rectangle rectClip = new Rectangle(iLeftScaled - iBorderWidthBuffer, iTopScaled - iBorderWidthBuffer, iWidthScaled + 1 + iBorderWidthScaled, iHeightScaled + 1 + iBorderWidthScaled);
                    graf.Clip = new Region(rectClip);

                    ButtonDrawing drawButton = new ButtonDrawing(_button.CurrentScaleFactor, iLeftScaled, iTopScaled, iWidthScaled, iHeightScaled, _button.ButtonShape.RunningValue, _button.CurrentScaleFactor.ScaleX(_button.CornerRadius.RunningValue));

                    System.Drawing.Drawing2D.GraphicsPath Button_BorderPath = new System.Drawing.Drawing2D.GraphicsPath();    //Outline
                    System.Drawing.Drawing2D.GraphicsPath Button_InteriorPath = new System.Drawing.Drawing2D.GraphicsPath();   //Interior
                    System.Drawing.Drawing2D.GraphicsPath Button_TopHilitePath = new System.Drawing.Drawing2D.GraphicsPath();  //Top Hilight
                    System.Drawing.Drawing2D.GraphicsPath Button_BottomHilitePath = new System.Drawing.Drawing2D.GraphicsPath();//Bottom Hilight
                    // The four paths are built from the shape and corner radius and then handed to
                    // DrawButton.
                    drawButton.BuildOutlinePaths(ref Button_BorderPath, ref Button_InteriorPath, ref Button_TopHilitePath, ref Button_BottomHilitePath);

                    Color clrText = Color.Black;
                    Color clrBack = Color.Black;
                    Color clrBorder;
                    Color clrTopHilite;
                    Color clrBottomHilite;

                    clrBorder = _button.BorderColor.RunningValue;
                    clrTopHilite = _button.TopGradientColor.RunningValue;
                    clrBottomHilite = _button.BottomGradientColor.RunningValue;

                    // DetermineColors writes the effective background and text colors through the
                    // ref arguments from the enabled, pressed and focused state; enabled is the
                    // negation of ElementDisabled.
                    drawButton.DetermineColors(_button.BackgroundColor.RunningValue, _button.ForegroundColor.RunningValue, !_button.ElementDisabled.RunningValue, _button.DisabledBackgroundColor.RunningValue, _button.DisabledForegroundColor.RunningValue, bPushed, _button.PressDisplay.RunningValue, _button.PressedBackgroundColor.RunningValue, _button.PressedForegroundColor.RunningValue, bFocused, _button.FocusDisplay.RunningValue, _button.FocusedBackgroundColor.RunningValue, _button.FocusedForegroundColor.RunningValue, ref clrBack, ref clrText);


                    //Draw the Button
                    drawButton.DrawButton(graf, _button.ButtonType.RunningValue, clrBack, clrText, clrTopHilite, clrBottomHilite, clrBorder, iBorderWidthScaled,
                        !_button.ElementDisabled.RunningValue, bPushed, _button.PressDisplay.RunningValue, bFocused, _button.FocusDisplay.RunningValue, _button.ButtonImage.RunningValue,
                        _button.ButtonImagePressed.RunningValue, _button.ButtonImageDisabled.RunningValue, _button.ButtonImageFocused.RunningValue, _button.ImageHorzMargin.RunningValue, _button.ImageVertMargin.RunningValue,
                        _button.ImageWidth.RunningValue, _button.ImageHeight.RunningValue, _button.ImageAlignment.RunningValue, _button.CurrentLayout.FontName.RunningValue, _button.CurrentLayout.FontHeight.RunningValue, _button.CurrentLayout.FontWidth.RunningValue,
                        _button.CurrentLayout.FontBold.RunningValue, _button.CurrentLayout.FontItalic.RunningValue, _button.CurrentLayout.FontUnderline.RunningValue, _button.CurrentLayout.FontStrikeout.RunningValue, _button.TextHorzMargin.RunningValue, _button.TextVertMargin.RunningValue,
                        _button.TextAlignment.RunningValue, _button.ElementValue.RunningValue, _button.Parent.Program, Button_BorderPath, Button_InteriorPath, Button_TopHilitePath, Button_BottomHilitePath);

                    graf.Clip = regClip;
                }
            }
            catch(Exception ex)
            {
                NorsaTec.ErrorLogging.LogException(ex);
            }

            graf.SmoothingMode = _Smoothing;
        }

        private ITInputButton _button;
        /// <summary>
        /// Pressed and focused state for drawn mode, read by PaintButton.
        /// </summary>
        private bool bPushed = false;
        private bool bFocused = false;
        private Control _ParentContainer;
        /// <summary>
        /// Null while no menu is open.
        /// </summary>
        private ITInputButtonMenu_Control _PopupMenu;
    }
}
