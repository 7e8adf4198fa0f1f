/*
 * Paints a radio-button element on a Graphics surface in one of two looks. DrawRadioButton uses
 * caller-supplied colors for the background, the selection dot and the text. DrawNativeRadioButton
 * uses system colors and native device-context calls for focus outlines and the push-button frame.
 * The constructor stores the scale factor and the already-scaled control bounds and precomputes
 * small scaled offsets; neither draw method changes these fields, so one instance can repaint the
 * same element with new state. In each draw call the circle or button is painted first, then the
 * caption through a TextRenderPC created and disposed within the call, and any focus mark last.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;

using NorsaTec;

using EvneNex.Elements;

using LandaTro;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Class to handle drawing a radiobutton element.
    /// </summary>
    class RadioButtonDrawing
    {
        /// <summary>
        /// Win32 values for DrawFrameControl: DFC_BUTTON is passed as the type argument, and the
        /// DFCS values are OR-ed into the state argument in the push-button branch, so a disabled,
        /// checked button carries all three state bits.
        /// </summary>
        private const int DFC_BUTTON = 4;
        private const int DFCS_BUTTONPUSH = 0x10;
        private const int DFCS_INACTIVE = 0x100;
        private const int DFCS_PUSHED = 0x200;

        /// <summary>
        /// Kept so each draw call can scale the circle size, text offsets and font dimensions,
        /// which arrive in unscaled units.
        /// </summary>
        private ScaleFactor _Scale;

        /// <summary>
        /// Control bounds already in scaled pixels; every rectangle both draw methods build starts
        /// from these four values, and nothing changes them after construction.
        /// </summary>
        private int _LeftScaled;
        private int _TopScaled;
        private int _WidthScaled;
        private int _HeightScaled;

        /// <summary>
        /// Scaled forms of 1, 2, -1 and -2, computed once and reused as pen widths, text margins
        /// and the pressed-text shift. The negative pair is the inset passed to Rectangle.Inflate
        /// to shrink the circle into the inner dot.
        /// </summary>
        private int _ScaleX1;
        private int _ScaleX2;
        private int _ScaleY1;
        private int _ScaleY2;
        private int _ScaleXMinus1;
        private int _ScaleYMinus1;
        private int _ScaleXMinus2;
        private int _ScaleYMinus2;

        /// <summary>
        /// Used only by the push-button style; SetLastError lets a failed call's error code be read
        /// through Marshal.GetLastWin32Error, but the return value is not checked here.
        /// </summary>
        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int DrawFrameControl(IntPtr hdc, ref Rectangle rect, int uType, int uState);

        /// <summary>
        /// Draws a dotted focus outline on a raw device context; both native branches take the
        /// context from the Graphics object only for the length of this call.
        /// </summary>
        [DllImport("coredll.dll")]
        static extern bool DrawFocusRect(IntPtr hDC, ref Rectangle rect);

        /// <summary>
        /// Initializer for all variables.
        /// </summary>
        /// <param name="Scale">The ScaleFactor.</param>
        /// <param name="LeftScaled">Left side of the Radiobutton.</param>
        /// <param name="TopScaled">Top of Radiobutton.</param>
        /// <param name="WidthScaled">Width of Radiobutton.</param>
        /// <param name="HeightScaled">Height of Radiobutton.</param>
        public RadioButtonDrawing(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
        {
            // The scaled offsets do not depend on the Graphics object, so they are computed here
            // once rather than on every paint.
            _Scale = Scale;

            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;

            _ScaleX1 = _Scale.ScaleX(1);
            _ScaleX2 = _Scale.ScaleX(2);
            _ScaleY1 = _Scale.ScaleY(1);
            _ScaleY2 = _Scale.ScaleY(2);
            _ScaleXMinus1 = _Scale.ScaleX(-1);
            _ScaleYMinus1 = _Scale.ScaleY(-1);
            _ScaleXMinus2 = _Scale.ScaleX(-2);
            _ScaleYMinus2 = _Scale.ScaleY(-2);
        }

        /// <summary>
        /// Function to draw the radio button.
        /// </summary>
        /// <param name="graf">The current Graphics device.</param>
        /// <param name="colorBackgroundColor">The background color.</param>
        /// <param name="colorForegroundColor">The foreground color.</param>
        /// <param name="colorDisabledBackgroundColor">The disabled background color.</param>
        /// <param name="colorDisabledForegroundColor">The disabled foreground color.</param>
        /// <param name="colorFocusedBackgroundColor">The focused background color.</param>
        /// <param name="colorFocusedForegroundColor">The focused foreground color.</param>
        /// <param name="colorSelectionColor">The selected color.</param>
        /// <param name="colorDisabledSelectionColor">The disabled selected color.</param>
        /// <param name="colorFocusedSelectionColor">The focused selected color.</param>
        /// <param name="bEnabled">If true then the control is enabled. False otherwise.</param>
        /// <param name="bChecked">If true then the control is checked.</param>
        /// <param name="ePressedDisplay">How the display looks when pressed.</param>
        /// <param name="bFocused">If true then the control has focus.</param>
        /// <param name="eFocusedDisplay">How the display looks when focused.</param>
        /// <param name="bTransparent">Is the element transparent.</param>
        /// <param name="eStyle">What style to use. (Left or right.)</param>
        /// <param name="FontName">Font name to use to draw.</param>
        /// <param name="FontHeight">Font height to use to draw.</param>
        /// <param name="FontWidth">Font width to use to draw.</param>
        /// <param name="FontBold">Is the font bold.</param>
        /// <param name="FontItalic">Is the font italic.</param>
        /// <param name="FontUnderline">Is the font underlined.</param>
        /// <param name="FontStrikeout">Is the font strikethrough.</param>
        /// <param name="eTextAlignment">How the text is aligned on the radiobutton.</param>
        /// <param name="strPromptText">The text of the radiobutton.</param>
        public void DrawRadioButton(Graphics graf, Color colorBackgroundColor, Color colorForegroundColor, Color colorDisabledBackgroundColor,
                                          Color colorDisabledForegroundColor, Color colorFocusedBackgroundColor, Color colorFocusedForegroundColor,
                                          Color colorSelectionColor, Color colorDisabledSelectionColor, Color colorFocusedSelectionColor, bool bEnabled,
                                          bool bChecked, ButtonSettings.PressedDisplay ePressedDisplay, bool bFocused, ButtonSettings.FocusedDisplay eFocusedDisplay, bool bTransparent,
                                          ITInputRadiobutton.RadiobuttonStyles eStyle, string FontName, int FontHeight, int FontWidth, bool FontBold,
                                          bool FontItalic, bool FontUnderline, bool FontStrikeout, ITElement.ElementAlignment eTextAlignment, string strPromptText)
        {
            // Paints in a fixed order so that later steps overdraw earlier ones: background, white
            // circle, dot or highlight arc, caption, then the focus indicator. Background and dot
            // colors follow one rule: disabled wins over focused, and focused wins over normal.
            Color colorBack = colorBackgroundColor;

            Rectangle rectControl = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            // One pixel wider and taller than the control and used only as the caption's clip, so
            // text reaching the right or bottom edge keeps its last pixel column and row.
            Rectangle rectControlBiggerClip = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled + 1, _HeightScaled + 1);

            // Determine the background color of the radio button.
            colorBack = colorBackgroundColor;
            // A disabled control that also has focus still gets the disabled background. The
            // focused background is used only in ChangeColor mode; the Rectangle and ThickBorder
            // modes keep the normal background.
            if (!bEnabled)
            {
                colorBack = colorDisabledBackgroundColor;
            }
            else if ((bFocused) && (eFocusedDisplay == ButtonSettings.FocusedDisplay.ChangeColor))
            {
                colorBack = colorFocusedBackgroundColor;
            }

            // When transparent, nothing is filled, and whatever lies under the control shows
            // around the circle and text.
            if (!bTransparent)
            {
                using (Brush brushBack = new SolidBrush(colorBack))
                {
                    graf.FillRectangle(brushBack, rectControl);
                }
            }
            // The circle is a square of 14 unscaled units on the vertical scale.
            // nRadiobuttonSizeQuarter is a third of that size and serves as the gap between the
            // circle and the caption. Example: if ScaleY(14) gives 28, the gap is 28 / 3 = 9 by
            // integer division.
            int nRadiobuttonSize = _Scale.ScaleY(14);
            int nRadiobuttonSizeQuarter = nRadiobuttonSize / 3;
            int nLeft = _ScaleX2;

            int nWidth, nStartingPos, nTop, nCalcLeft;

            Rectangle rectCircle;

            // The circle is centred vertically. For LeftCheck it sits nLeft in from the left edge;
            // for any other style it sits nLeft in from the right edge. Example: top 10, height 40
            // and size 28 give a circle top of 10 + (40 - 28) / 2 = 16.
            if (eStyle == ITInputRadiobutton.RadiobuttonStyles.LeftCheck)
            {
                rectCircle = new Rectangle(_LeftScaled + nLeft, _TopScaled + (_HeightScaled - nRadiobuttonSize) / 2, nRadiobuttonSize, nRadiobuttonSize);
            }
            else
            {
                rectCircle = new Rectangle(_LeftScaled + _WidthScaled - nRadiobuttonSize - nLeft, _TopScaled + (_HeightScaled - nRadiobuttonSize) / 2, nRadiobuttonSize, nRadiobuttonSize);
            }

            // The circle face is always white and its outline dark gray, whatever colors are
            // passed in; only the dot takes the caller's selection colors.
            using (Brush brushWhite = new SolidBrush(Color.White))
            {
                graf.FillEllipse(brushWhite, rectCircle);
            }
            using (Pen penGray = new Pen(Color.DarkGray, _ScaleX1))
            {
                graf.DrawEllipse(penGray, rectCircle);
            }

            Rectangle rectActualCircle = rectCircle;
            // Inflate with a negative value shrinks every side. With ScaleX(-2) = -2, a 28-pixel
            // circle becomes 24 across.
            rectActualCircle.Inflate(_ScaleXMinus2, _ScaleYMinus2);

            // When checked, a solid dot is drawn using the same disabled-over-focused color rule
            // as the background. When unchecked, only a light gray arc is drawn as shading.
            if (bChecked)
            {
                Color colorCircle = colorSelectionColor;
                if (!bEnabled)
                {
                    colorCircle = colorDisabledSelectionColor;
                }
                else if ((bFocused) && (eFocusedDisplay == ButtonSettings.FocusedDisplay.ChangeColor))
                {
                    colorCircle = colorFocusedSelectionColor;
                }
                using (Brush brushDot = new SolidBrush(colorCircle))
                {
                    graf.FillEllipse(brushDot, rectActualCircle);
                }
                using (Pen penGray = new Pen(Color.DarkGray, _ScaleX1))
                {
                    graf.DrawEllipse(penGray, rectActualCircle);
                }
            }
            else
            {
                using (Pen penGray = new Pen(Color.LightGray, _ScaleX1))
                {
                    GraphicsPath pMain = new GraphicsPath();
                    // GDI+ measures angles clockwise from the positive x axis, so starting at 225
                    // degrees and sweeping 180 traces the half from upper left, over the top, to
                    // lower right. The path's points are then joined with straight lines.
                    pMain.AddArc(rectActualCircle, 225f, 180f);
                    graf.DrawLines(penGray, pMain.PathPoints);
                }
            }

            // This check also keeps the per-letter division below from dividing by zero. An empty
            // caption skips both the text and the focus drawing, so a control without text shows
            // no focus indicator.
            if (strPromptText.Length > 0)
            {
                // Created from the scaled font size and disposed when the caption block ends.
                using (VeldeZo.TextRenderPC textObject = new VeldeZo.TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
                {
                    Rectangle rectText;

                    // The text width starts as the control width minus the circle. The right-check
                    // style also subtracts the gap; the left-check style keeps this width and only
                    // moves the left edge past the circle, margin and gap.
                    nWidth = _WidthScaled - nRadiobuttonSize;
                    nStartingPos = 0;
                    // With an alignment that matches no case below, these zeros place the text at
                    // the text box's top-left corner.
                    nTop = 0;

                    // Get the size of the text.
                    Size szWord = textObject.GetTextSize(graf, strPromptText);

                    // Average character width, used as a right margin by the right-aligned cases.
                    // Example: a caption 60 pixels wide with 6 letters gives 10.
                    int nLetterWidth = szWord.Width / strPromptText.Length;

                    if (eStyle == ITInputRadiobutton.RadiobuttonStyles.LeftCheck)
                    {
                        nCalcLeft = _LeftScaled + nRadiobuttonSize + nLeft + nRadiobuttonSizeQuarter;
                    }
                    else
                    {
                        nCalcLeft = _LeftScaled;
                        nWidth -= nRadiobuttonSizeQuarter;
                    }

                    // Keeps the text from starting left of the control; this can only trigger if
                    // the scaled circle size, margin or gap come out negative.
                    if (nCalcLeft < _LeftScaled)
                    {
                        nCalcLeft = _LeftScaled;
                    }

                    // The text box spans the full control height; the switch below positions the
                    // measured text inside it.
                    rectText = new Rectangle(nCalcLeft, _TopScaled, nWidth, _HeightScaled);

                    // Figure out where to start the text on the x-axis.
                    switch (eTextAlignment)
                    {
                        // Left alignments start a scaled 2 in, centre alignments split the spare
                        // width evenly, and right alignments leave one average letter width free.
                        // Example: a 100-wide box and 60-wide text of 6 letters give 2 at unit
                        // scale, 20 and 100 - 60 - 10 = 30. Vertical placement works the same way
                        // on height, with no margin. Offsets go negative when the text is larger
                        // than the box and are not clamped.
                        case ITElement.ElementAlignment.UpperLeft:
                            nStartingPos = _ScaleX2;
                            nTop = 0;
                            break;
                        case ITElement.ElementAlignment.UpperCenter:
                            nStartingPos = (rectText.Width - szWord.Width) / 2;
                            nTop = 0;
                            break;
                        case ITElement.ElementAlignment.UpperRight:
                            nStartingPos = rectText.Width - szWord.Width - nLetterWidth;
                            nTop = 0;
                            break;
                        case ITElement.ElementAlignment.MiddleLeft:
                            nStartingPos = _ScaleX2;
                            nTop = (rectText.Height - szWord.Height) / 2;
                            break;
                        case ITElement.ElementAlignment.Center:
                            nStartingPos = (rectText.Width - szWord.Width) / 2;
                            nTop = (rectText.Height - szWord.Height) / 2;
                            break;
                        case ITElement.ElementAlignment.MiddleRight:
                            nStartingPos = rectText.Width - szWord.Width - nLetterWidth;
                            nTop = (rectText.Height - szWord.Height) / 2;
                            break;
                        case ITElement.ElementAlignment.LowerLeft:
                            nStartingPos = _ScaleX2;
                            nTop = rectText.Height - szWord.Height;
                            break;
                        case ITElement.ElementAlignment.LowerCenter:
                            nStartingPos = (rectText.Width - szWord.Width) / 2;
                            nTop = rectText.Height - szWord.Height;
                            break;
                        case ITElement.ElementAlignment.LowerRight:
                            nStartingPos = rectText.Width - szWord.Width - nLetterWidth;
                            nTop = rectText.Height - szWord.Height;
                            break;
                    }

                    // Unlike the background and the dot, the focused text color applies whenever
                    // the control has focus, whatever the focus display mode.
                    Color colorText = colorForegroundColor;
                    if (!bEnabled)
                    {
                        colorText = colorDisabledForegroundColor;
                    }
                    else if (bFocused)
                    {
                        colorText = colorFocusedForegroundColor;
                    }

                    Rectangle rectFinal;

                    // This box is exactly the measured text size at its aligned position; the
                    // Rectangle focus mode outlines this box, not the whole control.
                    rectFinal = new Rectangle(rectText.Left + nStartingPos, rectText.Top + nTop, szWord.Width, szWord.Height);

                    // Draw the text.
                    textObject.DrawText(graf, strPromptText, rectFinal.Left, rectFinal.Top, colorText, rectControlBiggerClip);

                    // Draw the focus rectangle if we're focused.
                    if (bFocused)
                    {
                        // Drawn after the text so the indicator sits on top. ChangeColor has
                        // already shown focus through the colors above and draws nothing more.
                        switch (eFocusedDisplay)
                        {
                            case ButtonSettings.FocusedDisplay.ChangeColor:
                                {
                                    break;
                                }
                            case ButtonSettings.FocusedDisplay.Rectangle:
                                {
                                    Color colorFocus;
                                    colorFocus = Color.FromArgb(255 - colorBack.R, 255 - colorBack.G, 255 - colorBack.B);
                                    // Grows the box by one scaled unit on each side, so the
                                    // outline runs just outside the glyphs.
                                    rectFinal.Inflate(_ScaleX1, _ScaleY1);
                                    using (Pen penFocus = new Pen(Color.DarkGray, _ScaleX1))
                                    {
                                        graf.DrawRectangle(penFocus, rectFinal);
                                    }
                                    break;
                                }
                            case ButtonSettings.FocusedDisplay.ThickBorder:
                                {
                                    // Outlines the whole control in the text color rather than
                                    // marking only the caption.
                                    using (Pen penFocus = new Pen(colorText, _ScaleX1))
                                    {
                                        graf.DrawRectangle(penFocus, rectControl);
                                    }
                                    break;
                                }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Function to draw the radio button.
        /// </summary>
        /// <param name="graf">The current Graphics device.</param>
        /// <param name="bEnabled">If true then the control is enabled. False otherwise.</param>
        /// <param name="bChecked">If true then the control is checked.</param>
        /// <param name="bFocused">If true then the control has focus.</param>
        /// <param name="eStyle">What style to use. (Left, right or push button.)</param>
        /// <param name="FontName">Font name to use to draw.</param>
        /// <param name="FontHeight">Font height to use to draw.</param>
        /// <param name="FontWidth">Font width to use to draw.</param>
        /// <param name="FontBold">Is the font bold.</param>
        /// <param name="FontItalic">Is the font italic.</param>
        /// <param name="FontUnderline">Is the font underlined.</param>
        /// <param name="FontStrikeout">Is the font strikethrough.</param>
        /// <param name="strPromptText">The text of the radiobutton.</param>
        public void DrawNativeRadioButton(Graphics graf, bool bEnabled, bool bChecked, bool bFocused, 
                                            ITInputRadiobutton.RadiobuttonStyles eStyle, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, string strPromptText)
        {
            // Draws the system-colored look. Any exception is caught and logged at the end, so a
            // failure leaves a partly drawn control rather than reaching the caller. A style other
            // than the three listed draws nothing.
            int nRadioButtonSize;
            Color colorForeground;

            try
            {
                Rectangle rectButton = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                // Here the circle size uses the horizontal scale, while the custom look uses the
                // vertical scale; either way the circle is square.
                nRadioButtonSize = _Scale.ScaleX(14);
                colorForeground = SystemColors.ControlText;
                // Only the enabled state picks the color: ControlText normally and GrayText when
                // disabled. That one color serves the circle outline, the dot and the text; focus
                // changes no color here.
                if (!bEnabled)
                {
                    colorForeground = SystemColors.GrayText;
                }

                switch (eStyle)
                {
                    case ITInputRadiobutton.RadiobuttonStyles.LeftCheck:
                    case ITInputRadiobutton.RadiobuttonStyles.RightCheck:
                        {
                            Rectangle rectControl;
                            Rectangle rectDot;
                            Rectangle rectText;

                            // In left-check style the circle touches the control's left edge with
                            // no margin; in right-check style it touches the right edge. Both are
                            // centred vertically.
                            if (eStyle == ITInputRadiobutton.RadiobuttonStyles.LeftCheck)
                            {
                                // In this style, the circle position is relative to the control's
                                // left and top.
                                rectControl = new Rectangle(rectButton.Left, rectButton.Top + (rectButton.Height - nRadioButtonSize) / 2, nRadioButtonSize, nRadioButtonSize);
                            }
                            else
                            {
                                rectControl = new Rectangle(rectButton.Left + (rectButton.Width - nRadioButtonSize), rectButton.Top + (rectButton.Height - nRadioButtonSize) / 2, nRadioButtonSize, nRadioButtonSize);
                            }
                            using (Brush brushWindow = new SolidBrush(SystemColors.Window))
                            {
                                // The window-colored fill covers one pixel past the control's
                                // right and bottom edges.
                                graf.FillRectangle(brushWindow, rectButton.Left, rectButton.Top, rectButton.Width + 1, rectButton.Height + 1);
                            }
                            using (Pen penText = new Pen(colorForeground, _ScaleX1))
                            {
                                graf.DrawEllipse(penText, rectControl);
                            }
                            rectDot = rectControl;
                            // The same inset as the custom look: the circle shrunk by a scaled 2
                            // on each side, filled only when checked.
                            rectDot.Inflate(_ScaleXMinus2, _ScaleYMinus2);
                            if (bChecked)
                            {
                                using (Brush brushText = new SolidBrush(colorForeground))
                                {
                                    graf.FillEllipse(brushText, rectDot);
                                }
                            }

                            using (VeldeZo.TextRenderPC textObject = new VeldeZo.TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
                            {
                                // The text is measured first so its box can be centred vertically.
                                // The box is the measured width plus a scaled 2 and also serves as
                                // the clip, so the text is cut only at its own measured extent.
                                Size sz = textObject.GetTextSize(graf, strPromptText);
                                // Left-check text starts a scaled 4 past the circle; right-check
                                // text starts a scaled 4 from the control's left edge.
                                if (eStyle == ITInputRadiobutton.RadiobuttonStyles.LeftCheck)
                                {
                                    rectText = new Rectangle(rectButton.Left + nRadioButtonSize + _Scale.ScaleX(4), rectButton.Top + (rectButton.Height - sz.Height) / 2, sz.Width + _ScaleX2, sz.Height);
                                }
                                else
                                {
                                    rectText = new Rectangle(rectButton.Left + _Scale.ScaleX(4), rectButton.Top + (rectButton.Height - sz.Height) / 2, sz.Width + _ScaleX2, sz.Height);
                                }
                                textObject.DrawText(graf, strPromptText, rectText.Left, rectText.Top, colorForeground, rectText);
                            }
                            if (bFocused)
                            {
                                // Grows the focus box by one scaled unit around the text, then
                                // trims it to the control bounds so the outline never extends past
                                // the control.
                                rectText.Inflate(_ScaleX1, _ScaleY1);
                                rectText.Intersect(rectButton);

                                // The device context is taken only around the native call, because
                                // the Graphics object cannot be drawn on again until ReleaseHdc is
                                // called.
                                IntPtr hdc2 = graf.GetHdc();

                                // The native call reads the four integers as left, top, right and
                                // bottom, so the right and bottom edges go in the width and height
                                // slots. Example: a box at 10, 20 sized 50 by 15 is passed as 10,
                                // 20, 60, 35.
                                Rectangle rectTextNative = new Rectangle(rectText.Left, rectText.Top, rectText.Right, rectText.Bottom);
                                DrawFocusRect(hdc2, ref rectTextNative);

                                graf.ReleaseHdc(hdc2);
                            }
                            break;
                        }
                    case ITInputRadiobutton.RadiobuttonStyles.PushButton:
                        {
                            using (Brush brushWindow = new SolidBrush(SystemColors.Window))
                            {
                                // Fills the control with the window color first; DrawFrameControl
                                // then paints the raised or pressed button frame over it.
                                graf.FillRectangle(brushWindow, rectButton);
                            }

                            // Starts as a push button, adds the inactive bit when disabled and the
                            // pushed bit when checked, so a checked radio button shows as a
                            // pressed button.
                            int nState = DFCS_BUTTONPUSH;
                            if (!bEnabled)
                            {
                                nState |= DFCS_INACTIVE;
                            }
                            if (bChecked)
                            {
                                nState |= DFCS_PUSHED;
                            }

                            IntPtr hdc = graf.GetHdc();
                            // Converted to left, top, right and bottom in the same way as the
                            // focus box above.
                            Rectangle rectButtonNative = new Rectangle(rectButton.Left, rectButton.Top, rectButton.Right, rectButton.Bottom);
                            DrawFrameControl(hdc, ref rectButtonNative, DFC_BUTTON, nState);
                            graf.ReleaseHdc(hdc);

                            using (VeldeZo.TextRenderPC textObject = new VeldeZo.TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
                            {
                                Size sz = textObject.GetTextSize(graf, strPromptText);
                                // Centres the text in the button; when checked, the text shifts
                                // right and down by a scaled 2 to match the pressed frame.
                                // Example: a button 80 wide with text 60 wide, checked, at unit
                                // scale gives 10 + 2 = 12. Text larger than the button produces
                                // negative offsets, which are clamped to 0.
                                int nTextLeft = (rectButton.Width - sz.Width) / 2;
                                int nTextTop = (rectButton.Height - sz.Height) / 2;
                                if (bChecked)
                                {
                                    nTextLeft += _ScaleX2;
                                    nTextTop += _ScaleY2;
                                }
                                if (nTextLeft < 0)
                                {
                                    nTextLeft = 0;
                                }
                                if (nTextTop < 0)
                                {
                                    nTextTop = 0;
                                }
                                // The clip has the full button size but starts at the text origin,
                                // so it reaches past the button's right and bottom edges by the
                                // text offset.
                                Rectangle rectText = new Rectangle(rectButton.Left + nTextLeft, rectButton.Top + nTextTop, rectButton.Width, rectButton.Height);
                                textObject.DrawText(graf, strPromptText, rectText.Left, rectText.Top, colorForeground, rectText);
                            }
                            if (bFocused)
                            {
                                // The focus box is inset by a scaled 2 at the top and left; the
                                // intersection trims any part that runs past the button's right or
                                // bottom edge.
                                Rectangle rectFocus = new Rectangle(rectButton.Left + _ScaleX2, rectButton.Top + _ScaleY2, rectButton.Width - _ScaleX1, rectButton.Height - _ScaleY1);
                                rectFocus.Intersect(rectButton);

                                hdc = graf.GetHdc();

                                DrawFocusRect(hdc, ref rectFocus);

                                graf.ReleaseHdc(hdc);
                            }
                            break;
                        }
                }
            }
            catch (Exception exc)
            {
                // The exception is logged and swallowed, and the method returns normally either
                // way.
                ErrorLogging.LogException(exc);
            }
        }
    }
}
