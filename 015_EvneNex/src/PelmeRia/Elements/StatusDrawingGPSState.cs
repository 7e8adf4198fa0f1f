/*
 * Shows the state of a GPS fix inside a fixed pre-scaled box in one of three styles: a crosshair
 * icon, the fix type as a number, or an image loaded from a file. DrawGPSState is the public entry
 * and dispatches on the display type to one private routine. Each routine paints the background,
 * then its content, then the border. The icon and the text take their colour from the fix type:
 * critical for no fix, warning for a 2D fix, normal otherwise. The icon also grows from a plain
 * ring to a double ring to a filled centre as the fix improves.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace PelmeRia.Elements
{
    class StatusDrawingGPSState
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
        /// Scaled unit lengths computed once. In the icon, _ScaleX1 is the line width, _ScaleX2
        /// sets the tick length and ring gap, and _ScaleY2 sets the vertical margin.
        /// </summary>
        private int _ScaleX1, _ScaleX2, _ScaleY1, _ScaleY2, _ScaleXMinus1, _ScaleYMinus1;

        public StatusDrawingGPSState(NorsaTec.ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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
        /// A display type matching none of the cases draws nothing, not even background or border.
        /// </summary>
        public void DrawGPSState(int iDisplayType, Graphics graf,
                                Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
                                NorsaTec.GPS.ITGPSBase.FixType eFixType,
                                Color colorBorder, int iBorderWidthScaled,
                                string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
                                string strCustomImage,
                                EvneNex.Elements.ITElement.ElementAlignment TextAlignment,
                                EvneNex.ITProgramCore Program)
        {
            switch (iDisplayType)
            {
                case (int)EvneNex.Elements.ITStaticStatus.GPSStyles.Icon: //Icon
                    DrawGPSIcon(graf, colorBackground, colorNormal, colorWarning, colorCritical, eFixType, colorBorder, iBorderWidthScaled);
                    break;

                case (int)EvneNex.Elements.ITStaticStatus.GPSStyles.Text: //Text
                    DrawGPSText(graf, colorBackground, colorNormal, colorWarning, colorCritical, eFixType, colorBorder, iBorderWidthScaled,
                        FontName, FontHeight, FontWidth, FontBold, FontItalic, FontUnderline, FontStrikeout, TextAlignment);
                    break;

                case (int)EvneNex.Elements.ITStaticStatus.GPSStyles.CustomImage: //Custom Image
                    DrawGPSCustomImage(graf, colorBackground, strCustomImage,  colorBorder, iBorderWidthScaled, Program);
                    break;
            }
        }

        /// <summary>
        /// Draws a circle with four outward ticks; a second, inner ring is added for a 2D fix, and
        /// that inner ring is filled for a 3D fix.
        /// </summary>
        private void DrawGPSIcon(Graphics graf,
                                Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
                                NorsaTec.GPS.ITGPSBase.FixType eFixType,
                                Color colorBorder, int iBorderWidthScaled)
        {
            SmoothingMode smmodeOld = graf.SmoothingMode;
            // Anti-aliasing smooths the circle outlines.
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            //create boundary rect
            Rectangle rectBoundary = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //rectangle taking the pen width into account
            //otherwise the bar graph would overlap the border
            int PenOffset = (iBorderWidthScaled + 1) / 2;
            Rectangle rectInner = new Rectangle(_LeftScaled + PenOffset,
                                                 _TopScaled + PenOffset,
                                                 _WidthScaled - 2 * PenOffset,
                                                 _HeightScaled - 2 * PenOffset);

            //lookup the color for the Level
            Color colorUse = colorNormal;
            if (eFixType == NorsaTec.GPS.ITGPSBase.FixType.NoFix)
            {
                colorUse = colorCritical;
            }
            else if (eFixType == NorsaTec.GPS.ITGPSBase.FixType.Fix2D)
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


            // Leaves 3 * _ScaleX2 (or 3 * _ScaleY2) of margin for the ticks. Example with width
            // 40, height 30 and both scaled 2s equal to 2: 34 and 24, so the diameter is 24.
            int iDiameter1 = _WidthScaled - 3 * _ScaleX2;
            int iDiameter2 = _HeightScaled - 3 * _ScaleY2;
            int iDiameter = Math.Min(iDiameter1, iDiameter2);
            //make it even
            if ((iDiameter % 2) != 0)
            {
                iDiameter--;
            }

            // Centres the circle in the full box. Example: (40 - 24) / 2 = 8 and (30 - 24) / 2 =
            // 3.
            int iXOffset = (_WidthScaled - iDiameter) / 2;
            int iYOffset = (_HeightScaled - iDiameter) / 2;

            Rectangle rectCircle = new Rectangle(_LeftScaled + iXOffset, _TopScaled + iYOffset, iDiameter, iDiameter);
           
            // Outer ring plus four ticks, each _ScaleX2 long, pointing outward from the circle's
            // top, bottom, left and right midpoints.
            using (Pen penCircle1 = new Pen(colorUse, _ScaleX1))
            {
                graf.DrawEllipse(penCircle1, rectCircle);

                //top
                graf.DrawLine(penCircle1, rectCircle.Left + iDiameter / 2, rectCircle.Top, rectCircle.Left + iDiameter / 2, rectCircle.Top - _ScaleX2);
                //bottom
                graf.DrawLine(penCircle1, rectCircle.Left + iDiameter / 2, rectCircle.Bottom, rectCircle.Left + iDiameter / 2, rectCircle.Bottom + _ScaleX2);
                //left
                graf.DrawLine(penCircle1, rectCircle.Left - _ScaleX2, rectCircle.Top + iDiameter / 2, rectCircle.Left, rectCircle.Top + iDiameter / 2);
                //right
                graf.DrawLine(penCircle1, rectCircle.Right, rectCircle.Top + iDiameter / 2, rectCircle.Right + _ScaleX2, rectCircle.Top + iDiameter / 2);
            }
            // Inflate with negative values shrinks rectCircle in place by _ScaleX2 per side, for
            // example diameter 24 to 20. The fill below relies on this shrunk rectangle.
            if (eFixType == NorsaTec.GPS.ITGPSBase.FixType.Fix2D || eFixType == NorsaTec.GPS.ITGPSBase.FixType.Fix3D)
            {
                rectCircle.Inflate(-1 * _ScaleX2, -1 * _ScaleX2);
                using (Pen penCircle2 = new Pen(colorUse, _ScaleX1))
                {
                    graf.DrawEllipse(penCircle2, rectCircle);
                }
            }
            // For a 3D fix, the inner ring's area is filled solid, which leaves the gap between
            // the two rings open.
            if (eFixType == NorsaTec.GPS.ITGPSBase.FixType.Fix3D)
            {
                using (Brush brushCircle = new SolidBrush(colorUse))
                {
                    graf.FillEllipse(brushCircle, rectCircle);
                }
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
        /// Writes the fix type as text in its state colour.
        /// </summary>
        private void DrawGPSText(Graphics graf,
                                Color colorBackground, Color colorNormal, Color colorWarning, Color colorCritical,
                                NorsaTec.GPS.ITGPSBase.FixType eFixType,
                                Color colorBorder, int iBorderWidthScaled,
                                string FontName, int FontHeight, int FontWidth, bool FontBold, bool FontItalic, bool FontUnderline, bool FontStrikeout,
                                EvneNex.Elements.ITElement.ElementAlignment TextAlignment)
        {
            SmoothingMode smmodeOld = graf.SmoothingMode;
            graf.SmoothingMode = SmoothingMode.AntiAlias;

            //create boundary rect
            Rectangle rectBoundary = new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled);

            //lookup the color for the Level
            Color colorUse = colorNormal;
            if (eFixType == NorsaTec.GPS.ITGPSBase.FixType.NoFix)
            {
                colorUse = colorCritical;
            }
            else if (eFixType == NorsaTec.GPS.ITGPSBase.FixType.Fix2D)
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

                // Shows the enum's underlying integer value, not its name.
                string strLevel = ((int)eFixType).ToString();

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
        /// Shows a user-chosen image stretched over the box; the fix type plays no part, and the
        /// smoothing mode is left untouched.
        /// </summary>
        private void DrawGPSCustomImage(Graphics graf,
                                        Color colorBackground, string strCustomImage,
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
                // A failing Bitmap load is swallowed so that background and border still appear.
                try
                {
                    // Disposing the bitmap at once also releases the file that GDI+ keeps open for
                    // a Bitmap loaded from a path.
                    using (Image imgCustom = new Bitmap(strFile))
                    {
                        // Scaled to the full box size, ignoring the image's aspect ratio.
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
