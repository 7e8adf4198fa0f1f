/*
 * Draws a two-state indicator into a fixed, already-scaled rectangle in one of three styles: a
 * glyph made of a filled dot on a vertical bar, with a ring added around the dot when the state is
 * true; a single "Y" or "N" letter; or an image file. The caller builds one instance per frame and
 * scale, then calls DrawGSMRegistered on each paint, and it routes to one private routine by
 * display type. Every routine follows the same order: fill the background unless it is fully
 * transparent, draw the content, then draw the border over it when a border width is set.
 */
using System.IO;
using System.Drawing;
using LandaTro;
using EvneNex;

namespace PelmeRia.Elements
{
    internal class StatusDrawingGSMRegistered
    {
        /// <summary>
        /// Kept after construction because font height and width are scaled again on every
        /// letter-style draw, while the frame and unit lengths below are fixed once.
        /// </summary>
        NorsaTec.ScaleFactor _Scale;
        /// <summary>
        /// Frame position and size in pixels that are already scaled; each routine rebuilds its
        /// frame rectangle from these, so drawing at another place or size needs a new instance.
        /// </summary>
        int _LeftScaled;
        int _TopScaled;
        int _WidthScaled;
        int _HeightScaled;
        /// <summary>
        /// Scaled lengths of one and two design units, computed once so each paint reuses them for
        /// glyph sizes and pen widths.
        /// </summary>
        int _ScaleX1;
        int _ScaleX2;
        int _ScaleY1;
        int _ScaleY2;
        int _ScaleXMinus1;
        int _ScaleYMinus1;

        #region Instance Methods
        public StatusDrawingGSMRegistered(NorsaTec.ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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
        }

        /// <summary>
        /// The DISPLAY_1_LIGHT case and any unlisted value both draw the glyph, so an unknown
        /// display type still shows something. Font settings and alignment are passed only to the
        /// letter style, and the image path and program core only to the image style.
        /// </summary>
        public void DrawGSMRegistered(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, bool bRegistered, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, string strCustomImage, EvneNex.Elements.ITElement.ElementAlignment TextAlignment, ITProgramCore Program)
        {
            switch (iDisplayType)
            {
                case EvneNex.Elements.StatusGSMRegistered.ITDisplayTypes.DISPLAY_1_LIGHT:
                    DrawRegisteredIcon(graf, colorBackground, colorNormal, bRegistered, colorBorder, iBorderWidthScaled);
                    break;
                case EvneNex.Elements.StatusGSMRegistered.ITDisplayTypes.DISPLAY_4_YN:
                    DrawRegisteredYN(graf, colorBackground, colorNormal, bRegistered, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
                case EvneNex.Elements.StatusGSMRegistered.ITDisplayTypes.DISPLAY_9_CUSTOM:
                    DrawRegisteredCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;
                default:
                    DrawRegisteredIcon(graf, colorBackground, colorNormal, bRegistered, colorBorder, iBorderWidthScaled);
                    break;
            }
        }

        private void DrawRegisteredIcon(Graphics graf, Color colorBackground, Color colorNormal, bool bRegistered, Color colorBorder, int iBorderWidthScaled)
        {
            Rectangle rectangleFrame = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            // A background with alpha 0 skips the fill, so whatever is already on the surface
            // shows through behind the glyph.
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectangleFrame);
                }
            }

            // The dot sits on the vertical centre line one third of the way down. For a 30x30
            // frame at (0,0), with ScaleX and ScaleY returning 1 and 2 for one and two units,
            // iMiddleX is 15 and iHandleCenterY is 10; inflating the 1x1 rectangle by 2 on each
            // side gives the 5x5 dot at (13,8).
            int iMiddleX = rectangleFrame.Left + (rectangleFrame.Width / 2);
            int iHandleCenterY = rectangleFrame.Top + (rectangleFrame.Height / 3);
            Rectangle rectangleCenter = new Rectangle(iMiddleX, iHandleCenterY, 1, 1);
            rectangleCenter.Inflate(_ScaleX2, _ScaleY2);
            // The bar is centred on the same line and runs from the dot centre down through the
            // frame bottom; in the 30x30 example it is 3 wide at x 14, starting at y 10 with a
            // height of 21.
            Rectangle rectangleHandle = new Rectangle(iMiddleX - _ScaleX1, iHandleCenterY, _ScaleX2 + 1, rectangleFrame.Bottom - iHandleCenterY + 1);
            Rectangle rectangleRegistered = new Rectangle(iMiddleX, iHandleCenterY, 1, 1);
            // Inflating by twice the two-unit length gives the ring a 9x9 box at (11,6) in the
            // same example, two units clear of the dot on each side.
            rectangleRegistered.Inflate(2 * _ScaleX2, 2 * _ScaleY2);

