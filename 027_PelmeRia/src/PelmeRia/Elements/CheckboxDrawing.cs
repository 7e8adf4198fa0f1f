/*
 * Paints a scaled checkbox element: an optional background fill, a square box with a gray frame
 * and inner bevel, a blue check mark when checked, and an optional prompt text placed by one of
 * nine alignments. The constructor stores the element's already-scaled bounds and precomputes
 * scaled one- and two-unit offsets, and DrawCheckbox reads them on every paint, so one instance
 * serves one element position. Background and text colors follow the same order: disabled first,
 * then focused when the focus display is ChangeColor, otherwise the normal color. When there is
 * prompt text, focus is then shown as a dotted rectangle around the text or a border around the
 * whole element.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace PelmeRia.Elements
{
    internal class CheckboxDrawing
    {
        /// <summary>
        /// Bounds are taken as device pixels already scaled; only the small unit offsets are
        /// converted here, so DrawCheckbox does not recompute them on each paint.
        /// </summary>
        public CheckboxDrawing(NorsaTec.ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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

        /// <summary>
        /// Every style value arrives per call and nothing but bounds and cached offsets is kept
        /// between calls. strPromptText must not be null, since its Length is read directly.
        /// </summary>
        public void DrawCheckbox(Graphics graf, Color colorBackgroundColor, Color colorForegroundColor, Color colorDisabledBackgroundColor, Color colorDisabledForegroundColor, Color colorFocusedBackgroundColor, Color colorFocusedForegroundColor, bool bEnabled, bool bChecked, EvneNex.Elements.ButtonSettings.PressedDisplay ePressedDisplay, bool bFocused, EvneNex.Elements.ButtonSettings.FocusedDisplay eFocusedDisplay, bool bTransparent, EvneNex.Elements.ITInputCheckbox.CheckboxStyles eStyle, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, EvneNex.Elements.ITElement.ElementAlignment eTextAlignment, string strPromptText)
        {
            Rectangle FullRect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            // The text clip reaches one pixel past the right and bottom edges, the same area
            // DrawRectangle covers when it outlines FullRect with a one-pixel pen.
            Rectangle ClipTextRect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled + 1, _HeightScaled + 1);
            // Transparent elements skip the fill so whatever was painted beneath shows through.
            if (!bTransparent)
            {
                Color clrBackgroundColor = colorBackgroundColor;
                if (!bEnabled)
                    clrBackgroundColor = colorDisabledBackgroundColor;
                else if ((bFocused) && (eFocusedDisplay == EvneNex.Elements.ButtonSettings.FocusedDisplay.ChangeColor))
                    clrBackgroundColor = colorFocusedBackgroundColor;

                using (Brush bkgBrush = new SolidBrush(clrBackgroundColor))
                    graf.FillRectangle(bkgBrush, FullRect);
            }
            // The box side equals the scaled font height, so box and text grow together, and the
            // gap between box and text is a third of it. Example: a scaled height of 15 gives a
            // 15-pixel box and a 5-pixel gap.
            int iBoxSize = _Scale.ScaleY(FontHeight);
            int iSpace = iBoxSize / 3;
            int iBorderBuffer = _ScaleY2;
            Rectangle CheckBoxRect;
            // Left style puts the box just inside the left edge after the border buffer; otherwise
            // it sits the same distance inside the right edge. Either way it is centered
            // vertically: an element 25 high with a 15-pixel box puts the box top 5 pixels below
            // the element top.
            if (eStyle == EvneNex.Elements.ITInputCheckbox.CheckboxStyles.Left)
                CheckBoxRect = new Rectangle(_LeftScaled + iBorderBuffer, _TopScaled + (_HeightScaled - iBoxSize) / 2, iBoxSize, iBoxSize);
            else
                CheckBoxRect = new Rectangle(_LeftScaled + _WidthScaled - iBoxSize - iBorderBuffer, _TopScaled + (_HeightScaled - iBoxSize) / 2, iBoxSize, iBoxSize);

            // The box interior is white whatever the enabled or focused state.
            using (Brush brsh = new SolidBrush(Color.White))
                graf.FillRectangle(brsh, CheckBoxRect);
            using (Pen penGray = new Pen(Color.Gray, _Scale.ScaleX(1)))
            {
                graf.DrawRectangle(penGray, CheckBoxRect);
                int iSubtractAmt = _Scale.ScaleX(2);
                // Shrinking by two scaled units and drawing only the left and top edges gives an
                // inner shadow line. At unit scale a 15-pixel box becomes an 11-pixel inner square
                // offset by 2 on each side.
                CheckBoxRect.Inflate(-iSubtractAmt, -iSubtractAmt);
                graf.DrawLine(penGray, CheckBoxRect.Left, CheckBoxRect.Bottom, CheckBoxRect.Left, CheckBoxRect.Top);
                graf.DrawLine(penGray, CheckBoxRect.Left, CheckBoxRect.Top, CheckBoxRect.Right, CheckBoxRect.Top);
            }

            // The check mark is drawn inside the shrunken inner square, not the outer box, because
            // CheckBoxRect was inflated above.
            if (bChecked)
            {
                using (Pen penCheck = new Pen(Color.RoyalBlue, _Scale.ScaleX(2)))
                {
                    int iP1x = CheckBoxRect.Left + _Scale.ScaleX(1);
                    // The mark has two strokes: from a point about a third up the left side down
                    // to the bottom middle, then up to the top-right corner. At unit scale, an
                    // 11-pixel inner square spanning y 7 to 18 puts the first point at y 18 - 3 -
                    // 1 = 14.
                    int iP1y = CheckBoxRect.Bottom - (CheckBoxRect.Height / 3) - _Scale.ScaleY(1);
                    int iP2x = CheckBoxRect.Left + CheckBoxRect.Width / 2;
                    int iP2y = CheckBoxRect.Bottom;
                    int iP3x = CheckBoxRect.Right;
                    int iP3y = CheckBoxRect.Top;

                    graf.DrawLine(penCheck, iP1x, iP1y, iP2x, iP2y);
                    graf.DrawLine(penCheck, iP2x, iP2y, iP3x, iP3y);
                }
            }

            //*******************
            //Area For Text
            Rectangle HitRect;
            Color clrText;
            // Everything below, including the focus display, runs only when there is prompt text;
            // with an empty prompt the focus state is not drawn.
            if (strPromptText.Length > 0)
            {
                using (VeldeZo.TextRenderPC renderText = new VeldeZo.TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
                {
                    int iLeft;
                    // Text width is the element width minus the box; for right-style boxes the gap
                    // is taken off too, and for left-style boxes the border buffer and the gap.
                    int TextWidthMax = _WidthScaled - iBoxSize;
                    int iVertDistance = 0;
                    int iHorzDistance = 0;
                    Size szText = renderText.GetTextSize(graf, strPromptText);
                    // The average character width serves as the right-side margin for right
                    // alignments; the Length check above keeps this division from being by zero.
                    int iAvgCharWidth = szText.Width / strPromptText.Length;
                    if (eStyle == EvneNex.Elements.ITInputCheckbox.CheckboxStyles.Left)
                    {
                        // Left style: text starts after the border buffer, box and gap. Example:
                        // left 10, buffer 2, box 15, gap 5 gives a text left of 32, and a 200-wide
                        // element leaves 200 - 15 - 2 - 5 = 178 for text.
                        iLeft = _LeftScaled + iBoxSize + iBorderBuffer + iSpace;
                        TextWidthMax -= iBorderBuffer + iSpace;
                    }
                    else
                    {
                        // Right style: text starts at the element's left edge and stops a gap
                        // short of the box.
                        iLeft = _LeftScaled;
                        TextWidthMax -= iSpace;
                    }
                    if (iLeft < _LeftScaled)
                        iLeft = _LeftScaled;
                    Rectangle TextRect = new Rectangle(iLeft, _TopScaled, TextWidthMax, _HeightScaled);

                    //Determine Placement:
                    switch (eTextAlignment)
                    {
                        case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                            iHorzDistance = _ScaleX2;
                            iVertDistance = 0;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                            iHorzDistance = (TextRect.Width - szText.Width) / 2;
                            iVertDistance = 0;
                            break;
                        // Right alignments leave one average character width free at the right.
                        // Example: text 90 wide with 9 characters in a 178-wide area gives an
                        // offset of 178 - 90 - 10 = 78.
                        case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                            iHorzDistance = (TextRect.Width - szText.Width) - iAvgCharWidth;
                            iVertDistance = 0;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                            iHorzDistance = _ScaleX2;
                            iVertDistance = (TextRect.Height - szText.Height) / 2;
                            break;
                        // Any alignment not listed falls through to the middle-center placement.
                        default:    //Middle is default
                        case EvneNex.Elements.ITElement.ElementAlignment.MiddleCenter:
                            iHorzDistance = (TextRect.Width - szText.Width) / 2;
                            iVertDistance = (TextRect.Height - szText.Height) / 2;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                            iHorzDistance = (TextRect.Width - szText.Width) - iAvgCharWidth;
                            iVertDistance = (TextRect.Height - szText.Height) / 2;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                            iHorzDistance = _ScaleX2;
                            iVertDistance = TextRect.Height - szText.Height;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                            iHorzDistance = (TextRect.Width - szText.Width) / 2;
                            iVertDistance = TextRect.Height - szText.Height;
                            break;
                        case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                            iHorzDistance = (TextRect.Width - szText.Width) - iAvgCharWidth;
                            iVertDistance = TextRect.Height - szText.Height;
                            break;
                    }

                    clrText = colorForegroundColor;
                    if (!bEnabled)
                        clrText = colorDisabledForegroundColor;
                    else if ((bFocused) && (eFocusedDisplay == EvneNex.Elements.ButtonSettings.FocusedDisplay.ChangeColor))
                        clrText = colorFocusedForegroundColor;

                    // HitRect is the text's drawn bounds and is reused below for the focus
                    // rectangle.
                    HitRect = new Rectangle(TextRect.Left + iHorzDistance, TextRect.Top + iVertDistance, szText.Width, szText.Height);
                    renderText.DrawText(graf, strPromptText, HitRect.Left, HitRect.Top, clrText, ClipTextRect);
                }

                if (bFocused)
                {
                    switch (eFocusedDisplay)
                    {
                        case EvneNex.Elements.ButtonSettings.FocusedDisplay.ChangeColor:
                            //Verbiage Handled Above With the Background and Text Colors
                            break;
                        case EvneNex.Elements.ButtonSettings.FocusedDisplay.Rectangle:
                            // The focus rectangle is grown by one scaled unit on each side so its
                            // dotted line does not touch the text.
                            HitRect.Inflate(_ScaleX1, _ScaleY1);
                            ControlPaint.DrawFocusRectangle(graf, HitRect);
                            break;
                        case EvneNex.Elements.ButtonSettings.FocusedDisplay.ThickBorder:
                            // The border uses the text color chosen above and outlines the whole
                            // element, not just the text.
                            using (Pen borderpen = new Pen(clrText, _ScaleX1))
                                graf.DrawRectangle(borderpen, FullRect);
                            break;
                        default:    //For None
                            break;
                    }
                }
            }
            //*******************
        }

        private NorsaTec.ScaleFactor _Scale;
        /// <summary>
        /// Element bounds in device pixels, set once by the constructor.
        /// </summary>
        private int _LeftScaled;
        private int _TopScaled;
        private int _WidthScaled;
        private int _HeightScaled;
        /// <summary>
        /// Scaled unit offsets cached by the constructor.
        /// </summary>
        private int _ScaleX1;
        private int _ScaleX2;
        private int _ScaleY1;
        private int _ScaleY2;
        private int _ScaleXMinus1;
        private int _ScaleYMinus1;
        private int _ScaleXMinus2;
        private int _ScaleYMinus2;
    }
}
