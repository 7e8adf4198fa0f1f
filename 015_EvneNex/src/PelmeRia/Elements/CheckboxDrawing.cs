/*
 * Draws a custom checkbox element with GDI+ inside a scaled frame. The frame is filled unless it
 * is transparent. A square box is drawn, centred vertically at the left or right edge according to
 * the style, with a gray border and a top-left inner shadow, plus a blue check mark when checked.
 * The prompt text is then placed in the remaining width by one of nine alignments. Focus is shown
 * by a dotted rectangle around the text or a border around the frame, and only when there is
 * prompt text. The constructor computes the scaled frame and unit offsets once, and each
 * DrawCheckbox call reuses them.
 */
using System.Drawing;
using System.Windows.Forms;
using VeldeZo;
using NorsaTec;
using EvneNex;
using EvneNex.Elements;
using EvneNex.Prompts;
using LandaTro.ucCollectData;

namespace PelmeRia.Elements
{
    internal class CheckboxDrawing
    {
        private ScaleFactor _Scale;

        private int _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled;
        private int _ScaleX1, _ScaleX2, _ScaleY1, _ScaleY2;
        private int _ScaleXMinus1, _ScaleYMinus1, _ScaleXMinus2, _ScaleYMinus2;

        /// <summary>
        /// The frame values are already in scaled pixels. Small fixed offsets of one or two design
        /// units are converted once through the ScaleFactor so every draw call can reuse them.
        /// </summary>
        public CheckboxDrawing(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
        {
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

        public void DrawCheckbox
        (
            Graphics graf,
            Color colorBackgroundColor,
            Color colorForegroundColor,
            Color colorDisabledBackgroundColor,
            Color colorDisabledForegroundColor,
            Color colorFocusedBackgroundColor,
            Color colorFocusedForegroundColor,
            bool bEnabled,
            bool bChecked,
            ButtonSettings.PressedDisplay ePressedDisplay,
            bool bFocused,
            ButtonSettings.FocusedDisplay eFocusedDisplay,
            bool bTransparent,
            ITInputCheckbox.CheckboxStyles eStyle,
            string FontName,
            int FontHeight,
            int FontWidth,
            bool FontBold,
            bool FontItalic,
            bool FontUnderline,
            bool FontStrikeout,
            ITElement.ElementAlignment eTextAlignment,
            string strPromptText
        )
        {
            // Draw background
            Rectangle rectFrameNormal = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            // This rectangle is one pixel wider and taller than the frame and is passed as the
            // bounds argument to DrawText.
            Rectangle rectFrameExtra = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled + 1, _HeightScaled + 1);
            // A transparent checkbox leaves whatever is underneath visible. The enabled, focus and
            // text steps below still run.
            if (!bTransparent)
            {
                Color colorBkgCheckbox = colorBackgroundColor;
                // Disabled takes precedence over focus. The focused colour is only used when the
                // focus display mode is ChangeColor; other modes keep the normal colour here.
                if (!bEnabled)
                {
                    colorBkgCheckbox = colorDisabledBackgroundColor;
                }
                else if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.ChangeColor)
                {
                    colorBkgCheckbox = colorFocusedBackgroundColor;
                }

                using (Brush brush = new SolidBrush(colorBkgCheckbox))
                {
                    graf.FillRectangle(brush, rectFrameNormal);
                }
            }

            // Draw checkbox & check
            int iHeight = _Scale.ScaleY(FontHeight);
            // The box side equals the scaled font height, and a third of it separates the box from
            // the text. For example, a height of 15 gives a spacing of 5.
            int iSpacing = iHeight / 3;
            int iBorder = _ScaleY2;
            Rectangle rectCheckbox;
            if (eStyle == ITInputCheckbox.CheckboxStyles.LeftCheck)
            {
                // Centred vertically. With a frame height of 30 and a box of 16, the top is
                // _TopScaled + 7. Horizontally it is inset by the scaled border from the left
                // edge.
                rectCheckbox = new Rectangle(_LeftScaled + iBorder, _TopScaled + (_HeightScaled - iHeight)/2, iHeight, iHeight);
            }
            else
            {
                // Every style other than LeftCheck puts the box at the right edge, inset by the
                // same border.
                rectCheckbox = new Rectangle(_LeftScaled + _WidthScaled - iHeight - iBorder, _TopScaled + (_HeightScaled - iHeight)/2, iHeight, iHeight);
            }

            // Fill with white
            using (Brush brushWhite = new SolidBrush(Color.White))
            {
                graf.FillRectangle(brushWhite, rectCheckbox);
            }

            // Draw gray border
            using (Pen penGray = new Pen(Color.Gray, _Scale.ScaleX(1)))
            {
                graf.DrawRectangle(penGray, rectCheckbox);

                // Draw inner shadow (top, left)
                int iShadowWidth = _Scale.ScaleX(2);
                // Inflate shrinks the rectangle in place by the shadow width on each side. The
                // check mark below is laid out inside this smaller rectangle, not the outer box.
                rectCheckbox.Inflate(-iShadowWidth, -iShadowWidth);
                graf.DrawLine(penGray, rectCheckbox.Left, rectCheckbox.Bottom, rectCheckbox.Left, rectCheckbox.Top);
                graf.DrawLine(penGray, rectCheckbox.Left, rectCheckbox.Top, rectCheckbox.Right, rectCheckbox.Top);
            }

            if (bChecked)
            {
                // Check mark
                using (Pen penCheck = new Pen(Color.RoyalBlue, _Scale.ScaleX(2)))
                {
                    int x1 = rectCheckbox.Left + _Scale.ScaleX(1);
                    // The check runs from a point a third up the inner box, down to the bottom
                    // centre, then up to the top-right corner. With Left=10, Top=10,
                    // Width=Height=12 and unit scaling, the points are (11,17), (16,22) and
                    // (22,10).
                    int y1 = rectCheckbox.Bottom - rectCheckbox.Height/3 - _Scale.ScaleY(1);
                    int x2 = rectCheckbox.Left + rectCheckbox.Width/2;
                    int y2 = rectCheckbox.Bottom;
                    int x3 = rectCheckbox.Right;
                    int y3 = rectCheckbox.Top;

                    graf.DrawLine(penCheck, x1, y1, x2, y2);
                    graf.DrawLine(penCheck, x2, y2, x3, y3);
                }
            }

            // Draw text
            if (strPromptText.Length > 0)
            {
                Rectangle rectText;
                Color colorForeText;

                // Fit rectangle around text
                using (TextRenderPC trpText = new TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
                {
                    int iLeft;
                    // The text area width is the frame minus the box. Each style also takes off
                    // its own spacing below, so the text area ends at the frame's right edge.
                    int iAdjustWidth = _WidthScaled - iHeight;

                    int iExtraNeg = 0;
                    int iExtraPos = 0;

                    Size textSize = trpText.GetTextSize(graf, strPromptText);
                    // This is the average character width, used as a right-hand margin by the
                    // right alignments. The Length > 0 test above prevents a division by zero.
                    int iCharWidth = textSize.Width / strPromptText.Length;

                    if (eStyle == ITInputCheckbox.CheckboxStyles.LeftCheck)
                    {
                        iLeft = _LeftScaled + iHeight + iBorder + iSpacing;
                        iAdjustWidth -= iBorder + iSpacing;
                    }
                    else
                    {
                        iLeft = _LeftScaled;
                        // With the box on the right, the text starts at the frame's left edge. It
                        // ends iHeight + iSpacing before the frame's right edge.
                        iAdjustWidth -= iSpacing;
                    }

                    // Both branches already give iLeft >= _LeftScaled whenever the spacing and
                    // border are non-negative. This clamp keeps the text from starting left of the
                    // frame.
                    if (iLeft < _LeftScaled)
                    {
                        iLeft = _LeftScaled;
                    }

                    Rectangle rectTextDefault = new Rectangle(iLeft, _TopScaled, iAdjustWidth, _HeightScaled);

                    // Align text
                    switch (eTextAlignment)
                    {
                        case ITElement.ElementAlignment.UpperLeft:
                            iExtraPos = _ScaleX2;
                            iExtraNeg = 0;
                            break;

                        case ITElement.ElementAlignment.UpperCenter:
                            iExtraPos = (rectTextDefault.Width - textSize.Width) / 2;
                            iExtraNeg = 0;
                            break;

                        case ITElement.ElementAlignment.UpperRight:
                            iExtraPos = rectTextDefault.Width - textSize.Width - iCharWidth;
                            iExtraNeg = 0;
                            break;

                        case ITElement.ElementAlignment.MiddleLeft:
                            iExtraPos = _ScaleX2;
                            iExtraNeg = (rectTextDefault.Height - textSize.Height) / 2;
                            break;

                        case ITElement.ElementAlignment.Center:
                        // Center is also the fallback for any alignment value not listed.
                        default:
                            iExtraPos = (rectTextDefault.Width - textSize.Width) / 2;
                            iExtraNeg = (rectTextDefault.Height - textSize.Height) / 2;
                            break;

                        case ITElement.ElementAlignment.MiddleRight:
                            iExtraPos = rectTextDefault.Width - textSize.Width - iCharWidth;
                            iExtraNeg = (rectTextDefault.Height - textSize.Height) / 2;
                            break;

                        case ITElement.ElementAlignment.LowerLeft:
                            iExtraPos = _ScaleX2;
                            iExtraNeg = rectTextDefault.Height - textSize.Height;
                            break;

                        case ITElement.ElementAlignment.LowerCenter:
                            iExtraPos = (rectTextDefault.Width - textSize.Width) / 2;
                            iExtraNeg = rectTextDefault.Height - textSize.Height;
                            break;

                        case ITElement.ElementAlignment.LowerRight:
                            iExtraPos = rectTextDefault.Width - textSize.Width - iCharWidth;
                            iExtraNeg = rectTextDefault.Height - textSize.Height;
                            break;
                    }

                    colorForeText = colorForegroundColor;

                    if (!bEnabled)
                    {
                        colorForeText = colorDisabledForegroundColor;
                    }
                    else if (bFocused && eFocusedDisplay == ButtonSettings.FocusedDisplay.ChangeColor)
                    {
                        colorForeText = colorFocusedForegroundColor;
                    }

                    // The text rectangle is sized to the measured text, not the area. The focus
                    // rectangle below wraps this rectangle.
                    rectText = new Rectangle(rectTextDefault.Left + iExtraPos, rectTextDefault.Top + iExtraNeg, textSize.Width, textSize.Height);
                    trpText.DrawText(graf, strPromptText, rectText.Left, rectText.Top, colorForeText, rectFrameExtra);
                }

                // Rectangle draws a dotted focus box one scaled unit larger than the text on each
                // side. ThickBorder outlines the whole frame in the current text colour.
                // ChangeColor was already handled through the colours chosen above.
                if (bFocused)
                {
                    switch (eFocusedDisplay)
                    {
                        case ButtonSettings.FocusedDisplay.Rectangle:
                            rectText.Inflate(_ScaleX1, _ScaleY1);
                            ControlPaint.DrawFocusRectangle(graf, rectText);
                            break;

                        case ButtonSettings.FocusedDisplay.ThickBorder:
                            using (Pen penBorder = new Pen(colorForeText, _ScaleX1))
                            {
                                graf.DrawRectangle(penBorder, rectFrameNormal);
                            }
                            break;
                    }
                }
            }
        }
    }
}
