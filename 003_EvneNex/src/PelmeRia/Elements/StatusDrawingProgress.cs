/*
 * Draws a progress bar into a fixed rectangle that is already scaled. The constructor stores the
 * bounds and precomputes scaled unit offsets. DrawProgress turns the value range into a filled
 * length and builds one outline path for the chosen style: rectangle, rounded rectangle or
 * capsule. It then paints in layers: the background, the value fill clipped to the filled part,
 * optional separator lines, and finally the border. The graphics clip is replaced partway through
 * and restored before the border is drawn.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using NorsaTec;
using LandaTro;
using EvneNex;
using EvneNex.Elements;

namespace PelmeRia.Elements
{
    internal class StatusDrawingProgress
    {
        private ScaleFactor _Scale = null;
        private Int32 _LeftScaled = 0;
        private Int32 _TopScaled = 0;
        private Int32 _WidthScaled = 0;
        private Int32 _HeightScaled = 0;

        /// <summary>
        /// Scaled unit offsets, computed once so drawing does not rescale them; _ScaleX2 sets the
        /// width of the separator lines.
        /// </summary>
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
        public StatusDrawingProgress(ScaleFactor Scale, Int32 LeftScaled, Int32 TopScaled, Int32 WidthScaled, Int32 HeightScaled)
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

        #endregion Constructor/Destructor/Finalize

        #region functions

        /// <summary>
        /// Draw Progress
        /// </summary>
        public void DrawProgress(Int32 iDisplayType, Graphics graf, System.Drawing.Color colorBackground, 
                                 System.Drawing.Color colorNormal, 
                                 Int32 MaxValue, Int32 MinValue, Int32 CurrentValue,
                                 System.Drawing.Color colorBorder, Int32 iBorderWidthScaled, Int32 CorderRadiusScaled,
                                 Boolean bVertical, Boolean bSmooth, ITProgramCore Program)
        {
            //Draw Primary Graphics Items
            LandaTro.GraphicsPath graphicPath = new LandaTro.GraphicsPath();
            // For a horizontal bar this ends up as the filled width. For a vertical bar it ends up
            // as the Y coordinate where the fill starts, and the length moves to
            // iProgressHeightScaled.
            Int32 iProgressScaled = 0;
            Int32 iProgressHeightScaled = 0;

            int iTotalSize = (bVertical ? _HeightScaled : _WidthScaled);
            // The value becomes a whole percent first and pixels second, so the bar moves in 1%
            // steps. Example: Min 0, Max 200, Current 50 and width 120 give 50*100/200 = 25, then
            // 120*25/100 = 30 pixels. If Max is not above Min, the fill stays 0.
            if (MaxValue - MinValue > 0)
            {
                iProgressScaled = (CurrentValue - MinValue) * 100 / (MaxValue - MinValue);
                iProgressScaled = iTotalSize * iProgressScaled / 100;
            }
            // Values below Min give an empty bar and values above Max give a full bar.
            if (iProgressScaled < 0)
            {
                iProgressScaled = 0;
            }
            if (iProgressScaled > iTotalSize)
            {
                iProgressScaled = iTotalSize;
            }

            // Vertical bars fill from the bottom up. Example: top 10, height 80 and 20 pixels
            // filled give a fill 20 high starting at y = 10 + 80 - 20 = 70.
            if (bVertical)
            {
                iProgressHeightScaled = iProgressScaled;
                iProgressScaled = _TopScaled + _HeightScaled - iProgressScaled;
            }

            // Only the outline is built here, and the same path serves the background, the value
            // fill and the border. A style not listed adds nothing to the path.
            switch (iDisplayType)
            {
                case StateImage.STATE_VALUE_CONTROLSTYLE_RECTANGLE:
                    graphicPath.AddRectangle(new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled));
                    break;

                case StateImage.STATE_VALUE_CONTROLSTYLE_ROUNDEDRECTANGLE:
                    // The radius is kept between 1 and half of the smaller side so that opposite
                    // corner arcs cannot overlap. Example: radius 10 on a 40 by 12 bar becomes 6.
                    int iRadius = CorderRadiusScaled;
                    if (iRadius < 1)
                    {
                        iRadius = 1;
                    }
                    if (iRadius > _HeightScaled / 2)
                    {
                        iRadius = _HeightScaled / 2;
                    }
                    if (iRadius > _WidthScaled / 2)
                    {
                        iRadius = _WidthScaled / 2;
                    }
                    if (iRadius < 1)
                    {
                        iRadius = 1;
                    }
                    // Each corner gets an arc inside a square, twice the radius on a side, set
                    // flush in that corner. CloseFigure joins the last arc back to the first.
                    Rectangle arc = new Rectangle(_LeftScaled + _WidthScaled - iRadius*2, _TopScaled, iRadius*2, iRadius*2);
                    graphicPath.AddArc(arc, 0F, 90F);
                    arc = new Rectangle(_LeftScaled + _WidthScaled - iRadius*2, _TopScaled + _HeightScaled - iRadius*2, iRadius*2, iRadius*2);
                    graphicPath.AddArc(arc, 90F, 90F);
                    arc = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - iRadius*2, iRadius*2, iRadius*2);
                    graphicPath.AddArc(arc, 180F, 90F);
                    arc = new Rectangle(_LeftScaled, _TopScaled, iRadius*2, iRadius*2);
                    graphicPath.AddArc(arc, 270F, 90F);
                    graphicPath.CloseFigure();
                    break;

                case StateImage.STATE_VALUE_CONTROLSTYLE_CAPSULE:
                    if (bVertical)
                    {
                        //Vertical Capsule
                        int iRadius2 = _WidthScaled;
                        // Half the width, limited to half the height and kept at least 1, sizes
                        // the end arcs, which sit in squares at the top and bottom.
                        int iDiameter = _WidthScaled / 2;
                        if (iDiameter > _HeightScaled / 2)
                        {
                            iDiameter = _HeightScaled / 2;
                        }
                        if (iDiameter < 1)
                        {
                            iDiameter = 1;
                        }
                        if (iRadius2 > iDiameter * 2)
                        {
                            iRadius2 = iDiameter * 2;
                        }

                        Rectangle arc2 = new Rectangle(_LeftScaled, _TopScaled, iDiameter*2, iDiameter*2);
                        graphicPath.AddArc(arc2, 270F, 180F);
                        arc2 = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - iDiameter*2, iDiameter*2, iDiameter*2);
                        graphicPath.AddArc(arc2, 90F, 180F);
                        graphicPath.CloseFigure();
                    }
                    else
                    {
                        //Horizontal Capsule
                        int iRadius2 = _HeightScaled;
                        int iTopOfs = _TopScaled;
                        // Half the height, limited to half the width and kept at least 1, sizes
                        // the end arcs. When the arc square is shorter than the bar, the capsule
                        // shrinks to that height and is centred vertically. Example: width 20 and
                        // height 30 give 10, iRadius2 20 and iTopOfs top + 5.
                        int iDiameter = _HeightScaled / 2;

                        if (iDiameter > _WidthScaled / 2)
                        {
                            iDiameter = _WidthScaled / 2;
                        }
                        if (iDiameter < 1)
                        {
                            iDiameter = 1;
                        }
                        if (iRadius2 > iDiameter * 2)
                        {
                            iRadius2 = iDiameter * 2;
                            iTopOfs = _TopScaled + (_HeightScaled - iRadius2) / 2;
                        }

                        Rectangle arc2 = new Rectangle(_LeftScaled + _WidthScaled - iDiameter * 2, iTopOfs, iDiameter * 2, iDiameter * 2);
                        graphicPath.AddArc(arc2, 0F, 180F);
                        arc2 = new Rectangle(_LeftScaled, iTopOfs + iRadius2 - iDiameter * 2, iDiameter * 2, iDiameter * 2);
                        graphicPath.AddArc(arc2, 180F, 180F);
                        graphicPath.CloseFigure();
                    }
                    break;
            }

            //Draw the background color
            if (colorBackground.A != (byte)0)
            {
                // A fully transparent background skips this fill. It also skips the separator
                // lines, which are drawn in the background colour.
                using (Brush brush = new SolidBrush(colorBackground))
                {
                    graf.FillPolygon(brush, graphicPath.GetPoints());
                }
            }

            //Save the current clip
            Region regionSaved = graf.Clip;

            //Draw the Progress
            Rectangle rectProgress = new Rectangle(_LeftScaled, (bVertical ? iProgressScaled : _TopScaled), 
                                                                (bVertical ? _WidthScaled : iProgressScaled), 
                                                                (bVertical ? iProgressHeightScaled : _HeightScaled));
            // The caller's clip is saved above. Clipping to the filled rectangle and filling the
            // whole outline again paints the value colour only where the shape and the filled part
            // overlap, so rounded ends keep their shape.
            graf.Clip = new Region(rectProgress);

            //Now Draw the Progress
            using (Brush brush = new SolidBrush(colorNormal))
            {
                graf.FillPolygon(brush, graphicPath.GetPoints());
            }   
            
            //Draw the Background lines
            if ((bSmooth == false) && (colorBackground.A != (byte)0))
            {
                // Non-smooth bars are cut into segments by background-coloured lines. They are
                // drawn inside the same clip, so they show only over the fill.
                using (Pen penGray = new Pen(colorBackground, (float)_ScaleX2))
                {
                    if (bVertical)
                    {
                        // Spacing is two thirds of the width. The count comes from (top + height -
                        // iProgressScaled), which is the filled height again, and lines are placed
                        // upward from the bottom.
                        Int32 iLineSpacing = _WidthScaled * 2 / 3;
                        Int32 iLineCount = (_TopScaled + _HeightScaled - iProgressScaled) / iLineSpacing;
                        for (int iLoop = 1; iLoop <= iLineCount; iLoop++)
                        {
                            Point pt1 = new Point(_LeftScaled, _TopScaled + _HeightScaled - iLoop * iLineSpacing);
                            Point pt2 = new Point(_LeftScaled + _WidthScaled, _TopScaled + _HeightScaled - iLoop * iLineSpacing);
                            graf.DrawLine(penGray, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                    }
                    else
                    {
                        // Example: height 12 gives a spacing of 8; with 30 pixels filled, 30 / 8 =
                        // 3 lines at left + 8, 16 and 24.
                        Int32 iLineSpacing = _HeightScaled * 2 / 3;
                        Int32 iLineCount = iProgressScaled / iLineSpacing;
                        for (int iLoop = 1; iLoop <= iLineCount; iLoop++)
                        {
                            Point pt1 = new Point(iLoop*iLineSpacing + _LeftScaled, _TopScaled);
                            Point pt2 = new Point(iLoop*iLineSpacing + _LeftScaled, _TopScaled + _HeightScaled);
                            graf.DrawLine(penGray, pt1.X, pt1.Y, pt2.X, pt2.Y);
                        }
                    }
                }
            }

            //Set it back
            graf.Clip = regionSaved;

            //Draw the border if present
            if (iBorderWidthScaled > 0)
            {
                // The clip is restored first, so the border traces the whole outline path, and it
                // is drawn last so it lies over the fill.
                using (Pen penBorder = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawLines(penBorder, graphicPath.GetPoints());
                }
            }            
        }
        #endregion
    }
}
