/*
 * Paints a checkbox element at fixed scaled coordinates onto a Graphics: an optional background, a
 * white box with a gray frame and inner left and top edges, a two-stroke check mark when checked,
 * the prompt text placed by alignment beside the box, and a focus mark. The constructor stores the
 * bounds and precomputes scaled one- and two-unit lengths, so DrawCheckbox can reuse them on each
 * call. The box sits on the left for the Normal style and on the right for every other style, and
 * the text area takes the remaining width.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;

using System.Runtime.InteropServices;

namespace PelmeRia.Elements
{
    class CheckboxDrawing
    {
        ScaleFactor _Scale;
        int _LeftScaled;
        int _TopScaled;
        int _WidthScaled;
        int _HeightScaled;
        int _ScaleX1;
        int _ScaleX2;
        int _ScaleY1;
        int _ScaleY2;
        int _ScaleXMinus1;
        int _ScaleYMinus1;
        int _ScaleXMinus2;
        int _ScaleYMinus2;

        [DllImport("coredll.dll", SetLastError = true)]
        public static extern int DrawFrameControl(IntPtr hdc, ref Rectangle rect, int uType, int uState);
        [DllImport("coredll.dll")]
        static extern bool DrawFocusRect(IntPtr hDC, ref Rectangle rect);

        public CheckboxDrawing(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
        {
            _Scale = Scale;
            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;

            // Scaled small lengths used for margins, pen widths and offsets in DrawCheckbox.
            _ScaleX1 = _Scale.ScaleX(1);
            _ScaleX2 = _Scale.ScaleX(2);
            _ScaleY1 = _Scale.ScaleY(1);
            _ScaleY2 = _Scale.ScaleY(2);
            _ScaleXMinus1 = _Scale.ScaleX(-1);
            _ScaleYMinus1 = _Scale.ScaleY(-1);
            _ScaleXMinus2 = _Scale.ScaleX(-2);
            _ScaleYMinus2 = _Scale.ScaleY(-2);
        }

        public void DrawCheckbox(Graphics graf
                , Color colorBackgroundColor, Color colorForegroundColor
                , Color colorDisabledBackgroundColor, Color colorDisabledForegroundColor
                , Color colorFocusedBackgroundColor, Color colorFocusedForegroundColor
                , bool bEnabled, bool bChecked
                , ButtonSettings.PressedDisplay ePressedDisplay
                , bool bFocused, ButtonSettings.FocusedDisplay eFocusedDisplay
                , bool bTransparent, ITInputCheckbox.CheckboxStyles eStyle
                , string FontName, int FontHeight, int FontWidth
                , bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout
                , ITElement.ElementAlignment eTextAlignment
                , string strPromptText
                )
        {
            Rectangle rectControl = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            // One larger in width and height than the control rectangle; passed to DrawText along
            // with the text.
            Rectangle rectControlBorder = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled + 1, _HeightScaled + 1);
            Rectangle rectBox, rectDisplayText, rectText;
            Color colorText;
            Color colorBack = colorBackgroundColor;

            // Disabled wins over focused; the focused background applies only when the focus
            // display is ChangeColor.
            if (!bEnabled)
                colorBack = colorDisabledBackgroundColor;
            else if (bFocused
                && eFocusedDisplay == ButtonSettings.FocusedDisplay.ChangeColor)
                colorBack = colorFocusedBackgroundColor;

            // Transparent controls skip the fill, so whatever is already drawn shows through.
            if (!bTransparent)
            {
                using (Brush brush = new SolidBrush(colorBack))
                {
                    graf.FillRectangle(brush, rectControl);
                }
            }

            // The box is as tall as the scaled font, with a third of that as the gap to the text;
            // a box of 18 gives a gap of 6. The box is centred vertically in the control.
            int iBoxSize = _Scale.ScaleY(FontHeight);
            int iBoxSpacing = iBoxSize / 3;
            int iXPos = _ScaleX2;

            if (eStyle == ITInputCheckbox.CheckboxStyles.Normal)
                // Start to the left, text to the right
                rectBox = new Rectangle(_LeftScaled + iXPos, _TopScaled + (_HeightScaled - iBoxSize) / 2, iBoxSize, iBoxSize);
            else
                // Start to the right, text to the left
                rectBox = new Rectangle(_LeftScaled + _WidthScaled - iBoxSize - iXPos, _TopScaled + (_HeightScaled - iBoxSize) / 2, iBoxSize, iBoxSize);

            using (Brush brush = new SolidBrush(Color.White))
            {
                graf.FillRectangle(brush, rectBox);
            }
            using (Pen pen = new Pen(Color.Gray, _ScaleX1))
            {
                graf.DrawRectangle(pen, rectBox);

                int iSpacing = _ScaleX2;

                // Shrinking by two scaled units on each side yields the inner square; the next two
                // lines draw its left and top edges, and the check mark is drawn inside it.
                rectBox.Inflate(-iSpacing, -iSpacing);

                graf.DrawLine(pen, rectBox.Left, rectBox.Bottom, rectBox.Left, rectBox.Top);
                graf.DrawLine(pen, rectBox.Left, rectBox.Top, rectBox.Right, rectBox.Top);
            }

            if (bChecked)
            {
                using (Pen pen = new Pen(Color.RoyalBlue, _ScaleX2))
                {
                    // The first stroke runs from near the inner left edge, a third up from the
                    // bottom, down to the bottom centre; the second rises to the top-right corner.
                    graf.DrawLine(pen, rectBox.Left + _ScaleX1, rectBox.Bottom - rectBox.Height / 3 - _ScaleY1,
                        rectBox.Left + rectBox.Width / 2, rectBox.Bottom);
                    graf.DrawLine(pen, rectBox.Left + rectBox.Width / 2, rectBox.Bottom,
                        rectBox.Right, rectBox.Top);
                }
            }

            // Besides skipping empty prompts, this keeps the average character width below from
            // dividing by zero.
            if (strPromptText.Length > 0)
            {
                using (var resultRender = new LandaTro.TextRenderCE(FontName,
                    _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth),
                    FontBold, FontItalic, FontUnderline, FontStrikeout))
                {
                    int iXText;
                    // The text area is the full width minus the box and the spacing, so the text
                    // cannot run into the box. In the box-on-the-left layout it also loses the margin.
                    int iWidth = _WidthScaled - iBoxSize;
                    int iOffsetY = 0;
                    int iOffsetX = 0;
                    Size sizeText = resultRender.GetTextSize(graf, strPromptText);
                    // Average character width, used as a right margin in the right-aligned cases:
                    // text 60 wide with 5 characters gives 12.
                    int iCharWidthEstimate = sizeText.Width / strPromptText.Length;

                    if (eStyle == ITInputCheckbox.CheckboxStyles.Normal)
                    {
                        // Example with width 100, box 18, gap 6 and a margin of 2: Normal starts
                        // the text 26 right of the left edge with 74 width, and the other style
                        // starts at the left edge with 76.
                        iXText = _LeftScaled + iBoxSize + iXPos + iBoxSpacing;
                        iWidth -= iXPos + iBoxSpacing;
                    }
                    else
                    {
                        iXText = _LeftScaled;
                        iWidth -= iBoxSpacing;
                    }

                    if (iXText < _LeftScaled)
                        iXText = _LeftScaled;

                    rectDisplayText = new Rectangle(iXText, _TopScaled, iWidth, _HeightScaled);
                    // The offsets place the measured text within rectDisplayText and go negative
                    // when the text is larger than the area. Left cases indent by a scaled 2, and
                    // any unlisted alignment is centred both ways.
                    switch (eTextAlignment)
                    {
                        case ITElement.ElementAlignment.UpperLeft:
                            iOffsetX = _ScaleX2;
                            iOffsetY = 0; break;
                        case ITElement.ElementAlignment.UpperCenter:
                            iOffsetX = (rectDisplayText.Width - sizeText.Width) / 2;
                            iOffsetY = 0; break;
                        case ITElement.ElementAlignment.UpperRight:
                            iOffsetX = rectDisplayText.Width - sizeText.Width - iCharWidthEstimate;
                            iOffsetY = 0; break;
                        case ITElement.ElementAlignment.MiddleLeft:
                            iOffsetX = _ScaleX2;
                            iOffsetY = (rectDisplayText.Height - sizeText.Height) / 2; break;
                        case ITElement.ElementAlignment.MiddleCenter:
                        default:
                            iOffsetX = (rectDisplayText.Width - sizeText.Width) / 2;
                            iOffsetY = (rectDisplayText.Height - sizeText.Height) / 2; break;
                        case ITElement.ElementAlignment.MiddleRight:
                            iOffsetX = rectDisplayText.Width - sizeText.Width - iCharWidthEstimate;
                            iOffsetY = (rectDisplayText.Height - sizeText.Height) / 2; break;
                        case ITElement.ElementAlignment.LowerLeft:
                            iOffsetX = _ScaleX2;
                            iOffsetY = rectDisplayText.Height - sizeText.Height; break;
                        case ITElement.ElementAlignment.LowerCenter:
                            iOffsetX = (rectDisplayText.Width - sizeText.Width) / 2;
                            iOffsetY = rectDisplayText.Height - sizeText.Height; break;
                        case ITElement.ElementAlignment.LowerRight:
                            iOffsetX = rectDisplayText.Width - sizeText.Width - iCharWidthEstimate;
                            iOffsetY = rectDisplayText.Height - sizeText.Height; break;
                    }

                    colorText = colorForegroundColor;
                    // Unlike the background, focused text uses the focused colour whatever the
                    // focus display is.
                    if (!bEnabled)
                        colorText = colorDisabledForegroundColor;
                    else if (bFocused)
                        colorText = colorFocusedForegroundColor;

                    rectText = new Rectangle(rectDisplayText.Left + iOffsetX, rectDisplayText.Top + iOffsetY, sizeText.Width, sizeText.Height);
                    resultRender.DrawText(graf, strPromptText, rectText.Left, rectText.Top, colorText, rectControlBorder);
                }

                // Focus is marked inside the prompt branch because rectText is only set there, so
                // an empty prompt shows no focus mark. Rectangle outlines the text one scaled unit
                // out, ThickBorder outlines the whole control in the text colour, and other values
                // draw nothing extra.
                if (bFocused)
                {
                    switch (eFocusedDisplay)
                    {
                        case ButtonSettings.FocusedDisplay.Rectangle:
                            rectText.Inflate(_ScaleX1, _ScaleY1);
                            using (Pen pen = new Pen(Color.DarkGray, _ScaleX1))
                            {
                                graf.DrawRectangle(pen, rectText);
                            }
                            break;
                        case ButtonSettings.FocusedDisplay.ThickBorder:
                            using (Pen pen = new Pen(colorText, _ScaleX1))
                            {
                                graf.DrawRectangle(pen, rectControl);
                            }
                            break;
                    }
                }
            }
            return;
        }

    }
}
