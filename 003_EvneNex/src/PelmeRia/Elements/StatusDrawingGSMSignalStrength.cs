/*
 * Draws a signal level, taken as a percentage, into a fixed, already-scaled rectangle in one of
 * four styles: a right triangle whose corner grows with the level, up to five stepped bars, a
 * clamped percentage text, or an image file. Callers construct one instance per frame and scale,
 * then call DrawGSMSignalStrength on each paint, which routes by display type. The triangle and
 * bar styles pick their fill from three colors by comparing the level with the critical and
 * warning thresholds. Every routine fills a non-transparent background first and draws a border
 * last when its width is positive.
 */
using System.IO;
using System.Drawing;
using LandaTro;
using EvneNex;

namespace PelmeRia.Elements
{
    internal class StatusDrawingGSMSignalStrength
    {
        /// <summary>
        /// Retained for scaling font sizes on each text draw; the frame fields and unit lengths
        /// below are fixed at construction.
        /// </summary>
        NorsaTec.ScaleFactor _Scale;
        int _LeftScaled;
        int _TopScaled;
        int _WidthScaled;
        int _HeightScaled;
        /// <summary>
        /// Scaled one- and two-unit lengths cached once, used for pen widths, the triangle's inset
        /// and the gaps between bars.
        /// </summary>
        int _ScaleX1;
        int _ScaleX2;
        int _ScaleY1;
        int _ScaleY2;
        int _ScaleXMinus1;
        int _ScaleYMinus1;

        #region Instance Methods
        public StatusDrawingGSMSignalStrength(NorsaTec.ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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
        /// Three display types share the triangle style, DISPLAY_2_CEL draws bars,
        /// DISPLAY_5_LETTERS draws the percentage text, and any unlisted value falls back to the
        /// triangle. Thresholds and the three level colors reach only the triangle and bar styles.
        /// </summary>
        public void DrawGSMSignalStrength(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, string strCustomImage, EvneNex.Elements.ITElement.ElementAlignment TextAlignment, ITProgramCore Program)
        {
            switch (iDisplayType)
            {
                case EvneNex.Elements.StatusGSMSignalStrength.ITDisplayTypes.DISPLAY_1_LIGHT:
                case EvneNex.Elements.StatusGSMSignalStrength.ITDisplayTypes.DISPLAY_3_ITHERM:
                case EvneNex.Elements.StatusGSMSignalStrength.ITDisplayTypes.DISPLAY_4_PERSENT:
                    DrawGSMSignalStrengthIcon(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled);
                    break;
                case EvneNex.Elements.StatusGSMSignalStrength.ITDisplayTypes.DISPLAY_2_CEL:
                    DrawGSMSignalStrengthBars(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled);
                    break;
                case EvneNex.Elements.StatusGSMSignalStrength.ITDisplayTypes.DISPLAY_5_LETTERS:
                    DrawGSMSignalStrengthPercent(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled, FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;
                case EvneNex.Elements.StatusGSMSignalStrength.ITDisplayTypes.DISPLAY_9_CUSTOM:
                    DrawGSMSignalStrengthCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;
                default:
                    DrawGSMSignalStrengthIcon(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled);
                    break;
            }
        }

        /// <summary>
        /// Draws the outline of the full-scale triangle along the frame's bottom and right edges,
        /// then a filled triangle whose corner moves up and right with the level.
        /// </summary>
        private void DrawGSMSignalStrengthIcon(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, Color colorBorder, int iBorderWidthScaled)
        {
            Rectangle rectangleFrame = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            Color colorFill = colorNormal;
            // Critical is tested first, so a level below both thresholds takes the critical color.
            // With WarningLevel 40 and CriticalLevel 20, a level of 10 is critical, 30 is warning
            // and 40 or more is normal.
            if (Level < CriticalLevel)
            {
                colorFill = colorCritical;
            }
            else if (Level < WarningLevel)
            {
                colorFill = colorWarning;
            }

            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectangleFrame);
                }
            }

            Point[] aPoint = new Point[3];
            // The multiplication happens before the division by 100, so integer rounding loses
            // less. With a 40x30 frame, a two-unit length of 2 and Level 50, iX is Left + 19 and
            // iY is Bottom - 1 - 14. Level 0 collapses the triangle to the bottom-left corner, and
            // 100 puts its corner two units inside the right and top edges.
            int iX = rectangleFrame.Left + (Level * (rectangleFrame.Width - _ScaleX2) / 100);
            int iY = rectangleFrame.Bottom - 1 - (Level * (rectangleFrame.Height - _ScaleY2) / 100);
            // Points run from bottom-left along the bottom row to the level's x, then up to the
            // level's height, forming a right triangle with its right angle at the bottom.
            aPoint[0] = new Point(rectangleFrame.Left, rectangleFrame.Bottom - 1);
            aPoint[1] = new Point(iX, rectangleFrame.Bottom - 1);
            aPoint[2] = new Point(iX, iY);

