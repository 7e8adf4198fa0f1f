/*
 * Shows a free-space level, in percent, inside a fixed pre-scaled box in one of three styles: a
 * bar filled from the bottom, a percentage string, or an image loaded from a file. DrawFreeSpace
 * is the public entry and dispatches on the display type to one private routine. Each routine
 * paints the background, then its content, then the border, so the border ends up on top. The bar
 * and the text choose their colour by comparing the level with the warning and critical
 * thresholds, while the image style ignores the level.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;


namespace PelmeRia.Elements
{
    class StatusDrawingFreespace
    {
        /// <summary>
        /// Used at draw time to convert the unscaled font height and width.
        /// </summary>
        private NorsaTec.ScaleFactor _Scale;

        /// <summary>
        /// Box in already-scaled pixels shared by all three drawing styles.
        /// </summary>
        private int _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled;

        /// <summary>
        /// Scaled equivalents of 1, 2 and -1 units from ScaleFactor, computed once; _ScaleX1 serves
        /// as the pen width of the bar's inner outline.
        /// </summary>
        private int _ScaleX1, _ScaleX2, _ScaleY1, _ScaleY2, _ScaleXMinus1, _ScaleYMinus1;

        public StatusDrawingFreespace(NorsaTec.ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
        {
            _Scale = Scale;
            _LeftScaled = LeftScaled;
            _TopScaled = TopScaled;
            _WidthScaled = WidthScaled;
            _HeightScaled = HeightScaled;

            //pre-calculate some scaled values
            _ScaleX1 = _Scale.ScaleX(1);
            _ScaleX2 = _Scale.ScaleX(2);
            _ScaleY1 = _Scale.ScaleY(1);
            _ScaleY2 = _Scale.ScaleY(2);
            _ScaleXMinus1 = _Scale.ScaleX(-1);
            _ScaleYMinus1 = _Scale.ScaleY(-1);
        }

        /// <summary>
        /// A display type matching none of the cases draws nothing at all, not even background or
        /// border.
        /// </summary>
        public void DrawFreeSpace(int iDisplayType, Graphics graf,
                                Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
                                int WarningLevel, int CriticalLevel, int Level,
                                Color colorBorder, int iBorderWidthScaled,
                                string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
                                string strCustomImage,
                                EvneNex.Elements.ITElement.ElementAlignment TextAlignment,
                                EvneNex.ITProgramCore Program)
        {
            switch (iDisplayType)
            {
                case (int)EvneNex.Elements.ITStaticStatus.FreeSpaceStyles.Icon: //Icon
                    DrawFreeSpaceIcon(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled);
                    break;

                case (int)EvneNex.Elements.ITStaticStatus.FreeSpaceStyles.Percent: //Text
                    DrawFreeSpacePercent(graf, colorBackground, colorNormal, colorWarning, colorCritical, WarningLevel, CriticalLevel, Level, colorBorder, iBorderWidthScaled,
                        FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;

                case (int)EvneNex.Elements.ITStaticStatus.FreeSpaceStyles.CustomImage: //Custom Image
                    DrawFreeSpaceCustomImage(graf, colorBackground, strCustomImage, colorBorder, iBorderWidthScaled, Program);
                    break;
            }
        }

        /// <summary>
        /// Draws a vertical gauge whose filled height is Level percent of the area inside the
        /// border.
        /// </summary>
        private void DrawFreeSpaceIcon(Graphics graf,
                                Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
                                int WarningLevel, int CriticalLevel, int Level,
                                Color colorBorder, int iBorderWidthScaled)
        {
            SmoothingMode smmodeOld = graf.SmoothingMode;
            // Default mode (no anti-aliasing) keeps the bar's rectangle edges on whole pixels.
            graf.SmoothingMode = SmoothingMode.Default;

            //create boundary rect
            Rectangle rectBoundary = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //rectangle taking the pen width into account
            //otherwise the bar graph would overlap the borde
            int PenOffset = (iBorderWidthScaled + 1) / 2;
            Rectangle rectInner = new Rectangle(_LeftScaled + PenOffset,
                                                 _TopScaled + PenOffset,
                                                 _WidthScaled - 2 * PenOffset,
                                                 _HeightScaled - 2 * PenOffset);

            //create the rectangle to display the Level
            //draw the level from the bottom up
            int AreaHeight = rectInner.Height;
            // Multiply before dividing to keep integer precision. Example: inner height 50 and
            // Level 37 give 1850 / 100 = 18. Level is used as given, so values above 100 make the
            // bar taller than the inner box.
            AreaHeight = (AreaHeight * Level) / 100;

            // Anchored at the bottom: the top edge is moved down by the unfilled part. Level 100
            // fills the whole inner box, and Level 0 gives a zero-height bar.
            Rectangle rectLevel = new Rectangle(rectInner.Left,
                                                 rectInner.Top + rectInner.Height - AreaHeight,
                                                 rectInner.Width,
                                                 AreaHeight);

            //lookup the color for the Level
            Color colorUse = colorNormal;
            // Critical is checked first and both tests are strict. Example with warning 30 and
            // critical 10: Level 5 is critical, 20 is warning, and 30 is normal.
            if (Level < CriticalLevel)
            {
                colorUse = colorCritical;
            }
            else if (Level < WarningLevel)
            {
                colorUse = colorWarning;
            }

            //draw background
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectInner);
                }
            }

            //"filled" area
            using (Brush brushLevel = new SolidBrush(colorUse))
            {
                graf.FillRectangle(brushLevel, rectLevel);
            }

            //inner bound
            using (Pen penLevel = new Pen(colorUse, _ScaleX1))
            {
                graf.DrawRectangle(penLevel, rectInner);
            }

            //draw border
            if (iBorderWidthScaled > 0)
            {
                using (Pen pen1 = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(pen1, rectBoundary);
                }
            }

            graf.SmoothingMode = smmodeOld;
        }

        /// <summary>
        /// Writes the level as text such as "42%" in the level's threshold colour.
        /// </summary>
        private void DrawFreeSpacePercent(Graphics graf,
                                Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
                                int WarningLevel, int CriticalLevel, int Level,
                                Color colorBorder, int iBorderWidthScaled,
                                string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
                                EvneNex.Elements.ITElement.ElementAlignment TextAlignment)
        {
            SmoothingMode smmodeOld = graf.SmoothingMode;
            // Anti-aliasing is turned on for the text, unlike the bar style.
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            //create boundary rect
            Rectangle rectBoundary = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //lookup the color for the Level
            Color colorUse = colorNormal;
            if (Level < CriticalLevel)
            {
                colorUse = colorCritical;
            }
            else if (Level < WarningLevel)
            {
                colorUse = colorWarning;
            }

            //draw background
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectBoundary);
                }
            }

            using (VeldeZo.TextRenderPC TextDrawer = new VeldeZo.TextRenderPC(FontName, _Scale.ScaleY(FontHeight), _Scale.ScaleX(FontWidth), FontBold, FontItalic, FontUnderline, FontStrikeout))
            {
                //get size of text
                int iXOffset = 0;
                int iYOffset = 0;

                // Only the displayed number is clamped to 0..100: 130 shows "100%" and -5 shows
                // "0%". The colour above was already chosen from the unclamped Level.
                int iFinalLevel = Level;
                if (iFinalLevel > 100)
                {
                    iFinalLevel = 100;
                }
                if (iFinalLevel < 0)
                {
                    iFinalLevel = 0;
                }

                string strLevel = iFinalLevel.ToString() + "%";

                SizeF sizeText = TextDrawer.GetTextSize(graf, strLevel);

                //text alignment
                switch (TextAlignment)
                {
                    case EvneNex.Elements.ITElement.ElementAlignment.Center:
                        iXOffset = _LeftScaled + (_WidthScaled - (int)sizeText.Width) / 2;
                        iYOffset = _TopScaled + (_HeightScaled - (int)sizeText.Height) / 2;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerCenter:
                        iXOffset = _LeftScaled + (_WidthScaled - (int)sizeText.Width) / 2;
                        iYOffset = _TopScaled + _HeightScaled - (int)sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerLeft:
                        iXOffset = _LeftScaled;
                        iYOffset = _TopScaled + _HeightScaled - (int)sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.LowerRight:
                        iXOffset = _LeftScaled + _WidthScaled - (int)sizeText.Width;
                        iYOffset = _TopScaled + _HeightScaled - (int)sizeText.Height;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleLeft:
                        iXOffset = _LeftScaled;
                        iYOffset = _TopScaled + (_HeightScaled - (int)sizeText.Height) / 2;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.MiddleRight:
                        iXOffset = _LeftScaled + _WidthScaled - (int)sizeText.Width;
                        iYOffset = _TopScaled + (_HeightScaled - (int)sizeText.Height) / 2;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperCenter:
                        iXOffset = _LeftScaled + (_WidthScaled - (int)sizeText.Width) / 2;
                        iYOffset = _TopScaled;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperLeft:
                        iXOffset = _LeftScaled;
                        iYOffset = _TopScaled;
                        break;
                    case EvneNex.Elements.ITElement.ElementAlignment.UpperRight:
                        iXOffset = _LeftScaled + _WidthScaled - (int)sizeText.Width;
                        iYOffset = _TopScaled;
                        break;
                }
                //draw
                TextDrawer.DrawText(graf, strLevel, iXOffset, iYOffset, colorUse, rectBoundary);
            }
            //draw border
            if (iBorderWidthScaled > 0)
            {
                using (Pen pen1 = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(pen1, rectBoundary);
                }
            }

            graf.SmoothingMode = smmodeOld;
        }

        /// <summary>
        /// Shows a user-chosen image stretched over the box; the level and thresholds play no part,
        /// and the smoothing mode is left untouched.
        /// </summary>
        private void DrawFreeSpaceCustomImage(Graphics graf,
                                              Color colorBackground,
                                              string strCustomImage,
                                              Color colorBorder, int iBorderWidthScaled,
                                              EvneNex.ITProgramCore Program)
        {
            Rectangle rectBoundary = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //draw background
            if (colorBackground.A != 0)
            {
                using (Brush brushBackground = new SolidBrush(colorBackground))
                {
                    graf.FillRectangle(brushBackground, rectBoundary);
                }
            }

            //draw custom image if set
            string strFile = Program.ConvertPathToITBPath(strCustomImage, false);
            if (!System.IO.File.Exists(strFile))
            {
                strFile = Program.ConvertPathToITBPath(strCustomImage, true);
            }

            //draw if the file exists
            if (System.IO.File.Exists(strFile))
            {
                // new Bitmap throws on an unreadable or invalid image file; the exception is
                // swallowed so the element still gets its border.
                try
                {
                    // Disposed right after drawing, which also releases the file that GDI+ keeps
                    // open while a Bitmap loaded from a path is alive.
                    using (Image imgCustom = new Bitmap(strFile))
                    {
                        // Scaled to the full box size, without keeping the image's aspect ratio.
                        graf.DrawImage(imgCustom, _LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);
                    }
                }
                catch { }
            }

            //draw border
            if (iBorderWidthScaled > 0)
            {
                using (Pen pen1 = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawRectangle(pen1, rectBoundary);
                }
            }
        }
    }
}
