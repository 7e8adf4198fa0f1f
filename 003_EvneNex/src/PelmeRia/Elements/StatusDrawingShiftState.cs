/*
 * Draws a shift indicator into a fixed rectangle that is already scaled. DrawShiftState picks a
 * painter by display style. The letter painter handles rectangle, rounded rectangle and any
 * unrecognised style; the image painter handles the custom style. Each painter fills the
 * background unless it is fully transparent, draws its content, and draws the border last so the
 * border sits on top.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using NorsaTec;
using System.IO;
using LandaTro;
using EvneNex;
using EvneNex.Elements;
using ElementAlignment = EvneNex.Elements.ITElement.ElementAlignment;

namespace PelmeRia.Elements
{
    /// <summary>
    /// Holds the indicator's scaled bounds; both painters draw into this same rectangle.
    /// </summary>
    internal class StatusDrawingShiftState
    {
        private ScaleFactor _Scale = null;
        private Int32 _LeftScaled = 0;
        private Int32 _TopScaled = 0;
        private Int32 _WidthScaled = 0;
        private Int32 _HeightScaled = 0;

        private Int32 _ScaleX1 = 0;
        private Int32 _ScaleX2 = 0;
        private Int32 _ScaleY1 = 0;
        private Int32 _ScaleY2 = 0;
        private Int32 _ScaleXMinus1 = 0;
        private Int32 _ScaleYMinus1 = 0;


        #region Constructor/Destructor/Finalize

        /// <summary>
        /// Element Constructor
        /// </summary>
        public StatusDrawingShiftState(ScaleFactor Scale, Int32 LeftScaled, Int32 TopScaled, Int32 WidthScaled, Int32 HeightScaled)
        {
            // The ScaleFactor must not be null, because the unit offsets below are computed from
            // it at once.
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
        }

        #endregion Constructor/Destructor/Finalize

        #region functions

        /// <summary>
        /// Draw ShiftState
        /// </summary>
        public void DrawShiftState(Int32 iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, Boolean bShifted, 
                                   Color colorBorder, Int32 iBorderWidthScaled,
                                   String FontName, Int32 FontHeight, Int32 FontWidth, Boolean FontBold, Boolean FontItalic, Boolean FontUnderline, Boolean FontStrikeout, 
                                   String strCustomImage, ElementAlignment TextAlignment, ITProgramCore Program)
        {
            // Rectangle and rounded rectangle share the default branch, so both draw the same
            // square letter indicator.
            switch (iDisplayType)
            {
                case StateImage.STATE_VALUE_CONTROLSTYLE_RECTANGLE:
                case StateImage.STATE_VALUE_CONTROLSTYLE_ROUNDEDRECTANGLE:
                default:
                    DrawShiftStateIcon(graf, colorBackground, colorNormal, bShifted, colorBorder, iBorderWidthScaled, 
                                       FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;

                case StateImage.STATE_VALUE_CONTROLSTYLE_DLL_CUSTOM:
                    DrawShiftStateCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;
            }
        }


        /// <summary>
        /// Draw ShiftState as ShiftState Icon
        /// </summary>
        private void DrawShiftStateIcon(Graphics graf, System.Drawing.Color colorBackground, System.Drawing.Color colorNormal, Boolean bShifted, 
                                        System.Drawing.Color colorBorder, Int32 iBorderWidthScaled,
                                        String FontName, Int32 FontHeight, Int32 FontWidth, Boolean FontBold, Boolean FontItalic, Boolean FontUnderline, Boolean FontStrikeout, 
                                        ElementAlignment TextAlignment)
        {
            // Shows an uppercase "A" when shifted and a lowercase "a" otherwise, aligned inside
            // the bounds.
            Rectangle rectBounds = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //Draw the background color
            if (colorBackground.A != (byte)0)
            {
                using (Brush brush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brush, rectBounds);
                }
            }

            // Font height and width are scaled here, so callers pass them unscaled, unlike the
            // bounds and the border width. The renderer is disposed when the block ends.
            using (LandaTro.TextRenderCE trTextRender = new LandaTro.TextRenderCE(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), 
                                                                                                  FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                Int32 iDimTextLeft = 0;
                Int32 iDimTextTop = 0;
                String strDimText = (bShifted ? "A" : "a");
                // The letter is placed by its own measured size rather than by the font size.
                Size sizeDimText = trTextRender.GetTextSize(graf, strDimText);

                //Position the Text
                switch (TextAlignment)
                {
	                // Centred and right or lower alignments subtract the text size from the box,
	                // so text wider or taller than the box starts before its left or top edge.
	                // Example: width 20 with text 26 wide, centred, gives left - 3. An alignment
	                // not listed leaves the text at (0, 0) of the surface.
	                case ElementAlignment.Center:
                        iDimTextLeft = _LeftScaled + (_WidthScaled - sizeDimText.Width) / 2;
                        iDimTextTop = _TopScaled + (_HeightScaled - sizeDimText.Height) / 2;
                        break;

	                case ElementAlignment.LowerCenter:
                        iDimTextLeft = _LeftScaled + (_WidthScaled - sizeDimText.Width) / 2;
                        iDimTextTop = _TopScaled + _HeightScaled - sizeDimText.Height;
                        break;

	                case ElementAlignment.LowerLeft:
                        iDimTextLeft = _LeftScaled;
                        iDimTextTop = _TopScaled + _HeightScaled - sizeDimText.Height;
                        break;

	                case ElementAlignment.LowerRight:
                        iDimTextLeft = _LeftScaled + _WidthScaled - sizeDimText.Width;
                        iDimTextTop = _TopScaled + _HeightScaled - sizeDimText.Height;
                        break;

	                case ElementAlignment.MiddleLeft:
                        iDimTextLeft = _LeftScaled;
                        iDimTextTop = _TopScaled + (_HeightScaled - sizeDimText.Height) / 2;
                        break;

	                case ElementAlignment.MiddleRight:
                        iDimTextLeft = _LeftScaled + _WidthScaled - sizeDimText.Width;
                        iDimTextTop = _TopScaled + (_HeightScaled - sizeDimText.Height) / 2;
                        break;

	                case ElementAlignment.UpperCenter:
                        iDimTextLeft = _LeftScaled + (_WidthScaled - sizeDimText.Width) / 2;
                        iDimTextTop = _TopScaled;
                        break;

	                case ElementAlignment.UpperLeft:
                        iDimTextLeft = _LeftScaled;
                        iDimTextTop = _TopScaled;
                        break;

	                case ElementAlignment.UpperRight:
                        iDimTextLeft = _LeftScaled + _WidthScaled - sizeDimText.Width;
                        iDimTextTop = _TopScaled;
                        break;
                }

                //Draw the Text
                trTextRender.DrawText(graf, strDimText, iDimTextLeft, iDimTextTop, colorNormal, new Rectangle(0, 0, 0, 0));
            }

            //Draw the border if present
            if (iBorderWidthScaled > 0)
            {
                // Drawn after the letter so the letter never covers the border.
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, rectBounds);
                }
            }
        }


        /// <summary>
        /// Draw ShiftState as Custom Image
        /// </summary>
        private void DrawShiftStateCustomImage(Graphics graf, System.Drawing.Color colorBackground, String strCustomImage, 
                                               System.Drawing.Color colorBorder, Int32 iBorderWidthScaled, ITProgramCore Program)
        {
            // Same layering as the letter painter, with an image file in place of the letter.
            Rectangle rectBounds = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //Draw the background color
            if (colorBackground.A != (byte)0)
            {
                using (Brush brush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brush, rectBounds);
                }
            }

            //Draw the ShiftState Image
            String strImagepath = Program.ConvertPathToITBPath(strCustomImage, false);
            // If the path converted with false names no existing file, it is converted again with
            // true. If neither names a file, only the background and the border are drawn.
            if (File.Exists(strImagepath) == false)
            {
                strImagepath = Program.ConvertPathToITBPath(strCustomImage, true);
            }
            if (File.Exists(strImagepath))
            {
                // The image is stretched to the full bounds rather than aligned.
                DrawTransparentImage.DrawImage(graf, rectBounds, strImagepath, 0, false);
            }

            //Draw the border if present
            if (iBorderWidthScaled > 0)
            {
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penBorder, rectBounds);
                }
            }
        }
        #endregion
    }
}