            using (Brush brushNormal = new SolidBrush(colorNormal))
            {
                graf.FillEllipse(brushNormal, rectangleCenter);
                graf.FillRectangle(brushNormal, rectangleHandle);
            }

            // When the state is false only the dot and bar are drawn, so the ring is the sole
            // visual difference between the two states.
            if (bRegistered)
            {
                using (Pen penRegistered = new Pen(colorNormal, _ScaleX2))
                {
                    graf.DrawEllipse(penRegistered, rectangleRegistered);
                }
            }

            // Drawn last so the border lies over the background and content; a width of zero or
            // less draws no border.
            if (iBorderWidthScaled > 0)
            {
                using (Pen penFrame = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penFrame, rectangleFrame);
                }
            }
        }

        /// <summary>
        /// Renders the state as one letter placed by TextAlignment inside the frame, with the font
        /// sized through the stored scale.
        /// </summary>
        private void DrawRegisteredYN(Graphics graf, Color colorBackground, Color colorNormal, bool bRegistered, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, EvneNex.Elements.ITElement.ElementAlignment TextAlignment)
        {
            Rectangle rectangleFrame = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectangleFrame);
                }
            }
            using (TextRenderCE textRender = new TextRenderCE(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                int iX = 0;
                int iY = 0;
                string strText = bRegistered ? "Y" : "N";
                Size sizeText = textRender.GetTextSize(graf, strText);

                // Offsets use integer division, so centring 13-pixel-wide text in a 40-pixel frame
                // puts it 13 pixels in. Text wider than the frame gets a negative offset and
                // starts left of the frame. An alignment value not listed here leaves iX and iY at
                // 0, the surface origin rather than the frame corner.
                switch (TextAlignment)
                {
                    case EvneNex.Elements.ITElement.ElementAlignment.Center:
                        iX = _LeftScaled + ((_WidthScaled - sizeText.Width) / 2);
                        iY = _TopScaled + ((_HeightScaled - sizeText.Height) / 2);
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                        iX = _LeftScaled + ((_WidthScaled - sizeText.Width) / 2);
                        iY = _TopScaled + _HeightScaled - sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + _HeightScaled - sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                        iX = _LeftScaled + _WidthScaled - sizeText.Width;
                        iY = _TopScaled + _HeightScaled - sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + ((_HeightScaled - sizeText.Height) / 2);
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                        iX = _LeftScaled + _WidthScaled - sizeText.Width;
                        iY = _TopScaled + ((_HeightScaled - sizeText.Height) / 2);
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                        iX = _LeftScaled + ((_WidthScaled - sizeText.Width) / 2);
                        iY = _TopScaled;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                        iX = _LeftScaled + _WidthScaled - sizeText.Width;
                        iY = _TopScaled;
                        break;
                }

                textRender.DrawText(graf, strText, iX, iY, colorNormal);
            }

            if (iBorderWidthScaled > 0)
            {
                using (Pen penFrame = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penFrame, rectangleFrame);
                }
            }
        }

        /// <summary>
        /// Draws an image file scaled into the frame, with the same background and border handling
        /// as the other styles.
        /// </summary>
        private void DrawRegisteredCustomImage(Graphics graf, Color colorBackground, string strCustomImage, Color colorBorder, int iBorderWidthScaled, ITProgramCore Program)
        {
            Rectangle rectangleFrame = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectangleFrame);
                }
            }

            // The image path is resolved first with the flag false and, only if no file exists
            // there, again with the flag true.
            string strPath = Program.ConvertPathToITBPath(strCustomImage, false);
            if (!File.Exists(strPath))
            {
                strPath = Program.ConvertPathToITBPath(strCustomImage, true);
            }

            // When neither resolved path exists the image is skipped without an error, leaving
            // only the background and border.
            if (File.Exists(strPath))
            {
                DrawTransparentImage.DrawImage(graf, rectangleFrame, strPath, 0, false);
            }

            if (iBorderWidthScaled > 0)
            {
                using (Pen penFrame = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(penFrame, rectangleFrame);
                }
            }
        }
        #endregion
    }
}
