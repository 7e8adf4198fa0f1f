/*
 * Draws a shift-state indicator into a box fixed at construction, in pixels already scaled.
 * DrawShiftState picks a style. The icon style, the Aa style and any unknown value all draw the
 * letter "A" when shifted and "a" otherwise, placed by the given alignment. The custom-image style
 * stretches an image file over the box instead. Each path paints background, then content, then
 * border; the text path switches the Graphics to anti-aliasing and hands back the caller's mode
 * afterwards.
 */
using System;
using System.Drawing;
using System.IO;
using NorsaTec;
using VeldeZo;
using EvneNex;
using EvneNex.Elements;
using ElementAlignment = EvneNex.Elements.ITElement.ElementAlignment;

namespace PelmeRia.Elements
{
    class StatusDrawingShiftState
    {

        ScaleFactor _Scale;
        int _LeftScaled;
        int _TopScaled;
        int _WidthScaled;
        int _HeightScaled;

        /// <summary>
        /// Scaled lengths of 1, 2 and -1 units per axis, computed once in the constructor.
        /// </summary>
        int _ScaleX1;
        int _ScaleX2;
        int _ScaleY1;
        int _ScaleY2;
        int _ScaleXMinus1;
        int _ScaleYMinus1;

        public StatusDrawingShiftState(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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
        /// Only the custom-image branch reads strCustomImage and Program; the other branches take
        /// the font and alignment arguments instead.
        /// </summary>
        public void DrawShiftState(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, bool bShifted, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, string strCustomImage, ElementAlignment TextAlignment, ITProgramCore Program)
        {
            switch (iDisplayType)
            {
                case (int)ITStaticStatus.ShiftStateStyles.Icon:
                    DrawShiftStateIcon(graf, colorBackground, colorNormal, bShifted, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
                case (int)ITStaticStatus.ShiftStateStyles.Aa:
                    DrawShiftStateIcon(graf, colorBackground, colorNormal, bShifted, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
                case (int)ITStaticStatus.ShiftStateStyles.CustomImage:
                    DrawShiftStateCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;
                default:
                    DrawShiftStateIcon(graf, colorBackground, colorNormal, bShifted, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
            }

        }

        private void DrawShiftStateIcon(Graphics graf, Color colorBackground, Color colorNormal, bool bShifted, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, ElementAlignment TextAlignment)
        {
            // The caller's smoothing mode is saved here and restored as the last step, so the
            // Graphics leaves as it came in.
            System.Drawing.Drawing2D.SmoothingMode OldSmoothingMode = graf.SmoothingMode; ;

            graf.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

            Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            if (colorBackground.A != 0)
            {
                using (Brush BackColorBrush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(BackColorBrush, rect);
                }
            }

            // Font sizes arrive unscaled and are scaled here, unlike the box, which arrives
            // scaled. The renderer is disposed once the letter is drawn.
            using (TextRenderPC ExplainRender = new TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                int iX = 0, iY = 0;

                string strText = bShifted ? "A" : "a";
                // The letter is measured first so the alignment below can place it inside the box.
                Size size = ExplainRender.GetTextSize(graf, strText);

                // Offsets can turn negative when the text is larger than the box; centred text
                // then spills evenly past both sides. For example, box width 40 and text width 10
                // give Left + 15. An alignment not listed keeps iX and iY at 0, the top-left of
                // the whole surface rather than of the box.
                switch (TextAlignment)
                {
                    case ElementAlignment.Center:
                        iX = _LeftScaled + (_WidthScaled - size.Width) / 2;
                        iY = _TopScaled + (_HeightScaled - size.Height) / 2;
                        break;
                    case ElementAlignment.LowerCenter:
                        iX = _LeftScaled + (_WidthScaled - size.Width) / 2;
                        iY = _TopScaled + _HeightScaled - size.Height;
                        break;
                    case ElementAlignment.LowerLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + _HeightScaled - size.Height;
                        break;
                    case ElementAlignment.LowerRight:
                        iX = _LeftScaled + _WidthScaled - size.Width;
                        iY = _TopScaled + _HeightScaled - size.Height;
                        break;
                    case ElementAlignment.MiddleLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled + (_HeightScaled - size.Height) / 2;
                        break;
                    case ElementAlignment.MiddleRight:
                        iX = _LeftScaled + _WidthScaled - size.Width;
                        iY = _TopScaled + (_HeightScaled - size.Height) / 2;
                        break;
                    case ElementAlignment.UpperCenter:
                        iX = _LeftScaled + (_WidthScaled - size.Width) / 2;
                        iY = _TopScaled;
                        break;
                    case ElementAlignment.UpperLeft:
                        iX = _LeftScaled;
                        iY = _TopScaled;
                        break;
                    case ElementAlignment.UpperRight:
                        iX = _LeftScaled + _WidthScaled - size.Width;
                        iY = _TopScaled;
                        break;
                }

                ExplainRender.DrawText(graf, strText, iX, iY, colorNormal, new Rectangle());
            }

            // The border is drawn after the text, still anti-aliased, so the glyphs never cover
            // it.
            if (iBorderWidthScaled > 0)
            {
                using (Pen BorderColorPen = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(BorderColorPen, rect);
                }
            }

            graf.SmoothingMode = OldSmoothingMode;
        }

        /// <summary>
        /// The smoothing mode is left unchanged here. The image is stretched to the box size
        /// whatever its aspect ratio.
        /// </summary>
        private void DrawShiftStateCustomImage(Graphics graf, Color colorBackground, string strCustomImage, Color colorBorder, int iBorderWidthScaled, ITProgramCore Program)
        {
            Rectangle rect = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            if (colorBackground.A != 0)
            {
                using (Brush BackColorBrush = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(BackColorBrush, rect);
                }
            }

            // The path is converted with false first. The conversion with true is tried only when
            // that result is not an existing file, and if neither exists only background and
            // border are drawn.
            string strImagePath = Program.ConvertPathToITBPath(strCustomImage, false);
            if (File.Exists(strImagePath) == false)
            {
                strImagePath = Program.ConvertPathToITBPath(strCustomImage, true);
            }
            if (File.Exists(strImagePath))
            {
                // Any exception while loading or drawing the bitmap is swallowed, so an unreadable
                // file leaves just background and border.
                try
                {
                    // Disposing the bitmap right after drawing releases the file between redraws.
                    using (Image CustomImage = new Bitmap(strImagePath))
                    {
                        graf.DrawImage(CustomImage, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                    }
                }
                catch(Exception exSkip)
                {
                }
            }

            if (iBorderWidthScaled > 0)
            {
                using (Pen BorderColorPen = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(BorderColorPen, rect);
                }
            }
        }

    }
}