            using (Pen penStrength = new Pen(colorFill, _ScaleX2))
            {
                // These two strokes trace the bottom and right sides of the largest triangle, so
                // the empty area above the current level still shows the scale.
                graf.DrawLine(penStrength, rectangleFrame.Left, rectangleFrame.Bottom - 1, rectangleFrame.Right - 1, rectangleFrame.Bottom - 1);
                graf.DrawLine(penStrength, rectangleFrame.Right - 1, rectangleFrame.Bottom - 1, rectangleFrame.Right - 1, rectangleFrame.Top);
                // The thick outline is drawn before the fill so the triangle's edges keep the
                // pen's full width around the filled area.
                graf.DrawPolygon(penStrength, aPoint);
            }
            using (Brush brushStrength = new SolidBrush(colorFill))
            {
                graf.FillPolygon(brushStrength, aPoint);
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
        /// Draws up to five filled bars, left to right and each taller than the last, all in the
        /// one color chosen from the thresholds.
        /// </summary>
        private void DrawGSMSignalStrengthBars(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, Color colorBorder, int iBorderWidthScaled)
        {
            Rectangle rectangleFrame = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            Color colorFill = colorNormal;
            if (Level < CriticalLevel)
            {
                colorFill = colorCritical;
            }
            else if (Level < WarningLevel)
            {
                colorFill = colorWarning;
            }

            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectangleFrame);
                }
            }

            using (Brush brushStrength = new SolidBrush(colorFill))
            {
                int iBarCount = 5;
                // The frame width is split into five columns and its height into six steps, so the
                // tallest bar reaches the top of the frame and the shortest covers two steps.
                int iBarWidth = rectangleFrame.Width / iBarCount;
                int iBarHeight = rectangleFrame.Height / (iBarCount + 1);

                for (int i = 0; i < iBarCount; i++)
                {
                    // Each bar stands for 20 points of level and is drawn once the level reaches
                    // its midpoint: 10, 30, 50, 70 and 90. A level of 55 draws bars 0 to 2 and
                    // stops at bar 3, while any level below 10 draws no bars.
                    int iLevelPer = 100 / iBarCount;
                    int iCenterLevel = iLevelPer * i + (iLevelPer / 2);
                    // Bars are cumulative, so the first unmet midpoint ends the loop; every later
                    // midpoint is higher and could not be met either.
                    if (Level < iCenterLevel)
                    {
                        break;
                    }

                    // Bar i starts at column i, so all five bars fit inside the frame.
                    // For a 50x30 frame at scale 1, iBarWidth is 10 and iBarHeight is 5, so bar 0
                    // is at x = Left, 9 wide, from Bottom-10 with a height of 9.
                    Rectangle rectangleBar =
                        new Rectangle(rectangleFrame.Left + iBarWidth * i,
                                        rectangleFrame.Bottom - (i + 2) * iBarHeight,
                                        iBarWidth - _ScaleX1,
                                        (i + 1) * iBarHeight - _ScaleY1 + iBarHeight);

                    graf.FillRectangle(brushStrength, rectangleBar);
                }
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
        /// Renders the level as whole-number percentage text placed by TextAlignment, in
        /// colorNormal at every level.
        /// </summary>
        private void DrawGSMSignalStrengthPercent(Graphics graf, Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical, int WarningLevel, int CriticalLevel, int Level, Color colorBorder, int iBorderWidthScaled, string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout, EvneNex.Elements.ITElement.ElementAlignment TextAlignment)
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
                // The level is limited to 0 to 100 for display only, so 130 shows as "100%" and -5
                // as "0%".
                int iLevel = Level;
                if (iLevel > 100)
                {
                    iLevel = 100;
                }
                if (iLevel < 0)
                {
                    iLevel = 0;
                }

                string strText = iLevel.ToString() + "%";
                Size sizeText = textRender.GetTextSize(graf, strText);

                // Integer-division centring, so odd leftovers shift the text one pixel left or up.
                // Text wider or taller than the frame gives a negative offset past the frame edge.
                // Any alignment not listed leaves the text at the surface origin (0,0).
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
        /// Fits an image file to the frame between the usual background fill and border.
        /// </summary>
        private void DrawGSMSignalStrengthCustomImage(Graphics graf, Color colorBackground, string strCustomImage, Color colorBorder, int iBorderWidthScaled, ITProgramCore Program)
        {
            Rectangle rectangleFrame = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectangleFrame);
                }
            }

            // Resolution is tried with the flag false first and with it true only when the first
            // result names no existing file.
            string strPath = Program.ConvertPathToITBPath(strCustomImage, false);
            if (!File.Exists(strPath))
            {
                strPath = Program.ConvertPathToITBPath(strCustomImage, true);
            }

            // A missing file on both attempts skips the image without an error, leaving the
            // background and border alone.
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
