/*
 * Draws a progress bar into a box whose position and size arrive already scaled to pixels. The
 * constructor stores that box and caches a few scaled unit lengths. DrawProgress converts the
 * value range into a filled length and builds two paths for the chosen style: the outline and the
 * filled part. It then paints in a fixed order: background, the fill clipped to the outline,
 * optional block separators, and finally the border. Every call reads only the stored fields and
 * its arguments, so one instance can redraw the same box with new values.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using NorsaTec;
using EvneNex;

namespace PelmeRia.Elements
{
    class StatusDrawingProgress
    {

        /// <summary>
        /// Bounds are stored exactly as given and nothing here scales them again, so callers must
        /// pass pixel values.
        /// </summary>
        ScaleFactor _Scale;
        int _LeftScaled;
        int _TopScaled;
        int _WidthScaled;
        int _HeightScaled;

        /// <summary>
        /// Scaled lengths of 1, 2 and -1 units per axis, computed once. DrawProgress reads only
        /// _ScaleX2, as the separator pen width.
        /// </summary>
        int _ScaleX1;
        int _ScaleX2;
        int _ScaleY1;
        int _ScaleY2;
        int _ScaleXMinus1;
        int _ScaleYMinus1;

        public StatusDrawingProgress(ScaleFactor Scale, int LeftScaled, int TopScaled, int WidthScaled, int HeightScaled)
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

        public void DrawProgress(int iDisplayType, Graphics graf, Color colorBackground, Color colorNormal, int MaxValue, int MinValue, int CurrentValue, Color colorBorder, int iBorderWidthScaled, int CorderRadiusScaled, bool bVertical, bool bSmooth, ITProgramCore Program)
        {
            GraphicsPath path;
            GraphicsPath pathProgress;

            int iProgressLength;
            int iTotalLength;

            Rectangle RectDrawn;

            path = new GraphicsPath();
            pathProgress = new GraphicsPath();

            iProgressLength = 0;
            // A full bar reaches this length: the box height when vertical, the width otherwise.
            iTotalLength = bVertical ? _HeightScaled : _WidthScaled;

            // An empty or inverted range (Max <= Min) skips the arithmetic, which leaves the
            // length at 0 and avoids dividing by zero.
            if ((MaxValue - MinValue) > 0)
            {
                // A whole-number percentage is computed first and then turned into pixels, so both
                // steps truncate. For example, Min 0, Max 3, Current 1 and width 120 give 33%,
                // then 120*33/100 = 39 rather than 40.
                iProgressLength = ((CurrentValue - MinValue) * 100) / (MaxValue - MinValue);
                iProgressLength = (iTotalLength * iProgressLength) / 100;
            }
            // Out-of-range values are clamped: Current below Min draws nothing, and Current above
            // Max draws the full length.
            if (iProgressLength < 0)
            {
                iProgressLength = 0;
            }
            if (iProgressLength > iTotalLength)
            {
                iProgressLength = iTotalLength;
            }

            // From here on, a vertical bar's iProgressLength holds the Y of the top edge of the
            // fill rather than a length, because the bar fills upward. For example, top 10, height
            // 100 and length 30 give 80, so the fill spans 80 to 110.
            if (bVertical)
            {
                iProgressLength = _TopScaled + _HeightScaled - iProgressLength;
            }

            switch (iDisplayType)
            {
                case (int)EvneNex.Elements.ITStaticStatus.ProgressBarStyles.Rectangle:
                    {
                        path.AddRectangle(new Rectangle(_LeftScaled, _TopScaled, _WidthScaled, _HeightScaled));

                        if (bVertical)
                        {
                            // This rectangle is the full box height starting at the progress Y, so
                            // it runs past the bottom edge; the clip set before filling trims it
                            // to the outline.
                            pathProgress.AddRectangle(new Rectangle(_LeftScaled, iProgressLength, _WidthScaled, _HeightScaled));
                        }
                        else
                        {
                            pathProgress.AddRectangle(new Rectangle(_LeftScaled, _TopScaled, iProgressLength, _HeightScaled));
                        }
                    }
                    break;
                case (int)EvneNex.Elements.ITStaticStatus.ProgressBarStyles.RoundedRectangle:
                    {
                        // The corner radius is held between 1 and half the shorter side so
                        // opposite arcs never overlap. For example, height 5, width 100 and radius
                        // 10 give R = 2. The floor is applied again at the end because a side
                        // under 2 pixels halves to 0.
                        int R = CorderRadiusScaled;
                        if (R < 1)
                        {
                            R = 1;
                        }
                        if (R > (_HeightScaled / 2))
                        {
                            R = _HeightScaled / 2;
                        }
                        if (R > (_WidthScaled / 2))
                        {
                            R = _WidthScaled / 2;
                        }
                        if (R < 1)
                        {
                            R = 1;
                        }

                        // GDI+ angles run clockwise from the positive X axis, so the four
                        // 90-degree arcs go top-right, bottom-right, bottom-left, top-left. AddArc
                        // joins each arc to the previous one with a straight edge, and CloseFigure
                        // adds the last edge.
                        RectDrawn = new Rectangle(_LeftScaled + _WidthScaled - (R * 2), _TopScaled, R * 2, R * 2);
                        path.AddArc(RectDrawn, 270F, 90F);
                        RectDrawn = new Rectangle(_LeftScaled + _WidthScaled - (R * 2), _TopScaled + _HeightScaled - (R * 2), R * 2, R * 2);
                        path.AddArc(RectDrawn, 0F, 90F);
                        RectDrawn = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - (R * 2), R * 2, R * 2);
                        path.AddArc(RectDrawn, 90F, 90F);
                        RectDrawn = new Rectangle(_LeftScaled, _TopScaled, R * 2, R * 2);
                        path.AddArc(RectDrawn, 180F, 90F);
                        path.CloseFigure();

                        // The fill path repeats the outline with one side moved: a vertical bar
                        // moves its top corners to the progress Y, and a horizontal bar moves its
                        // right corners to the progress X.
                        if (bVertical)
                        {
                            RectDrawn = new Rectangle(_LeftScaled + _WidthScaled - (R * 2), iProgressLength, R * 2, R * 2);
                            pathProgress.AddArc(RectDrawn, 270F, 90F);
                            RectDrawn = new Rectangle(_LeftScaled + _WidthScaled - (R * 2), _TopScaled + _HeightScaled - (R * 2), R * 2, R * 2);
                            pathProgress.AddArc(RectDrawn, 0F, 90F);
                            RectDrawn = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - (R * 2), R * 2, R * 2);
                            pathProgress.AddArc(RectDrawn, 90F, 90F);
                            RectDrawn = new Rectangle(_LeftScaled, iProgressLength, R * 2, R * 2);
                            pathProgress.AddArc(RectDrawn, 180F, 90F);
                            pathProgress.CloseFigure();
                        }
                        else
                        {
                            // With a short progress the right corner squares begin left of the
                            // box; progress 0 puts them at Left - 2R. Only the part inside the
                            // outline survives the clip.
                            RectDrawn = new Rectangle(_LeftScaled + iProgressLength - (R * 2), _TopScaled, R * 2, R * 2);
                            pathProgress.AddArc(RectDrawn, 270F, 90F);
                            RectDrawn = new Rectangle(_LeftScaled + iProgressLength - (R * 2), _TopScaled + _HeightScaled - (R * 2), R * 2, R * 2);
                            pathProgress.AddArc(RectDrawn, 0F, 90F);
                            RectDrawn = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - (R * 2), R * 2, R * 2);
                            pathProgress.AddArc(RectDrawn, 90F, 90F);
                            RectDrawn = new Rectangle(_LeftScaled, _TopScaled, R * 2, R * 2);
                            pathProgress.AddArc(RectDrawn, 180F, 90F);
                            pathProgress.CloseFigure();
                        }
                    }
                    break;
                // This style turns the box into a capsule whose ends are semicircles of the
                // largest radius both sides allow.
                case (int)EvneNex.Elements.ITStaticStatus.ProgressBarStyles.HalfCircle:
                    {
                        if (bVertical)
                        {
                            // Vertical capsule: the radius is half the width, limited by half the
                            // height. Arcs are 2*Radius wide, so an odd width leaves the rightmost
                            // pixel column outside the shape.
                            int Radius = _WidthScaled / 2;
                            if (Radius > (_HeightScaled / 2))
                            {
                                Radius = _HeightScaled / 2;
                            }
                            if (Radius < 1)
                            {
                                Radius = 1;
                            }

                            RectDrawn = new Rectangle(_LeftScaled, _TopScaled, Radius * 2, Radius * 2);
                            // The top cap sweeps from 180 to 360 degrees and the bottom cap from 0
                            // to 180; the lines joining them form the straight sides.
                            path.AddArc(RectDrawn, 180F, 180F);
                            RectDrawn = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - (Radius * 2), Radius * 2, Radius * 2);
                            path.AddArc(RectDrawn, 0F, 180F);
                            path.CloseFigure();

                            // Only the top cap follows the progress Y; the bottom cap stays at the
                            // box bottom.
                            RectDrawn = new Rectangle(_LeftScaled, iProgressLength, Radius * 2, Radius * 2);
                            pathProgress.AddArc(RectDrawn, 180F, 180F);
                            RectDrawn = new Rectangle(_LeftScaled, _TopScaled + _HeightScaled - (Radius * 2), Radius * 2, Radius * 2);
                            pathProgress.AddArc(RectDrawn, 0F, 180F);
                            pathProgress.CloseFigure();
                        }
                        else
                        {
                            // Horizontal capsule: when the width limits the radius, the drawn
                            // height shrinks to the diameter and is centred. For example, width 20
                            // and height 40 give Radius 10, drawn height 20 and Y = top + 10.
                            int iHeightDrawn = _HeightScaled;
                            int iXDrawn = _LeftScaled;
                            int iYDrawn = _TopScaled;

                            int Radius = _HeightScaled / 2;
                            if (Radius > (_WidthScaled / 2))
                            {
                                Radius = _WidthScaled / 2;
                            }
                            if (Radius < 1)
                            {
                                Radius = 1;
                            }

                            if (iHeightDrawn > (Radius * 2))
                            {
                                iHeightDrawn = Radius * 2;
                                iYDrawn = _TopScaled + (_HeightScaled - iHeightDrawn) / 2;
                            }

                            RectDrawn = new Rectangle(iXDrawn + _WidthScaled - (Radius * 2), iYDrawn, Radius * 2, Radius * 2);
                            // The right cap sweeps 180 degrees from the top (270) round to the
                            // bottom, and the left cap sweeps from the bottom (90) round to the
                            // top.
                            path.AddArc(RectDrawn, 270F, 180F);
                            RectDrawn = new Rectangle(iXDrawn, iYDrawn + iHeightDrawn - (Radius * 2), Radius * 2, Radius * 2);
                            path.AddArc(RectDrawn, 90F, 180F);
                            path.CloseFigure();

                            // The fill path moves only the right cap, to the progress X.
                            RectDrawn = new Rectangle(iXDrawn + iProgressLength - (Radius * 2), iYDrawn, Radius * 2, Radius * 2);
                            pathProgress.AddArc(RectDrawn, 270F, 180F);
                            RectDrawn = new Rectangle(iXDrawn, iYDrawn + iHeightDrawn - (Radius * 2), Radius * 2, Radius * 2);
                            pathProgress.AddArc(RectDrawn, 90F, 180F);
                            pathProgress.CloseFigure();
                        }
                    }
                    break;
            }

            // A fully transparent background (alpha 0) skips the fill.
            if (colorBackground.A != 0)
            {
                using (Brush BackColorBrush = new SolidBrush(colorBackground))
                {
                    graf.FillPath(BackColorBrush, path);
                }
            }

            Region SaveClipRegion;
            Region ProgressClipRegion;

            // Graphics.Clip returns a copy of the current clip, and that copy is put back after
            // the fill. Assigning a new clip replaces the caller's clip rather than intersecting
            // it. Restoring it keeps the separators and the pen-centred border from being cut to
            // the outline.
            SaveClipRegion = graf.Clip;
            ProgressClipRegion = new Region(path);
            graf.Clip = ProgressClipRegion;

            using (Brush NormalForeColorBrush = new SolidBrush(colorNormal))
            {
                graf.FillPath(NormalForeColorBrush, pathProgress);
            }

            graf.Clip = SaveClipRegion;

            // Non-smooth bars are split into blocks by lines drawn across the filled part in the
            // background colour. With a transparent background there is no colour to draw them in,
            // so this step is skipped.
            if (bSmooth == false)
            {
                if (colorBackground.A != 0)
                {
                    using (Pen BackColorPen = new Pen(colorBackground, _ScaleX2))
                    {
                        if (bVertical)
                        {
                            // The block pitch is two thirds of the bar thickness. For a vertical
                            // bar the filled length is recovered from the progress Y, and lines
                            // are stepped upward from the bottom.
                            int Distance = (_WidthScaled * 2) / 3;
                            int Count = (_TopScaled + _HeightScaled - iProgressLength) / Distance;
                            for (int i = 1; i <= Count; i++)
                            {
                                Point pt1 = new Point(_LeftScaled, _TopScaled + _HeightScaled - i * Distance);
                                Point pt2 = new Point(_LeftScaled + _WidthScaled, _TopScaled + _HeightScaled - i * Distance);
                                graf.DrawLine(BackColorPen, pt1, pt2);
                            }
                        }
                        else
                        {
                            // For example, height 30 gives a pitch of 20, and progress 70 gives 3
                            // lines at Left+20, Left+40 and Left+60.
                            int Distance = (_HeightScaled * 2) / 3;
                            int Count = iProgressLength / Distance;
                            for (int i = 1; i <= Count; i++)
                            {
                                Point pt1 = new Point(i * Distance + _LeftScaled, _TopScaled);
                                Point pt2 = new Point(i * Distance + _LeftScaled, _TopScaled + _HeightScaled);
                                graf.DrawLine(BackColorPen, pt1, pt2);
                            }
                        }
                    }
                }
            }

            // The border is drawn last so it sits over the fill and separators. It traces the
            // outline path centred on its edge, and a width of 0 or less draws nothing.
            if (iBorderWidthScaled > 0)
            {
                using (Pen BorderColorPen = new Pen(colorBorder, iBorderWidthScaled))
                {
                    graf.DrawPath(BorderColorPen, path);
                }
            }
        }

    }
}
